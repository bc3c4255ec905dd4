/*
 * Runs as a post-install helper whose Main acts on the first command-line argument. It can show
 * ResourcesDlg, add or remove an all-users desktop shortcut, or build a filtered component
 * configuration and hand it to PostBootstrap.RunPostInstall. DoPostInstalls copies the embedded
 * configuration.xml to a temporary file, then either strips every component (patch) or keeps only
 * components judged not yet installed, expanding '#'-prefixed path segments through htPaths. The
 * static fields are shared state: InitializePaths must fill htPaths and WorkingDirectory must be
 * set before the component checks read them. Display language comes from a product name in a key
 * file beside the assembly, looked up under HKLM. Exceptions raised while Main dispatches are
 * written to a log in the temp folder and reported in a message box.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ixritra.GX.DotNETCommon;
using Ixritra.GX.Controls.Helpers;
using Microsoft.Win32;
using PostInstalls.Utils;
using GeoEngine.Core.GXNet;
using Ixritra.Installer;

namespace PostInstalls
{
    /// <summary>
    /// Every member is static, so the fields hold their values for the single run of the process.
    /// </summary>
    [Translation("core", "Installs/PostInstalls")]
    class PostInstalls
    {
        #region VARIABLES

        // variables

        //hashtable of system paths
        private static Hashtable htPaths = new Hashtable();

        // working directory information
        private static string WorkingDirectory = String.Empty;

        /// <summary>
        /// Set from the key-file product at startup and again from the product argument in
        /// DoPostInstalls, then passed to RunPostInstall; the _ method does not read it and
        /// resolves the language afresh on each call.
        /// </summary>
        private static Language CurrentLanguage = Language.ENGLISH;

        #endregion

        #region TRANSLATION - _ and _n methods
        /// <summary>
        /// Method to translate resources strings based on the specified language file
        /// </summary>
        /// <param name="stringToBeTranslated">A text string to be translated.</param>
        /// <returns></returns>
        private static string _(string stringToBeTranslated)
        {
            // Looks the language up on every call, re-reading the key file and the registry; any
            // language other than the three handled here leaves the text unchanged.
            Language language = GetLanguage();
            string translation = stringToBeTranslated;

            switch (language)
            {
                case Language.CHINESE:
                    translation = Translate.TranslateChineseString(stringToBeTranslated);
                    break;
                case Language.RUSSIAN:
                    translation = Translate.TranslateRussianString(stringToBeTranslated);
                    break;
                case Language.PIGLATIN:
                    translation = Translate.TranslatePiglatinString(stringToBeTranslated);
                    break;
            }

            return translation;
        }

        /// <summary>
        /// Marker method for translatable resources strings. 
        /// </summary>
        /// <param name="stringToBeTranslated"></param>
        /// <returns>The original string.</returns>
        private static string _n(string stringToBeTranslated)
        {
            // Returns its argument untouched, so wrapping a literal in _n marks it as translatable
            // without changing comparisons such as the "ru" and "zh" checks below.
            return stringToBeTranslated;
        }
        #endregion

        /// <summary>
        /// Method to return a language setting based on ProductName
        /// </summary>
        /// <param name="productName">SYSDEV productname.</param>
        /// <returns></returns>
        private static Language GetLanguageUsingProduct(string productName)
        {
            Language language = Language.ENGLISH;

            // Null or empty product names fall back to English without touching the registry,
            // including the null that GetProductName returns for an empty key file.
            if (String.IsNullOrEmpty(productName)) return language;

            string value = String.Empty;
            // The path is relative to HKLM, e.g. product "Foo" reads the Foo\Environment subkey
            // under the vendor's Software key; a missing key or a missing LANGUAGE value leaves
            // English.
            string keyname = String.Format("Software\\Ixritra\\{0}\\Environment", productName);

            RegistryKey ixritraKey = Registry.LocalMachine.OpenSubKey(keyname);
            if (ixritraKey != null)
            {
                if (ixritraKey.GetValue("LANGUAGE") != null)
                {
                    value = ixritraKey.GetValue("LANGUAGE").ToString();
                    // Only "ru", "zh" and "pl" are recognised, compared without case, so "RU"
                    // selects Russian while "de" or "en-US" stays English.
                    if (value.Equals(_n("ru"), StringComparison.InvariantCultureIgnoreCase))
                        language = Language.RUSSIAN;
                    else if (value.Equals(_n("zh"), StringComparison.InvariantCultureIgnoreCase))
                        language = Language.CHINESE;
                    else if (value.Equals(_n("pl"), StringComparison.InvariantCultureIgnoreCase))
                        language = Language.PIGLATIN;
                }
                ixritraKey.Close();
            }

            return language;
        }
        /// <summary>
        /// Reads the product name from the first line of the key file in the assembly directory
        /// </summary>
        /// <returns></returns>
        private static string GetProductName()
        {
            // The key file is looked for beside the executing assembly, not in the current
            // directory, so the result does not depend on the folder the process is started from.
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            string filePath = Path.Combine(Path.GetDirectoryName(assemblyPath), "ixritra.key");

            string productName = string.Empty;
            // A missing file yields an empty string; an empty existing file makes ReadLine return
            // null, which callers must treat like empty.
            if (File.Exists(filePath))
            {
                StreamReader reader = new StreamReader(filePath);
                try
                {
                    // Only the first line is used; later lines are ignored and spaces around the
                    // name are kept as part of it.
                    productName = reader.ReadLine();
                }
                finally
                {
                    if (reader != null)
                        reader.Dispose();
                }
                return productName;
            }
            return string.Empty;
        }

        /// <summary>
        /// order precedence - 
        /// 1) ixritra.key - read ProductName.
        /// 2) HKLM\Software\Ixritra\'productName'\Environment\LANGUAGE
        /// 3) ENGLISH
        /// </summary>
        /// <returns></returns>
        private static Language GetLanguage()
        {
            ///<summary>
            /// 如果我们未能阅读ixritra.key分支到下一个。
            ///</summary>
            return GetLanguageUsingProduct(GetProductName());
        }

        /// <summary>
        /// Expects at least one argument; an empty array makes sArgs[0] throw, which lands in the
        /// catch below and produces the log file and error box.
        /// </summary>
        static void Main(string[] sArgs)
        {
            CurrentLanguage = GetLanguage();

            try
            {
                // Contains is used rather than Equals, so any first argument containing
                // "resources" opens the dialog.
                if (sArgs[0].Contains(_n("resources")))
                {
                    // show the resources dlg in stages to remove the hourglass from the desktop for ArcGIS
                    Application.Run(new ResourcesDlg(GetLanguage()));
                }
                else if (sArgs[0].Contains(_n("install_arcengine_with_permissions")))
                {
                    // The "with_permissions" test must come before the plain install_arcengine
                    // test, because Contains would also match the longer argument. The five
                    // elements are: product from the key file, empty install directory, no reboot,
                    // empty fourth value, and "Yes", which turns on the release-notes flag and so
                    // launchAfterInstaller.
                    string[] strParams = new string[] { GetProductName(), string.Empty, "0", string.Empty, _n("Yes") };
                    DoPostInstalls(strParams);
                }
                else if (sArgs[0].Contains(_n("install_arcengine")))
                {
                    // With exactly four elements DoPostInstalls takes sArgs[3] (empty here) as the
                    // release-notes path, and without a fifth element launchAfterInstaller stays
                    // false.
                    string[] strParams = new string[] { GetProductName(), string.Empty, "0", string.Empty };
                    DoPostInstalls(strParams);
                }
                else if (sArgs[0].Equals(_n("install_shortcut"), StringComparison.InvariantCultureIgnoreCase))
                {
                    // Exact, case-insensitive match; sArgs[1] is the product name used as the
                    // shortcut name.
                    InstallDesktopShortcut(sArgs[1]);
                }
                else if (sArgs[0].Equals(_n("remove_shortcut"), StringComparison.InvariantCultureIgnoreCase))
                {
                    RemoveDesktopShortcut(sArgs[1]);
                }
                else if (sArgs.Length > 1 && sArgs[0].Equals(_n("releasenotes"), StringComparison.InvariantCultureIgnoreCase))
                {
                    // For "releasenotes URL a b c" the URL is sArgs[1] and the rest shift down two
                    // places, so strParams is {a, b, c} and is read like a normal install argument
                    // list.
                    string[] strParams = new string[sArgs.Length - 2];
                    Array.Copy(sArgs, 2, strParams, 0, sArgs.Length - 2);
                    DoPostInstalls(strParams, sArgs[1]);
                }
                else if (sArgs.Length > 1)
                {
                    // Any other call with two or more arguments is passed through unchanged; a
                    // single unrecognised argument does nothing.
                    DoPostInstalls(sArgs);
                }
            }
            catch (Exception ex)
            {
                // The log name is fixed and StreamWriter overwrites, so each failure replaces the
                // previous log.
                string logFile = Path.Combine(Path.GetTempPath(), _n("ixritra_installer.log"));
                using (StreamWriter writer = new StreamWriter(logFile))
                {
                    writer.WriteLine(ex.Message);
                    writer.WriteLine(ex.StackTrace);
                }
                // Uses _, which resolves the language itself, so the box is translated even if the
                // failure came before CurrentLanguage was updated.
                MessageBox.Show(String.Format(_("Please review the log file '{0}' for errors"), logFile),
                    _("Failed to complete ArcGIS Custom Actions"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the table that sResolveFile uses for '#NAME' segments. Hashtable.Add throws on a
        /// duplicate key, so this can run only once per process; Main calls DoPostInstalls at most
        /// once.
        /// </summary>
        private static void InitializePaths()
        {
            htPaths.Add("SYSTEMPATH", Environment.GetFolderPath(Environment.SpecialFolder.System));
            htPaths.Add("WINDOWSPATH", Environment.GetFolderPath(Environment.SpecialFolder.Windows));
            htPaths.Add("TEMPPATH", Path.GetTempPath());
        }

        /// <summary>
        /// Empties version-named subfolders of location whose version is not newer than
        /// currentProductVersion, and removes any subfolder left with no files and no subfolders.
        /// </summary>
        private static void RemoveOlderInstallers(string location, string currentProductVersion)
        {
            Regex regex = new Regex(@"^(\d+)\.(\d+)(\.(\d+))?$");
            Match m = regex.Match(currentProductVersion);
            if (!m.Success)
                return;

            foreach (string subfolder in Directory.GetDirectories(location))
            {
                VersionObj myVersion = new VersionObj(currentProductVersion);
                // The folder's last path segment is parsed as a version; non-numeric parts become
                // 0, so a folder named "logs" reads as 0.0.0.0.
                VersionObj tempVersion = new VersionObj(subfolder.Substring(subfolder.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                // CompareVersions is true when the current version is greater than or equal to the
                // folder's, so with current 10.2 the folders "10.1", "10.2" and "logs" are emptied
                // while "10.3" is kept.
                if (CompareVersions(myVersion, tempVersion))
                {
                    // Only top-level files are deleted. The empty check below applies to every
                    // subfolder whatever its version, and a folder that still holds subdirectories
                    // survives it.
                    string[] files = Directory.GetFiles(subfolder);
                    foreach (string file in files)
                        File.Delete(file);
                }
                //remove the containing folder if empty
                if (Directory.GetFiles(subfolder).Length == 0 && Directory.GetDirectories(subfolder).Length == 0)
                    Directory.Delete(subfolder);
            }
        }

        private static void InstallDesktopShortcut(string productName)
        {
            Helpers.AddDesktopShortcut(productName, Application.ExecutablePath, "om.exe");
        }

        private static void RemoveDesktopShortcut(string productName)
        {
            // Only the all-users desktop is searched; a shortcut on the current user's desktop is
            // left alone.
            string path = Helpers.GetAllUsersDesktopFolderPath();
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                // Matches the name without extension, case-insensitively, and stops after the
                // first deletion, so of "Foo.lnk" and "Foo.url" only the one Directory.GetFiles
                // lists first is removed.
                if(Path.GetFileNameWithoutExtension(file).Equals(productName,StringComparison.InvariantCultureIgnoreCase)) {
                    File.Delete(file);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Because this function is called for both patches and installs.
        /// It does not needs all parameters.
        /// For patches:
        ///   Param[0] = patch
        ///   Param[1] = ProductName
        /// For installing:
        ///   Param[0] = ProductName
        ///   Param[1] = install directory
        ///   Param[2] = reboot flag -> 1 to reboot
        /// </summary>
        /// <param name="sArgs">Param0 -> patch or ProductName
        /// Param1 -> ProductName, for patch only; install directory, for install only
        /// Param2 -> Reboot flag, for install only</param>
        private static void DoPostInstalls(string[] sArgs, string releasenotesURL = "")
        {
            // sNewFile receives an unfiltered copy of the embedded configuration and
            // newFilePostBootstrap the filtered copy that RunPostInstall reads; GUID names keep
            // runs from sharing files.
            string sNewFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string newFilePostBootstrap = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // A GUID contains no dot, so ChangeExtension simply appends ".xml".
            sNewFile = Path.ChangeExtension(sNewFile, ".xml");
            newFilePostBootstrap = Path.ChangeExtension(newFilePostBootstrap, ".xml");

            //Create the Configuration xml file
            using (Stream oResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PostInstalls.configuration.xml"))
            {
                if (File.Exists(sNewFile)) File.Delete(sNewFile);
                XmlTextReader xReader = new XmlTextReader(oResourceStream);
                XmlTextWriter xWriter = new XmlTextWriter(sNewFile, System.Text.Encoding.UTF8);

                XmlDocument oNewFile = new XmlDocument();
                // Keeps the resource's whitespace in the saved copy.
                oNewFile.PreserveWhitespace = true;

                // Moves the reader onto the first node before XmlDocument.Load reads from it.
                xReader.Read();
                oNewFile.Load(xReader);
                oNewFile.Save(xWriter);
                xWriter.Close();
            }


            // Must run before the component checks, because sResolveFile looks up htPaths whenever
            // it meets a '#' segment.
            InitializePaths();

            // Strips trailing backslashes from the second argument, e.g. "C:\Apps\Foo\" becomes
            // "C:\Apps\Foo"; this value is the patch product name or the install directory.
            sArgs[1] = sArgs[1].TrimEnd('\\');


            string productName = string.Empty;
            bool reboot = false;
            string releasenotesPath = string.Empty;

            bool releaseNotes = false;
            bool launchAfterInstaller = false;
            int iFlag = 0;


            // Any first argument containing "patch" selects patch mode: the second argument is the
            // product name and every component is dropped, so RunPostInstall gets an empty
            // components list.
            if (sArgs[0].Contains(_n("patch"))) //== PATCH
            {
                RemoveComponentsToInstall(sNewFile, newFilePostBootstrap);
                productName = sArgs[1];
                // WorkingDirectory holds this fixed marker instead of a folder; the lookup that
                // combines WorkingDirectory with a file name runs only in the install branch.
                WorkingDirectory = _n("Patch Only");
            }

            else
            {
                productName = sArgs[0];
                // Must be set before CheckInstalledComponents, because
                // ComponentOnlyInstalledOffDVD combines it with component_dir during that call.
                WorkingDirectory = sArgs[1].TrimEnd(' ');
                // removeAll is true when ProductRequireArcGIS returns false, so that case offers
                // no components at all.
                CheckInstalledComponents(sNewFile, newFilePostBootstrap, !ProductRequireArcGIS(productName));//= INSTALL

                // Only "1" requests a reboot; a non-numeric value makes int.Parse throw, which
                // Main reports.
                reboot = int.Parse(sArgs[2]) == 1;
                // The release-notes path is taken only when exactly four arguments are given; with
                // five or more it stays empty.
                if (sArgs.Length == 4)
                    releasenotesPath = sArgs[3];

                //install release notes if needed
                if (sArgs.Length>4
                    && (sArgs[4].Equals(_n("1"),StringComparison.InvariantCultureIgnoreCase) || sArgs[4].Equals(_n("Yes"), StringComparison.InvariantCultureIgnoreCase)))
                {
                    // A fifth argument of "1" or "Yes", in any case, turns release notes on.
                    releaseNotes = true;
                }

                if (sArgs.Length > 5)
                {                    
                    // A sixth argument that is not an integer counts as 0.
                    if (!Int32.TryParse(sArgs[5], out iFlag))
                    {
                        iFlag = 0;
                    }
                }

                // Either flag sets launchAfterInstaller, e.g. a fifth argument "No" with a sixth
                // "2" sets it through iFlag alone.
                launchAfterInstaller = releaseNotes || iFlag != 0;
            }

            // Re-read from the product argument, which may differ from the key-file product used
            // at startup; an unknown product gives English.
            CurrentLanguage = GetLanguageUsingProduct(productName);
            // do the post-install
            PostBootstrap.RunPostInstall(newFilePostBootstrap, 
                productName, 
                WorkingDirectory, 
                reboot, 
                CurrentLanguage, 
                launchAfterInstaller, 
                releasenotesPath, 
                releasenotesURL);
        }

        private static void RemoveComponentsToInstall(String sXML, String sNewFile)
        {
            XmlDocument oNewFile = new XmlDocument();
            // Overwrites any existing target, then edits only the copy; sXML stays as it was.
            File.Copy(sXML, sNewFile, true);
            oNewFile.Load(sNewFile);

            XmlNode oComponents = oNewFile.SelectSingleNode("/configurations/configuration/components");
            // The node list is copied with ToList first, so removing children does not disturb the
            // enumeration.
            foreach (XmlNode xComp in oComponents.SelectNodes(_n("component")).Cast<XmlNode>().ToList())
            {
                oComponents.RemoveChild(xComp);
            }

            oNewFile.Save(sNewFile);
        }

        private static bool ProductRequireArcGIS(string productname)
        {
            string temp;
            // Names containing "arcgis", "mapinfo" or "developer" in any case return false at
            // once, skipping the install checks.
            if (productname.ToLower().Contains("arcgis") || productname.ToLower().Contains("mapinfo") || productname.ToLower().Contains("developer"))
                return false;
            // The version returned through temp is not used.
            if (ArcGISInstallUtils.bHasArcInfo8() || ArcGISInstallUtils.bHasArcView94orGreater(out temp))
                return false;
            // True only when neither the name test nor either install check applies; the caller
            // negates it into removeAll.
            return true;
        }

        /// <summary>
        /// Each component is either removed or kept with its paths resolved; the result is written
        /// to sNewFile, and sXML is not changed.
        /// </summary>
        private static void CheckInstalledComponents(String sXML, String sNewFile, bool removeAll = false)
        {
            XmlDocument oNewFile = new XmlDocument();
            File.Copy(sXML, sNewFile, true);
            oNewFile.Load(sNewFile);

            XmlNode oComponents = oNewFile.SelectSingleNode("/configurations/configuration/components");
            foreach (XmlNode xComp in oComponents.SelectNodes(_n("component")).Cast<XmlNode>().ToList())
            {
                if (removeAll)
                {
                    oComponents.RemoveChild(xComp);
                    continue;
                }

                //remove installed componenets
                if (ComponentConditionPassed(xComp))
                    oComponents.RemoveChild(xComp);
                else
                {   //iterate over downloaded files
                    // Kept components get their '#' paths expanded, so the post-install step
                    // receives concrete paths.
                    ResolveAllForComponent(xComp);
                }
            }

            oNewFile.Save(sNewFile);
        }

        private static void ResolveAllForComponent(XmlNode xNode)
        {
            //iterate over all attributes
            for (int i = 0; i < xNode.Attributes.Count; i++)
            {
                // Every attribute goes through sResolveFile, including ones that are not paths; a
                // value with no backslash and no leading '#' comes back unchanged, e.g. "true"
                // stays "true".
                ResolveAttribute(xNode, xNode.Attributes[i].Name);
            }

            //iterate over all download destination
            ResolveDownloadDestinations(xNode);
        }

        private static void ResolveAttribute(XmlNode xNode, string sAttrib)
        {
            xNode.Attributes[sAttrib].Value = sResolveFile(xNode.Attributes[sAttrib].Value);
        }

        private static void ResolveDownloadDestinations(XmlNode xNode)
        {
            // Only download elements under downloaddialog/downloads that carry a destinationpath
            // attribute are rewritten.
            XmlNodeList xNodes = xNode.SelectNodes("downloaddialog/downloads/download");
            foreach (XmlNode xDownload in xNodes)
            {
                if (xDownload.Attributes[_n("destinationpath")] != null)
                    xDownload.Attributes[_n("destinationpath")].Value = sResolveFile(xDownload.Attributes[_n("destinationpath")].Value);
            }
        }

        /// <summary>
        /// Returns true when the component should be dropped as already present.
        /// </summary>
        private static bool ComponentConditionPassed(XmlNode xNode)
        {
            if (xNode.Attributes[_n("dvdonly")] != null)
            {
                bool bNoInetVersion = false;
                // Anything other than "true" or "false" in any case parses as false, so the
                // component is then judged only by its installedcheck entries.
                bool.TryParse(xNode.Attributes.GetNamedItem(_n("dvdonly")).Value, out bNoInetVersion);

                if (bNoInetVersion)
                {
                    //Try not to download ArcViewGIS
                    XmlNode xMainCheck = xNode.SelectSingleNode(_n("maincheck"));
                    // With dvdonly true, a passing maincheck drops the component unless its
                    // component_dir file exists under WorkingDirectory. If that file is present,
                    // or maincheck fails or is absent, the installedcheck entries decide.
                    if (xMainCheck != null && bCheckComponent(xMainCheck))
                    {
                        string strComponent = xNode.Attributes[_n("component_dir")].Value;
                        if (!ComponentOnlyInstalledOffDVD(strComponent))
                            return true;
                    }
                    return IsComponentInstalled(xNode);
                }
            }
            return IsComponentInstalled(xNode);
        }

        /// <summary>
        /// True as soon as any installedcheck entry reports an install; entries with other type
        /// values are ignored, and a component with no entries counts as not installed.
        /// </summary>
        private static bool IsComponentInstalled(XmlNode xNode)
        {
            XmlNodeList xInstalledChecks = xNode.SelectNodes(_n("installedcheck"));
            foreach (XmlNode xInstallCheck in xInstalledChecks)
            {
                string componetType = xInstallCheck.Attributes["type"].Value;
                if (componetType.Equals("check_arcinfo", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A helper result equal to the string "0" is treated as no install found; any
                    // other string counts as installed.
                    string strArcMajorVersion = ArcGISInstallUtils.GetArcView94orGreater();
                    if (ArcGISInstallUtils.bHasArcInfo8() || strArcMajorVersion != "0")
                        return true;
                }
                else if (componetType.Equals("check_arcenginebase", StringComparison.InvariantCultureIgnoreCase))
                {
                    string strArcEngineMajorVersion = ArcGISInstallUtils.GetArcEngine94orGreater();
                    if (strArcEngineMajorVersion != "0")
                        return true;
                }
                else if (componetType.Equals("check_arcenginewithsp", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Any result other than ArcGISVersion.Ten counts as installed at once; only
                    // for Ten is the installed version compared with CurrentArcEngineSPVersion.
                    if (ArcGISInstallUtils.GetArcEngine10_1orGreater() != ArcGISInstallUtils.ArcGISVersion.Ten)
                        return true;

                    string strArcEngineMajorVersion = ArcGISInstallUtils.GetArcEngine94orGreater();
                    if (strArcEngineMajorVersion != "0")
                    {
                        // Both versions are compared as the doubles GetMajorMinorVersionAsDouble
                        // returns, and equal values count as installed.
                        double currentVersion = ArcGISInstallUtils.GetMajorMinorVersionAsDouble(strArcEngineMajorVersion);
                        double thresholdVersion = ArcGISInstallUtils.GetMajorMinorVersionAsDouble(ArcGISInstallUtils.CurrentArcEngineSPVersion);
                        if (currentVersion >= thresholdVersion)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Evaluates one check element; a type other than check_file or check_registry_value
        /// returns false.
        /// </summary>
        private static bool bCheckComponent(XmlNode xCheckNode)
        {
            string sCheckType = xCheckNode.Attributes[_n("type")].Value.ToString();
            string sComparison = "";
            if (sCheckType == _n("check_file"))
            {
                // The filename may contain '#' segments, so htPaths must already be filled.
                string sFilename = sResolveFile(xCheckNode.Attributes[_n("filename")].Value.ToString());
                string sFileVersion = xCheckNode.Attributes[_n("fileversion")].Value.ToString();
                sComparison = xCheckNode.Attributes[_n("comparison")].Value.ToString();
                if (!File.Exists(sFilename))
                    return false;
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(sFilename);
                if (sComparison == _n("match"))
                {
                    return (versionInfo.FileVersion == sFileVersion);
                }
                //IsNewer		
                else
                {
                    // Built from the file's numeric version parts rather than its FileVersion
                    // string.
                    VersionObj installedVersion = new VersionObj(versionInfo);
                    VersionObj compareVersion = new VersionObj(sFileVersion);
                    return CompareVersions(installedVersion, compareVersion);
                }
            }
            else if (sCheckType == _n("check_registry_value"))
            {
                string sRegistryPath = xCheckNode.Attributes[_n("path")].Value.ToString();
                // The path is relative to HKLM; a missing key fails the check whatever fieldtype
                // says.
                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(sRegistryPath);
                if (masterKey == null)
                    return false;
                // KEY_CHECK needs only the key to exist, and reaching this point means it does.
                if (xCheckNode.Attributes[_n("fieldtype")].Value.ToString() == "KEY_CHECK")
                {
                    bool bResult = true;
                    if (masterKey != null)
                        masterKey.Close();
                    else
                        bResult = false;
                        
                    return bResult;
                }
                else
                {
                    string sRegistryFieldName = xCheckNode.Attributes[_n("fieldname")].Value.ToString();
                    string sFieldValue = xCheckNode.Attributes[_n("fieldvalue")].Value.ToString();
                    // A missing named value fails the check.
                    if (masterKey.GetValue(sRegistryFieldName) == null)
                    {
                        masterKey.Close();
                        return false;
                    }
                    string sValue = masterKey.GetValue(sRegistryFieldName).ToString();
                    sComparison = xCheckNode.Attributes[_n("comparison")].Value.ToString();
                    if (sComparison == _n("match"))
                    {
                        masterKey.Close();
                        return (sValue == sFieldValue);
                    }
                    else if (sComparison == _n("fileversion") || sComparison == _n("version"))
                    {
                        masterKey.Close();
                        VersionObj installedVersion = new VersionObj(sValue);
                        VersionObj compareVersion = new VersionObj(sFieldValue);
                        return CompareVersions(installedVersion, compareVersion);
                    }
                    else
                    {
                        // Any other comparison passes as long as the value exists, since sValue
                        // cannot be null here.
                        return (sValue != null);
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Splits on backslashes and rejoins with Path.Combine, replacing each segment that starts
        /// with '#' by the htPaths entry for the rest of it, e.g. "#TEMPPATH\sub\a.exe" becomes the
        /// temp folder combined with "sub" and "a.exe".
        /// </summary>
        private static string sResolveFile(string sFilename)
        {
            string[] temps = sFilename.Split('\\');
            string ret = "";
            string val = "";
            foreach (string temp in temps)
            {
                val = temp;
                // Empty segments, from doubled or leading backslashes, are combined as empty
                // strings and so drop out of the result.
                if (val.Length > 0)
                {
                    if (val[0] == '#')
                    {
                        val = val.Substring(1);
                        // The default Hashtable lookup is case-sensitive; a name not in the table
                        // returns null and the ToString call throws.
                        val = htPaths[val].ToString();
                    }
                }
                // A rooted replacement such as the system folder discards everything combined
                // before it, so a '#' token placed after other segments replaces them.
                ret = Path.Combine(ret, val);
            }
            return ret;
        }

        // Checks to see if a given component is only installed on the DVD
        // as opposed to being downloadable from the internet.
        // This is used to determine if a feature being selected in the
        // excluded components list should be ignored or not
        // since only features that exisit both on the ISO image AND the components
        // list can be excluded via this XML file.
        private static bool ComponentOnlyInstalledOffDVD(string component)
        {
            // Combines WorkingDirectory with the given relative path and reports whether a file
            // exists there; a directory with that name does not count.
            string file = "";
            file = Path.Combine(WorkingDirectory, component);
            if (File.Exists(file))
            {
                return true;
            }
            return false;
        }

        private static bool CompareVersions(VersionObj first, VersionObj second)
        {
            //start checking the highest part of release number. If it is equal, go to the next one.
            //if not, return the result.
            if (first.MajorPart > second.MajorPart)
                return true;
            else if (first.MajorPart < second.MajorPart)
                return false;

            if (first.MinorPart > second.MinorPart)
                return true;
            else if (first.MinorPart < second.MinorPart)
                return false;

            if (first.BuildPart > second.BuildPart)
                return true;
            else if (first.BuildPart < second.BuildPart)
                return false;

            if (first.PrivatePart > second.PrivatePart)
                return true;
            else if (first.PrivatePart < second.PrivatePart)
                return false;

            // All four parts equal also returns true, so the result means "not older" rather than
            // "strictly newer".
            return true;
        }
    }

    /// <summary>
    /// Holds a four-part version as ints, built from a file's numeric version or from a dotted
    /// string; CompareVersions orders two of them.
    /// </summary>
    [Translation("core", "Installs/PostInstalls")]
    class VersionObj : TranslateClass
    {
        public VersionObj(FileVersionInfo info)
        {
            MajorPart = info.FileMajorPart;
            MinorPart = info.FileMinorPart;
            BuildPart = info.FileBuildPart;
            PrivatePart = info.FilePrivatePart;
        }

        public VersionObj(string info)
        {
            string[] parts = info.Split('.');
            MajorPart = 0;
            MinorPart = 0;
            BuildPart = 0;
            PrivatePart = 0;
            if (parts.Length > 0)
                Int32.TryParse(parts[0], out MajorPart);
            if (parts.Length > 1)
                Int32.TryParse(parts[1], out MinorPart);
            if (parts.Length > 2)
                Int32.TryParse(parts[2], out BuildPart);
            if (parts.Length > 3)
                Int32.TryParse(parts[3], out PrivatePart);
        }

        #region Public Fields

        /// <summary>
        /// This is the major part of the version, for version 1.2.3.4, 1 is the major part.
        /// </summary>
        public Int32 MajorPart;

        /// <summary>
        /// This is the minor part of the version, for version 1.2.3.4, 2 is the minor part.
        /// </summary>
        public Int32 MinorPart;

        /// <summary>
        /// This is the build part of the version, for version 1.2.3.4, 3 is the build part.
        /// </summary>
        public Int32 BuildPart;

        /// <summary>
        /// This is the private part of the version, for version 1.2.3.4, 4 is the private part.
        /// </summary>
        public Int32 PrivatePart;
        #endregion
    }
}
