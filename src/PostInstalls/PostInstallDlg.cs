/*
 * Runs one setup component, chosen by index from an XML config file, inside a small progress
 * dialog. Each time the form loads, StartInstalls starts one background thread for one step:
 * uninstall an older product found in the registry, download the component's files, or run the
 * component through msiexec or as a command. Worker threads reach the form through Invoke, and
 * every successful path ends in ReturnToMain, which turns the flags and the error message into a
 * DialogResult and closes the form. The flags m_bRemovePrevious and m_bStarted carry state between
 * runs, so a later run moves on to the next step. The download thread also stores the install type
 * and file, which the install step reads.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Net;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using System.Collections.Generic;

using Ixritra.GX.Controls.Helpers;
using ixritra.GX.DotNETCommon;

namespace PostInstalls
{
    [TranslationAttribute("core", "Installs/PostInstalls")]
    public class PostInstallDlg : Form
    {

        #region Fields (21)

        /// <summary>
        /// Set by FormClosing or by a failed download. While it is set, bStartDownload returns
        /// false, which ends the download loop, and ReturnToMain does not mark the download step as
        /// done.
        /// </summary>
        private bool m_bCancelled = false;
        /// <summary>
        /// Set only by bStartDownload when a transfer fails; ReturnToMain then returns Abort or
        /// Cancel instead of OK.
        /// </summary>
        private bool m_bDownloadError = false;
        private System.Collections.ArrayList m_CheckBoxes;
        private Language CurrentLanguage;
        private System.Collections.Hashtable m_Descriptions;
        /// <summary>
        /// Empty means success: ReturnToMain maps an empty message to OK (or to Abort after a
        /// download error) and any text to Cancel.
        /// </summary>
        private string m_errorMessage;
        /// <summary>
        /// Source URL, label text and full local target of the file being downloaded.
        /// StartInstalling fills these for each download entry before bStartDownload reads them.
        /// </summary>
        private string m_sFile = "";
        private string m_sDisplayFile = "";
        private string m_sDestination = "";
        private string m_sName = "";
        /// <summary>
        /// Zero-based index into the component nodes; every method that reloads the config uses it
        /// to pick the same component.
        /// </summary>
        private int m_iNode = 0;
        /// <summary>
        /// Comes from the package or command attribute. bCheckLocal replaces it with the local path
        /// when the file exists, and the first download's componentname fills it when it is still
        /// empty.
        /// </summary>
        private string m_sFileToRun = "";
        /// <summary>
        /// Holds msi or cmd from the config. StartInstallingComponent builds an msiexec command
        /// line for msi and runs the quoted command for cmd.
        /// </summary>
        private string m_sInstallType = "";
        private string m_sInstallParams = "";
        private string m_sDescription = "";
        /// <summary>
        /// Uninstall keys are probed in list order, and the first code found becomes
        /// m_productCodeToRemove.
        /// </summary>
        private const string ARCENGINE_92_PRODUCT_CODE = "{9B139B36-F1FF-4DB8-89F9-4DA3D5C12BE8}";
        private const string ARCENGINE_93_PRODUCT_CODE = "{993E1907-DC8A-485F-B724-9BCD3F9EA468}";
        /// <summary>
        /// Stays empty when nothing is to be removed; bIsPreviousProductInstalled treats empty as
        /// not installed.
        /// </summary>
        private string m_productCodeToRemove = string.Empty;
        /// <summary>
        /// True only for an msi component whose ispatch attribute is exactly yes; it selects
        /// msiexec /p instead of /i.
        /// </summary>
        private bool m_bIsPatch = false;
        private string m_szConfigFile;
        private string m_szWorkingDirectory;
        /// <summary>
        /// Set by ReturnToMain after an uncancelled, error-free download step, so the next
        /// StartInstalls runs the installer instead of downloading again.
        /// </summary>
        private bool m_bStarted = false;
        /// <summary>
        /// True while an older product still has to be removed. StartInstalls gives it priority,
        /// ReturnToMain clears it after the removal thread returns, and StartIndeterminate picks
        /// its label by it.
        /// </summary>
        private bool m_bRemovePrevious = false;
        private XmlNodeList m_Components;

        /// <summary>
        /// Delegates for Control.Invoke, so worker threads can run ReturnToMain, UpdateProgress and
        /// StartIndeterminate on the UI thread.
        /// </summary>
        private delegate void ThreadFinishedEvent();
        private delegate void UpdateProgessCallback(int percentage);
        private delegate void UpdateProgessIndeterminateCallback();

        /// <summary>
        /// Replaced with a new Process before each run. FormClosing calls Close on it even when
        /// nothing was started.
        /// </summary>
        Process m_Proc = new Process();
        ProcessStartInfo m_psMsiExec = new ProcessStartInfo();

        /// <summary>
        /// Assigned by the first download and still set after the using block disposes it;
        /// FormClosing uses it to cancel a running transfer.
        /// </summary>
        private GeoWebClient downloadClient = null;
        /// <summary>
        /// These four fields connect the WebClient callbacks to the polling loop in bStartDownload;
        /// they are reset before each file.
        /// </summary>
        private bool downLoadCompleted = false;
        private bool downLoadCancelled = false;
        private Exception downloadError = null;
        private int downloadPercentage = 0;

        private string m_szProductName = null;
        private List<string> ArcEngineProductCodes;

        /// <summary>
        /// WebClient whose HTTP requests get a ReadWriteTimeout of 600000 ms, which is ten minutes,
        /// and a Timeout of 300 ms; both HttpWebRequest properties are in milliseconds.
        /// </summary>
        private class GeoWebClient : WebClient
        {
            protected override WebRequest GetWebRequest(Uri address)
            {
                // Requests that are not HTTP, such as file or FTP URIs, are returned unchanged.
                var r = base.GetWebRequest(address);
                if (r is HttpWebRequest)
                {
                    (r as HttpWebRequest).ReadWriteTimeout = 600000;
                    (r as HttpWebRequest).Timeout = 300;
                }
                return r;
            }
        }

        /// <summary>
        /// Worker thread for the current step; FormClosing aborts it.
        /// </summary>
        private System.Threading.Thread thrDialog;

        #endregion Fields

        #region Properties (1)

        /// <summary>
        /// Read by the caller after the dialog closes, to show why the result was Cancel.
        /// </summary>
        public string ErrorMessage
        {
            get { return m_errorMessage; }
            set { m_errorMessage = value; }
        }

        #endregion Properties

        #region Methods
        #region Translators

        /// <summary>
        /// Translate the string to languages other than English: CHINESE RUSSIAN PIGLATIN
        /// Depending on CurrentLanguage
        /// </summary>
        /// <param name="stringToBeTranslated">the string to be translated. The text is hardcoded in English</param>
        /// <returns>The translated string.</returns>
        private string _(string stringToBeTranslated)
        {
            // English is the default, so any language other than the three handled cases returns
            // the input unchanged.
            string translatedText = stringToBeTranslated;

            switch (CurrentLanguage)
            {
                case Language.CHINESE: //Simplified Chinese
                    translatedText = Translate.TranslateChineseString(stringToBeTranslated);
                    break;

                case Language.RUSSIAN: //Russian
                    translatedText = Translate.TranslateRussianString(stringToBeTranslated);
                    break;

                case Language.PIGLATIN: //Pig Latin for testing
                    translatedText = Translate.TranslatePiglatinString(stringToBeTranslated);
                    break;
            }

            return translatedText;
        }

        /// <summary>
        /// Marks a string that must stay in English; it is returned unchanged.
        /// </summary>
        /// <param name="stringToBeTranslated">the string. The text is hardcoded in English</param>
        /// <returns>The unchanged string.</returns>
        private string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// sFile is the config XML path, sWorkingDirectory the folder where already-present
        /// components are looked for, sProduct the window title and iNode the component index. The
        /// config is read here, so a missing file or a bad index fails inside the constructor.
        /// </summary>
        public PostInstallDlg(string sFile, string sWorkingDirectory, string sProduct, int iNode, Language language)
        {
            // Must be set before InitializeControls, whose label texts go through _.
            CurrentLanguage = language;

            InitializeComponent();
            TranslateControl.TranslateControls(this, language);

            m_CheckBoxes = new System.Collections.ArrayList();

            m_szConfigFile = sFile;
            m_szWorkingDirectory = sWorkingDirectory.TrimEnd(' '); // even though the end of variable is \\, some time it gives one space more at the end such as c:\\temp\\ ??
            // Example: "C:\setup " becomes "C:\setup\" after trimming and appending the separator.
            m_szWorkingDirectory = m_szWorkingDirectory + Path.DirectorySeparatorChar;
            m_szProductName = sProduct;
            m_iNode = iNode;

            ArcEngineProductCodes = new List<string>();
            ArcEngineProductCodes.Add(ARCENGINE_92_PRODUCT_CODE);
            ArcEngineProductCodes.Add(ARCENGINE_93_PRODUCT_CODE);

            InitializeControls();
        }

        // popluates dialog controls
        private void InitializeControls()
        {
            // Example: product "Viewer" gives the title "Viewer Installer", translated when a
            // language applies.
            Text = string.Format(_("{0} Installer"), m_szProductName);

            XmlDocument oConfig = new XmlDocument();
            oConfig.Load(m_szConfigFile);

            /*          Load each component from our config file           */
            m_Components = oConfig.SelectNodes(_n("/configurations/configuration/components/component"));

            // XmlNodeList returns null for an index past the end, so a bad iNode fails at the next
            // attribute read. The description attribute is required.
            XmlNode x = m_Components[m_iNode];

            m_sDescription = x.Attributes[_n("description")].Value;

            //description label
            label1.Text += m_sDescription;


            //Check for previous installs
            m_bRemovePrevious = false;

            // Only an attribute that parses as a boolean and reads true turns on removal. A
            // missing or unparsable value leaves m_bRemovePrevious false.
            bool shouldRemovePreviousProduct = false;
            // most installs will not need to remove previously installed products.
            // this attribute will determine if we should remove the previous install
            if (x.Attributes[_n("uninstall_previous")] != null && Boolean.TryParse(x.Attributes[_n("uninstall_previous")].Value, out shouldRemovePreviousProduct))
            {
                if (shouldRemovePreviousProduct)
                {
                    foreach (var arcEngineProductCode in ArcEngineProductCodes)
                    {
                        // An uninstall entry under HKLM means the product is installed; a null key
                        // moves on to the next code.
                        RegistryKey ArcEngine = Registry.LocalMachine.OpenSubKey(string.Format(_n(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{0}"), arcEngineProductCode));
                        if (ArcEngine != null)
                        {
                            label4.Text = _("Uninstalling previous version of ArcEngine.");

                            // A missing value becomes an empty string, and BuildVersionName turns
                            // that into a shorter or empty version name.
                            string major = GetRegistryValue(ArcEngine, _n("VersionMajor"));
                            string minor = GetRegistryValue(ArcEngine, _n("VersionMinor"));
                            string installer = GetRegistryValue(ArcEngine, _n("WindowsInstaller"));

                            string versionName = BuildVersionName(major, minor, installer);

                            // Without a numeric major version, the generic label set above stays.
                            if (!string.IsNullOrEmpty(versionName))
                                label4.Text = string.Format(_("Uninstalling ArcEngine {0}."), versionName);

                            ArcEngine.Close();
                            m_productCodeToRemove = arcEngineProductCode;
                            m_bRemovePrevious = true;
                            // Stops at the first installed product, so at most one removal runs.
                            break;
                        }
                        else
                            m_bRemovePrevious = false;
                    }
                }
            }

            m_Descriptions = new System.Collections.Hashtable();

            System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
            Stream strm = assem.GetManifestResourceStream("PostInstalls.IxritraDialogBanner.jpg");
            // The banner comes from an embedded resource of this assembly, looked up by its
            // manifest name.
            pictureBox1.Image = Image.FromStream(strm);
        }

        /// <summary>
        /// Returns boolean if any previous components exist
        /// </summary>
        /// <returns></returns>
        public bool bPreviousExist()
        {
            return m_bRemovePrevious;
        }

        /// <summary>
        /// Joins the component_dir attribute to the working directory as a relative path. If the
        /// file exists, the full path overwrites sFileToRun and StartInstalling skips every
        /// download; if not, the ref argument is left unchanged.
        /// </summary>
        private bool bCheckLocal(XmlNode xComponent, ref string sFileToRun)
        {
            string sFile = "";

            sFile = Path.Combine(m_szWorkingDirectory, xComponent.Attributes[_n("component_dir")].Value);

            if (File.Exists(sFile))
            {
                sFileToRun = sFile;
                return true;
            }
            else
            {
                return false;
            }
        }

        public string sGetComponentName()
        {
            return m_sDescription;
        }


        /// <summary>
        /// Uninstalls the given product with msiexec
        /// </summary>
        /// <param name="sProductCode"></param>
        /// <returns></returns>
        private int iRemoveExistingProduct(string sProductCode)
        {
            // Returns 0 without running anything when the code has no uninstall entry, so "nothing
            // to remove" counts as success. Otherwise it returns msiexec's exit code. /x
            // uninstalls and /qn hides all installer UI, so the only progress shown is the
            // marquee.
            int iRetVal = 0;

            if (bIsPreviousProductInstalled(sProductCode))
            {
                m_Proc = new Process();

                m_Proc.StartInfo.Arguments = string.Format(_n("/x {0} /qn"), sProductCode);
                m_Proc.StartInfo.FileName = _n("msiexec");
                m_Proc.Start();

                /*UPDATE: 9.3 uninstall doesn't send progress updates like the other thing was doing. 
                 * Have to to the dumb thing of just doing the indeterminate progress bar here as well.*/
                this.Invoke(new UpdateProgessIndeterminateCallback(this.StartIndeterminate));

                // Blocks only this worker thread until msiexec exits.
                m_Proc.WaitForExit();
                iRetVal = m_Proc.ExitCode;
                if (iRetVal == 0)
                    m_Proc.Close();
            }

            return iRetVal;
        }

        /// <summary>
        /// Check registry for an uninstall entry of the given product
        /// </summary>
        /// <param name="sProductCode"></param>
        /// <returns></returns>
        public bool bIsPreviousProductInstalled(string sProductCode)
        {
            // A null or empty code counts as not installed and is never looked up.
            if (string.IsNullOrEmpty(sProductCode))
                return false;

            String productToRemove = string.Format(_n(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{0}"), sProductCode);
            RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(productToRemove);

            if (localMachine != null)
            {
                localMachine.Close();
                return true;
            }

            return false;
        }

        /// <summary>
        /// button2 is also the form's CancelButton with DialogResult Cancel, so both Escape and a
        /// click end in FormClosing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PostInstallDlg_Load(object sender, EventArgs e)
        {
            StartInstalls();
        }

        /*
         * begin the installation routines
         */
        private void StartInstalls()
        {
            // Clears the outcome of an earlier run, so an old cancel or message does not decide
            // this one.
            m_bCancelled = false;
            m_errorMessage = string.Empty;

            // Order of priority: removal, then install once m_bStarted is set, otherwise download.
            // Example: a first run with an older product found runs RemovePrevious; ReturnToMain
            // clears the flag, and the next run downloads.
            if (m_bRemovePrevious)
            {
                // Marquee style for removal and install, since msiexec reports no percentage;
                // block style for download, so UpdateProgress can set values from 0 to 100.
                progressBar1.Style = ProgressBarStyle.Marquee;
                thrDialog = new System.Threading.Thread(RemovePrevious);
            }
            else
            {
                if (m_bStarted)
                {
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    thrDialog = new System.Threading.Thread(StartInstallingComponent);
                }
                else
                {
                    
                    // Start Downloading
                         progressBar1.Style = ProgressBarStyle.Blocks;
                         thrDialog = new System.Threading.Thread(StartInstalling);
                }

            }

            thrDialog.Start();
        }

        /// <summary>
        /// Meaningful only after StartInstalling has read the component type; before that
        /// m_sInstallType is empty and this returns false.
        /// </summary>
        public bool bIsExeCmd()
        {
            if (m_sInstallType == _n("cmd"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Removes previous versions of the product
        /// </summary>
        public void RemovePrevious()
        {
            XmlDocument oConfig = new XmlDocument();
            oConfig.Load(m_szConfigFile);

            m_Components = oConfig.SelectNodes(_n("/configurations/configuration/components/component"));

            XmlNode x = m_Components[m_iNode];


            //check for previous versions
            if (iRemoveExistingProduct(m_productCodeToRemove) != 0)
            {
                MessageBox.Show(_("Setup wizard encountered an error."), _("Setup Wizard Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bCancelled = true;
                DialogResult = DialogResult.Cancel;
                return;
            }

            // ReturnToMain touches the form, so it is marshalled to the UI thread. Without a
            // window handle, InvokeRequired is false and ReturnToMain is not called.
            if (InvokeRequired == true)
                this.Invoke(new ThreadFinishedEvent(ReturnToMain));

        }

        /// <summary>
        /// Main install routine.
        /// </summary>
        public void StartInstalling()
        {
            // Download step: reads the component, records how it will be installed, then downloads
            // each listed file in order unless bCheckLocal finds the file already present. It
            // stops at the first cancel or failure.
            XmlDocument oConfig = new XmlDocument();
            oConfig.Load(m_szConfigFile);

            m_Components = oConfig.SelectNodes(_n("/configurations/configuration/components/component"));

            XmlNode x = m_Components[m_iNode];

            string strSourceFile = "";
            string strDestinationFileName = "";
            string strDestinationPath = "";
            string strProduct = "";
            XmlNodeList lstInstallFiles = x.SelectNodes(_n("downloaddialog/downloads/download"));


            // A component with no download entries ends as Cancel without ReturnToMain, so
            // m_bStarted stays false.
            if (lstInstallFiles.Count == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            strProduct = x.Attributes[_n("description")].Value.ToString();

            m_sInstallType = x.Attributes[_n("type")].Value.ToString();
            // For msi, cmdparameters and package are required attributes; for any other type, args
            // and command are required.
            if (m_sInstallType == _n("msi"))
            {
                m_sInstallParams = x.Attributes[_n("cmdparameters")].Value.ToString();
                m_sFileToRun = x.Attributes[_n("package")].Value.ToString();

                // ispatch is optional; only the exact text yes marks a patch.
                if (x.Attributes[_n("ispatch")] != null)
                    m_bIsPatch = x.Attributes[_n("ispatch")].Value == _n("yes");
            }
            else
            {
                m_sInstallParams = x.Attributes[_n("args")].Value.ToString();
                m_sFileToRun = x.Attributes[_n("command")].Value.ToString();
            }

            // Checks to see if component was downloaded, if so
            // Does not redownload the component
            if (bCheckLocal(x, ref m_sFileToRun) == false)
            {
                foreach (XmlNode xFile in lstInstallFiles)
                {
                    strSourceFile = xFile.Attributes[_n("sourceurl")].Value.ToString();
                    strDestinationFileName = xFile.Attributes[_n("destinationfilename")].Value.ToString();
                    strDestinationPath = xFile.Attributes[_n("destinationpath")].Value.ToString();
                    m_sDisplayFile = xFile.Attributes[_n("componentname")].Value;

                    if (!Directory.Exists(strDestinationPath))
                    {
                        Directory.CreateDirectory(strDestinationPath);
                    }

                    // The config's package or command wins. componentname is used only when that
                    // attribute was empty, and the first download to set it keeps it.
                    if (m_sFileToRun.Length == 0)
                    {
                        m_sFileToRun = xFile.Attributes[_n("componentname")].Value.ToString();
                    }

                    m_sName = strProduct;
                    m_sFile = strSourceFile;
                    // bStartDownload reads m_sFile and m_sDestination, so both must be set before
                    // each call.
                    m_sDestination = Path.Combine(strDestinationPath, strDestinationFileName);

                    // start download of files in list, once user cancels break out.
                    if (bStartDownload() == false)
                        break;
                }
            }

            if (InvokeRequired == true)
                Invoke(new ThreadFinishedEvent(ReturnToMain));

        }

        /// <summary>
        /// Install step: runs m_sFileToRun as recorded by StartInstalling, waits for it on this
        /// thread and turns its exit code into m_errorMessage.
        /// </summary>
        public void StartInstallingComponent()
        {
            String sParams = "";
            String sFileToRun = "";
            m_Proc = new Process();
            m_psMsiExec = new ProcessStartInfo();

            if (m_sInstallType == _n("msi"))
            {
                if (m_bIsPatch)
                    sParams = _n("/p ");
                else
                    sParams = _n("/i ");

                // Example: not a patch, file "a.msi", parameters "/qb" gives "/i  \"a.msi\" /qb",
                // then " /norestart" is appended.
                sParams = string.Format(_n("{0} \"{1}\" {2}"), sParams, m_sFileToRun, m_sInstallParams);
                sFileToRun = _n("msiexec");
                sParams = string.Format(_n("{0} /norestart"), sParams);
                m_psMsiExec.CreateNoWindow = false;
            }
            else
                if (m_sInstallType == _n("cmd"))
                {
                    sParams = m_sInstallParams;
                    // Quoting keeps a command path that contains spaces as a single file name.
                    sFileToRun = string.Format(_n("\"{0}\""), m_sFileToRun);
                }

            m_psMsiExec.Arguments = sParams;
            m_psMsiExec.FileName = sFileToRun;
            
            try
            {
                m_Proc.StartInfo = m_psMsiExec;
                m_Proc.Start();
                
                /*UPDATE: 9.3 uninstaller doesn't send progress updates like the other install was doing. 
                 * Have to to the dumb thing of just doing the indeterminate progress bar here as well.  */

                if (m_sInstallType == _n("cmd"))
                    this.Invoke(new UpdateProgessIndeterminateCallback(this.StartIndeterminate));
                
                m_Proc.WaitForExit();
                // 1602 is the Windows Installer code for a user cancel and is read that way only
                // for msi. 3010 means success with a reboot required, so it counts as success like
                // 0.
                if (m_Proc.ExitCode == 1602 && m_sInstallType == _n("msi"))
                {
                    m_errorMessage = _("Installation cancelled");
                    // ReturnToMain still sees the message afterwards and also ends with Cancel.
                    DialogResult = DialogResult.Cancel;
                }                
                else if (m_Proc.ExitCode != 0 && m_Proc.ExitCode != 3010)
                {
                    m_errorMessage = string.Format(_("Installation failed with error: {0}"), m_Proc.ExitCode);
                    DialogResult = DialogResult.Cancel;
                }

                m_Proc.Close();
            }
            catch (Exception exc1)
            {
                // A start failure fills the message without setting DialogResult; ReturnToMain
                // turns that message into Cancel.
                Console.WriteLine(exc1.Message);
                m_errorMessage = string.Format(_("Installation failed with error: {0}"), exc1.Message);
            }

            if (InvokeRequired == true)
                this.Invoke(new ThreadFinishedEvent(ReturnToMain));
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; MarqueeAnimationSpeed is the delay in milliseconds
        /// between marquee steps.
        /// </summary>
        private void StartIndeterminate()
        {
            if (!m_bRemovePrevious)
                label4.Text = string.Format(_("Installing {0}"), m_sDescription);
            else
                label4.Text = _("Removing previous version of ArcEngine ... ");
            progressBar1.MarqueeAnimationSpeed = 80;
        }

        /// <summary>
        /// Starts an asynchronous download and polls every 300 ms until the completion callback
        /// sets downLoadCompleted; the wait blocks only the worker thread. Returns false once
        /// m_bCancelled is set, whether by this method or by FormClosing.
        /// </summary>
        private bool bStartDownload()
        {
            using (downloadClient = new GeoWebClient())
            {
                downloadClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.wcDownload_DownloadProgressChanged);
                downloadClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.wcDownload_DownloadFileCompleted);

                downloadPercentage = 0;
                downLoadCompleted = false;
                downLoadCancelled = false;
                downloadError = null;

                downloadClient.DownloadFileAsync(new Uri(m_sFile), m_sDestination);

                while (!downLoadCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(300);
                }
            }

            // The first error marks the run as cancelled and as a download error. The inner
            // exception's message is preferred when there is one; an error after a user cancel
            // keeps the cancel.
            if (downloadError != null && !m_bCancelled)
            {
                m_bCancelled = true;
                m_bDownloadError = true;
                m_errorMessage = downloadError.Message;
                if (downloadError.InnerException != null)
                    m_errorMessage = downloadError.InnerException.Message;
            }

            return m_bCancelled == false;
        }

        /// <summary>
        /// the download has completed, cannot cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wcDownload_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Only sets flags for the polling loop; downLoadCompleted is set last, so the loop
            // finds the error already stored.
            downLoadCancelled = e.Cancelled;
            downloadError = e.Error;
            downLoadCompleted = true;
        }

        private void wcDownload_DownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            // Skips updates once the form is disposed, has no handle or is closing, since Invoke
            // needs a live handle.
            if (IsDisposed == true || IsHandleCreated == false || m_bCancelled == true)
                return;
            if (downLoadCompleted == false)
            {
                downloadPercentage = e.ProgressPercentage;
                progressBar1.Invoke(new UpdateProgessCallback(this.UpdateProgress), downloadPercentage);
            }
        }

        private void ReturnToMain()
        {
            // Outcomes: a clean download sets m_bStarted and returns OK; a clean removal clears
            // m_bRemovePrevious and returns OK; any message returns Cancel; a download error
            // without a message returns Abort.
            if (!m_bDownloadError)
            {
                if (!m_bCancelled && !m_bRemovePrevious)
                    m_bStarted = true;
                if (m_bRemovePrevious)
                    m_bRemovePrevious = false;

                if (string.IsNullOrEmpty(m_errorMessage))
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
            else
            {
                if (string.IsNullOrEmpty(m_errorMessage))
                    DialogResult = DialogResult.Abort;
                else
                    DialogResult = DialogResult.Cancel;
            }
            // Close raises FormClosing, which sets m_bCancelled and aborts the worker thread;
            // StartInstalls clears m_bCancelled on the next run.
            Close();
        }

        private void UpdateProgress(int progressPercentage)
        {
            progressBar1.Value = progressPercentage;
            // Example: file "setup.exe" at 45 shows "Downloading setup.exe. (45%)".
            label4.Text = string.Format(_("Downloading {0}. ({1}%)"), m_sDisplayFile, progressPercentage);
        }

        private string GetRegistryValue(RegistryKey key, string value)
        {
            // Any value kind works through ToString, so a DWORD 9 reads as "9".
            if (key.GetValue(value) != null)
                return key.GetValue(value).ToString();
            else
                return string.Empty;

        }

        /// <summary>
        /// Uses only as many parts as parse as integers and pads the rest with .0. Example: major
        /// "9", minor "3", installer "" gives "9.3.0". A non-numeric minor drops the installer part
        /// as well, and a non-numeric major gives an empty string.
        /// </summary>
        private string BuildVersionName(string major, string minor, string installer)
        {
            int params_;

            if (!Int32.TryParse(major, out params_))
                return string.Empty;
            if (!Int32.TryParse(minor, out params_))
                return string.Format(@"{0}.0.0", major);
            if (!Int32.TryParse(installer, out params_))
                return string.Format(@"{0}.{1}.0", major, minor);

            return string.Format(@"{0}.{1}.{2}", major, minor, installer);
        }

        /// <summary>
        /// Cancel closure of dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PostInstallDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bCancelled = true;
            if (m_bRemovePrevious)
            {
                m_bRemovePrevious = false;
                m_Proc.Close();
            }

            if (downloadClient != null)
                downloadClient.CancelAsync();
            else
            {
                /* needed for some reason to close the uninstall of 9.4 */
                m_Proc.Close();
            }

            if (thrDialog != null)
                thrDialog.Abort();

        }
        #endregion Methods


        #region Fields (2)

        private IContainer components = null;

        #endregion Fields

        #region Protected methods (1)

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected methods

        #region Windows Form Designer generated code (1)

        /// <summary>
        /// Designer layout: texts and positions come from the form's resources. This method wires
        /// Load, which starts the work, and FormClosing, which cancels it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostInstallDlg));
            this.label1 = new Ixritra.GX.Controls.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new Ixritra.GX.Controls.ButtonControl();
            this.label2 = new Ixritra.GX.Controls.LabelControl();
            this.groupBox1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.groupBox2 = new Ixritra.GX.Controls.GroupBoxControl();
            this.label3 = new Ixritra.GX.Controls.LabelControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label4 = new Ixritra.GX.Controls.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.MaximumSize = new System.Drawing.Size(10000, 23);
            this.button2.MinimumSize = new System.Drawing.Size(20, 23);
            this.button2.Name = "button2";
            this.button2.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.button2.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PostInstallDlg";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PostInstallDlg_FormClosing);
            this.Load += new System.EventHandler(this.PostInstallDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        private Ixritra.GX.Controls.LabelControl label1;
        private PictureBox pictureBox1;
        private Ixritra.GX.Controls.ButtonControl button2;
        private Ixritra.GX.Controls.LabelControl label2;
        private Ixritra.GX.Controls.GroupBoxControl groupBox1;
        private Ixritra.GX.Controls.GroupBoxControl groupBox2;
        private Ixritra.GX.Controls.LabelControl label3;
        /// <summary>
        /// Shows a marquee during removal and install, and 0 to 100 values while downloading.
        /// </summary>
        private ProgressBar progressBar1;
        /// <summary>
        /// Status text, written by InitializeControls, StartIndeterminate and UpdateProgress.
        /// </summary>
        private Ixritra.GX.Controls.LabelControl label4;
        #endregion Methods

        #region Nested Classes (1) 

        #endregion Nested Classes

    }
}
