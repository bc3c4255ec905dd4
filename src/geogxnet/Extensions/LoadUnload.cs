/*
 * Shows a dialog for choosing which menu (.omn) files and top-level menus are loaded, then writes
 * the choice back through CSYS.SetLoadedMenus. Run resolves the customisation folders, reads the
 * currently loaded menus, and builds the shared extensions map (group → extension → lower-case
 * file names) from menus.config, filtered by the user's entitlement rights. It then scans the core
 * and user menu folders into OMNInfo lists and builds a three-level tri-state tree from that map.
 * It restores saved window, expansion and scroll settings and shows the dialog. On OK, Execute
 * turns the Loaded and Exclusions values of those OMNInfo objects back into menu lists. The calls
 * must run in this order: SetConstants, InitLoadedOMNs, InitExtensionsMap, ParseOMNs,
 * PopulateTree, LoadUISettings, because each step reads fields that the one before it fills in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Linq;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.DotNetTools;

namespace Ixritra.GX.Extensions
{
    [TranslationAttribute("core", "GX/Extensions")]
    public class LoadUnload : BaseForm
    {
        /// <summary>
        /// Tag object stored on leaf tree nodes. An empty TopLevelMenu means the leaf stands for
        /// the whole file; otherwise it stands for one top-level menu in that file, and the check
        /// handlers choose their action on that basis.
        /// </summary>
        private class OMNNodeInfo
        {
            /// <summary>
            /// Whole-file leaf: its check state follows and sets OMN.Loaded.
            /// </summary>
            public OMNNodeInfo(OMNInfo omn)
            {
                OMN = omn;
                TopLevelMenu = "";
            }

            /// <summary>
            /// Per-menu leaf: its check state follows and sets the loaded state of the named
            /// top-level menu inside the file.
            /// </summary>
            public OMNNodeInfo(OMNInfo omn, string topLevelMenu)
            {
                OMN = omn;
                TopLevelMenu = topLevelMenu;
            }

            public OMNInfo OMN { get; private set; }
            public string TopLevelMenu { get; private set; }
        }

        /// <summary>
        /// OMNInfo whose name equals defaultOMN, set by ParseOMNs; it stays null if that file was
        /// not accepted from the core folder, so every reader checks for null before using its
        /// NestedLoadMenuFiles.
        /// </summary>
        private OMNInfo omnDefault;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// INI component with empty parameter arrays; the OK handler syncs it to disk.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Roots are extension groups, their children are extension nodes whose Tag is the
        /// extension name string, and leaves carry an OMNNodeInfo; leaves of the synthetic
        /// orphaned-menu extensions hang directly under the group root.
        /// </summary>
        private TriStateTreeViewWithAlteredExpandCollapse c_treeView;
        private ButtonControl c_restoreDefaultButton;
        private ButtonControl c_selectAllButton;

        /// <summary>
        /// Lower-cased name of the default menu file, taken from row 0 of the loaded-menu list;
        /// empty until InitLoadedOMNs runs.
        /// </summary>
        private string defaultOMN = "";
        /// <summary>
        /// Filled by CSYS.IGetPath in Run; ParseOMNs scans the two OMN folders and passes the
        /// matching BAR folder to each OMNInfo.
        /// </summary>
        private string coreOMNDir = "";
        private string coreBARDir = "";
        private string coreETCDir = "";
        private string userOMNDir = "";
        private string userBARDir = "";

        /// <summary>
        /// Empty until Run picks a path; Dispose writes settings only when this is set, so a form
        /// disposed without Run writes nothing.
        /// </summary>
        private string uiSettingsFile = "";

        /// <summary>
        /// These names stay empty until SetConstants runs; any XPath or file name built from them
        /// before then would be wrong.
        /// </summary>
        private string CONFIG_FILENAME = string.Empty;
        private string CONFIG_ROOT_ELEMENT_NAME = string.Empty;
        private string CONFIG_EXTENSIONS_ELEMENT_NAME = string.Empty;
        private string CONFIG_EXTENSIONS_ELEMENT_NAME_ATTRIBUTE_NAME = string.Empty;
        private string CONFIG_EXTENSION_ELEMENT_NAME = string.Empty;
        private string CONFIG_EXTENSION_ELEMENT_CODE_ATTRIBUTE_NAME = string.Empty;
        private string CONFIG_EXTENSION_ELEMENT_DEFAULT_NAME_ATTRIBUTE_NAME = string.Empty;
        private string CONFIG_MENU_ELEMENT_NAME = string.Empty;
        private string CONFIG_MENU_FILE_ATTRIBUTE_NAME = string.Empty;
        private string CONFIG_MENU_CODE_ATTRIBUTE_NAME = string.Empty;

        private string UI_SETTINGS_FILENAME = string.Empty;
        private string UI_SETTINGS_ROOT_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_WINDOW_SIZE_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_WINDOW_SIZE_X_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_WINDOW_SIZE_Y_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_TREE_EXPANDED_EXTENSION_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_PARENT_EXTENSIONSGROUP_ATTRIBUTE_NAME = string.Empty;
        private string UI_SETTINGS_TREE_EXPANDED_EXTENSIONS_GROUP_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_SCROLL_POSITION_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_SCROLL_POSITION_X_ELEMENT_NAME = string.Empty;
        private string UI_SETTINGS_SCROLL_POSITION_Y_ELEMENT_NAME = string.Empty;

        /// <summary>
        /// Group names as used in the extensions map and the settings file; tree node keys and
        /// texts for these four groups use their _() form instead.
        /// </summary>
        private string STANDARD_MENUS_EXTENSIONSGROUP_NAME = string.Empty;
        private string OM_EXTENSIONS_EXTENSIONSGROUP_NAME = string.Empty;
        private string CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME = string.Empty;
        private string USER_MENUS_EXTENSIONSGROUP_NAME = string.Empty;

        /// <summary>
        /// Synthetic extension names that hold menu elements placed directly under an extensions
        /// element rather than inside an extension element; their leaves go straight under the
        /// group root.
        /// </summary>
        private string EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_STANDARD_MENUS_EXTENSIONSGROUP = string.Empty;
        private string EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_OM_EXTENSIONS_EXTENSIONSGROUP = string.Empty;
        private string EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_CUSTOM_EXTENSIONS_MENUS_EXTENSIONSGROUP = string.Empty;

        /// <summary>
        /// Holding either of these entitlement codes lets extensions fall back to their
        /// default_name and makes every orphaned menu usable.
        /// </summary>
        private string EVERYTHING_LICENSE_CODE_1 = string.Empty;
        private string EVERYTHING_LICENSE_CODE_2 = string.Empty;

        /// <summary>
        /// Top-level menus whose hotkey-stripped caption equals this translated name get no tree
        /// node.
        /// </summary>
        private string SETTINGS_EXTENSION_NAME = string.Empty;

        /// <summary>
        /// Key is an expanded second-level node's name, value is its parent root's node name; both
        /// are saved to and restored from the settings file.
        /// </summary>
        private Dictionary<string, string> treeExpandedExtensions = new Dictionary<string, string>();
        /// <summary>
        /// Untranslated names of expanded root nodes, kept as a list with no duplicates by the
        /// expand and collapse handlers.
        /// </summary>
        private List<string> treeExpandedExtensionsGroups = new List<string>();
        private List<string> omnFileNamesToIgnoreWhileScanningOMNFiles = new List<string>();
        /// <summary>
        /// Captured in FormClosing and written by SaveUIScrollPosition during Dispose.
        /// </summary>
        private Point m_currentScrollPosition = new Point(0, 0);

        /// <summary>
        /// Semicolon-split exclusions of the default menu file; stays empty when that column is
        /// empty.
        /// </summary>
        private List<string> defaultExclusions = new List<string>();
        /// <summary>
        /// Lower-cased .omn names from both nested lists returned by CSYS.GetLoadedMenus; ParseOMNs
        /// sets OMNInfo.Loaded by looking names up here.
        /// </summary>
        private List<string> loadedOMNs = new List<string>();
        private Dictionary<string, List<string>> loadedOMNExclusions = new Dictionary<string, List<string>>();

        // first key is extension group, e.g. "Standard Menus"
        // second key is extension name
        // second value is list of file names of loaded OMNs
        private Dictionary<string, Dictionary<string, List<string>>> extensions = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// Accepted files from the core menu folder; a user-folder file whose name matches any core
        /// file is never added to omnsInUserDir.
        /// </summary>
        private List<OMNInfo> omns = new List<OMNInfo>();
        private List<OMNInfo> omnsInUserDir = new List<OMNInfo>();
        /// <summary>
        /// File names exactly as written in any menu element of the config; PopulateTree uses it to
        /// keep such user-folder files out of the User Menus group.
        /// </summary>
        private List<string> fileNamesInConfig = new List<string>();

        /// <summary>
        /// True while code sets check states itself, so that c_treeView_TreeNodeChecked ignores
        /// those changes and only reacts to the user.
        /// </summary>
        bool internalTreeChecking = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public LoadUnload()
        {
            // Only builds the controls; loading happens in Run.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public LoadUnload(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Settings are written on an explicit dispose once the settings path is known,
            // including when the dialog was never shown or was cancelled. The scroll position is
            // the one captured in FormClosing, because the tree may no longer report it once it
            // is being torn down.
            if (disposing && !string.IsNullOrEmpty(uiSettingsFile))
                SaveUISettings();

            // Settings are saved before the components are disposed, because SaveUISettings still
            // reads the form's Size.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form
        /// </summary>
        protected override void InitializeForm()
        {
            // Controls are translated before the base initialization, inside the grow bracket.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Gives error messages on invalid input
        /// </summary>
        /// <param name="strINIError">Error message</param>
        /// <param name="bUseErrorProvider">Use Error Provider</param>
        /// <returns>false on invalid input</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own, so the result is the base class result.
            bool bRetVal = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRetVal = false;

            return bRetVal;
        }

        private void SetConstants()
        {
            // Config layout read by InitExtensionsMap:
            // configuration/extensions[@name]/extension[@code,@default_name]/menu[@file], plus
            // menu[@file,@code] elements placed directly under extensions.
            CONFIG_FILENAME = "menus.config";
            CONFIG_ROOT_ELEMENT_NAME = "configuration";
            CONFIG_EXTENSIONS_ELEMENT_NAME = "extensions";
            CONFIG_EXTENSIONS_ELEMENT_NAME_ATTRIBUTE_NAME = "name";
            CONFIG_EXTENSION_ELEMENT_NAME = "extension";
            CONFIG_EXTENSION_ELEMENT_CODE_ATTRIBUTE_NAME = "code";
            CONFIG_EXTENSION_ELEMENT_DEFAULT_NAME_ATTRIBUTE_NAME = "default_name";
            CONFIG_MENU_ELEMENT_NAME = "menu";
            CONFIG_MENU_FILE_ATTRIBUTE_NAME = "file";
            CONFIG_MENU_CODE_ATTRIBUTE_NAME = "code";

            // The settings file holds the root element with window_size/x,y, then tree_expansions,
            // then scroll_position/x,y.
            UI_SETTINGS_FILENAME = "ui_settings.xml";
            UI_SETTINGS_ROOT_ELEMENT_NAME = "settings";
            UI_SETTINGS_WINDOW_SIZE_ELEMENT_NAME = "window_size";
            UI_SETTINGS_WINDOW_SIZE_X_ELEMENT_NAME = "x";
            UI_SETTINGS_WINDOW_SIZE_Y_ELEMENT_NAME = "y";
            UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME = "tree_expansions";
            UI_SETTINGS_TREE_EXPANDED_EXTENSION_ELEMENT_NAME = "tree_expanded_extension";
            UI_SETTINGS_PARENT_EXTENSIONSGROUP_ATTRIBUTE_NAME = "parent_extension_group";
            UI_SETTINGS_TREE_EXPANDED_EXTENSIONS_GROUP_ELEMENT_NAME = "tree_expanded_extensions_group";
            UI_SETTINGS_SCROLL_POSITION_ELEMENT_NAME = "scroll_position";
            UI_SETTINGS_SCROLL_POSITION_X_ELEMENT_NAME = "x";
            UI_SETTINGS_SCROLL_POSITION_Y_ELEMENT_NAME = "y";

            // Each group name ends as the plain English string; _() is applied wherever a tree
            // node key or text is needed.
            STANDARD_MENUS_EXTENSIONSGROUP_NAME = _("Standard Menus");
            STANDARD_MENUS_EXTENSIONSGROUP_NAME = "Standard Menus";
            OM_EXTENSIONS_EXTENSIONSGROUP_NAME = _("Extensions");
            OM_EXTENSIONS_EXTENSIONSGROUP_NAME = "Extensions";
            CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME = _("Custom Extensions");
            CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME = "Custom Extensions";
            USER_MENUS_EXTENSIONSGROUP_NAME = _("User Menus");
            USER_MENUS_EXTENSIONSGROUP_NAME = "User Menus";

            EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_STANDARD_MENUS_EXTENSIONSGROUP = "OrphanedMenusInStandardMenusExtensionGroup";
            EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_OM_EXTENSIONS_EXTENSIONSGROUP = "OrphanedMenusInOMExtensionsExtensionGroup";
            EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_CUSTOM_EXTENSIONS_MENUS_EXTENSIONSGROUP = "OrphanedMenusInCustomExtensionsExtensionGroup";

            EVERYTHING_LICENSE_CODE_1 = "100000";
            EVERYTHING_LICENSE_CODE_2 = "100020";

            SETTINGS_EXTENSION_NAME = _("Settings");

            // This file name is never turned into a tree entry, whichever folder it is found in.
            omnFileNamesToIgnoreWhileScanningOMNFiles.Add("gmsys-testing.omn");
        }

        /// <summary>
        /// Interpreted function run by Ixritra.
        /// </summary>
        [GeoEngine.Core.GXNet.CGX("")]
        public void Run()
        {
            // Starts as OK so that a run which shows no dialog still goes on to Execute.
            DialogResult bRetVal = DialogResult.OK;

            try
            {
                if (CSYS.iInteractive() == 0)
                    CSYS.Abort(_("This GX must be run interactively"));

                // Must come first, because every file name, XPath and group name below uses these
                // fields.
                SetConstants();

                CSYS.IGetPath((int)EStdProj.PATH_CUSTOMISATIONSOMN, ref coreOMNDir);
                CSYS.IGetPath((int)EStdProj.PATH_CUSTOMISATIONSBAR, ref coreBARDir);
                CSYS.IGetPath((int)EStdProj.PATH_CUSTOMISATIONSETC, ref coreETCDir);
                CSYS.IGetPath((int)EStdProj.PATH_USERCUSTOMISATIONSOMN, ref userOMNDir);
                CSYS.IGetPath((int)EStdProj.PATH_USERCUSTOMISATIONSBAR, ref userBARDir);

                // The config file must exist in the core etc folder; InitExtensionsMap only reads
                // it when present and does not report its absence.
                string strConfigFileName = System.IO.Path.Combine(coreETCDir, CONFIG_FILENAME);
                if (!File.Exists(strConfigFileName))
                    CSYS.Abort(string.Format(_("The {0} file does not exist."), CONFIG_FILENAME));

                string strProjName = string.Empty;
                CPROJ.IGetName(ref strProjName);
                // When the project name is an existing file, the settings file sits beside it,
                // e.g. "C:\p\site.prj" gives "C:\p\site.prj.ui_settings.xml"; otherwise it is
                // ui_settings.xml in the current directory.
                if (File.Exists(strProjName))
                {
                    uiSettingsFile = string.Format("{0}.{1}", strProjName, UI_SETTINGS_FILENAME);
                }
                else
                {
                    uiSettingsFile = System.IO.Path.Combine(Directory.GetCurrentDirectory(), UI_SETTINGS_FILENAME);
                }

                InitializeForm();
                // defaultOMN and the loaded lists must exist before ParseOMNs, which marks each
                // OMNInfo as loaded or not from them.
                InitLoadedOMNs();
                // The map must be built before ParseOMNs, which passes it to every OMNInfo and
                // drops core files whose extension is not in it.
                InitExtensionsMap();

                ParseOMNs();

                PopulateTree();
                // Settings load after the tree is built, because expansions are applied by finding
                // nodes by name.
                LoadUISettings();
                // Runs after the saved expansions, so any extension holding a checked leaf is
                // opened in addition to them.
                ExpandCheckedNodes(c_treeView.Nodes);

                // If in interactive mode show dialog
                if (CSYS.iInteractive() != 0)
                {
                    bRetVal = ShowDialog();
                }
                else // running as a non interactive gx
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException boom)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; one
                // with a message goes to CSYS.Abort.
                if (boom.Message.Length > 0)
                {
                    CSYS.Abort(boom.Message);
                }
                else
                {
                    bRetVal = DialogResult.Cancel;
                }
            }
            catch (Exception boom)
            {
                // Any other exception is reported through CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(boom.Message));
            }

            if (DialogResult.OK == bRetVal)
            {
                try
                {
                    // An exception with an empty message from Execute is swallowed; one with a
                    // message goes to CSYS.Abort.
                    Execute();
                }
                catch (Exception boom)
                {
                    if (boom.Message.Length > 0)
                        CSYS.Abort(boom.Message);
                }
            }
        }

        /// <summary>
        /// Reads the current menu state from three lists. Row 0 of the first list holds the default
        /// file in column 0 and its semicolon-separated exclusions in column 1. Each row of the
        /// other two holds a file name and its exclusions; only rows whose extension compares equal
        /// to ".omn" are kept, and their names are lower-cased.
        /// </summary>
        private void InitLoadedOMNs()
        {
            using (CLST lstLoadedMenu = CLST.Create(4096))
            using (CLST lstLoadedNestedTopLevelMenu = CLST.Create(4096))
            using (CLST lstLoadedNestedMenu = CLST.Create(4096))
            {
                string strValue = "";

                CSYS.GetLoadedMenus(lstLoadedMenu, lstLoadedNestedTopLevelMenu, lstLoadedNestedMenu);

                lstLoadedMenu.GtItem(0, 0, ref defaultOMN);
                lstLoadedMenu.GtItem(1, 0, ref strValue);

                // e.g. "Tools;Help" becomes ["Tools", "Help"]; an empty value leaves the existing
                // empty list.
                if (strValue.Length > 0)
                    defaultExclusions = strValue.Split(new char[] { ';' }).ToList();

                defaultOMN = defaultOMN.ToLower();

                for (int i = 0; i < lstLoadedNestedTopLevelMenu.iSize(); i++)
                {
                    string strName = "";

                    lstLoadedNestedTopLevelMenu.GtItem(0, i, ref strName);
                    lstLoadedNestedTopLevelMenu.GtItem(1, i, ref strValue);

                    if (string.Compare(Path.GetExtension(strName), ".omn") == 0)
                    {
                        string strLCName = strName.ToLower();

                        // A name that appears in both nested lists is added twice; lookups only
                        // use Contains, so a duplicate changes nothing.
                        loadedOMNs.Add(strLCName);

                        if (strValue.Length > 0)
                            loadedOMNExclusions[strLCName] = strValue.Split(new char[] { ';' }).ToList();
                    }
                }

                for (int i = 0; i < lstLoadedNestedMenu.iSize(); i++)
                {
                    string strName = string.Empty;

                    // Reset for each row, so an empty column 1 is not read as the previous row's
                    // value.
                    strValue = string.Empty;
                    lstLoadedNestedMenu.GtItem(0, i, ref strName);
                    lstLoadedNestedMenu.GtItem(1, i, ref strValue);

                    if (string.Compare(Path.GetExtension(strName), ".omn") == 0)
                    {
                        string strLCName = strName.ToLower();

                        loadedOMNs.Add(strLCName);

                        if (strValue.Length > 0)
                            loadedOMNExclusions[strLCName] = strValue.Split(new char[] { ';' }).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the extensions map from menus.config. Each extension element takes its display
        /// name from the first of its comma-separated codes that the user holds, with "™" removed;
        /// with an "everything" code it falls back to default_name. An extension that gets no name
        /// contributes no files. Loose menu elements are collected under a synthetic orphan
        /// extension for the three known groups, and groups left empty are dropped.
        /// </summary>
        private void InitExtensionsMap()
        {
            // Both collections are cleared so that a repeated call rebuilds them instead of adding
            // to old data.
            extensions.Clear();

            fileNamesInConfig.Clear();

            Dictionary<string, string> dicLicenseCode = new Dictionary<string, string>();
            using (CLST lstEntitlementRights = CLST.Create(4096))
            {
                CSYS.GetEntitlementRights(lstEntitlementRights);

                for (int i = 0; i < lstEntitlementRights.iSize(); i++)
                {
                    string strLicenseCode = string.Empty;
                    string strLicenseName = string.Empty;

                    lstEntitlementRights.GtItem(0, i, ref strLicenseCode);
                    lstEntitlementRights.GtItem(1, i, ref strLicenseName);
                    // Maps each entitlement code to its name; if a code appears twice, the later
                    // name wins.
                    dicLicenseCode[strLicenseCode] = strLicenseName;
                }
            }

            bool bHasEverythingLicense = dicLicenseCode.ContainsKey(EVERYTHING_LICENSE_CODE_1) || dicLicenseCode.ContainsKey(EVERYTHING_LICENSE_CODE_2);

            string strFileName = System.IO.Path.Combine(coreETCDir, CONFIG_FILENAME);
            if (File.Exists(strFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external DTDs or entities while
                // the file is loaded.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(strFileName);

                XmlNodeList nodeListExtensions = xmlDoc.SelectNodes(string.Format("/{0}/{1}", CONFIG_ROOT_ELEMENT_NAME, CONFIG_EXTENSIONS_ELEMENT_NAME));
                foreach (XmlNode nodeExtensions in nodeListExtensions)
                {
                    XmlAttribute attributeExtensionGroup = nodeExtensions.Attributes[CONFIG_EXTENSIONS_ELEMENT_NAME_ATTRIBUTE_NAME];
                    if (attributeExtensionGroup != null)
                    {
                        string strExtensionGroupName = attributeExtensionGroup.Value;
                        if (!string.IsNullOrEmpty(strExtensionGroupName))
                        {
                            // Only read the first extension group with the given name
                            // in the event of a duplicate extension group name in the file
                            if (!extensions.ContainsKey(strExtensionGroupName))
                            {
                                // Extension display name mapped to lower-case menu file names, for
                                // this group only.
                                Dictionary<string, List<string>> dicLicenseCodeMenus = new Dictionary<string, List<string>>();

                                XmlNodeList nodeListExtension = nodeExtensions.SelectNodes(CONFIG_EXTENSION_ELEMENT_NAME);
                                foreach (XmlNode nodeExtension in nodeListExtension)
                                {
                                    string strLicenseName = string.Empty;
                                    XmlAttribute attributeLicenses = nodeExtension.Attributes[CONFIG_EXTENSION_ELEMENT_CODE_ATTRIBUTE_NAME];
                                    if (attributeLicenses != null)
                                    {
                                        // e.g. code="2001, 100020" is split on commas and each
                                        // part is trimmed; the first code found among the
                                        // entitlements supplies the name.
                                        string[] arrLicenseCodes = attributeLicenses.Value.Split(new char[] { ',' });
                                        foreach (string strLicenseCode in arrLicenseCodes)
                                        {
                                            string strTestLicenseCode = strLicenseCode.Trim();
                                            if (dicLicenseCode.ContainsKey(strTestLicenseCode))
                                            {
                                                strLicenseName = dicLicenseCode[strTestLicenseCode];
                                                strLicenseName = strLicenseName.Replace("™", string.Empty);
                                                break;
                                            }
                                        }
                                    }

                                    if (bHasEverythingLicense && string.IsNullOrEmpty(strLicenseName))
                                    {
                                        XmlAttribute attributeDefaultName = nodeExtension.Attributes[CONFIG_EXTENSION_ELEMENT_DEFAULT_NAME_ATTRIBUTE_NAME];
                                        if (attributeDefaultName != null)
                                        {
                                            strLicenseName = attributeDefaultName.Value;
                                        }
                                    }

                                    // When the name is empty or already taken by an earlier
                                    // extension in this group, the menus of this element are still
                                    // recorded in fileNamesInConfig but not in any extension.
                                    bool bAddNode = (!string.IsNullOrEmpty(strLicenseName) && (!dicLicenseCodeMenus.ContainsKey(strLicenseName)));
                                    List<string> lstMenuFileNames = new List<string>();
                                    XmlNodeList nodeListMenu = nodeExtension.SelectNodes(CONFIG_MENU_ELEMENT_NAME);
                                    foreach (XmlNode nodeMenu in nodeListMenu)
                                    {
                                        XmlAttribute attributeFile = nodeMenu.Attributes[CONFIG_MENU_FILE_ATTRIBUTE_NAME];
                                        if (attributeFile != null)
                                        {
                                            string strFile = attributeFile.Value;
                                            if (!string.IsNullOrEmpty(strFile))
                                            {
                                                if (!fileNamesInConfig.Contains(strFile))
                                                    fileNamesInConfig.Add(strFile);

                                                if (bAddNode && (!lstMenuFileNames.Contains(strFile)))
                                                    lstMenuFileNames.Add(strFile.ToLower());
                                            }
                                        }
                                    }

                                    // An extension with no usable menu files is left out of the
                                    // map.
                                    if (lstMenuFileNames.Count > 0)
                                        dicLicenseCodeMenus[strLicenseName] = lstMenuFileNames;
                                }

                                // handle orphaned OMNs for Standard Menus, OM Extensions, and Custom Extensions
                                List<string> lstAllMenuFileNames = new List<string>();
                                // Relative XPath, so only menu elements that are direct children
                                // of this extensions element are matched, not those inside
                                // extension elements.
                                XmlNodeList xmlMenuNodeList = nodeExtensions.SelectNodes(CONFIG_MENU_ELEMENT_NAME);
                                foreach (XmlNode nodeMenu in xmlMenuNodeList)
                                {
                                    XmlAttribute attributeFile = nodeMenu.Attributes[CONFIG_MENU_FILE_ATTRIBUTE_NAME];
                                    if (attributeFile != null)
                                    {
                                        string strFile = attributeFile.Value;
                                        if (!string.IsNullOrEmpty(strFile))
                                        {
                                            if (!fileNamesInConfig.Contains(strFile))
                                                fileNamesInConfig.Add(strFile);

                                            if (!lstAllMenuFileNames.Contains(strFile))
                                            {
                                                bool nodeCanBeUsed = false;
                                                XmlAttribute attributeLicenses = nodeMenu.Attributes[CONFIG_MENU_CODE_ATTRIBUTE_NAME];
                                                // A menu without a code attribute, or any menu when
                                                // the user holds an everything code, is usable;
                                                // otherwise one of its trimmed codes must be held.
                                                if ((attributeLicenses != null) && (!bHasEverythingLicense))
                                                {
                                                    string[] arrLicenseCodes = attributeLicenses.Value.Split(new char[] { ',' });
                                                    foreach (string strLicenseCode in arrLicenseCodes)
                                                    {
                                                        string strTestLicenseCode = strLicenseCode.Trim();
                                                        if (dicLicenseCode.ContainsKey(strTestLicenseCode))
                                                        {
                                                            nodeCanBeUsed = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    nodeCanBeUsed = true;
                                                }

                                                if (nodeCanBeUsed)
                                                    lstAllMenuFileNames.Add(strFile.ToLower());
                                            }
                                        }
                                    }
                                }

                                // Orphaned menus are kept only for the three known groups; in any
                                // other group they are dropped.
                                if (lstAllMenuFileNames.Count > 0)
                                {
                                    if (strExtensionGroupName == STANDARD_MENUS_EXTENSIONSGROUP_NAME)
                                        dicLicenseCodeMenus[EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_STANDARD_MENUS_EXTENSIONSGROUP] = lstAllMenuFileNames;
                                    else if (strExtensionGroupName == OM_EXTENSIONS_EXTENSIONSGROUP_NAME)
                                        dicLicenseCodeMenus[EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_OM_EXTENSIONS_EXTENSIONSGROUP] = lstAllMenuFileNames;
                                    else if (strExtensionGroupName == CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME)
                                        dicLicenseCodeMenus[EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_CUSTOM_EXTENSIONS_MENUS_EXTENSIONSGROUP] = lstAllMenuFileNames;
                                }

                                // A group with neither extensions nor orphans never reaches the
                                // map, so it gets no tree root.
                                if (dicLicenseCodeMenus.Count > 0)
                                    extensions[strExtensionGroupName] = dicLicenseCodeMenus;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives a user-folder file its own extension under User Menus, named after the file, e.g.
        /// "mytools.omn" becomes extension "mytools" mapped to ["mytools.omn"]. The group is
        /// created if it does not exist yet. A second file with the same base name is appended to
        /// that extension's list. Returns the extension name so the caller can add its node.
        /// </summary>
        private string AddUserOMNToExtensionsMap(OMNInfo omn)
        {
            string strUserDirExtensionName = Path.GetFileNameWithoutExtension(omn.Name);

            List<string> lstValue = new List<string>();
            lstValue.Add(omn.Name.ToLower());

            Dictionary<string, List<string>> dicUserDirLicenseCodeMenus = new Dictionary<string, List<string>>();
            if (extensions.ContainsKey(USER_MENUS_EXTENSIONSGROUP_NAME))
                dicUserDirLicenseCodeMenus = extensions[USER_MENUS_EXTENSIONSGROUP_NAME];

            if (!dicUserDirLicenseCodeMenus.ContainsKey(strUserDirExtensionName))
                dicUserDirLicenseCodeMenus[strUserDirExtensionName] = lstValue;
            else
                dicUserDirLicenseCodeMenus[strUserDirExtensionName].Add(lstValue[0]);

            extensions[USER_MENUS_EXTENSIONSGROUP_NAME] = dicUserDirLicenseCodeMenus;

            return strUserDirExtensionName;
        }

        /// <summary>
        /// Key, text and Tag are all the extension name; the string Tag is how the handlers tell
        /// extension nodes apart, via DoesExtensionExistInMap. The node starts Unchecked and gets
        /// its real state from UpdateExtensionNodeCheckedState.
        /// </summary>
        private TreeNode AddExtensionTreeNode(TreeNode extensionGroupNode, string nodeName)
        {
            TreeNode node = extensionGroupNode.Nodes.Add(nodeName, nodeName);
            node.Tag = nodeName;

            c_treeView.SetState(node, TriStateTreeView.CheckBoxState.Unchecked);

            return node;
        }

        private void AddOMNInfoTreeNode(TreeNode parentNode, string nodeName, OMNNodeInfo nodeInfo)
        {
            // The leaf is added by text only, so it has an empty Name and is never matched by
            // Nodes.Find.
            TreeNode node = parentNode.Nodes.Add(nodeName);
            node.Tag = nodeInfo;

            if (!string.IsNullOrEmpty(nodeInfo.TopLevelMenu))
                c_treeView.SetState(node, nodeInfo.OMN.IsTopLevelMenuLoaded(nodeInfo.TopLevelMenu) ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked);
            else
                c_treeView.SetState(node, nodeInfo.OMN.Loaded ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked);
        }

        /// <summary>
        /// Places one file in the tree. It searches the map for the first extension whose file list
        /// holds omn.Name, in a group whose root exists under its _() name. A file nested by the
        /// default menu is skipped. Orphan extensions put leaves on the group root; named ones use
        /// the extension node, and if neither applies the search goes on. The method returns after
        /// the first placement, so a file listed in two extensions appears only once.
        /// </summary>
        private void AddOMNToTree(OMNInfo omn)
        {
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> pair in extensions)
            {
                TreeNode[] nodeFound = c_treeView.Nodes.Find(_(pair.Key), false);
                if (nodeFound.Length == 1)
                {
                    TreeNode rootExtensionGroupNode = nodeFound[0];

                    foreach (KeyValuePair<string, List<string>> pair2 in pair.Value)
                    {
                        string extensionName = pair2.Key;
                        List<string> fileNames = pair2.Value;
                        foreach (string fileName in fileNames)
                        {
                            if (fileName == omn.Name)
                            {
                                // Files the default menu already loads as nested files never get a
                                // node of their own.
                                if ((omnDefault != null) && omnDefault.NestedLoadMenuFiles.Contains(omn.Name))
                                    return;

                                nodeFound = rootExtensionGroupNode.Nodes.Find(extensionName, false);
                                if ((nodeFound.Length > 0) || IsExtensionForOrphanedMenus(extensionName))
                                {
                                    TreeNode extensionNode = null;
                                    if (nodeFound.Length > 0)
                                        extensionNode = nodeFound[0];

                                    // One leaf per top-level menu, e.g. menus [&Tools, Settings]
                                    // give one leaf "Tools" (after RemoveHotkeys) when the
                                    // translated Settings name is "Settings"; a file without
                                    // top-level menus gets a single leaf titled omn.Title.
                                    if (omn.TopLevelMenus.Count > 0)
                                    {
                                        for (int i = 0; i < omn.TopLevelMenus.Count; i++)
                                        {
                                            string strTopLevelMenu = omn.TopLevelMenus.ElementAt(i);
                                            strTopLevelMenu = OMNInfo.RemoveHotkeys(strTopLevelMenu);
                                            if (strTopLevelMenu != SETTINGS_EXTENSION_NAME)
                                            {
                                                if (IsExtensionForOrphanedMenus(extensionName))
                                                    AddOMNInfoTreeNode(rootExtensionGroupNode, strTopLevelMenu, new OMNNodeInfo(omn, strTopLevelMenu));
                                                else if (extensionNode != null)
                                                    AddOMNInfoTreeNode(extensionNode, strTopLevelMenu, new OMNNodeInfo(omn, strTopLevelMenu));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsExtensionForOrphanedMenus(extensionName))
                                            AddOMNInfoTreeNode(rootExtensionGroupNode, omn.Title, new OMNNodeInfo(omn));
                                        else if (extensionNode != null)
                                            AddOMNInfoTreeNode(extensionNode, omn.Title, new OMNNodeInfo(omn));
                                    }

                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives an extension node's state from its leaf children. For example, 3 leaves with 1
        /// checked give Indeterminate, 0 checked give Unchecked, and 3 checked give Checked. The
        /// loop stops once both flags are false, since the result is then fixed as Indeterminate. A
        /// node with no leaves gets Hidden. The flag is saved and restored rather than reset, so
        /// nested callers keep suppression on.
        /// </summary>
        private void UpdateExtensionNodeCheckedState(TreeNode extensionNode)
        {
            bool prevInternalTreeChecking = internalTreeChecking;
            internalTreeChecking = true;

            bool bHasOMNNodes = false;
            if (extensionNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in extensionNode.Nodes)
                {
                    if (node.Tag is OMNNodeInfo)
                    {
                        bHasOMNNodes = true;
                        break;
                    }
                }
            }

            if (bHasOMNNodes)
            {
                bool bNoNodeChecked = true;
                bool bAllNodesChecked = true;

                foreach (TreeNode node in extensionNode.Nodes)
                {
                    if (node.Tag is OMNNodeInfo)
                    {
                        if (c_treeView.GetState(node) == TriStateTreeView.CheckBoxState.Checked)
                            bNoNodeChecked = false;
                        else
                            bAllNodesChecked = false;
                    }

                    if (!(bNoNodeChecked || bAllNodesChecked))
                        break;
                }

                if (bNoNodeChecked)
                    c_treeView.SetState(extensionNode, TriStateTreeView.CheckBoxState.Unchecked);
                else if (bAllNodesChecked)
                    c_treeView.SetState(extensionNode, TriStateTreeView.CheckBoxState.Checked);
                else
                    c_treeView.SetState(extensionNode, TriStateTreeView.CheckBoxState.Indeterminate);
            }
            else
            {
                c_treeView.SetState(extensionNode, TriStateTreeView.CheckBoxState.Hidden);
            }

            internalTreeChecking = prevInternalTreeChecking;
        }

        /// <summary>
        /// Group roots have a null Tag and are descended into; extension nodes are recomputed and
        /// not descended into.
        /// </summary>
        private void UpdateExtensionNodesCheckedState(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if ((node.Tag != null) && DoesExtensionExistInMap(node.Tag.ToString()))
                    UpdateExtensionNodeCheckedState(node);
                else if (node.Nodes.Count > 0)
                    UpdateExtensionNodesCheckedState(node.Nodes);
            }
        }

        /// <summary>
        /// Linear search across all groups; true if any group has an extension with this name.
        /// </summary>
        private bool DoesExtensionExistInMap(string extensionName)
        {
            bool bExtensionExists = false;
            foreach (string key in extensions.Keys)
            {
                if (extensions[key].ContainsKey(extensionName))
                {
                    bExtensionExists = true;
                    break;
                }
            }

            return bExtensionExists;
        }

        /// <summary>
        /// Clears and rebuilds the whole tree with check events suppressed. The steps are: roots,
        /// then extension nodes and orphan leaves, then named-extension leaves for core files.
        /// User-folder files come next, and finally empty extension nodes are pruned and extension
        /// states recomputed.
        /// </summary>
        private void PopulateTree()
        {
            internalTreeChecking = true;

            c_treeView.Nodes.Clear();

            PopulateTreeWithExtensionGroups();
            PopulateTreeWithExtensionsAndOrphanedMenus();

            // Core files under orphan extensions were already placed by
            // PopulateTreeWithExtensionsAndOrphanedMenus, so they are skipped here to avoid a
            // second leaf.
            foreach (OMNInfo omn in omns)
            {
                if (DoesExtensionExistInMap(omn.Extension) && (!IsExtensionForOrphanedMenus(omn.Extension)))
                    AddOMNToTree(omn);
            }

            foreach (OMNInfo omn in omnsInUserDir)
            {
                if (DoesExtensionExistInMap(omn.Extension) && (!IsExtensionForOrphanedMenus(omn.Extension)))
                {
                    AddOMNToTree(omn);
                }
                else
                {
                    // A user-folder file without a usable named extension becomes its own
                    // extension under User Menus. This only happens when the default menu does not
                    // already nest it and menus.config does not name it.
                    if ((omnDefault == null) || (!omnDefault.NestedLoadMenuFiles.Contains(omn.Name)))
                    {
                        if (!fileNamesInConfig.Contains(omn.Name))
                        {
                            string strUserDirExtensionName = AddUserOMNToExtensionsMap(omn);

                            TreeNode userOMNsExtensionGroupNode;
                            // The User Menus root is created on first need when the config
                            // produced no such group.
                            TreeNode[] nodeFoundUserDirExtensionGroup = c_treeView.Nodes.Find(_(USER_MENUS_EXTENSIONSGROUP_NAME), false);
                            if (nodeFoundUserDirExtensionGroup.Length == 0)
                                userOMNsExtensionGroupNode = c_treeView.Nodes.Add(_(USER_MENUS_EXTENSIONSGROUP_NAME), _(USER_MENUS_EXTENSIONSGROUP_NAME));
                            else
                                userOMNsExtensionGroupNode = nodeFoundUserDirExtensionGroup[0];

                            AddExtensionTreeNode(userOMNsExtensionGroupNode, strUserDirExtensionName);

                            AddOMNToTree(omn);
                        }
                    }
                }
            }

            // remove any extension nodes that don't have a menu OR
            // any extension nodes that only have the Settings menu
            // after the Settings menu is removed when processing configuration files
            RemoveEmptyExtensionNodes();

            // Runs after the pruning, so states are computed only for extension nodes that still
            // have leaves.
            UpdateExtensionNodesCheckedState(c_treeView.Nodes);

            internalTreeChecking = false;
        }

        /// <summary>
        /// Adds one root per map group in dictionary order; the four known groups use their _()
        /// name as key and text, others use the name exactly as written in the config.
        /// </summary>
        private void PopulateTreeWithExtensionGroups()
        {
            foreach (string extensionGroupName in extensions.Keys)
            {
                if ((extensionGroupName == STANDARD_MENUS_EXTENSIONSGROUP_NAME)
                    || (extensionGroupName == OM_EXTENSIONS_EXTENSIONSGROUP_NAME)
                    || (extensionGroupName == CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME)
                    || (extensionGroupName == USER_MENUS_EXTENSIONSGROUP_NAME))
                {
                    c_treeView.Nodes.Add(_(extensionGroupName), _(extensionGroupName));
                }
                else
                {
                    c_treeView.Nodes.Add(extensionGroupName, extensionGroupName);
                }
            }
        }

        /// <summary>
        /// For each group, named and orphan extension names are merged and sorted together. A named
        /// extension gets an empty extension node, filled later by AddOMNToTree; an orphan
        /// extension immediately gets leaves for every core file whose Extension equals it. Each
        /// key lands in exactly one of the two lists, so exactly one branch runs for it.
        /// </summary>
        private void PopulateTreeWithExtensionsAndOrphanedMenus()
        {
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> pair in extensions)
            {
                TreeNode rootExtensionGroupNode = null;

                List<string> listNamedExtensions = new List<string>();
                List<string> listOrphanedExtensions = new List<string>();

                TreeNode[] nodeFound = c_treeView.Nodes.Find(_(pair.Key), false);
                if (nodeFound.Length == 1)
                {
                    rootExtensionGroupNode = nodeFound[0];

                    foreach (KeyValuePair<string, List<string>> pair2 in pair.Value)
                    {
                        if (IsExtensionForOrphanedMenus(pair2.Key))
                            listOrphanedExtensions.Add(pair2.Key);
                        else
                            listNamedExtensions.Add(pair2.Key);
                    }
                }

                List<string> listExtensions = new List<string>();
                listExtensions.AddRange(listNamedExtensions);
                listExtensions.AddRange(listOrphanedExtensions);

                listExtensions.Sort();

                foreach (string extensionName in listExtensions)
                {
                    if (listNamedExtensions.Contains(extensionName) && (!listOrphanedExtensions.Contains(extensionName)))
                    {
                        AddExtensionTreeNode(rootExtensionGroupNode, extensionName);
                    }
                    else if ((!listNamedExtensions.Contains(extensionName)) && (listOrphanedExtensions.Contains(extensionName)))
                    {
                        foreach (OMNInfo omn in omns)
                        {
                            if (omn.Extension == extensionName)
                                AddOMNToTree(omn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for the three synthetic orphan names.
        /// </summary>
        private bool IsExtensionForOrphanedMenus(string extensionName)
        {
            return ((extensionName == EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_STANDARD_MENUS_EXTENSIONSGROUP)
                 || (extensionName == EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_OM_EXTENSIONS_EXTENSIONSGROUP)
                 || (extensionName == EXTENSION_NAME_FOR_MENUS_WITHOUT_AN_EXTENSION_IN_CUSTOM_EXTENSIONS_MENUS_EXTENSIONSGROUP));
        }

        /// <summary>
        /// Prunes second-level nodes that have no children and are not leaves themselves; orphan
        /// leaves directly under a root are kept. Deeper levels are not visited.
        /// </summary>
        private void RemoveEmptyExtensionNodes()
        {
            for (int i = 0; i < c_treeView.Nodes.Count; i++)
            {
                TreeNode extensionGroupNode = c_treeView.Nodes[i];
                for (int j = 0; j < extensionGroupNode.Nodes.Count; j++)
                {
                    TreeNode extensionNode = extensionGroupNode.Nodes[j];
                    if ((extensionNode.Nodes.Count == 0) && (!(extensionNode.Tag is OMNNodeInfo)))
                    {
                        extensionGroupNode.Nodes.Remove(extensionNode);
                        // Removing at j shifts the next node into j, e.g. removing index 2 moves
                        // the old index 3 to 2, so j is stepped back to revisit it.
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// The file is kept Hidden between runs; its attributes are reset to Normal first so the
        /// writer can overwrite it, and set back to Hidden afterwards.
        /// </summary>
        private void SaveUISettings()
        {
            if (File.Exists(uiSettingsFile))
                File.SetAttributes(uiSettingsFile, FileAttributes.Normal);

            using (XmlTextWriter writer = new XmlTextWriter(uiSettingsFile, UTF8Encoding.UTF8))
            {
                // Writes an XML declaration with standalone="yes".
                writer.WriteStartDocument(true);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;
                writer.WriteStartElement(UI_SETTINGS_ROOT_ELEMENT_NAME);

                // The order of these calls fixes the element order in the file; the loaders use
                // absolute XPath and do not depend on that order.
                SaveUIWindowSize(writer);
                SaveUITreeExpandedStates(writer);
                SaveUIScrollPosition(writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }

            if (File.Exists(uiSettingsFile))
                File.SetAttributes(uiSettingsFile, FileAttributes.Hidden);
        }

        /// <summary>
        /// Saves the current outer form size in pixels as plain integers.
        /// </summary>
        private void SaveUIWindowSize(XmlTextWriter writer)
        {
            writer.WriteStartElement(UI_SETTINGS_WINDOW_SIZE_ELEMENT_NAME);
            writer.WriteStartElement(UI_SETTINGS_WINDOW_SIZE_X_ELEMENT_NAME);
            writer.WriteString(this.Size.Width.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(UI_SETTINGS_WINDOW_SIZE_Y_ELEMENT_NAME);
            writer.WriteString(this.Size.Height.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Each expanded extension is written with its parent's node name as an attribute, followed
        /// by each expanded group name; an empty tree_expansions element is written when nothing is
        /// expanded.
        /// </summary>
        private void SaveUITreeExpandedStates(XmlTextWriter writer)
        {
            writer.WriteStartElement(UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME);
            foreach (var pair in treeExpandedExtensions)
            {
                writer.WriteStartElement(UI_SETTINGS_TREE_EXPANDED_EXTENSION_ELEMENT_NAME);
                writer.WriteAttributeString(UI_SETTINGS_PARENT_EXTENSIONSGROUP_ATTRIBUTE_NAME, pair.Value);
                writer.WriteString(pair.Key);
                writer.WriteEndElement();
            }

            foreach (string extensionGroupName in treeExpandedExtensionsGroups)
            {
                writer.WriteStartElement(UI_SETTINGS_TREE_EXPANDED_EXTENSIONS_GROUP_ELEMENT_NAME);
                writer.WriteString(extensionGroupName);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the position captured at FormClosing, or (0, 0) if the form never closed.
        /// </summary>
        private void SaveUIScrollPosition(XmlTextWriter writer)
        {
            writer.WriteStartElement(UI_SETTINGS_SCROLL_POSITION_ELEMENT_NAME);
            writer.WriteStartElement(UI_SETTINGS_SCROLL_POSITION_X_ELEMENT_NAME);
            writer.WriteString(m_currentScrollPosition.X.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(UI_SETTINGS_SCROLL_POSITION_Y_ELEMENT_NAME);
            writer.WriteString(m_currentScrollPosition.Y.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// A missing file means a first run, so default expansions are applied instead of saved
        /// ones.
        /// </summary>
        private void LoadUISettings()
        {
            if (File.Exists(uiSettingsFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(uiSettingsFile);

                LoadUIWindowSize(xmlDoc);
                LoadUITreeExpandedStates(xmlDoc);
                LoadUIScrollPosition(xmlDoc);
            }
            else
            {
                SetDefaultTreeExpansions();
            }
        }

        private void LoadUIWindowSize(XmlDocument xmlDoc)
        {
            // Int32.MinValue + 1 marks "not read"; the size changes only when both x and y occur
            // exactly once and parse, e.g. x=800 with no y leaves the size unchanged.
            int windowWidth = Int32.MinValue + 1;
            int windowHeight = Int32.MinValue + 1;
            int iTemp = Int32.MinValue + 1;

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_WINDOW_SIZE_ELEMENT_NAME, UI_SETTINGS_WINDOW_SIZE_X_ELEMENT_NAME));
            if ((xmlNodeList.Count == 1) && Int32.TryParse(xmlNodeList[0].InnerText, out iTemp))
                windowWidth = iTemp;

            xmlNodeList = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_WINDOW_SIZE_ELEMENT_NAME, UI_SETTINGS_WINDOW_SIZE_Y_ELEMENT_NAME));
            if ((xmlNodeList.Count == 1) && Int32.TryParse(xmlNodeList[0].InnerText, out iTemp))
                windowHeight = iTemp;

            if ((windowWidth != Int32.MinValue + 1) && (windowHeight != Int32.MinValue + 1))
                this.Size = new Size(windowWidth, windowHeight);
        }

        /// <summary>
        /// Applied only when exactly one tree_expansions element exists. An expanded extension is
        /// reopened only when its parent root and the child are each found exactly once, and the
        /// parent is expanded along with it. Names that no longer match a node are ignored.
        /// </summary>
        private void LoadUITreeExpandedStates(XmlDocument xmlDoc)
        {
            XmlNodeList xmlNodeList = xmlDoc.SelectNodes(string.Format("/{0}/{1}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME));
            if (xmlNodeList.Count == 1)
            {
                XmlNodeList xmlNodeListExtension = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME, UI_SETTINGS_TREE_EXPANDED_EXTENSION_ELEMENT_NAME));
                foreach (XmlNode nodeExtension in xmlNodeListExtension)
                {
                    string extensionName = nodeExtension.InnerText.Trim();
                    XmlAttribute attributeParentExtensionGroup = nodeExtension.Attributes[UI_SETTINGS_PARENT_EXTENSIONSGROUP_ATTRIBUTE_NAME];
                    if (attributeParentExtensionGroup != null)
                    {
                        string parentExtensionGroupName = attributeParentExtensionGroup.Value;
                        TreeNode[] nodeFoundParent = c_treeView.Nodes.Find(_(parentExtensionGroupName), false);
                        if (nodeFoundParent.Length == 1)
                        {
                            TreeNode parentNode = nodeFoundParent[0];
                            TreeNode[] nodeFoundChild = parentNode.Nodes.Find(extensionName, false);
                            if (nodeFoundChild.Length == 1)
                            {
                                TreeNode childNode = nodeFoundChild[0];
                                if (!parentNode.IsExpanded)
                                    parentNode.Expand();
                                if (!childNode.IsExpanded)
                                    childNode.Expand();
                            }
                        }
                    }
                }

                XmlNodeList xmlNodeListExtensionGroup = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_TREE_EXPANSIONS_ELEMENT_NAME, UI_SETTINGS_TREE_EXPANDED_EXTENSIONS_GROUP_ELEMENT_NAME));
                foreach (XmlNode nodeExtensionGroup in xmlNodeListExtensionGroup)
                {
                    string extensionGroupName = nodeExtensionGroup.InnerText.Trim();
                    TreeNode[] nodeFoundRoot = c_treeView.Nodes.Find(_(extensionGroupName), false);
                    if (nodeFoundRoot.Length == 1)
                    {
                        TreeNode rootNode = nodeFoundRoot[0];
                        if (!rootNode.IsExpanded)
                            rootNode.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Same sentinel scheme as the window size; the scroll position is only set when both
        /// coordinates parse.
        /// </summary>
        private void LoadUIScrollPosition(XmlDocument xmlDoc)
        {
            int x = Int32.MinValue + 1;
            int y = Int32.MinValue + 1;
            int iTemp = Int32.MinValue + 1;

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_SCROLL_POSITION_ELEMENT_NAME, UI_SETTINGS_SCROLL_POSITION_X_ELEMENT_NAME));
            if ((xmlNodeList.Count == 1) && Int32.TryParse(xmlNodeList[0].InnerText, out iTemp))
                x = iTemp;

            xmlNodeList = xmlDoc.SelectNodes(string.Format("/{0}/{1}/{2}", UI_SETTINGS_ROOT_ELEMENT_NAME, UI_SETTINGS_SCROLL_POSITION_ELEMENT_NAME, UI_SETTINGS_SCROLL_POSITION_Y_ELEMENT_NAME));
            if ((xmlNodeList.Count == 1) && Int32.TryParse(xmlNodeList[0].InnerText, out iTemp))
                y = iTemp;

            if ((x != Int32.MinValue + 1) && (y != Int32.MinValue + 1))
                c_treeView.SetScrollPosition(new Point(x, y));
        }

        /// <summary>
        /// The first-run default opens the Standard Menus root and its first child, if that root
        /// exists.
        /// </summary>
        private void SetDefaultTreeExpansions()
        {
            TreeNode[] treenodeFound = c_treeView.Nodes.Find(_(STANDARD_MENUS_EXTENSIONSGROUP_NAME), false);
            if (treenodeFound.Length == 1)
            {
                TreeNode rootNode = treenodeFound[0];
                rootNode.Expand();
                if (rootNode.Nodes.Count > 0)
                {
                    TreeNode childNode = rootNode.Nodes[0];
                    childNode.Expand();
                }
            }
        }

        /// <summary>
        /// For each checked leaf, its parent and, when present, grandparent are expanded. Recursion
        /// only enters nodes that are not leaves, so every leaf at any depth is reached.
        /// </summary>
        private void ExpandCheckedNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is OMNNodeInfo)
                {
                    if ((c_treeView.GetState(node) == TriStateTreeView.CheckBoxState.Checked) && (node.Parent != null))
                    {
                        if ((node.Parent.Parent != null) && (!node.Parent.Parent.IsExpanded))
                            node.Parent.Parent.Expand();

                        if (!node.Parent.IsExpanded)
                            node.Parent.Expand();
                    }
                }
                else if (node.Nodes.Count > 0)
                {
                    ExpandCheckedNodes(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Builds omns from the core folder and omnsInUserDir from the user folder. It marks each
        /// file's loaded state and exclusions, then drops core files whose top-level menus the
        /// default file already supplies.
        /// </summary>
        private void ParseOMNs()
        {
            omns.Clear();
            omnsInUserDir.Clear();

            DirectoryInfo diOMNDir = new DirectoryInfo(coreOMNDir);
            DirectoryInfo diUserOMNDir = new DirectoryInfo(userOMNDir);

            FileInfo[] fileInfosOMN = diOMNDir.GetFiles("*.omn");
            FileInfo[] fileInfosUserOMN = diUserOMNDir.GetFiles("*.omn");

            List<string> lstTopLevelMenus = new List<string>();

            List<string> coreDirFiles = new List<string>();
            foreach (FileInfo info in fileInfosOMN)
            {
                string strLower = info.Name.ToLower();

                // Files starting with "coremenus" are skipped unless they are the default, e.g.
                // "coremenus_alt.omn" is skipped when the default is "coremenus.omn".
                if ((!strLower.StartsWith("coremenus")) || (strLower == defaultOMN))
                {
                    OMNInfo omn = new OMNInfo(info.Name, coreOMNDir, coreBARDir, extensions);
                    // A core file is kept only if it is not empty, not in the ignore list, and its
                    // extension exists in the map.
                    if (!omn.IsEmpty && !omnFileNamesToIgnoreWhileScanningOMNFiles.Contains(Path.GetFileName(info.Name)) && DoesExtensionExistInMap(omn.Extension))
                    {
                        omns.Add(omn);

                        if (strLower == defaultOMN)
                            lstTopLevelMenus = omn.TopLevelMenus;
                    }
                }

                // Every core file name is recorded, accepted or not, so that a user-folder file
                // with the same name is never shown.
                coreDirFiles.Add(Path.GetFileName(strLower));
            }

            foreach (FileInfo info in fileInfosUserOMN)
            {
                string strLower = info.Name.ToLower();

                if ((!strLower.StartsWith("coremenus")) || (strLower == defaultOMN))
                {
                    if (!coreDirFiles.Contains(Path.GetFileName(strLower)))
                    {
                        OMNInfo omn = new OMNInfo(info.Name, userOMNDir, userBARDir, extensions);
                        // User-folder files need no map extension here; PopulateTree gives
                        // unmatched ones their own extension.
                        if (!omn.IsEmpty && !omnFileNamesToIgnoreWhileScanningOMNFiles.Contains(Path.GetFileName(info.Name)))
                            omnsInUserDir.Add(omn);
                    }
                }
            }

            foreach (OMNInfo omn in omns)
            {
                // The default file is always marked loaded; other core files are marked loaded if
                // their name is in loadedOMNs.
                omn.Loaded = ((loadedOMNs.Contains(omn.Name)) || (omn.Name == defaultOMN));

                if (omn.Name == defaultOMN)
                    omn.Exclusions = defaultExclusions;
                else if (loadedOMNExclusions.ContainsKey(omn.Name))
                    omn.Exclusions = loadedOMNExclusions[omn.Name];

                if (omn.Name == defaultOMN)
                    omnDefault = omn;
            }

            foreach (OMNInfo omn in omnsInUserDir)
            {
                omn.Loaded = loadedOMNs.Contains(omn.Name);
                if (loadedOMNExclusions.ContainsKey(omn.Name))
                    omn.Exclusions = loadedOMNExclusions[omn.Name];
            }

            // Removes non-default core files whose top-level menus all appear in the default
            // file's list. For example, with default menus [File, Edit, View], a file with [Edit,
            // View] is removed and one with [Edit, Tools] is kept. Files without top-level menus
            // are kept, and RemoveAt(i--) keeps the index on the next item.
            if (lstTopLevelMenus.Count > 0)
            {
                for (int i = 0; i < omns.Count; i++)
                {
                    if (omns[i].Name != defaultOMN)
                    {
                        if (omns[i].TopLevelMenus.Count > 0)
                        {
                            bool bAllFound = true;
                            foreach (string strTopLevelMenu in omns[i].TopLevelMenus)
                            {
                                if (!lstTopLevelMenus.Contains(strTopLevelMenu))
                                {
                                    bAllFound = false;
                                    break;
                                }
                            }

                            if (bAllFound)
                                omns.RemoveAt(i--);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the loaded menus from the dialog state. The current lists are read first, and
        /// the default's exclusions are written into row 0, column 1 of the first list. Loaded core
        /// files go into a new nested list, grouped by extension, and loaded user-folder files go
        /// into another new list. The three lists are then handed to CSYS.SetLoadedMenus.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            using (CLST lstLoadedMenu = CLST.Create(4096))
            using (CLST lstLoadedNestedMenu = CLST.Create(4096))
            using (CLST lstLoadedNestedTopLevelMenu = CLST.Create(4096))
            using (CLST lstLoadedMenu2 = CLST.Create(4096))
            using (CLST lstLoadedNestedMenu2 = CLST.Create(4096))
            {

                CSYS.GetLoadedMenus(lstLoadedMenu, lstLoadedNestedMenu, lstLoadedNestedTopLevelMenu);

                // Names already written, so a file is added only once even when the grouping loop
                // reaches it again.
                List<string> lstIgnore = new List<string>();

                foreach (OMNInfo omn in omns)
                {
                    if (omn.Name == defaultOMN)
                    {
                        lstLoadedMenu.SetItem(1, 0, string.Join(";", omn.Exclusions));
                    }
                    else if (omn.Loaded && DoesExtensionExistInMap(omn.Extension) && (!lstIgnore.Contains(omn.Name)))
                    {
                        lstLoadedNestedMenu2.AddItem(omn.Name, string.Join(";", omn.Exclusions));
                        lstIgnore.Add(omn.Name);

                        // Pulls the other loaded files of the same extension in right after this
                        // one, e.g. loaded a(X), b(Y), c(X) are written as a, c, b.
                        foreach (OMNInfo otherOmn in omns)
                        {
                            if ((otherOmn.Name != omn.Name) && otherOmn.Loaded && (otherOmn.Extension == omn.Extension)
                              && (!lstIgnore.Contains(otherOmn.Name)) && (otherOmn.Name != defaultOMN))
                            {
                                lstLoadedNestedMenu2.AddItem(otherOmn.Name, string.Join(";", otherOmn.Exclusions));
                                lstIgnore.Add(otherOmn.Name);
                            }
                        }
                    }
                }

                // Reused for the user-folder list, which is grouped the same way but has no
                // default file to skip.
                lstIgnore.Clear();
                foreach (OMNInfo omn in omnsInUserDir)
                {
                    if (omn.Loaded && (!lstIgnore.Contains(omn.Name)))
                    {
                        lstLoadedMenu2.AddItem(omn.Name, string.Join(";", omn.Exclusions));
                        lstIgnore.Add(omn.Name);

                        foreach (OMNInfo otherOmn in omnsInUserDir)
                        {
                            if ((otherOmn.Name != omn.Name) && otherOmn.Loaded && (otherOmn.Extension == omn.Extension)
                              && (!lstIgnore.Contains(otherOmn.Name)))
                            {
                                lstLoadedMenu2.AddItem(otherOmn.Name, string.Join(";", otherOmn.Exclusions));
                                lstIgnore.Add(otherOmn.Name);
                            }
                        }
                    }
                }

                CSYS.SetLoadedMenus(lstLoadedMenu, lstLoadedNestedMenu2, lstLoadedMenu2);
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open when validation or the INI sync
        /// fails; exceptions are shown in a message box and the error state is cleared through
        /// CSYS.iClearErrAP.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate the result here to intercept dialog shutdown
                // just in case the INI wants to cause an error
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception boom)
            {
                if (boom.Message.Length > 0)
                    MessageBox.Show(boom.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Reacts only to user clicks. A checked or unchecked leaf updates its OMNInfo and then
        /// recomputes every extension node. A clicked extension node copies its state to each leaf
        /// child and that child's OMNInfo, with suppression on so those SetState calls do not
        /// re-enter this handler.
        /// </summary>
        private void c_treeView_TreeNodeChecked(object sender, TreeNodeCheckedEventArgs e)
        {
            if (!internalTreeChecking)
            {
                if (e.Node.Tag is OMNNodeInfo)
                {
                    CheckOMNInfoNode(e.Node, e.State);
                    UpdateExtensionNodesCheckedState(c_treeView.Nodes);
                }
                else if ((e.Node.Tag != null) && DoesExtensionExistInMap(e.Node.Tag.ToString()))
                {
                    foreach (TreeNode child in e.Node.Nodes)
                    {
                        internalTreeChecking = true;

                        if (child.Tag is OMNNodeInfo)
                        {
                            c_treeView.SetState(child, e.State);
                            CheckOMNInfoNode(child, e.State);
                        }

                        internalTreeChecking = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only Checked counts as loaded; Unchecked and Indeterminate both mark the file or
        /// top-level menu as not loaded.
        /// </summary>
        private void CheckOMNInfoNode(TreeNode node, TriStateTreeView.CheckBoxState eCheck)
        {
            if (node.Tag is OMNNodeInfo)
            {
                OMNNodeInfo nodeInfo = (OMNNodeInfo)node.Tag;

                if (!string.IsNullOrEmpty(nodeInfo.TopLevelMenu))
                    nodeInfo.OMN.SetTopLevelMenuLoaded(nodeInfo.TopLevelMenu, (eCheck == TriStateTreeView.CheckBoxState.Checked));
                else
                    nodeInfo.OMN.Loaded = ((eCheck == TriStateTreeView.CheckBoxState.Checked) ? true : false);
            }
        }

        /// <summary>
        /// Sets every leaf, both directly under a root and under an extension node, to the given
        /// state. It also sets each OMNInfo's Loaded value and clears its Exclusions. Nodes that
        /// are neither leaves nor extensions are recursed into.
        /// </summary>
        private void CheckAll(TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode extensionGroupNode in nodes)
            {
                foreach (TreeNode extensionNode in extensionGroupNode.Nodes)
                {
                    if (extensionNode.Tag is OMNNodeInfo)
                    {
                        c_treeView.SetState(extensionNode, check ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked);

                        OMNNodeInfo nodeInfo = extensionNode.Tag as OMNNodeInfo;
                        nodeInfo.OMN.Loaded = check;

                        nodeInfo.OMN.Exclusions.Clear();
                    }
                    else
                        if ((extensionNode.Tag != null) && DoesExtensionExistInMap(extensionNode.Tag.ToString()))
                        {
                            foreach (TreeNode child in extensionNode.Nodes)
                            {
                                if (child.Tag is OMNNodeInfo)
                                {
                                    c_treeView.SetState(child, check ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked);

                                    OMNNodeInfo nodeInfo = child.Tag as OMNNodeInfo;
                                    nodeInfo.OMN.Loaded = check;

                                    nodeInfo.OMN.Exclusions.Clear();
                                }
                            }
                        }
                        else if (extensionNode.Nodes.Count > 0)
                        {
                            CheckAll(extensionNode.Nodes, check);
                        }
                }
            }
        }

        /// <summary>
        /// Suppression is on so the many SetState calls do not trigger per-node handling; extension
        /// states are recomputed once at the end.
        /// </summary>
        private void c_selectAllButton_Click(object sender, EventArgs e)
        {
            internalTreeChecking = true;

            CheckAll(c_treeView.Nodes, true);
            UpdateExtensionNodesCheckedState(c_treeView.Nodes);

            internalTreeChecking = false;
        }

        /// <summary>
        /// Unchecks everything, then checks only the leaves directly under the Standard Menus root
        /// whose file name starts with "coremenus". Leaves inside extension nodes stay unchecked.
        /// </summary>
        private void c_restoreDefaultButton_Click(object sender, EventArgs e)
        {
            internalTreeChecking = true;

            CheckAll(c_treeView.Nodes, false);
            UpdateExtensionNodesCheckedState(c_treeView.Nodes);

            TreeNode[] nodeFound = c_treeView.Nodes.Find(_(STANDARD_MENUS_EXTENSIONSGROUP_NAME), false);
            if (nodeFound.Length == 1)
            {
                TreeNode nodeToBeLoaded = nodeFound[0];
                if (nodeToBeLoaded.Nodes.Count > 0)
                {
                    foreach (TreeNode node in nodeToBeLoaded.Nodes)
                    {
                        if (node.Tag is OMNNodeInfo)
                        {
                            OMNNodeInfo omnInfo = node.Tag as OMNNodeInfo;

                            if (omnInfo.OMN.Name.StartsWith("coremenus"))
                            {
                                c_treeView.SetState(node, TriStateTreeView.CheckBoxState.Checked);
                                omnInfo.OMN.Loaded = true;
                                omnInfo.OMN.Exclusions.Clear();
                            }
                        }
                    }

                    UpdateExtensionNodesCheckedState(c_treeView.Nodes);
                }
            }

            internalTreeChecking = false;
        }

        /// <summary>
        /// An expanded root is recorded by its untranslated group name, by reversing the _()
        /// mapping of the four known groups. An expanded second-level node is recorded with its
        /// parent's node name, and deeper nodes are not recorded.
        /// </summary>
        private void c_treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                string extensionGroupName = e.Node.Name;

                if (extensionGroupName == _(STANDARD_MENUS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = STANDARD_MENUS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(OM_EXTENSIONS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = OM_EXTENSIONS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(USER_MENUS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = USER_MENUS_EXTENSIONSGROUP_NAME;

                if (!treeExpandedExtensionsGroups.Contains(extensionGroupName))
                    treeExpandedExtensionsGroups.Add(extensionGroupName);
            }
            else if (!treeExpandedExtensions.ContainsKey(e.Node.Name) && (e.Node.Parent.Parent == null))
            {
                treeExpandedExtensions[e.Node.Name] = e.Node.Parent.Name;
            }
        }

        /// <summary>
        /// Mirrors the expand handler so the saved lists hold only nodes that are open at close.
        /// </summary>
        private void c_treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                string extensionGroupName = e.Node.Name;

                if (extensionGroupName == _(STANDARD_MENUS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = STANDARD_MENUS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(OM_EXTENSIONS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = OM_EXTENSIONS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = CUSTOM_EXTENSIONS_EXTENSIONSGROUP_NAME;
                else if (extensionGroupName == _(USER_MENUS_EXTENSIONSGROUP_NAME))
                    extensionGroupName = USER_MENUS_EXTENSIONSGROUP_NAME;

                if (treeExpandedExtensionsGroups.Contains(extensionGroupName))
                    treeExpandedExtensionsGroups.Remove(extensionGroupName);
            }
            else if (treeExpandedExtensions.ContainsKey(e.Node.Name) && (e.Node.Parent.Parent == null))
            {
                treeExpandedExtensions.Remove(e.Node.Name);
            }
        }

        /// <summary>
        /// The scroll position is captured here because Dispose saves the settings later, when the
        /// tree may no longer report it.
        /// </summary>
        private void LoadUnload_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_currentScrollPosition = c_treeView.GetScrollPosition();
        }

        /// <summary>
        /// Builds the controls and wires the events. OK and Cancel carry DialogResult values and
        /// act as the form's Accept and Cancel buttons, so ShowDialog in Run returns their result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadUnload));
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.ini = new INI(this.components);
            this.c_treeView = new TriStateTreeViewWithAlteredExpandCollapse();
            this.c_selectAllButton = new ButtonControl();
            this.c_restoreDefaultButton = new ButtonControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";

            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);

            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;

            this.ini.ContainerControl = this;
            this.ini.GroupName = "MINESIGHT";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            this.ini.StringParameters = new StringParameter[0];

            resources.ApplyResources(this.c_treeView, "c_treeView");
            this.c_treeView.BackColor = Color.White;
            this.c_treeView.Name = "c_treeView";
            this.c_treeView.SuppressBeforeExpandAndBeforeCollapseEvents = false;
            this.c_treeView.SuppressInvalidateEvent = false;
            this.c_treeView.TabStop = false;
            this.c_treeView.TreeNodeChecked += new TreeNodeCheckedEventHandler(this.c_treeView_TreeNodeChecked);
            this.c_treeView.AfterCollapse += new TreeViewEventHandler(this.c_treeView_AfterCollapse);
            this.c_treeView.AfterExpand += new TreeViewEventHandler(this.c_treeView_AfterExpand);

            resources.ApplyResources(this.c_selectAllButton, "c_selectAllButton");
            this.c_selectAllButton.BackColor = SystemColors.Control;
            this.c_selectAllButton.Name = "c_selectAllButton";
            this.c_selectAllButton.RealMaximumSize = new Size(10000, 23);
            this.c_selectAllButton.RealMinimumSize = new Size(20, 23);
            this.c_selectAllButton.UseVisualStyleBackColor = true;
            this.c_selectAllButton.Click += new EventHandler(this.c_selectAllButton_Click);

            resources.ApplyResources(this.c_restoreDefaultButton, "c_restoreDefaultButton");
            this.c_restoreDefaultButton.BackColor = SystemColors.Control;
            this.c_restoreDefaultButton.Name = "c_restoreDefaultButton";
            this.c_restoreDefaultButton.RealMaximumSize = new Size(10000, 23);
            this.c_restoreDefaultButton.RealMinimumSize = new Size(20, 23);
            this.c_restoreDefaultButton.UseVisualStyleBackColor = true;
            this.c_restoreDefaultButton.Click += new EventHandler(this.c_restoreDefaultButton_Click);

            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.c_restoreDefaultButton);
            this.Controls.Add(this.c_selectAllButton);
            this.Controls.Add(this.c_treeView);
            this.Controls.Add(this.m_panelButtons);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.HelpTopicID = "selrivan.Ixritra_GX_MANAGE_MENUS";
            this.Name = "LoadUnload";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.FormClosing += new FormClosingEventHandler(this.LoadUnload_FormClosing);
        }
    }
}
