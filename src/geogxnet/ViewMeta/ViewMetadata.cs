/*
 * Shows a data set's XML metadata in an embedded web browser, either as raw XML or as HTML
 * produced by an XSLT stylesheet the user picks from a list. Run builds the metadata path from the
 * data file name, syncs the data set by its type, may swap in a temporary copy taken from a packed
 * file, fills the stylesheet list, checks for a stylesheet declared inside the XML, then renders
 * and shows the dialog modally. UseXmlAndStyleSheet instead reads the XML file, stylesheet and
 * title from METADATA parameters and shows one fixed transform. The Edit button runs an external
 * editor on the XML, waits for it to exit, then renders again. The HTML output path is reserved
 * when the form is built, and Dispose removes that file and any temporary XML copy.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Xml;
using System.Xml.Xsl;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;

using Microsoft.Win32;

using GX = Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GUI.SWIG;
using Ixritra.Desktop.GXNet;
using Ixritra.Core;
using GeoEngine.UTF8.Interop;

namespace Ixritra.GX.ViewMeta
{
    [Translation("core", "GX/Metadata")]
    public partial class ViewMetadata : GX::BaseForm
    {
        #region Private Members

        /// <summary>
        /// Output path for the HTML that ApplyStyleSheet writes and the browser shows. The
        /// constructors give it a unique temp name ending in .html, and Dispose deletes the file if
        /// it exists.
        /// </summary>
        private string m_strHtmlMetadata;
        /// <summary>
        /// XML being shown. Run builds it from the data file name plus ".xml" and may later point
        /// it at a temp copy. UseXmlAndStyleSheet reads it straight from a METADATA parameter.
        /// </summary>
        private string m_strXmlMetadata;
        /// <summary>
        /// Set by InitializeForm only when the directory exists, otherwise left empty.
        /// DisplayMetadata searches the user directory before this one, so a user stylesheet with
        /// the same name takes precedence.
        /// </summary>
        private string m_strStylesheetDirectory = string.Empty;
        private string m_strUserStylesheetDirectory = string.Empty;
        /// <summary>
        /// Set when the XML carries its own xml-stylesheet instruction. DisplayMetadata then
        /// navigates straight to the XML and ignores the list.
        /// </summary>
        private bool m_blEmbeddedStylesheet;
        private MetadataTypes m_eType;
        private string m_strFileName;
        /// <summary>
        /// True only when m_strXmlMetadata is a temp copy taken from a packed file. Dispose deletes
        /// the XML only in that case, so a real metadata file is left in place.
        /// </summary>
        private bool m_bTempFile;
        /// <summary>
        /// True while InitializeForm fills the list and sets its selection, so the selection-change
        /// handler does not render from a half-built list.
        /// </summary>
        private bool m_bInit;

        /// <summary>
        /// Used by the Edit handler to bring the editor's main window to the front once it appears.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern bool SetForegroundWindow(IntPtr hwnd);

        #endregion

        #region Constructors
        /// <summary>
        /// GetTempFileName creates an empty file, which is deleted at once so that only a unique
        /// name remains. The name is then given an .html extension, so no file exists at that path
        /// until a transform writes one.
        /// </summary>
        public ViewMetadata()
            : base()
        {
            InitializeComponent();
            m_strHtmlMetadata = Path.GetTempFileName();
            File.Delete(m_strHtmlMetadata);
            m_strHtmlMetadata = Path.ChangeExtension(m_strHtmlMetadata, ".html");
        }

        /// <summary>
        /// Same temp-path setup as the parameterless constructor, with the handle passed to the
        /// base form.
        /// </summary>
        public ViewMetadata(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
            m_strHtmlMetadata = Path.GetTempFileName();
            File.Delete(m_strHtmlMetadata);
            m_strHtmlMetadata = Path.ChangeExtension(m_strHtmlMetadata, ".html");
        }
        #endregion

        #region Form Overrides
        /// <summary>
        /// Appends user .xslt names, then the other directory's .xslt names, then "Xml" last.
        /// Example: if the user directory holds one stylesheet and the other holds only the default
        /// one, the items are [user, default, Xml] and index 1 is selected.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            // Set before any items are added, because adding items and setting SelectedIndex can
            // raise SelectedValueChanged.
            m_bInit = true;

            base.InitializeForm();

            // Load the stylesheets
            string strStylesheetDirectory = string.Empty;
            string strUserStylesheetDirectory = string.Empty;
            int nDefaultStyleSheetIndex = 0;

            // Load User Style Sheet Location
            CSYS.IGetDirectory(212, ref strUserStylesheetDirectory);
            // A missing directory is skipped with no message, and the matching field stays empty.
            if (Directory.Exists(strUserStylesheetDirectory))
            {
                m_strUserStylesheetDirectory = strUserStylesheetDirectory;
                string[] arrStylesheets = Directory.GetFiles(strUserStylesheetDirectory, "*.xslt");
                foreach (string strStylesheet in arrStylesheets)
                {
                    string strStylesheetName = Path.GetFileNameWithoutExtension(strStylesheet);
                    m_cbStylesheet.Items.Add(strStylesheetName);
                }
            }

            // Load Style Sheet Location
            CSYS.IGetDirectory(120, ref strStylesheetDirectory);
            if (Directory.Exists(strStylesheetDirectory))
            {
                m_strStylesheetDirectory = strStylesheetDirectory;
                string[] arrStylesheets = Directory.GetFiles(strStylesheetDirectory, TranslateForm._n("*.xslt"));
                foreach (string strStylesheet in arrStylesheets)
                {
                    string strStylesheetName = Path.GetFileNameWithoutExtension(strStylesheet);
                    m_cbStylesheet.Items.Add(strStylesheetName);
                    // The stylesheet named "ixritra" becomes the default selection. Its index is
                    // taken after it is added, so user stylesheets listed before it shift the
                    // index. If it is absent, index 0 is selected, which may be a user stylesheet
                    // or "Xml".
                    if (0 == string.Compare(strStylesheetName, TranslateForm._n("ixritra"), true))
                    {
                        nDefaultStyleSheetIndex = m_cbStylesheet.Items.Count - 1;
                    }
                }
            }

            // Add the "Xml" item, used to indicate no stylesheet should be applied
            m_cbStylesheet.Items.Add(TranslateForm._n("Xml"));

            // Select the appropiate item
            m_cbStylesheet.SelectedIndex = nDefaultStyleSheetIndex;

            // Cleared only after SelectedIndex is set, so that selection does not trigger
            // rendering. Callers render explicitly afterwards.
            m_bInit = false;

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base validation returns.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }
            return bValid;
        }
        
        /// <summary>
        /// The HTML temp file is removed whenever it exists. The XML is removed only when it is a
        /// temp copy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (File.Exists(m_strHtmlMetadata))
            {
                File.Delete(m_strHtmlMetadata);
            }
            if (m_bTempFile && File.Exists(m_strXmlMetadata))
            {
                File.Delete(m_strXmlMetadata);
            }

            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Order matters. The file name and type are stored first because SyncMetadata reads them,
        /// and syncing comes before the XML is read so that it reflects the current data.
        /// InitializeForm runs before the embedded-stylesheet check because that check hides the
        /// list it fills. Non-interactive sessions abort before anything is touched.
        /// </summary>
        [CGX("")]
        public void Run(string strFileName, MetadataTypes eType)
        {
            string strFolder = string.Empty;
            string strExt = string.Empty;
            string strName = string.Empty;
            string strPath = string.Empty;
            string strFormat = string.Empty;

            try
            {
                string strTempXmlMetadata = "";
                m_strFileName = strFileName;
                m_eType = eType;

                if (CSYS.iInteractive() == 0)
                {
                    CSYS.Abort(_("The view meta gx is only able to run as an interactive gx"));
                    return;
                }

                // Splits the data file name into parts held in the named locals.
                CSTR.IFileNamePart(strFileName, ref strFolder, 3);
                CSTR.IFileNamePart(strFileName, ref strExt, 2);
                CSTR.IFileNamePart(strFileName, ref strName, 0);
                CSTR.IFileNamePart(strFileName, ref strPath, 1);
                CSTR.IFileNamePart(strFileName, ref strFormat, 4);

               
                // Rebuilds the name from the same parts but passes an empty string in place of
                // strFormat, so that part is dropped. ".xml" is appended next.
                CSTR.IFileCombineParts(strFolder, strExt, strName, strPath, string.Empty, ref m_strXmlMetadata);

                m_strXmlMetadata = string.Format("{0}.xml", m_strXmlMetadata);

                SyncMetadata();

                // see if we can get metadata from legacy packed types
                if ((FileUtil.IsPacked(m_strXmlMetadata)) && (FileUtil.TryGetPackedFileAsTempFile(m_strXmlMetadata, ref strTempXmlMetadata)))
                {
                    // From here on the form reads the extracted temp copy. Editing is disabled
                    // because any changes would go to a file that Dispose deletes.
                    m_strXmlMetadata = strTempXmlMetadata;
                    m_bTempFile = true;
                    m_bEdit.Enabled = false;
                }

                InitializeForm();

                // If no XML file exists, the check is skipped and DisplayMetadata still navigates
                // to the missing path.
                if (File.Exists(m_strXmlMetadata))
                {
                    // Load the XML file so that we can access the document elements
                    XmlDocument xmlDoc = new XmlDocument();
                    // Malformed XML throws here and reaches the general catch, which aborts with a
                    // failure message.
                    xmlDoc.Load(m_strXmlMetadata);

                    // Search for the xml-stylesheet processing instuction
                    foreach (XmlNode nodeFilePart in xmlDoc.ChildNodes)
                    {
                        // Only top-level nodes are scanned, which is where an xml-stylesheet
                        // processing instruction appears.
                        if (nodeFilePart is XmlProcessingInstruction)
                        {
                            if ((nodeFilePart as XmlProcessingInstruction).Target.Equals(TranslateForm._n("xml-stylesheet")))
                            {
                                m_cbStylesheet.Visible = false;
                                m_cbStylesheet.Enabled = false;
                                m_lStylesheet.Text = _("Stylesheet: Embedded");
                                m_blEmbeddedStylesheet = true;
                            }
                        }
                    }
                }

                // The caption uses the name part of the data file.
                Text = string.Format(_("Metadata - {0}"), strName);

                DisplayMetadata();

                // Modal; Run returns only after the dialog closes.
                ShowDialog();

            }
            catch (ApplicationException exc)
            {
                // This is OK, this is the path that a cancel button click takes to cancel out of the application
                // but we do not really want a message for this.  So throw only if there is a message.
                if (exc.Message.Length > 0)
                {
                    // An empty message marks a silent cancel; only a non-empty one aborts.
                    CSYS.Abort(exc.Message);
                }
            }
            catch (Exception exc)
            {
                CSYS.Abort(CreateGXFailureMessage(exc.Message));
            }
        }

        /// <summary>
        /// Reads the file and type name from METADATA parameters and matches the name
        /// case-insensitively against the enum names, so "grid" selects Grid. If nothing matches,
        /// or the match is Unknown, Run is not called and nothing is shown.
        /// </summary>
        [CGX("")]
        public void RunDirect() 
        {
            string strMetaFile = "";
            string strMetaType = "";
            CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("DATA_FILE"), ref strMetaFile);
            CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("DATA_TYPE"), ref strMetaType);

            MetadataTypes eType = MetadataTypes.Unknown;
            
            foreach (object objValue in Enum.GetValues(typeof(MetadataTypes)))
            {
                if (string.Compare(objValue.ToString(), strMetaType, true) == 0)
                {
                    eType = (MetadataTypes)objValue;
                    break;
                }
            }

            if (eType != MetadataTypes.Unknown)
            {
                Run(strMetaFile, eType);
            }

        }

        /// <summary>
        /// The dialog appears only if both the XML and the stylesheet files exist; otherwise the
        /// method returns without showing anything. Edit is hidden and the list is disabled, so
        /// only this one transform is shown.
        /// </summary>
        [CGX("")]
        public void UseXmlAndStyleSheet()
        {
            try
            {
                string strTitle = "";
                string strStyleSheet = "";
                string strHelpTopicID = "";

                if (CSYS.iInteractive() == 0)
                {
                    CSYS.Abort(_("The view meta gx is only able to run as an interactive gx"));
                }

                CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("METADATA_FILE"), ref m_strXmlMetadata);
                CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("HELP_TOPIC_ID"), ref strHelpTopicID);
                CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("XSLT_FILE"), ref strStyleSheet);
                CSYS.GtString(TranslateForm._n("METADATA"), TranslateForm._n("TITLE"), ref strTitle);
                // Only a value of exactly 1 turns each option on; any other value leaves it off.
                bool bUserSpecifiedFullTitle = (CSYS.iGetInt(TranslateForm._n("METADATA"), TranslateForm._n("SPECIFY_FULL_TITLE")) == 1);
                bool bHideStyleSheetList = (CSYS.iGetInt(TranslateForm._n("METADATA"), TranslateForm._n("HIDE_STYLE_SHEET_LIST")) == 1);

                HelpTopicID = strHelpTopicID;

                if (File.Exists(m_strXmlMetadata) && File.Exists(strStyleSheet))
                {
                    InitializeForm();
                    m_bEdit.Visible = false;
                    m_cbStylesheet.Enabled = false;

                    if (bUserSpecifiedFullTitle)
                    {
                        Text = strTitle;
                    }
                    else
                    {
                        // Appends the supplied title to the caption loaded from resources,
                        // separated by a space.
                        Text = string.Format(_("{0} {1}"), Text, strTitle);
                    }

                    if (bHideStyleSheetList)
                    {
                        this.HideStyleSheetListAndExpandWindowToFill();
                    }

                    // Writes the HTML to the temp path before the browser is pointed at it.
                    ApplyStyleSheet(strStyleSheet);

                    m_wbMetadata.Navigate(m_strHtmlMetadata);

                    ShowDialog();
                }
            }
            catch (ApplicationException exc)
            {
                // This is OK, this is the path that a cancel button click takes to cancel out of the application
                // but we do not really want a message for this.  So throw only if there is a message.
                if (exc.Message.Length > 0)
                {
                    CSYS.Abort(exc.Message);
                }
            }
            catch (Exception exc)
            {
                CSYS.Abort(CreateGXFailureMessage(exc.Message));
            }

        }

        /// <summary>
        /// The offset is the browser's Y minus the panel's Y. Example: panel at 0 and browser at 32
        /// move the panel to Y = -32.
        /// </summary>
        private void HideStyleSheetListAndExpandWindowToFill()
        {
            this.m_panelTop.Enabled = false;
            this.m_panelTop.Visible = false;

            var delta = this.m_wbMetadata.Location.Y - this.m_panelTop.Location.Y;
            this.m_panelTop.Location = new Point(this.m_panelTop.Location.X, this.m_panelTop.Location.Y - delta);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Calls the sync routine that matches m_eType, passing the data file name, so its metadata
        /// is brought up to date. Types with no branch do nothing. Database and the two document
        /// branches catch their own failures and abort; the other branches let exceptions reach
        /// Run's catch.
        /// </summary>
        private void SyncMetadata()
        {
            if (m_eType == MetadataTypes.Grid)
            {
                CIMG.Sync(m_strFileName);
            }
            else if (m_eType == MetadataTypes.Voxel)
            {
                CVOX.Sync(m_strFileName);
            }
            else if (m_eType == MetadataTypes.Map)
            {
                CMAP.Sync(m_strFileName);
            }
            else if (m_eType == MetadataTypes.MXD)
            {
                CMXD.Sync(m_strFileName);
            }
            else if (m_eType == MetadataTypes.Geostring)
            {
                // Opening and disposing the store is enough to sync it, so the block body is
                // empty.
                using (IGeoString gsm = GeoString.OpenRead(m_strFileName))
                {
                    // no need to do anything just opening the database is enought to sync it
                }
            }
            else if (m_eType == MetadataTypes.Geosurface)
            {
                CSURFACE.Sync(m_strFileName);
            }
            else if (m_eType == MetadataTypes.Database)
            {
                try
                {
                    // A database already loaded is synced through its loaded instance, inside Lock
                    // and UnLock. Otherwise it is opened directly, synced and disposed.
                    if (CEDB.iLoaded(m_strFileName) != 0)
                    {
                        CEDB edb = CEDB.Load(m_strFileName);
                        CDB db = edb.Lock();
                        db.Sync();
                        edb.UnLock();
                        // Disposed only after UnLock, so the lock is released first.
                        edb.Dispose();
                    }
                    else
                    {
                        CDB db = CDB.Open(m_strFileName, "SUPER", "");
                        db.Sync();
                        db.Dispose();
                    }
                }
                catch (Exception exc)
                {
                    CSYS.Abort(CreateGXFailureMessage(exc.Message));
                }
            }
            else if (m_eType == MetadataTypes.GMS3D)
            {
                try
                {
                    // Same pattern as the database branch. The second argument, 0 here and 3 in
                    // the next branch, is passed unchanged to iLoaded, Load and Sync.
                    if (CEDOC.iLoaded(m_strFileName, 0) != 0)
                    {
                        CEDOC edoc = CEDOC.Load(m_strFileName, 0);
                        edoc.SyncOpen();
                        edoc.Dispose();
                    }
                    else
                    {
                        CEDOC.Sync(m_strFileName, 0);
                    }
                }
                catch (Exception exc)
                {
                    CSYS.Abort(CreateGXFailureMessage(exc.Message));
                }
            }
            else if (m_eType == MetadataTypes.GMS2D)
            {
                try
                {
                    if (CEDOC.iLoaded(m_strFileName, 3) != 0)
                    {
                        CEDOC edoc = CEDOC.Load(m_strFileName, 3);
                        edoc.SyncOpen();
                        edoc.Dispose();
                    }
                    else
                    {
                        CEDOC.Sync(m_strFileName, 3);
                    }
                }
                catch (Exception exc)
                {
                    CSYS.Abort(CreateGXFailureMessage(exc.Message));
                }
            }
        }

        /// <summary>
        /// Picks what the browser shows. An embedded stylesheet means raw XML. Otherwise, unless
        /// "xml" is selected (compared case-insensitively), the method looks for name.xslt in the
        /// user directory and then the other directory, and applies the first one found. If no file
        /// is found or the transform throws, the exception is swallowed and the view falls back to
        /// raw XML.
        /// </summary>
        private void DisplayMetadata()
        {
            bool bSetToXml = true;
            // Check to see if we have an embedded stylesheet, if so, navigate right to it.
            if (m_blEmbeddedStylesheet)
            {
                m_wbMetadata.Navigate(m_strXmlMetadata);
                return;
            }

            try
            {
                // Get the selected stylesheet, if the "Xml" item is selected just navigate to the Xml so the client shows the xml
                // otherwise apply the transform, save it to temp path.
                if (0 != string.Compare(m_cbStylesheet.strGetName(), TranslateForm._n("xml"), true))
                {
                    string strSelectedStylesheet = string.Empty;
                    // If the user directory field is empty, Path.Combine returns just the file
                    // name, which resolves against the current directory.
                    string strStylesheetToApply = Path.Combine(m_strUserStylesheetDirectory, string.Format(TranslateForm._n("{0}.xslt"), m_cbStylesheet.strGetName()));
                    if (File.Exists(strStylesheetToApply))
                    {
                        strSelectedStylesheet = strStylesheetToApply;
                    }
                    else
                    {
                        strStylesheetToApply = Path.Combine(m_strStylesheetDirectory, string.Format(TranslateForm._n("{0}.xslt"), m_cbStylesheet.strGetName()));
                        if (File.Exists(strStylesheetToApply))
                        {
                            strSelectedStylesheet = strStylesheetToApply;
                        }
                    }

                    if (!string.IsNullOrEmpty(strSelectedStylesheet))
                    {
                        ApplyStyleSheet(strSelectedStylesheet);

                        m_wbMetadata.Navigate(m_strHtmlMetadata);
                        bSetToXml = false;
                    }
                }
            }
            catch 
            {
            }

            // Set the web browser's source document to be the XML document that we are viewing.
            if (bSetToXml)
            {
                m_wbMetadata.Navigate(m_strXmlMetadata);
                // Selects the last item, "Xml". If the index changes, SelectedValueChanged calls
                // DisplayMetadata again, and that call takes the raw-XML path too.
                m_cbStylesheet.SelectedIndex = m_cbStylesheet.Items.Count - 1;
            }
        }
        private void ApplyStyleSheet(string strSelectedStylesheet)
        {
            // Load the stylesheet into the XSL transformer
            XslCompiledTransform transform = new XslCompiledTransform();
            // Load compiles the stylesheet and throws on errors, which the caller handles.
            // Transform then creates or overwrites the HTML file.
            transform.Load(strSelectedStylesheet);

            // Do the transformation.
            transform.Transform(m_strXmlMetadata, m_strHtmlMetadata);
        }
        /// <summary>
        /// Finds the editor through a per-user registry value, falling back to an executable next
        /// to this assembly. The editor is started with the XML path, a flag and the help file
        /// path. The dialog's controls stay disabled while it runs, and the view is rendered again
        /// afterwards so edits appear.
        /// </summary>
        private void m_bEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string strEdit = string.Empty;
                string strParams = string.Empty;
                bool bFound = false;

                bool bUseInstalledVersion = false;
                RegistryKey regKey;

                // try to see if we can find the registry
                try
                {
                    // Any registry error is swallowed and falls through to the assembly-folder
                    // fallback.
                    regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(TranslateForm._n("Software"));
                    if (regKey != null)
                    {
                        regKey = regKey.OpenSubKey("Ixritra");
                        if (regKey != null)
                        {
                            regKey = regKey.OpenSubKey(TranslateForm._n("MetadataEditor"));
                            if (regKey != null)
                            {
                                strEdit = regKey.GetValue(TranslateForm._n("Exe")) as string;
                                Debug.WriteLine("Metadata Editor: " + strEdit);
                                if (!string.IsNullOrEmpty(strEdit) && File.Exists(strEdit))
                                {
                                    // A registry path counts only if it is non-empty and the file
                                    // exists.
                                    bUseInstalledVersion = true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // eat the execption so our alternates below are placed
                    bUseInstalledVersion = false;
                }

                // no, so use the same location as the current executing assembly
                if (!bUseInstalledVersion)
                {
                    Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // The fallback path is not checked. If it is missing, Start throws and the
                    // outer catch shows the error box.
                    strEdit = Path.Combine(Path.GetDirectoryName(assembly.Location), @"Ixritra.MetaDataEditor.exe");
                }

                // 4096 is the buffer capacity, passed to GetHelpFile as its maximum length.
                UTF8RefString strHelpPath = new UTF8RefString(string.Empty, 4096);
                // Get the help path and put it into a temp directory for the editor
                IHelpGUI.GetHelpFile(ISys.ipCreateAP(string.Empty, string.Empty),
                                    ref strHelpPath,
                                    strHelpPath.Capacity
                                    );

                // Disabled while the editor runs so the dialog cannot be closed or the editor
                // launched twice. Turning ControlBox off removes the close box.
                m_bEdit.Enabled = false;
                m_btnOK.Enabled = false;
                m_cbStylesheet.Enabled = false;
                ControlBox = false;

                int nWait = 0;
                IntPtr hWndProcess = IntPtr.Zero;
                Process p = new Process();

                ProcessStartInfo psp = new ProcessStartInfo();
                psp.FileName = strEdit;
                // The XML path and help path are quoted so spaces survive. bFound is sent as the
                // text bool.ToString produces, "True" or "False".
                psp.Arguments = string.Format("\"{0}\" {1} \"{2}\"", m_strXmlMetadata, bFound.ToString(), strHelpPath.ToString());

                psp.CreateNoWindow = true;
                psp.UseShellExecute = false;
                p.StartInfo = psp;

                p.Start();

                // Polls once per second, up to 60 times (about one minute), and stops early when a
                // main window appears or the process exits. Refresh is needed because Process
                // caches MainWindowHandle, and DoEvents keeps this dialog painting.
                while ((p.MainWindowHandle == IntPtr.Zero) && (nWait < 60) && (!p.HasExited))
                {
                    Application.DoEvents();
                    p.Refresh();
                    System.Threading.Thread.Sleep(1000);
                    nWait++;
                }
                hWndProcess = p.MainWindowHandle;

                // An editor that exits or never shows a window within the wait leaves the handle
                // at zero and gets the failure message.
                if (hWndProcess != IntPtr.Zero)
                {
                    SetForegroundWindow(hWndProcess);
                    // Waits in one-second slices, pumping messages between them, until the editor
                    // exits.
                    while (!p.WaitForExit(1000))
                    {
                        Application.DoEvents();
                    }
                }
                else
                {
                    MessageBox.Show(this, _("Failed to launch the Metadata Editor program."), _("Editor Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // Also runs after the failure message, rendering the XML as it now stands on disk.
                DisplayMetadata();
            }
            catch (Exception uexc)
            {
                Debug.WriteLine("bClick_Clicked Exception: {0}", uexc.ToString());

                MessageBox.Show(this, string.Format(_("An unexpected error occurred while attempting to edit the metadata.\r\nError: {0}\r\n Stack: {1}"), uexc.Message, uexc.StackTrace), _("An Error Occurred"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs even after an error. It re-enables Edit and restores Enabled.
                ControlBox = true;
                m_bEdit.Enabled = true;
                m_btnOK.Enabled = true;
                m_cbStylesheet.Enabled = true;
                Enabled = true;
            }
        }

        /// <summary>
        /// Events raised while InitializeForm fills the list are ignored; after that, each
        /// selection change renders the metadata again.
        /// </summary>
        private void m_cbStylesheet_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_bInit)
            {
                return;
            }

            DisplayMetadata();
        }
        #endregion
    }
}
