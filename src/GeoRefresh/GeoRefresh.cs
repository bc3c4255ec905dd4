/*
 * Checks an installed product for a newer software installer and for newer resource catalogs, and
 * offers them in a dialog. Main reads the command line, probes the network and calls Execute,
 * which builds one dialog per update kind: software first, and resources only when no software
 * dialog was shown and authentication was not cancelled. Each dialog's Initialize reads the key
 * file and the registry, decides from a stored date whether a check is due, downloads an update
 * description or per-folder catalogs into a fresh temp folder, asks the license tool, and fills
 * the controls. Static fields hold the product key and hotfix for every instance. The registry
 * value named by m_sUpdateKey holds the next check date, which silent runs and the postpone button
 * rewrite.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;

using Microsoft.Win32;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;
using Ixritra.GX.Controls;
using Ixritra.UpdateLibrary;
using Ixritra.SWIG;
using Ixritra.SWIG.Geolib;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.ResMan.Catalog;

namespace Ixritra.GeoRefresh
{
    /// <summary>
    /// Handles the check for updates
    /// </summary>
    [Translation("core", "Installs/Updates")]
    public partial class GeoRefresh : BaseForm
    {
        #region Private Constants

        /// <summary>
        /// Suffix appended to the composed update description name in
        /// BuildConfigurationFileToCheckForUpdates; the same name is requested from the server and
        /// used for the local copy in the temp folder.
        /// </summary>
        private const string UPDATE_XML_EXTENSION = ".ixritra_update.xml";

        /// <summary>
        /// the name of the file that contains the map version in the files downloaded
        /// </summary>
        public const string RESOURCE_CATALOG_FILENAME = "resource_catalog.xmlz";

        /// <summary>
        /// the name of the resource files when downloaded
        /// </summary>
        public const string RESOURCE_FILES_FILENAME = "files.ixritra_resources";

        /// <summary>
        /// Base address given to CHTTP.Create in bIsUpdateAvailable; m_sUpdateXMLName is requested
        /// relative to it.
        /// </summary>
        private const string UPDATES_URL = "http://updates.vendor.example/updatesxml/";

        /// <summary>
        /// Root for resource catalogs. ResourceUpdatesRequired appends each local resource
        /// subfolder with backslashes turned into slashes, so a local folder "hlp\x" is fetched
        /// from this root plus "hlp/x".
        /// </summary>
        private const string RESOURCE_UPDATES_URL = "http://updates.vendor.example/resourceupdates/";

        #endregion

        #region DLL Methods

        /// <summary>
        /// Sets the license class.
        /// </summary>
        [DllImport(GeolibModule, EntryPoint = "?SetLicenseClass_SYS@@YAXPBD@Z")]
        public static extern void SetLicenseClass_SYS(String @strClass);

        #endregion

        #region Private Variables

        /// <summary>
        /// Starts the software or the resource update, depending on m_UpdateType; its designer
        /// DialogResult is OK, so the dialog closes once the click handler returns.
        /// </summary>
        private Ixritra.GX.Controls.ButtonControl m_UpdateBtn;
        /// <summary>
        /// Writes the remind date in m_PostponeBtn_Click; its DialogResult is Cancel, so it also
        /// closes the dialog, and InitializeNoUpdates relabels it OK.
        /// </summary>
        private Ixritra.GX.Controls.ButtonControl m_PostponeBtn;
        /// <summary>
        /// Set from the command line; when true, CheckIfUpdateRequired honours the stored next
        /// check date, and only silent runs write that date in UpdateNextDateToCheckForUpdates.
        /// </summary>
        private bool m_bSilent;
        /// <summary>
        /// Set only by the catch block in Initialize; CheckForUpdates reads it through
        /// ErrorOccurred.
        /// </summary>
        private bool m_bError;

        /// <summary>
        /// Item values are day counts ("1", "4", "7", "9999") that m_PostponeBtn_Click parses as a
        /// number of days.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl cbRemind;
        /// <summary>
        /// Label beside cbRemind, shifted left by MoveRemindMeLabel when the two overlap.
        /// </summary>
        private Ixritra.GX.Controls.LabelControl lRemind;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Result of CheckIfUpdateRequired; stays false when Initialize returns early or throws.
        /// </summary>
        private bool m_UpdateRequired;
        /// <summary>
        /// Folder part of the installer download address, set in PrepareForShowingUpdates and used
        /// by the three-argument DownloadFile overload.
        /// </summary>
        private string m_sURL;

        /// <summary>
        /// Selects the registry value, the check interval (1 or 7 days), the license pre-check, the
        /// server query and whether Dispose deletes the temp folder.
        /// </summary>
        private UpdateType m_UpdateType;
        /// <summary>
        /// Set by bIsUpdateAvailable when the download throws with an empty message;
        /// CheckForUpdates turns it into a cancel that stops the resource check.
        /// </summary>
        private bool bAuthenticationFailedOrCancelled;

        /// <summary>
        /// Local path of the downloaded update description inside m_sTempDirectory; read again by
        /// IsLicenseValid(false) and PrepareForShowingUpdates.
        /// </summary>
        private string m_sUpdateFile;
        /// <summary>
        /// Server-side name of the update description, composed by
        /// BuildConfigurationFileToCheckForUpdates.
        /// </summary>
        private string m_sUpdateXMLName;

        private string m_downloadURL;
        /// <summary>
        /// Installer file name, taken from the part of the download address after the last slash.
        /// </summary>
        private string m_sDownloadFile;

        /// <summary>
        /// Local path the installer is downloaded to and launched from; it carries the .exe
        /// extension so the shell runs it.
        /// </summary>
        private string m_MainConfigurationFile;
        /// <summary>
        /// Per-dialog folder under the system temp path, named by a new GUID; it stays empty until
        /// Initialize creates it.
        /// </summary>
        private string m_sTempDirectory;

        /// <summary>
        /// When false, the postpone button closes the dialog without writing the registry; only
        /// InitializeNoUpdates clears it.
        /// </summary>
        private bool m_RunPostpone;

        /// <summary>
        /// Name of the registry value holding the next check date. The constructors set the
        /// software value and Initialize switches resource dialogs to their own, so the two kinds
        /// keep separate schedules.
        /// </summary>
        private string m_sUpdateKey;

        /// <summary>
        /// Filled by IsLicenseValidIfNotSetErrorMessage for refused exit codes and empty otherwise;
        /// CheckForUpdates and Execute read an empty value as no license error.
        /// </summary>
        private string m_LicenseErrorMessage;

        private System.Windows.Forms.PictureBox m_pictureBox;
        private Ixritra.GX.Controls.LabelControl m_messageHeader;
        private System.Windows.Forms.Panel panelTop;
        private Ixritra.GX.Controls.LabelControl m_messageTitle;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.LinkLabel m_releaseNotes;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Label m_messageText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// Bulleted list of resource folders with their sizes, filled by ResourceUpdatesRequired
        /// and hidden for software updates.
        /// </summary>
        private System.Windows.Forms.RichTextBox m_resourceTextbox;

        /// <summary>
        /// the product key read from the key file
        /// </summary>
        public static string m_sKey = string.Empty;

        /// <summary>
        /// the hotfix read from the key file
        /// </summary>
        public static string m_sHotFix = string.Empty;

        /// <summary>
        /// Format string whose {0} receives m_sKey; the result is the per-product key under
        /// HKEY_LOCAL_MACHINE that every registry read and write here uses.
        /// </summary>
        private static string m_sRegistryKey = _n("Software\\Ixritra\\{0}\\Environment");

        /// <summary>
        /// Keyed by resource folder path relative to user\resources; filled only by
        /// ResourceUpdatesRequired, for folders whose server catalog is newer.
        /// </summary>
        private Dictionary<string, ResourceDownloadInfo> filesToUpdate;
        /// <summary>
        /// One pending resource download: where the archive is on the server, where it is written
        /// locally, and the size taken from the server catalog for display.
        /// </summary>
        private struct ResourceDownloadInfo
        {
            /// <summary>
            /// the size in bytes to download
            /// </summary>
            public Int64 DownloadSize;
            /// <summary>
            /// The name relative to the base resource folder to be written to (so the file will only come from this directory)
            /// </summary>
            public string SubDir;
            /// <summary>
            /// the url for the resource file to be downloaded
            /// </summary>
            public string SubDirUrl;
            /// <summary>
            /// The filename on the server for the resource file
            /// </summary>
            public string FileName;
            /// <summary>
            /// the filename to write the file to locally
            /// </summary>
            public string DownloadedFileName;
        };

        #endregion

        #region Public Constants

        /// <summary>
        /// geolib's module name so we can call it
        /// </summary>
        public const string GeolibModule = "geolib.dll";

        /// <summary>
        /// The kind of update being checked for
        /// </summary>
        public enum UpdateType
        {
            /// <summary>
            /// Checked against one downloaded update description and the license tool, on a 7-day
            /// schedule.
            /// </summary>
            SoftwareUpdate,
            /// <summary>
            /// Checked per resource folder catalog, on a 1-day schedule; the temp folder is removed
            /// on Dispose.
            /// </summary>
            ResourceUpdate
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Looks up the UI translation of a string, with this type as the context of the lookup.
        /// </summary>
        private static string _(String stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(GeoRefresh));
        }

        /// <summary>
        /// Returns its input unchanged; it wraps literals such as registry names, file suffixes and
        /// language codes, which are compared or stored rather than shown.
        /// </summary>
        private static String _n(String stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// True when Initialize found a due and available update; CheckForUpdates shows the dialog
        /// only then.
        /// </summary>
        public bool UpdateRequired
        {
            get
            {
                return m_UpdateRequired;
            }
        }

        /// <summary>
        /// True when Initialize caught an exception, which also leaves UpdateRequired false.
        /// </summary>
        public bool ErrorOccurred
        {
            get
            {
                return m_bError;
            }
        }

        /// <summary>
        /// Returns a string of why the updater cannot update the software.  
        /// </summary>
        public string LicenseError
        {
            get
            {
                return m_LicenseErrorMessage;
            }
        }

        /// <summary>
        /// Returns true if either geoauthenticate or the geoauthenticate was cancelled.  
        /// </summary>
        public bool AuthencationFailedOrCancelled
        {
            get
            {
                return bAuthenticationFailedOrCancelled;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the dialog for one update kind and decides whether it must be shown. Every
        /// exception is caught here, sets m_bError and, unless silent, shows an error box, so
        /// callers get no exception.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // The values are day counts read by m_PostponeBtn_Click; "Never" stores a date
                // 9999 days ahead, about 27 years.
                cbRemind.AddItem(_("1 day"), "1");
                cbRemind.AddItem(_("4 days"), "4");
                cbRemind.AddItem(_("1 week"), "7");
                cbRemind.AddItem(_("Never"), "9999");
                cbRemind.SelectedIndex = 0;

                // Software checks first ask the license tool about today's date. When it refuses,
                // this early return leaves UpdateRequired false and m_LicenseErrorMessage set,
                // which Execute reports; the temp folder has not been created yet.
                if (m_UpdateType == UpdateType.SoftwareUpdate && !IsLicenseValid(true))
                {
                    return;
                }

                Text = _("[ProductName] Updates");

                //Need to initialize this when constructing objects inside the updater
                m_sTempDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // The folder must exist before BuildConfigurationFileToCheckForUpdates and the
                // resource check, which both place files in it.
                Directory.CreateDirectory(m_sTempDirectory);

                // Resource dialogs only switch the registry value name; software dialogs compose
                // the name and local path of the update description.
                if (m_UpdateType == UpdateType.ResourceUpdate)
                {
                    //Update once a day
                    m_sUpdateKey = _n("resource_update_next");
                }
                else
                {
                    //Update once a week
                    BuildConfigurationFileToCheckForUpdates();
                }
                // Reloads the key and hotfix. For software checks GetProductCodeString has already
                // loaded them on demand, because the registry path it reads contains m_sKey.
                SetProductNameAndHotfixInformation();

                // Runs the schedule test, the proxy prompt and the downloads.
                m_UpdateRequired = CheckIfUpdateRequired();

                // The picture is set even when nothing is found; the dialog is shown only when
                // m_UpdateRequired is true.
                SetImage();
                if (m_UpdateRequired)
                {
                    PrepareForShowingUpdates();
                }
            }
            catch (Exception ex)
            {
                // Silent runs swallow the error; other runs show a fixed message for security
                // exceptions and the exception details for the rest.
                m_bError = true;
                if (!m_bSilent)
                {
                    if (ex is System.Security.SecurityException)
                    {
                        String message = _("Your software cannot check for updates at this time. Please contact your local Ixritra Technical Support Representative.");
                        MessageBox.Show(message, _("Geoupdate Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ExceptionMethods.DisplayMessageException(null, _("Failed to check for updates."), _("Geoupdate Error"), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the banner picture from resources embedded in the assembly by searching the
        /// lower-cased product key for fixed substrings. The tests run in order and the first match
        /// wins, so a key containing both the third and the fourth substring gets the third
        /// picture; an empty or unmatched key gets the generic one.
        /// </summary>
        private void SetImage()
        {
            SetProductNameAndHotfixInformation();

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream imageStream = null;

            string key = string.Empty;
            if (!String.IsNullOrEmpty(m_sKey))
            {
                key = m_sKey.ToLower();
            }

            if (key.Contains(_n("arcgis")))
            {
                imageStream = executingAssembly.GetManifestResourceStream("GeoRefresh.IxritraDialogArcGIS.jpg");
            }
            else if (key.Contains(_n("target")))
            {
                imageStream = executingAssembly.GetManifestResourceStream("GeoRefresh.IxritraDialogTarget.jpg");
            }
            else if (key.Contains(_n("dap")))
            {
                imageStream = executingAssembly.GetManifestResourceStream("GeoRefresh.IxritraDialogDAP.jpg");
            }
            else if (key.Contains(_n("montaj")))
            {
                imageStream = executingAssembly.GetManifestResourceStream("GeoRefresh.IxritraDialogMontaj.jpg");
            }
            else
            {
                imageStream = executingAssembly.GetManifestResourceStream("GeoRefresh.IxritraDialogGeneric.jpg");
            }
            m_pictureBox.Image = Image.FromStream(imageStream);

            imageStream.Dispose();
        }
        
        /// <summary>
        /// Turns the dialog into a notice that nothing is available. It hides the update button,
        /// the description, the link, the list and the reminder controls, and it clears
        /// m_RunPostpone so the relabelled OK button closes without writing a remind date.
        /// </summary>
        public void InitializeNoUpdates()
        {
            Text = _("[ProductName] Updates");
            SetProductNameAndHotfixInformation();

            if (!string.IsNullOrEmpty(m_sKey))
            {
                // The [ProductName] placeholder in the translated title is replaced by the first
                // line of the key file.
                Text = Text.Replace("[ProductName]", m_sKey);
            }

            m_UpdateBtn.Visible = false;
            m_PostponeBtn.Text = _("&OK");
            m_messageHeader.Text = _("Your software is up to date");
            m_messageTitle.Text = _("There are no new updates at this time.");
            m_messageText.Visible = false;
            m_releaseNotes.Visible = false;
            m_resourceTextbox.Visible = false;

            cbRemind.Visible = false;
            lRemind.Visible = false;

            m_RunPostpone = false;
        }
        /// <summary>
        /// Gets the Ixritra folder.
        /// </summary>
        public static string GetProductFolder()
        {
            // Install folder read from the product's registry key; ResourceUpdatesRequired looks
            // for user\resources below it.
            return GetRegistryValueForProduct("IXRITRA");
        }

        private bool IsEnglish(string languageCode)
        {
            // Language codes compare case-insensitively, so "EN" also counts as English.
            return languageCode.Equals(_n("en"), StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsRussian(string languageCode)
        {
            return languageCode.Equals(_n("ru"), StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsChinese(string languageCode)
        {
            return languageCode.Equals(_n("zh_CN"), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns true for resource folders that belong to another UI language. The test is
        /// EndsWith on the full path: for Russian the plain help folder
        /// "resources\hlp\&lt;name&gt;" is skipped, but the one ending ".ru" is not. English also
        /// skips the mo and modules folders; languages other than these three skip nothing.
        /// </summary>
        private bool SkipResourceUpdate(string directoryName)
        {
            var skip = false;
            var languageCode = string.Empty;
            ISys.GetLanguageCode(ref languageCode);

            if (IsEnglish(languageCode))
            {
                skip = directoryName.EndsWith(_n("resources\\hlp\\montaj.ru"), StringComparison.InvariantCultureIgnoreCase) ||
                       directoryName.EndsWith(_n("resources\\hlp\\montaj.zh_CN"), StringComparison.InvariantCultureIgnoreCase) ||
                       directoryName.EndsWith(_n("resources\\mo"), StringComparison.InvariantCultureIgnoreCase) ||
                       directoryName.EndsWith(_n("resources\\modules"), StringComparison.InvariantCultureIgnoreCase);
            }
            else if (IsRussian(languageCode))
            {
                skip = directoryName.EndsWith(_n("resources\\hlp\\montaj"), StringComparison.InvariantCultureIgnoreCase) ||
                       directoryName.EndsWith(_n("resources\\hlp\\montaj.zh_CN"), StringComparison.InvariantCultureIgnoreCase);
            }
            else if (IsChinese(languageCode))
            {
                skip = directoryName.EndsWith(_n("resources\\hlp\\montaj"), StringComparison.InvariantCultureIgnoreCase) ||
                       directoryName.EndsWith(_n("resources\\hlp\\montaj.ru"), StringComparison.InvariantCultureIgnoreCase);
            }

            return skip;
        }

        private bool ResourceUpdatesRequired()
        {
            bool downloadCancelled = false;

            //now figure out which folders we need to download
            var ixritraFolder = GetProductFolder();
            //need to navigate to the user\\resources folder
            if (Directory.Exists(ixritraFolder))
            {
                var ixritraDirectoryInfo = new DirectoryInfo(ixritraFolder);
                var resourcesFolder = Path.Combine(ixritraDirectoryInfo.FullName, "user\\resources");
                if (Directory.Exists(resourcesFolder))
                {
                    var resourcesDirectoryInfo = new DirectoryInfo(resourcesFolder);
                    foreach (var subdir in resourcesDirectoryInfo.GetDirectories("*", SearchOption.AllDirectories))
                    {
                        //if the folder contains a .resource_catalog.xmlz then make a request to the server 
                        var resourceCatalogToCheck = Path.Combine(subdir.FullName, RESOURCE_CATALOG_FILENAME);
                        if (File.Exists(resourceCatalogToCheck) && !SkipResourceUpdate(subdir.FullName))
                        {
                            var name = subdir.FullName.Substring(resourcesFolder.Length);
                            var currentDirectory = name.Trim('\\');

                            //load the file
                            //try to pull down the .resource_catalog.xmlz from the folder we're looking at right now, if we get something big, test to see if their's a higher version
                            //try to read version string from .resource_catalogz file on server
                            var existingCatalog = Catalog.Load(resourceCatalogToCheck);
                            var fileName = string.Format("{0}{1}", RESOURCE_UPDATES_URL, currentDirectory.Replace('\\', '/'));
                            var fileToDownload = string.Format("{0}_{1}_{2}_{3}_{4}.{5}", GetProductCodeString(),
                                existingCatalog.CatalogBaseVersion.Major, existingCatalog.CatalogBaseVersion.Minor, existingCatalog.CatalogBaseVersion.Build, existingCatalog.CatalogBaseVersion.Revision, RESOURCE_CATALOG_FILENAME);

                            //download to a temp directory
                            var outputFolder = Path.Combine(m_sTempDirectory, currentDirectory);
                            Directory.CreateDirectory(outputFolder);

                            //the file of resources may not exist on the servers, write to the temporary folder and delete if it doesn't exist, and if it exists check the versions
                            var outputFileName = Path.Combine(outputFolder, RESOURCE_CATALOG_FILENAME);

                            //the assumption is that if the .resource_catalog.xmlz exists on the client, then the resource_files.ixritra_resources exists on the client.
                            //When the files download to m_sTempDirectory, the resource_catalog.xmlz should have a version we can compare to the server
                            //and we should only download the resource_files.ixritra_resources if the version is greater than the client
                            try
                            {
                                // Silent download: a single attempt with no retry prompt, and a
                                // throw skips only this folder.
                                DownloadFile(fileName, fileToDownload, outputFileName, ref downloadCancelled, true);
                            }
                            catch
                            {
                                continue;
                            }

                            //check file existence
                            if (File.Exists(outputFileName))
                            {
                                var resourceFile = new FileInfo(outputFileName);
                                //check file size 
                                if (resourceFile.Length > 0)
                                {
                                    //has the version numbers changed against other client ones?
                                    var serverCatalogFile = Catalog.Load(outputFileName);
                                    // Base versions must match, so a server catalog for another
                                    // base version never queues a download, even when its catalog
                                    // version is higher.
                                    if (serverCatalogFile.CatalogBaseVersion == existingCatalog.CatalogBaseVersion && serverCatalogFile.CatalogVersion > existingCatalog.CatalogVersion)
                                    {
                                        //get the .ixritra_resources file name
                                        string serverResourceFile = string.Format("{0}_{1}_{2}_{3}_{4}.{5}", GetProductCodeString(),
                                            existingCatalog.CatalogBaseVersion.Major, existingCatalog.CatalogBaseVersion.Minor, existingCatalog.CatalogBaseVersion.Build, existingCatalog.CatalogBaseVersion.Revision, RESOURCE_FILES_FILENAME);

                                        // The archive is later written next to the downloaded
                                        // catalog, under RESOURCE_FILES_FILENAME in the same temp
                                        // subfolder.
                                        var filesDownloadLocation = Path.Combine(outputFolder, RESOURCE_FILES_FILENAME);

                                        //need to store off the download size so we can report it when displaying the result
                                        filesToUpdate.Add(currentDirectory, new ResourceDownloadInfo
                                        {
                                            DownloadSize = serverCatalogFile.DownloadSize,
                                            DownloadedFileName = filesDownloadLocation,
                                            FileName = serverResourceFile,
                                            SubDirUrl = fileName,
                                            SubDir = currentDirectory
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Fills the list with one line per folder. Sizes above 1,048,576 bytes show in MB and
            // the rest in kB, with up to two decimals: 3,145,728 bytes shows "3 MB", 524,288 shows
            // "512 kB", and exactly 1,048,576 shows "1024 kB".
            if (filesToUpdate.Count > 0)
            {
                m_messageTitle.Text = _("The following resource folders need to be updated:");
                m_resourceTextbox.SelectionBullet = true;
                var sb = new StringBuilder();
                foreach (var filenameToDownload in filesToUpdate)
                {
                    if (filenameToDownload.Value.DownloadSize > 1048576)
                    {
                        sb.AppendFormat(_("{0} ({1:0.##} MB)"), filenameToDownload.Value.SubDir, filenameToDownload.Value.DownloadSize / 1048576.0);
                    }
                    else
                    {
                        sb.AppendFormat(_("{0} ({1:0.##} kB)"), filenameToDownload.Value.SubDir, filenameToDownload.Value.DownloadSize / 1024.0);
                    }
                    sb.Append(Environment.NewLine);

                    // Assigning SelectedText inserts at the caret with the current bullet
                    // formatting, so each folder becomes its own bullet; clearing the builder
                    // keeps earlier lines from being inserted again.
                    m_resourceTextbox.SelectedText = sb.ToString();
                    sb = sb.Clear();
                }
                m_resourceTextbox.SelectionBullet = false;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a check is due and runs it. Non-silent runs check every time; silent
        /// runs check only after the stored date. The next date moves 1 day ahead for resources or
        /// 7 for software (written only when silent) before any network work, so a silent run
        /// declined at the proxy prompt still waits a full interval.
        /// </summary>
        private bool CheckIfUpdateRequired()
        {
            // A missing value yields DateTime.MinValue, and an unparseable one yields today's
            // midnight; both are already past, so the check is due.
            var nextTimeToCheckForUpdates = GetLastUpdatedTime();

            if (DateTime.Now > nextTimeToCheckForUpdates || !m_bSilent)
            {
                if (m_UpdateType == UpdateType.ResourceUpdate)
                {
                    UpdateNextDateToCheckForUpdates(1);
                }
                else
                {
                    UpdateNextDateToCheckForUpdates(7);
                }

                // Silent runs ask before going online, because passing the proxy will request
                // credentials.
                if (m_bSilent && BehindProxy())
                {
                    if (MessageBox.Show(_("Would you like to check online for updates? (You will be asked for credentials to bypass your proxy server.)"), string.Format(_("{0} Update"), m_sKey),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                }

                if (m_UpdateType == UpdateType.ResourceUpdate)
                {
                    return ResourceUpdatesRequired();
                }
                return bIsUpdateAvailable();
            }
            return false;
        }

        /// <summary>
        /// Reserves a unique temp name and switches its extension to .exe for the installer.
        /// GetTempFileName creates the .tmp file; the .exe path does not exist until the download
        /// writes it.
        /// </summary>
        private void SetNewConfigurationFile()
        {
            m_MainConfigurationFile = Path.GetTempFileName();
            m_MainConfigurationFile = Path.ChangeExtension(m_MainConfigurationFile, ".exe");
        }

        /// <summary>
        /// Returns true when filename cannot serve as a download target: null or empty, or an
        /// existing file that cannot be opened for exclusive read-write. A missing file returns
        /// false. The exclusive handle is closed again in finally.
        /// </summary>
        private bool IsFileInUseOrEmpty(string filename)
        {
            FileStream stream = null;
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return true;
                }
                if (!File.Exists(filename))
                {
                    return false;
                }

                var file = new FileInfo(filename);
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (Exception)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// For software updates, copies the update description into the controls and derives where
        /// the installer comes from. Resource dialogs only hide the description and the
        /// release-notes link, because ResourceUpdatesRequired has already filled the list.
        /// </summary>
        private void PrepareForShowingUpdates()
        {
            if (m_UpdateType == UpdateType.ResourceUpdate)
            {
                m_releaseNotes.Visible = false;
                m_messageText.Visible = false;
                return;
            }

            var update = Ixritra.UpdateLibrary.Update.Load(m_sUpdateFile);

            var languageCode = string.Empty;
            ISys.GetLanguageCode(ref languageCode);

            // Each text comes from the language table for the UI language, falling back to the
            // default value.
            var messageBoxText = GetLanguageString(update.LanguageSpecificMessageBoxText, languageCode, update.MessageBoxText);
            var releaseNotesUrl = GetLanguageString(update.LanguageSpecificReleaseNotesURL, languageCode, update.ReleaseNotesURL);
            var downloadUrl = GetLanguageString(update.LanguageSpecificDownloadURL, languageCode, update.DownloadURL);
            var description = GetLanguageString(update.LanguageSpecificDescription, languageCode, update.Description);

            if (!string.IsNullOrEmpty(update.ProductName))
            {
                Text = Text.Replace("[ProductName]", update.ProductName);
            }

            m_messageTitle.Text = messageBoxText;

            // Replaces the designer's first link with one covering the whole label text; its
            // LinkData is the release-notes address read by m_releaseNotes_LinkClicked.
            m_releaseNotes.Links.Remove(m_releaseNotes.Links[0]);
            m_releaseNotes.Links.Add(0, m_releaseNotes.Text.Length, releaseNotesUrl);

            // Splits at the last slash: "a/b/setup.exe" gives the file "setup.exe" and the folder
            // "a/b", which the three-argument DownloadFile hands back to CHTTP.
            m_sDownloadFile = downloadUrl.Substring(downloadUrl.LastIndexOf("/") + 1);
            m_sURL = downloadUrl.Substring(0, downloadUrl.LastIndexOf("/"));

            SetNewConfigurationFile();

            m_messageText.Text = description;
            m_resourceTextbox.Visible = false;
        }

        /// <summary>
        /// Keys in the language tables are expected in lower case, so "zh_CN" is looked up as
        /// "zh_cn"; a missing key returns defaultValue.
        /// </summary>
        private string GetLanguageString(IDictionary<string, string> languageDictionary, string languageCode, string defaultValue)
        {
            if (languageDictionary.ContainsKey(languageCode.ToLower()))
            {
                return languageDictionary[languageCode.ToLower()];
            }
            return defaultValue;
        }

        /// <summary>
        /// Composes the description name as code_major_minor_build, then _hotfix if any, then _LANG
        /// for non-English, then UPDATE_XML_EXTENSION. Code "ABC", version 9.1.2, hotfix "HF1" and
        /// language "ru" give "ABC_9_1_2_HF1_RU.ixritra_update.xml"; English names carry no
        /// language part.
        /// </summary>
        private void BuildConfigurationFileToCheckForUpdates()
        {
            var languageCode = string.Empty;
            ISys.GetLanguageCode(ref languageCode);

            m_sUpdateXMLName = GetProductCodeString();
            m_sUpdateXMLName = string.Format("{0}_{1}{2}", m_sUpdateXMLName, GetVersionString(), GetHotfixString());

            if (!IsEnglish(languageCode))
            {
                m_sUpdateXMLName = string.Format(_n("{0}_{1}"), m_sUpdateXMLName, languageCode.ToUpper());
            }

            m_sUpdateXMLName += UPDATE_XML_EXTENSION;
            // Only the last path segment of the composed name becomes the local file name.
            m_sUpdateFile = Path.Combine(m_sTempDirectory, Path.GetFileName(m_sUpdateXMLName));
        }

        /// <summary>
        /// Reads the product key and the hotfix from the key file.
        /// </summary>
        public static void SetProductNameAndHotfixInformation()
        {
            // Reads the key file next to the executing assembly and falls back to the dummy key
            // file when it is missing. The first line becomes the key and the second line, if
            // present, the hotfix, both trimmed. A file with one line leaves the previous hotfix
            // in place. The statics are shared by every dialog.
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string keyFile = Path.Combine(directory, "ixritra.key");
            if (!File.Exists(keyFile))
            {
                keyFile = Path.Combine(directory, "ixritra_dummy.key");
            }

            using (var reader = new StreamReader(keyFile))
            {
                m_sKey = reader.ReadLine().Trim();
                if (!reader.EndOfStream)
                {
                    m_sHotFix = reader.ReadLine().Trim();
                }
            }
        }

        /// <summary>
        /// Returns the product key from the key file.
        /// </summary>
        public static string GetProductNameAndHotfixInformation()
        {
            // Same lookup, but it returns only the first line and leaves the static fields
            // untouched; IsOnline uses it as a message box caption.
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string keyFile = Path.Combine(directory, "ixritra.key");
            string productName = string.Empty;
            if (!File.Exists(keyFile))
            {
                keyFile = Path.Combine(directory, "ixritra_dummy.key");
            }

            using (var reader = new StreamReader(keyFile))
            {
                productName = reader.ReadLine().Trim();
            }
            return productName;
        }

        public static string GetProductCodeString()
        {
            string productCode = GetRegistryValueForProduct("GEOCODE");
            // Braces around the registry value are trimmed, so "{X-1}" becomes "X-1"; a missing
            // value gives an empty string.
            return productCode.Trim('{', '}');
        }

        public static string GetVersionString()
        {
            Version currentVersion = new Version(Application.ProductVersion);
            return string.Format("{0}_{1}_{2}", currentVersion.Major, currentVersion.Minor, currentVersion.Build);
        }

        public static string GetProductKeyString()
        {
            return m_sKey;
        }

        private string GetHotfixString()
        {
            // A leading underscore separates the hotfix from the version; an empty hotfix adds
            // nothing.
            if (m_sHotFix.Length > 0)
            {
                return string.Format("_{0}", m_sHotFix);
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the date stored by UpdateNextDateToCheckForUpdates or m_PostponeBtn_Click.
        /// SetValue stores a DateTime as its current-culture text, and TryParse reads it back with
        /// the same culture.
        /// </summary>
        private DateTime GetLastUpdatedTime()
        {
            var nextUpdate = default(DateTime);
            string value = GetRegistryValueForProduct(m_sUpdateKey);
            if (!string.IsNullOrEmpty(value) && !DateTime.TryParse(value, out nextUpdate))
            {
                nextUpdate = DateTime.Today;
            }
            return nextUpdate;
        }

        /// <summary>
        /// Loads the key file first when m_sKey is empty, because the registry path contains the
        /// product key. A missing value returns an empty string.
        /// </summary>
        public static string GetRegistryValueForProduct(string valueToRetrieve)
        {
            if (string.IsNullOrEmpty(m_sKey))
            {
                SetProductNameAndHotfixInformation();
            }

            string strRegKey = string.Format(m_sRegistryKey, m_sKey);
            string value = string.Empty;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(strRegKey);
            if (key.GetValue(valueToRetrieve) != null)
            {
                value = key.GetValue(valueToRetrieve).ToString();
            }
            key.Close();
            return value;
        }

        /// <summary>
        /// Stores now plus numDays as the next check date, and only in silent runs, so non-silent
        /// checks leave the schedule as it was; a silent software check on some day next comes due
        /// 7 days later at the same time.
        /// </summary>
        private void UpdateNextDateToCheckForUpdates(int numDays)
        {
            string strRegKey = string.Format(m_sRegistryKey, m_sKey);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(strRegKey, true);
            DateTime value = DateTime.Now;
            value = value.AddDays(numDays);

            if (m_bSilent)
            {
                key.SetValue(m_sUpdateKey, value);
            }
            key.Close();
        }

        /// <summary>
        /// When the Windows proxy setting is "Yes", a probe request decides; otherwise only an
        /// explicit proxy setting of "Yes" counts as being behind a proxy. Both comparisons are
        /// case-sensitive, and setting is reused for the second lookup.
        /// </summary>
        private bool BehindProxy()
        {
            string setting = string.Empty;
            CSYS.IiGlobal("MONTAJ.USE_WINDOWS_PROXY_SETTINGS", ref setting);

            bool behindProxy = false;
            if (setting.Equals(_n("Yes")))
            {
                behindProxy = bWindowsRequiresProxyAuthentication();
            }
            else
            {
                CSYS.IiGlobal("MONTAJ.USE_PROXY", ref setting);
                if (setting.Equals(_n("Yes")))
                {
                    behindProxy = true;
                }
            }
            return behindProxy;
        }

        /// <summary>
        /// Probes a fixed public web address. A failure whose message contains 407 (HTTP proxy
        /// authentication required) still counts as online. Any other failure shows an offline
        /// notice unless silent and returns false, which makes Main skip every check.
        /// </summary>
        private static bool IsOnline(bool silent)
        {
            Uri url = new Uri("http://www.google.com");

            WebRequest request = WebRequest.Create(url);

            string productNameAndHotFix = string.Empty;

            try
            {
                // The caption is read inside try, so a key-file failure lands in the catch like a
                // network failure and is reported as offline.
                productNameAndHotFix = GetProductNameAndHotfixInformation();
                var response = request.GetResponse();
                response.Close();
            }
            catch (Exception e)
            {
                //if it is a proxy exception then return true
                if (e.Message.Contains("407"))
                {
                    return true;
                }

                if (!silent)
                    MessageBox.Show(_("You appear to be offline. Please check your connection and try again."), productNameAndHotFix, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the probe fails with 407 in the message. Success returns false;
        /// other failures show the error, in silent runs too, and return false.
        /// </summary>
        private bool bWindowsRequiresProxyAuthentication()
        {
            Uri url = new Uri("http://www.google.com");

            WebRequest request = WebRequest.Create(url);

            try
            {
                var response = request.GetResponse();
                response.Close();
            }
            catch (Exception e)
            {
                //a proxy exception means the proxy requires credentials
                if (e.Message.Contains("407"))
                {
                    return true;
                }

                ExceptionMethods.DisplayMessageException(null, _("Failed to check for updates."), _("Geoupdate Error"), e);
            }
            return false;
        }

        /// <summary>
        /// Downloads the description named m_sUpdateXMLName into m_sUpdateFile, then lets the
        /// license tool judge it. Any download exception returns false, and one with an empty
        /// message also marks authentication as failed or cancelled. An empty downloaded file means
        /// no update.
        /// </summary>
        private bool bIsUpdateAvailable()
        {
            CHTTP http = null;
            CBF outputToFile = null;
            bool startedDownloadProgress = false;
            try
            {
                http = CHTTP.Create(UPDATES_URL, string.Empty, string.Empty, string.Empty);

                outputToFile = CBF.Create(m_sUpdateFile, Constant.BF_READWRITE_NEW);

                // The flag records that the progress display was turned on, so finally turns it
                // off only in that case.
                CSYS.Progress(1);
                startedDownloadProgress = true;

                http.Download(m_sUpdateXMLName, outputToFile, 0);
            }
            catch (Exception err)
            {
                if (string.IsNullOrEmpty(err.Message))
                {
                    bAuthenticationFailedOrCancelled = true;
                }
                return false;
            }
            finally
            {
                if (startedDownloadProgress)
                {
                    CSYS.Progress(0);
                }
                if (outputToFile != null)
                {
                    outputToFile.Dispose();
                }
                if (http != null)
                {
                    http.Dispose();
                }
            }

            if (File.Exists(m_sUpdateFile))
            {
                var info = new FileInfo(m_sUpdateFile);
                if (info.Length == 0)
                {
                    return false;
                }
            }

            // The license tool has the final word; a refusal sets m_LicenseErrorMessage.
            return IsLicenseValid(false);
        }

        /// <summary>
        /// Runs geolicense.exe from the assembly folder with a build date and version, then maps
        /// its exit code. With checkToday the values come from a new Update whose BuildDate is
        /// today; otherwise they come from the downloaded description, and a missing description
        /// returns false. When the tool is not there, the result is true.
        /// </summary>
        private bool IsLicenseValid(bool checkToday = false)
        {
            bool isValid = true;
            int exitCode = 0;

            if (!checkToday && !File.Exists(m_sUpdateFile))
            {
                return false;
            }

            Ixritra.UpdateLibrary.Update update;
            if (checkToday)
            {
                update = new Ixritra.UpdateLibrary.Update();
                // In a custom format string '/' is the current culture's date separator, so the
                // passed date follows the culture.
                update.BuildDate = string.Format("{0:yyyy/MM/dd}", DateTime.Today);
            }
            else
            {
                update = Ixritra.UpdateLibrary.Update.Load(m_sUpdateFile);
            }

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string directory = Path.GetDirectoryName(new System.Uri(executingAssembly.CodeBase).LocalPath);
            string licenseProgram = Path.Combine(directory, "geolicense.exe");

            if (File.Exists(licenseProgram))
            {
                try
                {
                    var startInfo = new ProcessStartInfo();
                    var p = new Process();

                    startInfo.FileName = licenseProgram;
                    startInfo.Arguments = string.Format(_n("/CHECKUPDATE /DATE={0} /VERSION={1} /QUIET"), update.BuildDate, update.Version);
                    // Only a key equal to this one value, compared case-insensitively as a whole,
                    // adds the /CLASS argument.
                    if (m_sKey.Equals("arcgis", StringComparison.InvariantCultureIgnoreCase))
                    {
                        startInfo.Arguments = string.Format(_n("{0} /CLASS={1}"), startInfo.Arguments, m_sKey);
                    }

                    p.StartInfo = startInfo;
                    p.Start();
                    p.WaitForExit();
                    exitCode = p.ExitCode;
                }
                finally
                {
                    // Runs even when starting the tool throws: exitCode is then still 0, which
                    // maps to the general message, and the exception continues to the catch in
                    // Initialize.
                    isValid = IsLicenseValidIfNotSetErrorMessage(exitCode);
                }
            }
            return isValid;
        }

        /// <summary>
        /// Exit codes 250, 201 and 204 accept the license. 200, 202 and 203 select the
        /// locked-license, missing-license and out-of-support messages; every other code, 0
        /// included, selects the general one.
        /// </summary>
        private bool IsLicenseValidIfNotSetErrorMessage(int errorCode)
        {
            if (errorCode == 250 || errorCode == 201 || errorCode == 204)
            {
                return true;
            }

            switch (errorCode)
            {
                case 200:
                    m_LicenseErrorMessage = _("Your software cannot be upgraded at this time due to a locked license. Please contact your local Administrator.");
                    break;
                case 202:
                    m_LicenseErrorMessage = _("Please install a valid license to upgrade the software.");
                    break;
                case 203:
                    m_LicenseErrorMessage = _("Your software is currently out of support and cannot be upgraded at this time.\n\nIf you have recently renewed your maintenance please update your license from the License menu options and try again. If not, please contact your Ixritra Account Manager.");
                    break;
                default:
                    m_LicenseErrorMessage = _("Your software cannot be upgraded at this time. Please contact your local Ixritra Technical Support Representative.");
                    break;
            }
            return false;
        }

        /// <summary>
        /// Removes configuration.xml from the temp folder before each download attempt, ignoring
        /// any failure.
        /// </summary>
        private void DeleteOlderConfigurationFile()
        {
            try
            {
                string configurationFile = Path.Combine(m_sTempDirectory, "configuration.xml");
                if (File.Exists(configurationFile))
                {
                    File.Delete(configurationFile);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Downloads the installer to m_MainConfigurationFile and launches it through the shell,
        /// unless the download ended cancelled or failed. An empty or locked target path is first
        /// replaced by a fresh temp name.
        /// </summary>
        private void StartSoftwareUpdate()
        {
            bool downloadCancelled = false;

            if (IsFileInUseOrEmpty(m_MainConfigurationFile))
            {
                SetNewConfigurationFile();
            }

            DownloadFile(m_sDownloadFile, m_MainConfigurationFile, ref downloadCancelled);

            if (!downloadCancelled)
            {
                var startInfo = new ProcessStartInfo();
                var p = new Process();
                try
                {
                    // Shell execute opens the file the way Windows would open it from Explorer.
                    startInfo.UseShellExecute = true;
                    startInfo.FileName = m_MainConfigurationFile;
                    p.StartInfo = startInfo;
                    p.Start();
                }
                catch (Win32Exception err)
                {
                    //1223 means the user cancelled the operation
                    if (err.NativeErrorCode != 1223)
                    {
                        ExceptionMethods.DisplayMessageException(null, _("Failed to install updates."), _("Geoupdate Error"), err);
                    }
                }
                catch (Exception err)
                {
                    ExceptionMethods.DisplayMessageException(null, _("Failed to install updates."), _("Geoupdate Error"), err);
                }
                finally
                {
                    // Close releases the Process object's handle; the started installer keeps
                    // running.
                    p.Close();
                }
            }
        }

        private void SetSameWidth(Control mainControl, Control modifyControl)
        {
            modifyControl.Width = mainControl.Width;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Used for update checks. It resets the paths, defaults the registry value to the software
        /// schedule, builds and translates the controls, fixes the reminder label position and
        /// creates the window handle. Initialize must run next, because nothing is filled in here.
        /// </summary>
        private GeoRefresh(UpdateType updateType, bool silent)
        {
            m_RunPostpone = true;

            m_sUpdateFile = string.Empty;
            m_sUpdateXMLName = string.Empty;
            m_downloadURL = string.Empty;
            m_sDownloadFile = string.Empty;

            m_MainConfigurationFile = string.Empty;

            m_sTempDirectory = string.Empty;
            m_sUpdateKey = _n("update_next");
            m_LicenseErrorMessage = string.Empty;

            filesToUpdate = new Dictionary<string, ResourceDownloadInfo>();

            m_UpdateType = updateType;
            m_bSilent = silent;
            InitializeComponent();
            TranslateControls();

            MoveRemindMeLabel();

            this.CreateHandle();

            //no need to initialize dialog from silent and optional updates since init is called afterwards
        }

        /// <summary>
        /// Creates this dialog when there are no updates so the user can see the dialog updating his/her software
        /// </summary>
        private GeoRefresh()
        {
            // Used only for the no-updates notice. m_UpdateType stays at its default,
            // SoftwareUpdate, and m_bSilent stays false, so Dispose leaves temp folders alone; the
            // picture is set here because Initialize is not called.
            m_RunPostpone = true;

            m_sUpdateFile = string.Empty;
            m_sUpdateXMLName = string.Empty;
            m_downloadURL = string.Empty;
            m_sDownloadFile = string.Empty;

            m_MainConfigurationFile = string.Empty;

            m_sTempDirectory = string.Empty;
            m_sUpdateKey = _n("update_next");
            m_LicenseErrorMessage = string.Empty;

            filesToUpdate = new Dictionary<string, ResourceDownloadInfo>();

            InitializeComponent();
            TranslateControls();

            this.CreateHandle();

            SetImage();
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the temp folder and all its contents only for resource dialogs; software
            // dialogs leave theirs in place.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // if updating resources, clean up temporary folders and files.
            if (!String.IsNullOrEmpty(m_sTempDirectory) && Directory.Exists(m_sTempDirectory) && m_UpdateType == UpdateType.ResourceUpdate)
            {
                Directory.Delete(m_sTempDirectory, true);
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Entry Point

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] argc)
        {
            try
            {
                // Any exception in startup or in the checks reaches Abort.
                CommandLineArguments cl = new CommandLineArguments(argc);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //offline updates
                if (cl["offline_resource_update"] != null)
                {
                    // The offline switch shows the offline dialog and ends the run without any
                    // online check.
                    using (var resourceUpdateDlg = new OfflineResourceUpdate())
                    {
                        resourceUpdateDlg.ShowDialog();
                        return;
                    }
                }

                if (cl["complete_resource_update"] != null)
                {
                    // Completing a resource update runs the resources dialog in English and ends
                    // the run.
                    Application.Run(new PostInstalls.ResourcesDlg(ixritra.GX.DotNETCommon.Language.ENGLISH));
                    return;
                }

                var silent = false;
                if (cl["silent"] != null)
                {
                    // Only "true", in any letter case, makes the run silent; any other value
                    // leaves it non-silent.
                    silent = string.Compare(cl["silent"], _n("true"), true) == 0;
                }

                if (cl["class"] != null)
                {
                    // The license class goes to the native library before any check runs.
                    SetLicenseClass_SYS(cl["class"]);
                }

                // When offline, nothing further runs.
                if (IsOnline(silent))
                {
                    Execute(silent);
                }
            }
            catch (Exception ex)
            {
                Abort(ex);
            }
        }

        /// <summary>
        /// Runs the software check, then the resource check only when no software dialog was shown
        /// and authentication was not cancelled. Non-silent runs that showed nothing report the
        /// software license error first, the resource one second, or the no-updates notice when
        /// both are empty.
        /// </summary>
        private static void Execute(bool silent)
        {
            var hasUpdates = false;
            var cancelUpdate = false;
            var errorMessage = string.Empty;
            var resourceErrorMessage = string.Empty;

            //check for software updates
            CheckForUpdates(UpdateType.SoftwareUpdate, silent, ref hasUpdates, ref cancelUpdate, ref errorMessage);

            if (!hasUpdates && !cancelUpdate)
            {
                //check for resource updates
                CheckForUpdates(UpdateType.ResourceUpdate, silent, ref hasUpdates, ref cancelUpdate, ref resourceErrorMessage);
            }

            //Let the user know if there are no new updates and
            //skip this check if they explicitly cancelled the update
            if (!silent && !hasUpdates && !cancelUpdate)
            {
                if (String.IsNullOrEmpty(errorMessage) && String.IsNullOrEmpty(resourceErrorMessage))
                {
                    ShowNoNewUpdatesAvailableDialog();
                }
                else if (String.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(resourceErrorMessage, GetProductKeyString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(errorMessage, GetProductKeyString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private static void CheckForUpdates(UpdateType type, bool silent, ref bool hadUpdates, ref bool actionCanceled, ref string errorMessage)
        {
            // Builds, initializes and disposes one dialog. errorMessage receives the dialog's
            // license error in every case. The dialog is shown when UpdateRequired is true, and
            // hadUpdates becomes true whichever button the user presses.
            using (var dlg = new GeoRefresh(type, silent))
            {
                dlg.Initialize();

                errorMessage = dlg.LicenseError;
                // Skipped only when Initialize caught an exception and a license message exists,
                // for example when the license tool failed to start after its exit code had been
                // mapped.
                if (!dlg.ErrorOccurred || String.IsNullOrEmpty(errorMessage))
                {
                    if (dlg.UpdateRequired)
                    {
                        if (silent)
                        {
                            // The designer makes the form TopMost; silent runs drop that so the
                            // dialog does not cover other windows.
                            dlg.TopMost = false;
                        }

                        dlg.ShowDialog();
                        hadUpdates = true;
                    }

                    if (dlg.AuthencationFailedOrCancelled)
                    {
                        actionCanceled = true;
                    }
                }
            }
        }

        private static void ShowNoNewUpdatesAvailableDialog()
        {
            using (var dlg = new GeoRefresh())
            {
                dlg.InitializeNoUpdates();
                dlg.ShowDialog();
            }
        }

        #endregion

        #region File Download Methods

        /// <summary>
        /// One download attempt. It clears configuration.xml and any existing output, creates the
        /// output afresh and downloads with progress shown. result starts true; error code -1 marks
        /// a cancel but leaves result true, another download error sets it false, and a zero-length
        /// output file also sets it false.
        /// </summary>
        private bool DownloadFileCheckResult(string url, string fileToDownload, string outputFile, ref bool bDownloadCancelled, bool silent)
        {
            bool result = true;
            CHTTP http = null;
            CBF outputToFile = null;
            bool startedDownloadProgress = false;
            try
            {
                DeleteOlderConfigurationFile();

                //cleanup config xml file
                if (File.Exists(outputFile))
                {
                    File.Delete(outputFile);
                }

                http = CHTTP.Create(url, string.Empty, string.Empty, string.Empty);

                outputToFile = CBF.Create(outputFile, Constant.BF_READWRITE_NEW);

                CSYS.Progress(1);
                startedDownloadProgress = true;
                try
                {
                    http.Download(fileToDownload, outputToFile, 0);
                }
                catch (CERROR err)
                {
                    if (err.Code == -1)
                    {
                        bDownloadCancelled = true;
                    }
                    else
                    {
                        result = false;
                        if (silent)
                        {
                            ExceptionMethods.DisplayMessageException(null, _("Failed to download file."), _("Geoupdate Error"), err);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (err.Message.Length > 0)
                {
                    ExceptionMethods.DisplayMessageException(null, _("Failed to download file."), _("Geoupdate Error"), err);
                }
            }
            finally
            {
                if (startedDownloadProgress)
                {
                    CSYS.Progress(0);
                }
                if (outputToFile != null)
                {
                    outputToFile.Dispose();
                }
                if (http != null)
                {
                    http.Dispose();
                }
            }

            if (File.Exists(outputFile))
            {
                var info = new FileInfo(outputFile);
                if (info.Length == 0)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Repeats attempts while a non-silent user chooses to retry. Each attempt resets the flag,
        /// and a failed one sets bDownloadCancelled to true, so callers treat a final failure like
        /// a cancel. Silent calls make one attempt with no prompt.
        /// </summary>
        private void DownloadFile(string url, string fileToDownload, string outputFile, ref bool bDownloadCancelled, bool silent = false)
        {
            var loop = false;
            do
            {
                bDownloadCancelled = false;

                if (DownloadFileCheckResult(url, fileToDownload, outputFile, ref bDownloadCancelled, silent))
                {
                    return;
                }

                bDownloadCancelled = true;

                if (!silent)
                {
                    var message = _("Download failed.  Please check your internet connection.  Would you like to retry?");
                    var caption = string.Format(_("{0} Update Download Failed"), m_sKey);
                    loop = MessageBox.Show(message, caption, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
            }
            while (loop);
        }

        private void DownloadFile(string fileToDownload, string outputFile, ref bool bDownloadCancelled)
        {
            // Uses the folder m_sURL derived in PrepareForShowingUpdates, non-silent.
            DownloadFile(m_sURL, fileToDownload, outputFile, ref bDownloadCancelled);
        }
        #endregion

        #region Events

        /// <summary>
        /// Start the application's updates for software or for resources
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UpdateBtn_Click(object sender, EventArgs e)
        {
            //need to make sure the authentication worked
            if (!Ixritra.Core.Rights.IsQualeRoSignedIn() && !Ixritra.Core.Rights.QualeRoForceSignIn())
            {
                // When neither an existing sign-in nor a forced sign-in succeeds, the dialog
                // closes as cancelled and nothing is downloaded.
                DialogResult = DialogResult.Cancel;
                return;
            }

            switch (m_UpdateType)
            {
                case UpdateType.SoftwareUpdate:
                    StartSoftwareUpdate();
                    break;
                case UpdateType.ResourceUpdate:
                    StartResourceUpdate();
                    break;
            }
        }

        /// <summary>
        /// Write to registry when we should remind user of updates.  Cancel out of the app.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PostponeBtn_Click(object sender, EventArgs e)
        {
            // Stores now plus the selected number of days under m_sUpdateKey, in silent and
            // non-silent runs alike: choosing "4 days" stores a date four days ahead. The item
            // values are whole numbers, so Double.Parse reads them the same in any culture.
            if (m_RunPostpone)
            {
                String strRegKey = String.Format(m_sRegistryKey, m_sKey);
                var key = Registry.LocalMachine.OpenSubKey(strRegKey, true);
                DateTime value = new DateTime();
                value = DateTime.Now;

                value = value.Add(TimeSpan.FromDays(Double.Parse(cbRemind.CurrentValue())));

                key.SetValue(m_sUpdateKey, value);

                key.Close();
            }
        }

        /// <summary>
        /// Show the release notes if the user clicks on the link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_releaseNotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // LinkData was set in PrepareForShowingUpdates; Process.Start hands it to the
                // shell, which opens it with the default handler.
                Process.Start(e.Link.LinkData.ToString());
            }
            catch (Exception er)
            {
                ExceptionMethods.DisplayMessageException(null, _("Failed to launch release notes."), _("Geoupdate Error"), er);
            }
        }

        /// <summary>
        /// Aborts the current process due to an uncaught exception in the application.  
        /// If an exception is not caught then this is called.
        /// </summary>
        public static void Abort(Exception caught)
        {
            // Records the exception in abortinfo.data in the folder that CSYS reports, then starts
            // geoabort.exe from the assembly folder. Everything runs inside try and failures are
            // ignored, so Main simply returns.
            string infoFileName = "";
            string infoPath = "";
            string strStack = "";
            string strText = "";

            char[] CRLF = new char[2];
            CRLF[0] = '\r';
            CRLF[1] = '\n';
            try
            {
                //Make sure we can write abort info before messing with the running application.
                const String strDLLName = "georefresh.exe";

                // get the geoabort.exe filename and location
                using (CGX_NET abortinfo = new CGX_NET(strDLLName, "", 0, 0, 0))
                {
                    CSYS.IGetDirectory(Constant.SYS_DIR_GEOTEMP, ref infoPath);

                    //Get the version for just this dll
                    Version currentVersion = new Version(Application.ProductVersion);

                    infoFileName = Path.Combine(infoPath, "abortinfo.data");
                    if (File.Exists(infoFileName))
                    {
                        // Deleted first because OpenWrite in WriteAbort does not truncate, and a
                        // longer old file would leave trailing bytes after the new record.
                        File.Delete(infoFileName);
                    }

                    // Leading line breaks are trimmed from the stack and trailing ones from the
                    // message.
                    strStack = caught.StackTrace.TrimStart(CRLF);
                    strText = caught.Message.TrimEnd(CRLF);

                    WriteAbort(infoFileName, _("Exception occured"), strText, strStack, strDLLName, currentVersion.ToString());

                    var startInfo = new ProcessStartInfo();
                    var p = new Process();

                    Assembly executingAssembly = Assembly.GetExecutingAssembly();
                    string directory = Path.GetDirectoryName(new System.Uri(executingAssembly.CodeBase).LocalPath);
                    startInfo.FileName = Path.Combine(directory, "geoabort.exe");

                    p.StartInfo = startInfo;
                    p.Start();
                }
            }
            catch
            {
                //nothing we can do at this point, just close
            }
        }

        /// <summary>
        /// Writes the abort info file
        /// </summary>
        private static void WriteAbort(string strAbortInfoFile, string strTitle, string strText, string strStack, string strProgramName, string strVersion)
        {
            // Writes each string as a 4-byte little-endian Int32 byte count followed by its UTF-8
            // bytes, in this order: title, text, stack, an Int32 0, program name, version, and a
            // final Int32 0. "abc", for example, is written as 03 00 00 00 followed by its three
            // bytes.
            FileInfo file = new FileInfo(strAbortInfoFile);
            using (FileStream fs = file.OpenWrite())
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    byte[] title = Encoding.UTF8.GetBytes(strTitle);
                    bw.Write(title.Length);
                    bw.Write(title);

                    title = Encoding.UTF8.GetBytes(strText);
                    bw.Write(title.Length);
                    bw.Write(title);

                    title = Encoding.UTF8.GetBytes(strStack);
                    bw.Write(title.Length);
                    bw.Write(title);

                    bw.Write(0);

                    title = Encoding.UTF8.GetBytes(strProgramName);
                    bw.Write(title.Length);
                    bw.Write(title);

                    title = Encoding.UTF8.GetBytes(strVersion);
                    bw.Write(title.Length);
                    bw.Write(title);

                    bw.Write(0);
                    bw.Close();
                }
                fs.Close();
            }
        }

        #endregion

        #region Designer Generated Cod

        /// <summary>
        /// Shifts the reminder label left when its right edge runs past the combo box, for example
        /// after translation lengthens it; otherwise it stays put.
        /// </summary>
        private void MoveRemindMeLabel()
        {
            if (lRemind.Right > cbRemind.Left)
            {
                var newLocation = lRemind.Location;
                // The shift equals the overlap plus a 2-pixel gap: a label Right of 210 against a
                // combo Left of 200 moves X back by 12, ending the label at 198.
                newLocation.X = newLocation.X - (lRemind.Right - cbRemind.Left) - 2;

                lRemind.Location = newLocation;
            }
        }

        /// <summary>
        /// Initialize the dialog's components.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeoRefresh));
            m_UpdateBtn = new Ixritra.GX.Controls.ButtonControl();
            m_PostponeBtn = new Ixritra.GX.Controls.ButtonControl();
            cbRemind = new Ixritra.GX.Controls.ComboBoxControl();
            lRemind = new Ixritra.GX.Controls.LabelControl();
            this.m_messageHeader = new Ixritra.GX.Controls.LabelControl();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.m_messageTitle = new Ixritra.GX.Controls.LabelControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.m_releaseNotes = new System.Windows.Forms.LinkLabel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.m_messageText = new System.Windows.Forms.Label();
            this.m_resourceTextbox = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            
            // 
            // m_UpdateBtn
            // 
            resources.ApplyResources(this.m_UpdateBtn, "m_UpdateBtn");
            this.m_UpdateBtn.BackColor = System.Drawing.SystemColors.Control;
            this.m_UpdateBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_UpdateBtn.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_UpdateBtn.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_UpdateBtn.Name = "m_UpdateBtn";
            this.m_UpdateBtn.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_UpdateBtn.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_UpdateBtn.UseVisualStyleBackColor = true;
            this.m_UpdateBtn.Click += new System.EventHandler(this.m_UpdateBtn_Click);

            // 
            // m_PostponeBtn
            // 
            resources.ApplyResources(this.m_PostponeBtn, "m_PostponeBtn");
            this.m_PostponeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.m_PostponeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_PostponeBtn.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_PostponeBtn.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_PostponeBtn.Name = "m_PostponeBtn";
            this.m_PostponeBtn.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_PostponeBtn.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_PostponeBtn.UseVisualStyleBackColor = true;
            this.m_PostponeBtn.Click += new System.EventHandler(this.m_PostponeBtn_Click);

            // 
            // cbRemind
            // 
            resources.ApplyResources(this.cbRemind, "cbRemind");
            this.cbRemind.BackColor = System.Drawing.Color.White;
            this.cbRemind.DataSource = null;
            this.cbRemind.DefaultValue = "";
            this.cbRemind.ErrorProviderBuddy = null;
            this.cbRemind.Force = true;
            this.cbRemind.Name = "cbRemind";
            this.cbRemind.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.List;

            // 
            // lRemind
            // 
            resources.ApplyResources(this.lRemind, "lRemind");
            this.lRemind.BackColor = System.Drawing.Color.White;
            this.lRemind.BuddyControl = this.cbRemind;
            this.lRemind.CausesValidation = false;
            this.lRemind.Name = "lRemind";

            // 
            // m_messageHeader
            // 
            this.m_messageHeader.BackColor = System.Drawing.Color.White;
            this.m_messageHeader.CausesValidation = false;
            resources.ApplyResources(this.m_messageHeader, "m_messageHeader");
            this.m_messageHeader.MaximumSize = new System.Drawing.Size(280, 0);
            this.m_messageHeader.Name = "m_messageHeader";

            // 
            // m_pictureBox
            // 
            resources.ApplyResources(this.m_pictureBox, "m_pictureBox");
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.TabStop = false;

            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.m_messageTitle);
            this.panelTop.Name = "panelTop";

            // 
            // m_messageTitle
            // 
            this.m_messageTitle.CausesValidation = false;
            resources.ApplyResources(this.m_messageTitle, "m_messageTitle");
            this.m_messageTitle.MaximumSize = new System.Drawing.Size(280, 0);
            this.m_messageTitle.Name = "m_messageTitle";
            
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.Controls.Add(this.m_releaseNotes);
            this.panelBottom.Name = "panelBottom";
            
            // 
            // m_releaseNotes
            // 
            resources.ApplyResources(this.m_releaseNotes, "m_releaseNotes");
            this.m_releaseNotes.CausesValidation = false;
            this.m_releaseNotes.Name = "m_releaseNotes";
            this.m_releaseNotes.TabStop = true;
            this.m_releaseNotes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_releaseNotes_LinkClicked);
            
            // 
            // panelMiddle
            // 
            resources.ApplyResources(this.panelMiddle, "panelMiddle");
            this.panelMiddle.BackColor = System.Drawing.Color.White;
            this.panelMiddle.Controls.Add(this.m_messageText);
            this.panelMiddle.Controls.Add(this.m_resourceTextbox);
            this.panelMiddle.Name = "panelMiddle";
            
            // 
            // m_messageText
            // 
            resources.ApplyResources(this.m_messageText, "m_messageText");
            this.m_messageText.BackColor = System.Drawing.Color.White;
            this.m_messageText.MaximumSize = new System.Drawing.Size(280, 200);
            this.m_messageText.Name = "m_messageText";

            // 
            // m_resourceTextbox
            // 
            this.m_resourceTextbox.BackColor = System.Drawing.Color.White;
            this.m_resourceTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_resourceTextbox, "m_resourceTextbox");
            this.m_resourceTextbox.MaximumSize = new System.Drawing.Size(275, 150);
            this.m_resourceTextbox.Name = "m_resourceTextbox";
            this.m_resourceTextbox.ReadOnly = true;

            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.Controls.Add(this.panelMiddle, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";

            // 
            // GeoRefresh
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lRemind);
            this.Controls.Add(this.cbRemind);
            this.Controls.Add(this.m_UpdateBtn);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.m_PostponeBtn);
            this.Controls.Add(this.m_messageHeader);
            this.Controls.Add(this.m_pictureBox);
            this.ExternalAppMainForm = true;
            this.HelpTopicID = "geogxnet.software_updates";
            this.Name = "GeoRefresh";
            this.ShowInTaskbar = true;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
