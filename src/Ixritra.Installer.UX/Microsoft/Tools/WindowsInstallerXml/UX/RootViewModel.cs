/*
 * Holds the state and text behind a WPF setup wizard that runs on the WiX bootstrapper engine. It
 * covers page visibility, form fields, finish-page messages, disk-space text, and the close,
 * cancel and finish commands. Most form values are read from and written to the shared
 * MontajBootstrapper.Model, while page and message flags live in private fields of this object.
 * Page visibility is computed on each read rather than stored: every *Enabled getter combines its
 * own requested flag with global gates such as InstallConditionsFailed and SignInOptionEnabled,
 * and with every earlier page in its chain. For that reason, setters also raise change
 * notifications for each getter that reads them. The constructor creates the two child view models
 * that State, the commands and several getters call into. InitializeModelForFreshInstall settles
 * connectivity and sign-in, and InitializeModel chooses the install and temp folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using MainUtils;
using QualeRo.Settings;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using Ixritra.Installer;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// View model behind every page of the setup wizard. Most getters read from or write to
    /// MontajBootstrapper.Model, so the values persist beyond the page that shows them. Setters
    /// raise change notifications for dependent properties as well as their own, so bound controls
    /// re-query those getters.
    /// </summary>
    public class RootViewModel : PropertyNotifyBase
    {
        #region Email Dialog Text
        /// <summary>
        /// Every fixed-text getter in this class calls _ on each read and caches nothing, so a
        /// bound control gets a fresh resource lookup whenever it re-reads the property. The same
        /// pattern holds for all the label properties further down.
        /// </summary>
        public string LicenseEmailTitle { get { return _("Validate License Via E-mail"); } }
        public string LicenseEmailDescriptionText { get { return _("To proceed click Validate Via E-mail."); } }
        public string LicenseEmailConnectionText { get { return _("A connection to the Ixritra License Server could not be established."); } }
        public string LicenseEmailReceivedDescriptionText { get { return _("Copy and paste e-mail content received from the Ixritra License Manager Server:"); } }

        /// <summary>
        /// Kept only in this object, not on MontajBootstrapper.Model like most form values, so the
        /// pasted reply exists only as long as this view model does.
        /// </summary>
        private string licenseEmailReceivedText;
        public string LicenseEmailReceivedText
        {
            get
            {
                return licenseEmailReceivedText;
            }
            set
            {
                // This setter has no equality guard, so every assignment raises a change
                // notification, even when the new text equals the old one.
                licenseEmailReceivedText = value;
                OnPropertyChanged("LicenseEmailReceivedText");
            }
        }
        public string ValidateEmailButtonText { get { return _("Validate Via E-mail"); } }
        public string ValidateOkButtonText { get { return _("Validate License(s)"); } }
        /// <summary>
        /// A single flag switches the e-mail dialog between its two states. True enables the
        /// information part and, through LicenseEmailReceivedEnabled, disables the paste box. False
        /// does the reverse.
        /// </summary>
        private bool licenseEmailInfoEnabled;
        public bool LicenseEmailInfoEnabled
        {
            get
            {
                return licenseEmailInfoEnabled;
            }
            set
            {
                licenseEmailInfoEnabled = value;
                OnPropertyChanged("LicenseEmailInfoEnabled");
                // LicenseEmailReceivedEnabled has no field or setter of its own, so this
                // notification is the only way its binding learns that the value has flipped.
                OnPropertyChanged("LicenseEmailReceivedEnabled");
            }
        }
        public bool LicenseEmailReceivedEnabled
        {
            get
            {
                // Derived from the same field rather than stored. Example: after
                // LicenseEmailInfoEnabled is set to false, this reads true and the paste box
                // becomes editable.
                return !licenseEmailInfoEnabled;
            }
        }
        private bool isEmailResponseInvalid;
        public bool IsEmailResponseInvalid
        {
            get { return isEmailResponseInvalid; }

            set
            {
                // The value is compared before it is stored, so repeated assignments of the same
                // value raise no further notifications.
                if (isEmailResponseInvalid != value)
                {
                    isEmailResponseInvalid = value;
                    OnPropertyChanged("IsEmailResponseInvalid");
                }
            }
        }
        /// <summary>
        /// Fixed text for the invalid-reply state. Whether it is shown depends on
        /// IsEmailResponseInvalid, not on this property.
        /// </summary>
        public string EmailResponseErrorText { get { return _("Invalid email response"); } }
        #endregion

        #region Server Options
        /// <summary>
        /// Labels for the server options dialog, each looked up through _ on every read.
        /// </summary>
        public string ServerOptionsText { get { return _("Server Options"); } }
        public string ServerOptionsIxritraText { get { return _("Ixritra license server"); } }
        public string ServerOptionsLocalText { get { return _("Local license server"); } }
        public string ServerOptionsServerURLText { get { return _("Server URL:"); } }
        public string ServerOptionsPoolNameText { get { return _("Pool Name:"); } }
        public string OkButtonText { get { return _("OK"); } }

        /// <summary>
        /// The four *Temp properties hold a working copy for the server options dialog, stored
        /// apart from IxritraServerFlag, LocalServerFlag, ServerURLTextbox and PoolNameTextbox
        /// further down. No code in this class copies values from one set to the other, in either
        /// direction.
        /// </summary>
        bool ixritraServerFlagTemp;
        public bool IxritraServerFlagTemp
        {
            get
            {
                return ixritraServerFlagTemp;
            }
            set
            {
                if (ixritraServerFlagTemp != value)
                {
                    ixritraServerFlagTemp = value;
                    OnPropertyChanged("IxritraServerFlagTemp");
                }
            }
        }

        /// <summary>
        /// Starts false like any bool field. Nothing in this class keeps it opposite to
        /// IxritraServerFlagTemp, so the two can be true or false together.
        /// </summary>
        bool localServerFlagTemp;
        public bool LocalServerFlagTemp
        {
            get
            {
                return localServerFlagTemp;
            }
            set
            {
                if (localServerFlagTemp != value)
                {
                    localServerFlagTemp = value;
                    OnPropertyChanged("LocalServerFlagTemp");
                }
            }
        }

        /// <summary>
        /// Starts null, unlike ServerURLTextbox, which starts as an empty string, so a binding can
        /// see null here until the dialog writes a value.
        /// </summary>
        string serverURLTextboxTemp;
        public string ServerURLTextboxTemp
        {
            get
            {
                return serverURLTextboxTemp;
            }
            set
            {
                if (serverURLTextboxTemp != value)
                {
                    serverURLTextboxTemp = value;
                    OnPropertyChanged("ServerURLTextboxTemp");
                }
            }
        }

        /// <summary>
        /// Also starts null. The setter stores the text exactly as typed, with no trimming or case
        /// change, unlike the license key setters.
        /// </summary>
        string poolNameTextboxTemp;
        public string PoolNameTextboxTemp
        {
            get
            {
                return poolNameTextboxTemp;
            }
            set
            {
                if (poolNameTextboxTemp != value)
                {
                    poolNameTextboxTemp = value;
                    OnPropertyChanged("PoolNameTextboxTemp");
                }
            }
        }
        #endregion

        #region Dap Settings

        /// <summary>
        /// Requested-state flags for the six pages of the DAP settings chain. A getter returns its
        /// flag only when the gates and every earlier page in the chain read false, so a flag can
        /// stay true while its page is hidden.
        /// </summary>
        private bool dataFolderEnabled;
        private bool portAssignmentEnabled;
        private bool databaseSettingsEnabled;
        /// <summary>
        /// The explicit false initializers match the value the first three fields get by default,
        /// so all six pages start unrequested.
        /// </summary>
        private bool dapSettingsEnabled = false;
        private bool adminSettingsEnabled = false;
        private bool securityFilesEnabled = false;

        /// <summary>
        /// Pages in this group are exclusive in chain order. Each getter returns false when a
        /// failed install check, the sign-in page or any earlier page in the chain is active.
        /// Showing a page therefore hides every page after it without clearing that page's own
        /// flag.
        /// </summary>
        public bool DataFolderEnabled
        {
            // Example: on a fresh machine where the user still has to sign in, SignInOptionEnabled
            // is true, so this returns false even with the data-folder flag set. Once sign-in
            // completes, the stored flag shows through.
            get { return InstallConditionsFailed || SignInOptionEnabled ? false : dataFolderEnabled; }

            set
            {
                // The field is written without an equality check, so every assignment notifies
                // both this page and the next one in the chain, even when nothing changed.
                dataFolderEnabled = value;
                OnPropertyChanged("DataFolderEnabled");
                // PortAssignmentEnabled depends on DataFolderEnabled, so it must be re-queried
                // whenever this flag changes.
                OnPropertyChanged("PortAssignmentEnabled");
            }
        }

        public bool PortAssignmentEnabled
        {
            // True only when no earlier page in the chain (data folder) is showing.
            get { return InstallConditionsFailed || SignInOptionEnabled || DataFolderEnabled ? false : portAssignmentEnabled; }

            set
            {
                // Stored as given. The getter, not the setter, applies the chain rule, so the flag
                // can be set while an earlier page is still in front.
                portAssignmentEnabled = value;
                OnPropertyChanged("PortAssignmentEnabled");
                // DatabaseSettingsEnabled is the next page, and its getter reads this property, so
                // its binding is refreshed here.
                OnPropertyChanged("DatabaseSettingsEnabled");
            }
        }

        public bool DatabaseSettingsEnabled
        {
            // True only when neither the data folder page nor the port page is showing.
            get { return InstallConditionsFailed || SignInOptionEnabled || DataFolderEnabled || PortAssignmentEnabled ? false : databaseSettingsEnabled; }

            set
            {
                // The raw flag is stored even while an earlier page hides this one, so the page
                // appears as soon as the pages before it clear.
                databaseSettingsEnabled = value;
                OnPropertyChanged("DatabaseSettingsEnabled");
                // DapSettingsEnabled, the next page in the chain, includes this property in its
                // getter, so its binding is refreshed too.
                OnPropertyChanged("DapSettingsEnabled");
            }
        }

        public bool DapSettingsEnabled
        {
            // True only when no earlier page in the chain is showing.
            get { return InstallConditionsFailed || SignInOptionEnabled || DataFolderEnabled || PortAssignmentEnabled || DatabaseSettingsEnabled ? false : dapSettingsEnabled; }

            set
            {
                // Same pattern: the flag is stored and notified, then AdminSettingsEnabled is
                // refreshed because it is the next getter in the chain.
                dapSettingsEnabled = value;
                OnPropertyChanged("DapSettingsEnabled");
                OnPropertyChanged("AdminSettingsEnabled");
            }
        }

        public bool AdminSettingsEnabled
        {
            // True only when no earlier page in the chain is showing.
            get { return InstallConditionsFailed || SignInOptionEnabled || DataFolderEnabled || PortAssignmentEnabled || DatabaseSettingsEnabled || DapSettingsEnabled ? false : adminSettingsEnabled; }

            set
            {
                // SecurityFilesEnabled, the last page, reads this property, so it is re-queried
                // whenever the admin flag changes.
                adminSettingsEnabled = value;
                OnPropertyChanged("AdminSettingsEnabled");
                OnPropertyChanged("SecurityFilesEnabled");
            }
        }

        public bool SecurityFilesEnabled
        {
            // Last page of the DAP chain. Example: with securityFilesEnabled and
            // adminSettingsEnabled both set and no other flags, AdminSettingsEnabled reads true,
            // so this returns false until the admin flag is cleared.
            get { return InstallConditionsFailed || SignInOptionEnabled || DataFolderEnabled || PortAssignmentEnabled || DatabaseSettingsEnabled || DatabaseSettingsEnabled || AdminSettingsEnabled ? false : securityFilesEnabled; }

            set
            {
                securityFilesEnabled = value;
                OnPropertyChanged("SecurityFilesEnabled");
                // After the last DAP page closes, the new-install page may become visible, so its
                // binding is refreshed here.
                OnPropertyChanged("NewInstallEnabled");
            }
        }

        /// <summary>
        /// Instance wrapper over the static IsDapPortal, so views can bind to it. Because
        /// IsDapPortal returns false, so does this.
        /// </summary>
        public bool DapPortalVisible { get { return IsDapPortal; } }

        public static bool IsDapPortal
        {
            // Fixed at false. Every test of IsDapPortal in this class, in the install-size choice,
            // the two color getters and LicensedProduct, therefore takes its not-portal path.
            get { return false; }
        }

        /// <summary>
        /// Returns an empty string rather than null so text boxes bound to this property never
        /// receive null. The same rule holds for every model-backed string property below.
        /// </summary>
        public string DataFolderDirectory
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDataFolder)) ? string.Empty : MontajBootstrapper.Model.DAPDataFolder; }
            set
            {
                // The value is stored as given, null included. Only the getter turns null into an
                // empty string, so the model itself can still hold null.
                MontajBootstrapper.Model.DAPDataFolder = value;
                OnPropertyChanged("DataFolderDirectory");
            }
        }

        public string DatabaseHost
        {
            // Same pattern as DataFolderDirectory: the value is read from the shared model, null
            // or empty becomes an empty string, and the setter writes straight through to the
            // model.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDatabaseHost)) ? string.Empty : MontajBootstrapper.Model.DAPDatabaseHost; }
            set
            {
                MontajBootstrapper.Model.DAPDatabaseHost = value;
                OnPropertyChanged("DatabaseHost");
            }
        }

        public string DatabaseName
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDatabaseName)) ? string.Empty : MontajBootstrapper.Model.DAPDatabaseName; }
            set
            {
                MontajBootstrapper.Model.DAPDatabaseName = value;
                OnPropertyChanged("DatabaseName");
            }
        }

        public string DatabaseUsername
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDatabaseUsername)) ? string.Empty : MontajBootstrapper.Model.DAPDatabaseUsername; }
            set
            {
                MontajBootstrapper.Model.DAPDatabaseUsername = value;
                OnPropertyChanged("DatabaseUsername");
            }
        }

        public string DatabasePassword
        {
            // Stored on the shared model like the other connection fields. This class does no
            // masking or validation of the value.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDatabasePassword)) ? string.Empty : MontajBootstrapper.Model.DAPDatabasePassword; }
            set
            {
                MontajBootstrapper.Model.DAPDatabasePassword = value;
                OnPropertyChanged("DatabasePassword");
            }
        }

        public string DAPPortalServerURL
        {
            // Any text is accepted. Nothing in this class checks that the value is a well-formed
            // URL before it reaches the model.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPPortalServerURL)) ? string.Empty : MontajBootstrapper.Model.DAPPortalServerURL; }
            set
            {
                MontajBootstrapper.Model.DAPPortalServerURL = value;
                OnPropertyChanged("DAPPortalServerURL");
            }
        }

        public string HTTPSCertificateFile
        {
            // The certificate and key properties store file paths only. Nothing here checks that
            // either file exists or can be read.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPCertificateFile)) ? string.Empty : MontajBootstrapper.Model.DAPCertificateFile; }
            set
            {
                MontajBootstrapper.Model.DAPCertificateFile = value;
                OnPropertyChanged("HTTPSCertificateFile");
            }
        }

        public string HTTPSKeyFile
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPKeyFile)) ? string.Empty : MontajBootstrapper.Model.DAPKeyFile; }
            set
            {
                MontajBootstrapper.Model.DAPKeyFile = value;
                OnPropertyChanged("HTTPSKeyFile");
            }
        }

        public string PortalPort
        {
            // Ports are kept as strings, and the setter accepts any text, digits or not.
            // PortalAssignmentErrorText and ServiceAssignmentErrorText are the fixed messages
            // offered for an invalid entry.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPPortalPort)) ? string.Empty : MontajBootstrapper.Model.DAPPortalPort; }
            set
            {
                MontajBootstrapper.Model.DAPPortalPort = value;
                OnPropertyChanged("PortalPort");
            }
        }

        public string ServicePort
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPServicePort)) ? string.Empty : MontajBootstrapper.Model.DAPServicePort; }
            set
            {
                MontajBootstrapper.Model.DAPServicePort = value;
                OnPropertyChanged("ServicePort");
            }
        }

        public string LDAPDomain
        {
            // The domain and group are stored exactly as typed, with no trimming or case change.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPLDAPDomain)) ? string.Empty : MontajBootstrapper.Model.DAPLDAPDomain; }
            set
            {
                MontajBootstrapper.Model.DAPLDAPDomain = value;
                OnPropertyChanged("LDAPDomain");
            }
        }

        public string LDAPGroup
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPLDAPGroup)) ? string.Empty : MontajBootstrapper.Model.DAPLDAPGroup; }
            set
            {
                MontajBootstrapper.Model.DAPLDAPGroup = value;
                OnPropertyChanged("LDAPGroup");
            }
        }

        private string portAssignmentErrorText;
        public string PortAssignmentErrorText
        {
            // Unlike the two fixed texts below it, this value is assigned from outside and
            // notifies on every assignment, so the displayed error can be switched between them.
            get { return portAssignmentErrorText; }
            set
            {
                portAssignmentErrorText = value;
                OnPropertyChanged("PortAssignmentErrorText");
            }
        }

        public string PortalAssignmentErrorText { get { return _("Please enter a valid port for the Portal."); } }
        public string ServiceAssignmentErrorText { get { return _("Please enter a valid port for the Service."); } }

        private bool portAssignmentErrorEnabled;
        public bool PortAssignmentErrorEnabled
        {
            // Independent of PortAssignmentEnabled: hiding the port page does not clear this flag,
            // so it stays set until it is assigned false.
            get { return portAssignmentErrorEnabled; }
            set
            {
                portAssignmentErrorEnabled = value;
                OnPropertyChanged("PortAssignmentErrorEnabled");
            }
        }

        /// <summary>
        /// Fixed labels for the DAP pages follow, each looked up through _ on every read.
        /// </summary>
        public string DataFolderText { get { return _("Data Folder"); } }
        public string DataFolderLabelText { get { return _("Set Ixritra DAP data folder to:"); } }

        public string DatabaseSettingsText { get { return _("Database Connection Settings"); } }
        public string DatabaseHostText { get { return _("Host:"); } }
        public string DatabaseNameText { get { return _("Name:"); } }
        public string DatabaseUsernameText { get { return _("Username:"); } }
        public string DatabasePasswordText { get { return _("Password:"); } }

        public string DatabaseMessageText { get { return _("Verify data entry. Errors will prevent the service from starting once installed."); } }

        public string SecurityFilesText { get { return _("Secure HTTP Configuration"); } }
        public string HTTPSCertificateLabelText { get { return _("HTTPS certificate file:"); } }
        public string HTTPSKeyLabelText { get { return _("HTTPS key file:"); } }

        public string PortAssignmentText { get { return _("Port Assignment"); } }
        public string PortAssignmentPortalPortText { get { return _("Portal port:"); } }
        public string PortAssignmentServicePortText { get { return _("Service Port:"); } }

        public string PortAssignmentPortalMessage { get { return _("This is the port used to access the portal through a web browser."); } }
        public string PortAssignmentServiceMessage { get { return _("This is the port that the portal will use to communicate with the DAP Administration service."); } }

        public string DapSettingsText { get { return _("DAP Server Connection Settings"); } }
        public string DapServerLabelText { get { return _("DAP Server URL:"); } }

        public string AdminSettingsText { get { return _("Administrator Settings"); } }
        public string LDAPDomainLabelText { get { return _("LDAP domain:"); } }
        public string LDAPGroupLabelText { get { return _("Administrator LDAP group name:"); } }

        #endregion

        #region Database Information
        /// <summary>
        /// Requested-state flag for the first page of the second chain. The next two getters read
        /// this raw field rather than the property.
        /// </summary>
        private bool databaseInformationEnabled;

        /// <summary>
        /// Second exclusive chain: database information, then DAP account, then storage folder.
        /// Each page is shown only when no earlier page is showing.
        /// </summary>
        public bool DatabaseInformationEnabled
        {
            get
            {
                // Only the global gates apply here, because this page heads its chain. Example: a
                // failed install check returns false even when the flag is set.
                if (InstallConditionsFailed || SignInOptionEnabled)
                    return false;
                else
                    return databaseInformationEnabled;
            }

            set
            {
                databaseInformationEnabled = value;
                OnPropertyChanged("DatabaseInformationEnabled");
                // IDAPEnabled reads databaseInformationEnabled directly, so its binding must be
                // refreshed whenever this flag changes.
                OnPropertyChanged("IDAPEnabled");
            }
        }

        private bool idapEnabled;
        public bool IDAPEnabled
        {
            get
            {
                // Reads the backing field, not the property, so the check does not include the
                // install-condition or sign-in gate twice.
                if (InstallConditionsFailed || SignInOptionEnabled || databaseInformationEnabled)
                    return false;
                else
                    return idapEnabled;
            }

            set
            {
                idapEnabled = value;
                OnPropertyChanged("IDAPEnabled");
                // DAPDataFolderEnabled reads IDAPEnabled, so it is the next binding to refresh
                // when the account page's flag changes.
                OnPropertyChanged("DAPDataFolderEnabled");
            }
        }
        private bool dapDataFolderEnabled;

        public bool DAPDataFolderEnabled
        {
            get
            {
                // Example: databaseInformationEnabled false and idapEnabled true make IDAPEnabled
                // true, so this returns false even with dapDataFolderEnabled set. Clearing
                // idapEnabled lets this page show.
                if (InstallConditionsFailed || SignInOptionEnabled || databaseInformationEnabled || IDAPEnabled)
                    return false;
                else
                    return dapDataFolderEnabled;
            }

            set
            {
                dapDataFolderEnabled = value;
                OnPropertyChanged("DAPDataFolderEnabled");
                // NewInstallEnabled lists DAPDataFolderEnabled among its blockers, so the
                // new-install page can appear only after this flag, or one of the gates in front
                // of it, clears.
                OnPropertyChanged("NewInstallEnabled");
            }
        }

        public string DAPStorageFolder
        {
            // Same null-to-empty rule as the other model-backed strings, so a storage-folder box
            // bound here never receives null.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPStorageFolder)) ? string.Empty : MontajBootstrapper.Model.DAPStorageFolder; }
            set
            {
                MontajBootstrapper.Model.DAPStorageFolder = value;
                OnPropertyChanged("DAPStorageFolder");
            }
        }

        public string DAPServerName
        {
            // The server name and the database name come from separate model fields, even though
            // their labels belong to one page.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPServerName)) ? string.Empty : MontajBootstrapper.Model.DAPServerName; }
            set
            {
                MontajBootstrapper.Model.DAPServerName = value;
                OnPropertyChanged("DAPServerName");
            }
        }

        public string DAPDomainName
        {
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPDomainName)) ? string.Empty : MontajBootstrapper.Model.DAPDomainName; }
            set
            {
                MontajBootstrapper.Model.DAPDomainName = value;
                OnPropertyChanged("DAPDomainName");
            }
        }

        public string DAPUserName
        {
            // The account values are stored on the shared model as typed, with no domain prefix
            // added to the user name.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPUserName)) ? string.Empty : MontajBootstrapper.Model.DAPUserName; }
            set
            {
                MontajBootstrapper.Model.DAPUserName = value;
                OnPropertyChanged("DAPUserName");
            }
        }

        public string DAPUserPassword
        {
            // This class has no confirm-password property. IDAPConfirmPasswordText and
            // IDAPErrorMessageText supply only the label and the mismatch text for that check.
            get { return (string.IsNullOrEmpty(MontajBootstrapper.Model.DAPUserPassword)) ? string.Empty : MontajBootstrapper.Model.DAPUserPassword; }
            set
            {
                MontajBootstrapper.Model.DAPUserPassword = value;
                OnPropertyChanged("DAPUserPassword");
            }
        }

        /// <summary>
        /// Labels for the database information page, fetched fresh through _ on each read.
        /// </summary>
        public string DatabaseInformationText { get { return _("Database Information"); } }
        public string DatabaseInformationServerText { get { return _("Server name:"); } }
        public string DatabaseInformationDatabaseText { get { return _("Database name:"); } }

        public string IDAPMainText { get { return _("DAP Account Information"); } }
        public string IDAPDomainText { get { return _("Domain:"); } }
        public string IDAPUserText { get { return _("User:"); } }
        public string IDAPPasswordText { get { return _("Password:"); } }
        public string IDAPConfirmPasswordText { get { return _("Confirm password:"); } }
        public string IDAPErrorMessageText { get { return _("The server passwords provided do not match."); } }

        public string DAPDataFolderText { get { return _("Storage Folder"); } }
        #endregion

        #region Sign In Text
        /// <summary>
        /// Sign-in page labels. Each getter performs its own resource lookup on every read.
        /// </summary>
        public string LabelDescription { get { return _("Before installing Ixritra Desktop Applications, you will need to sign in with your Ixritra ID. Your Ixritra ID is required to access products and Ixritra online services and support."); } }
        public string ButtonContinue { get { return _("Continue"); } }
        public string ButtonCancel { get { return _("Cancel"); } }
        public string LabelSignInOnly { get { return _("Sign In"); } }
        public string LabelOr { get { return _("OR"); } }
        public string LabelWithProvider { get { return _("With a Provider"); } }
        public string LabelBusinessEmail { get { return _("Enter your business e-mail:"); } }
        public string LabelWithIxritraId { get { return _("With Your Ixritra ID"); } }
        public string TextDontHaveIxritraID { get { return _("Don't have a Ixritra ID?"); } }
        public string HyperlinkLearnMore { get { return _("Learn more or register"); } }
        public string HyperlinkWhatIsIxritraID { get { return _("What is a Ixritra ID?"); } }
        public string LabelIxritraID { get { return _("Ixritra ID:"); } }
        public string LabelPassword { get { return _("Password:"); } }
        public string ButtonSignIn { get { return _("Sign In"); } }
        public string LabelSignIn { get { return _("Sign in with your Ixritra ID"); } }
        public string LabelEmailExample { get { return _("(e.g name@example.com)"); } }
        public string ForgotPasswordText { get { return _("Forgot your password?"); } }
        #endregion

        /// <summary>
        /// Windows 8 is version 6.2.9200. Any platform other than Win32NT counts as "less than
        /// Windows 8" so that the older code paths are taken there.
        /// </summary>
        public RootViewModel()
        {
            // The revision part is zero, so a system reporting 6.2.9200 with any revision compares
            // as equal or newer.
            var requiredOSVersion = new Version(6, 2, 9200, 0);
            // Example: Windows 7 reports 6.1.7601, which is lower than 6.2.9200, so this is true.
            // Windows 10 reports 10.0.x, which is higher, so this is false.
            IsLessThanWindowsEight = Environment.OSVersion.Platform != PlatformID.Win32NT || !(Environment.OSVersion.Version >= requiredOSVersion);
            // The engine is reached through MontajBootstrapper.Model, so the model and its engine
            // must exist before this constructor runs.
            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Is less than windows 8? " + IsLessThanWindowsEight);

            // The child view models take this object as their parent, so they must be created
            // before any property that reaches into InstallationViewModel is read.
            InstallationViewModel = new InstallationViewModel(this);
            // Both child view models receive this instance. State, CloseCommand and several
            // getters call into InstallationViewModel, so it must be assigned here before any of
            // them run.
            ProgressViewModel = new ProgressViewModel(this);

            // The backing field is set directly so that no change notification is raised before
            // any view is bound.
            cancelprompt = false;
            // Assigned through the property, so it raises a change notification, unlike
            // cancelprompt just above.
            CanInstall = true;
            // IsPatch returns true, so the right-hand side is false and the option starts hidden.
            // SetupUpgradesFromPreviousProducts evaluates the same detection terms again.
            ShowArcInstallOption = !ArcDetection.HasAnyArcProductExceptEngineBeforeTenThree() && !IsPatch;

            // Store.Load runs last, after the child view models and flags exist.
            Store.Load();
        }

        /// <summary>
        /// Private setters: only the constructor assigns the child view models, so the same
        /// instances serve for the life of this object.
        /// </summary>
        public InstallationViewModel InstallationViewModel { get; private set; }
        public ProgressViewModel ProgressViewModel { get; private set; }
        /// <summary>
        /// Plain auto-properties with no change notification, so a binding does not see later
        /// assignments.
        /// </summary>
        public IntPtr ViewWindowHandle { get; set; }
        public byte[] EmailLicensingPayload { get; set; }

        /// <summary>
        /// The valid flag is passed by reference and is always set to true here, so callers always
        /// continue.
        /// </summary>
        public void InitializeModelForFreshInstall(ref bool valid)
        {
            // While this is true, the single-install license and product pages report themselves
            // disabled. This stops them flashing up during connectivity detection.
            InitializingInstallationWizard = true;
            valid = true;
            if (valid)
            {
                // The IsProductUpgrade setter already forces Back off when set to true. Only a
                // non-upgrade gets Back enabled here, and the BackEnabled getter still masks the
                // result with IsPatch.
                if (!IsProductUpgrade)
                    BackEnabled = true;

                // Connectivity must be determined before IsOnline is set. The IsOnline setter
                // queries sign-in state and enables the sign-in page when the user is not signed
                // in.
                ConnectivityState = Connectivity.DetermineConnectivity();
                IsOnline = ConnectivityState.IsIxritraIDAvailable; //This might slow down Installer startup when internet is down
            }

            // Clearing the flag notifies both single-install pages, so they re-evaluate now that
            // InitializingInstallationWizard no longer blocks them.
            InitializingInstallationWizard = false;
        }

        /// <summary>
        /// Chooses the install and temp folders. Priority from highest: the command line (the
        /// current InstallDirectory or TempDirectory value), then the folder stored in the registry
        /// by an earlier install, then a default under Program Files.
        /// </summary>
        public void InitializeModel()
        {
            // Both single-install pages start enabled only for a fresh machine. Their getters
            // still apply further gates.
            SingleInstallLicenseEnabled = state == InstallationState.DetectedAbsent ? true : false;
            // State and the state field hold the same value. Through the guarded setter, the
            // page's notification fires only if the stored flag actually changes.
            NewInstallEnabled = State == InstallationState.DetectedAbsent ? true : false;

            if (ArcProductInstalled || ExtensionType == ExtensionType.None || !IsLessThanWindowsEight)
                ArcInstallFlag = false;

            ArcInstallFlag = false;

            // Plain auto-property, so this assignment raises no change notification.
            PromptUninstallWarning = true;

            //where we intalling to?
            string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

            // If the 32-bit Program Files folder comes back empty, the plain Program Files folder
            // is used instead.
            if (string.IsNullOrEmpty(programFilesFolder))
                programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("programFilesFolder: {0}", programFilesFolder));

            // Example: with no engine variable for the folder name, ProductInstallationFolderName
            // falls back to ProductName, so the default becomes the Program Files folder joined
            // with Desktop Applications.
            string omFolder = Path.Combine(programFilesFolder, ProductInstallationFolderName);
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("omFolder: {0}", omFolder));
            //Hard coded to only check the oasis montaj install folder. Cannot change other installs or we risk data loss.
            if (ChangeDefaultInstallFolder(omFolder))
            {
                // Chosen when the default folder equals any previous install folder recorded on
                // the model. Empty entries never match, so when no previous folders are recorded
                // the default stays.
                omFolder = Path.Combine(programFilesFolder, "Ixritra Desktop Applications");
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("omFolder (changed): {0}", omFolder));
            }

            // Built from the default folder before the registry and command-line overrides are
            // applied, so the default temp folder stays under the default install folder even when
            // the install folder is replaced later.
            string tempFolder = Path.Combine(omFolder, "temp");
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("tempFolder: {0}", tempFolder));

            string previousDir = "";
            string previousTempDir = "";

            // Registry read failures are ignored. The previous directories then stay empty, and
            // the defaults are kept.
            try
            {
                // RegistryProductName falls back to ProductName when the engine supplies no
                // product name, so this key always has a product segment.
                string environmentKey = string.Format(@"SOFTWARE\Ixritra\{0}\Environment", RegistryProductName);

                var ixritraVal = PlatformRegistry.GetSoftwareValue(environmentKey, "Ixritra", "");
                // GetSoftwareValue can return null when the value is absent, so the result is
                // checked before calling ToString.
                if (ixritraVal != null)
                {
                    previousDir = ixritraVal.ToString();
                }

                // The same key holds the temp folder under a second value name. Each value is read
                // and null-checked on its own, so one can be found without the other.
                var geoTempVal = PlatformRegistry.GetSoftwareValue(environmentKey, "GeoTemp", "");
                if (geoTempVal != null)
                {
                    previousTempDir = geoTempVal.ToString();
                }
            }
            catch (Exception)
            {
            }
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("previousDir: {0}", previousDir));


            //check command line for the install loactation
            string commandLineDir = InstallDirectory;
            string commandLineTempDir = TempDirectory;

            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("commandLineDir: {0}", commandLineDir));
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("commandLineTempDir: {0}", commandLineTempDir));

            // Example: the registry holds D:\Apps and the model's InstallDirectory is empty, so
            // omFolder becomes D:\Apps. Had the model held E:\X, the next test would replace it
            // with E:\X.
            if (!string.IsNullOrEmpty(previousDir))
                omFolder = previousDir; //use the exsisting folder then

            if (!string.IsNullOrEmpty(commandLineDir))
                omFolder = commandLineDir; //use the exsisting folder then

            // Setting InstallDirectory also recalculates the disk space message for the chosen
            // drive.
            InstallDirectory = omFolder;
            // Logged after the setter runs, so the log shows the value the model now holds.
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("InstallDirectory: {0}", InstallDirectory));

            // The temp folder follows the same precedence as the install folder: the default, then
            // the registry value, then any value already on the model.
            if (!string.IsNullOrEmpty(previousTempDir))
                tempFolder = previousTempDir;

            if (!string.IsNullOrEmpty(commandLineTempDir))
                tempFolder = commandLineTempDir;

            // Setting TempDirectory also recalculates the temp disk space message.
            TempDirectory = tempFolder;
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("TempDirectory: {0}", TempDirectory));

            // InstallerDescription is the caption of the cancel prompts and the manual-uninstall
            // message, and the text passed to the taskbar callback. Until this line runs those
            // show an empty string.
            InstallerDescription = string.Format(_("{0} Install"), ProductName);
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, string.Format("InstallerDescription: {0}", InstallerDescription));
        }

        /// <summary>
        /// Records which products exist before an Add/Remove operation runs, so the finish page can
        /// compare the before and after states. Keys are lower-case tokens that the caller must
        /// match exactly.
        /// </summary>
        void SetInstalledApps()
        {
            // Appends to installedProducts without clearing it first, so repeated calls add
            // duplicate tokens to the list.
            if (MainUtils.Utilities.IsOMCoreInstalled())
                installedProducts.Add("omcore");

            if (MainUtils.Utilities.IsOMEduInstalled())
                installedProducts.Add("omedu");

            if (MainUtils.Utilities.IsOMTargetInstalled())
                installedProducts.Add("omtarget");

            if (MainUtils.Utilities.IsTFAInstalled())
                installedProducts.Add("tfa");

            if (MainUtils.Utilities.IsOMViewerInstalled())
                installedProducts.Add("omviewer");

            if (MainUtils.Utilities.IsPFAInstalled())
                installedProducts.Add("pfa");

            if (MainUtils.Utilities.IsMIInstalled())
                installedProducts.Add("mi");
        }

        /// <summary>
        /// Matches product names case-insensitively against the snapshot taken by SetInstalledApps.
        /// </summary>
        bool WasInstalled(string product)
        {
            return string.IsNullOrEmpty(installedProducts.FirstOrDefault(s => s.Equals(product, StringComparison.InvariantCultureIgnoreCase)));
        }

        /// <summary>
        /// For a normal install, one "installed" flag is set per detected product. For Add/Remove,
        /// each product is compared with the snapshot, so it shows under either installed or
        /// removed.
        /// </summary>
        public void SetInstalledAppMessages()
        {

            // Reads the isAddRemove field, which holds the same value IsAddRemove returns.
            if (!isAddRemove)
            {
                // On this path only the installed flags are written, so every removed flag keeps
                // its earlier value.
                ShowInstalledOMCoreMessage = MainUtils.Utilities.IsOMCoreInstalled();
                ShowInstalledOMEduMessage = MainUtils.Utilities.IsOMEduInstalled();
                ShowInstalledOMTargetMessage = MainUtils.Utilities.IsOMTargetInstalled();
                ShowInstalledTFAMessage = MainUtils.Utilities.IsTFAInstalled();
                ShowInstalledOMViewerMessage = MainUtils.Utilities.IsOMViewerInstalled();
                ShowInstalledPFAMessage = MainUtils.Utilities.IsPFAInstalled();
                ShowInstalledMIMessage = MainUtils.Utilities.IsMIInstalled();
            }
            else
            {
                // For each product, one flag of its installed/removed pair is assigned, chosen by
                // WasInstalled. The other flag of the pair keeps its earlier value.
                if (WasInstalled("omcore"))
                    ShowInstalledOMCoreMessage = MainUtils.Utilities.IsOMCoreInstalled();
                else
                    ShowRemovedOMCoreMessage = !MainUtils.Utilities.IsOMCoreInstalled();

                if (WasInstalled("omedu"))
                    ShowInstalledOMEduMessage = MainUtils.Utilities.IsOMEduInstalled();
                else
                    ShowRemovedOMEduMessage = !MainUtils.Utilities.IsOMEduInstalled();

                if (WasInstalled("omtarget"))
                    ShowInstalledOMTargetMessage = MainUtils.Utilities.IsOMTargetInstalled();
                else
                    ShowRemovedOMTargetMessage = !MainUtils.Utilities.IsOMTargetInstalled();

                if (WasInstalled("tfa"))
                    ShowInstalledTFAMessage = MainUtils.Utilities.IsTFAInstalled();
                else
                    ShowRemovedTFAMessage = !MainUtils.Utilities.IsTFAInstalled();

                if (WasInstalled("omviewer"))
                    ShowInstalledOMViewerMessage = MainUtils.Utilities.IsOMViewerInstalled();
                else
                    ShowRemovedOMViewerMessage = !MainUtils.Utilities.IsOMViewerInstalled();

                if (WasInstalled("pfa"))
                    ShowInstalledPFAMessage = MainUtils.Utilities.IsPFAInstalled();
                else
                    ShowRemovedPFAMessage = !MainUtils.Utilities.IsPFAInstalled();

                if (WasInstalled("mi"))
                    ShowInstalledMIMessage = MainUtils.Utilities.IsMIInstalled();
                else
                    ShowRemovedMIMessage = !MainUtils.Utilities.IsMIInstalled();

                // The summary flags are recomputed only on the Add/Remove path. On a normal
                // install they keep their earlier values.
                ShowInstalledAppsMessage = ShowInstalledOMCoreMessage ||
                                           ShowInstalledOMEduMessage ||
                                           ShowInstalledOMTargetMessage ||
                                           ShowInstalledTFAMessage ||
                                           ShowInstalledOMViewerMessage ||
                                           ShowInstalledPFAMessage ||
                                           ShowInstalledMIMessage;

                ShowRemovedAppsMessage = ShowRemovedOMCoreMessage ||
                                         ShowRemovedOMEduMessage ||
                                         ShowRemovedOMTargetMessage ||
                                         ShowRemovedTFAMessage ||
                                         ShowRemovedOMViewerMessage ||
                                         ShowRemovedPFAMessage ||
                                         ShowRemovedMIMessage;
            }
        }

        /// <summary>
        /// The ESRI message is shown only when optional packages did not fail and the Arc install
        /// was requested. A failure never clears a message already shown.
        /// </summary>
        public void SetOptionalPackagesMessage(bool failed = false)
        {
            // Example: failed true sets the failure flag and leaves ShowInstalledESRIMessage as it
            // was. Failed false with ArcInstallFlag false clears the failure flag and also leaves
            // the ESRI flag unchanged.
            ShowFailedToInstallOptionalPackage = failed;
            if (!failed && ArcInstallFlag)
                ShowInstalledESRIMessage = true;
        }



        ///Checks licensing and optional flags , moves license to TempDir
        bool SetupUpgradesFromPreviousProducts()
        {
            // Each result is a tuple whose second item is the install folder. A null result means
            // the product is not installed.
            PreviousOMCore = MainUtils.Licensing.GetCurrentlyInstalledOMInstallFolder();
            // The results stay on public fields after this method returns. Only their Item2 is
            // used here, to fill local folder strings and model folders.
            PreviousOMEdu = MainUtils.Licensing.GetCurrentlyInstalledOMEduInstallFolder();
            PreviousOMTarget = MainUtils.Licensing.GetCurrentlyInstalledOMTargetInstallFolder();
            PreviousOMViewer = MainUtils.Licensing.GetCurrentlyInstalledOMViewerInstallFolder();
            PreviousTFA = MainUtils.Licensing.GetCurrentlyInstalledTFAInstallFolder();
            PreviousPFA = MainUtils.Licensing.GetCurrentlyInstalledPFAInstallFolder();
            PreviousMI = MainUtils.Licensing.GetCurrentlyInstalledMapinfoInstallFolder();

            // The viewer, plugin and MapInfo folders go to the model first, because the
            // free-product checks near the end of this method read them from the model rather than
            // from these tuples.
            if (PreviousOMViewer != null)
                MontajBootstrapper.Model.PreviousOMViewerInstallFolder = PreviousOMViewer.Item2;

            if (PreviousPFA != null)
                MontajBootstrapper.Model.PreviousPFAInstallFolder = PreviousPFA.Item2;

            if (PreviousMI != null)
                MontajBootstrapper.Model.PreviousMapInfoInstallFolder = PreviousMI.Item2;

            // Free products are offered before licensed ones are examined. The TFA branch below
            // then hides the Arc plugin option again.
            ShowFreeProducts(); // Show OMViewers, TFA and MapInfo plugin

            // The locals default to empty, so a product that was not found fails every
            // IsNullOrEmpty test below without needing a separate null check.
            string omInstallFolder = string.Empty;
            string omEduInstallFolder = string.Empty;
            string omTargetInstallFolder = string.Empty;
            string tfaInstallFolder = string.Empty;

            if (PreviousOMCore != null)
                omInstallFolder = PreviousOMCore.Item2;

            if (PreviousOMEdu != null)
                omEduInstallFolder = PreviousOMEdu.Item2;

            if (PreviousOMTarget != null)
                omTargetInstallFolder = PreviousOMTarget.Item2;

            if (PreviousTFA != null)
                tfaInstallFolder = PreviousTFA.Item2;

            // moreThanOneProduct picks the plural transfer message, previousFilesFlag records that
            // license files were copied, and arcExtensionHasLicense suppresses the free plugin
            // block further down.
            bool moreThanOneProduct = false;
            bool previousFilesFlag = false;
            bool arcExtensionHasLicense = false;
            string licensedProductName = string.Empty;
            // Collects display names for the 'will be upgraded' sentence. The order in which names
            // are added becomes their order in the sentence.
            List<string> installedProductNames = new List<string>();

            string licenseProductNameWithError = string.Empty;
            // At most two error slots exist: one for the first of Oasis montaj, Educational or
            // Target, and one for Extensions for ArcGIS.
            string licenseProductNameWithError2 = string.Empty;  // There can only be two in any case with this installer

            string licenseFilesOrErrorLocation = string.Empty;
            string licenseFilesOrErrorLocation2 = string.Empty;

            // GetTempFileName creates a unique empty file. Deleting that file frees its unique
            // path so it can be reused as a folder, which collects the copied license files.
            MainUtils.Licensing.TempLocation = Path.GetTempFileName();
            // A failed delete is ignored. If the file remains, tempFolderParent.Exists is false
            // and Create then fails.
            try
            {
                File.Delete(MainUtils.Licensing.TempLocation);
            }
            catch { }
            // One DirectoryInfo serves every CopyLicenseFiles call below, so all copied license
            // files land in this one folder.
            DirectoryInfo tempFolderParent = new DirectoryInfo(MainUtils.Licensing.TempLocation);
            if (!tempFolderParent.Exists)
            {
                tempFolderParent.Create();
            }

            // Only one of Oasis montaj, Educational or Target is examined, in that priority order.
            // They share the first error slot.
            if (!string.IsNullOrEmpty(omInstallFolder))
            {
                // Recorded before the license check so that RemovePreviousLicenseFiles can find
                // it. The error branch below clears it again.
                MontajBootstrapper.Model.PreviousOMInstallFolder = omInstallFolder;
                // The PreviousLicenseAppDetected setter notifies both single-install pages, whose
                // getters test this flag.
                PreviousLicenseAppDetected = true;

                string streamString1 = string.Empty;
                // Example: when no license files are found, hasLicense1 is false and streamString1
                // stays empty, so nothing is copied, but the option and install flag are still
                // turned on below.
                bool hasLicense1 = IsPreviousProductLicensed(omInstallFolder, ref streamString1);
                // A non-empty error string means license files exist but are locked or
                // unmaintained. Those files are not copied, and the product is not offered for
                // install.
                if (hasLicense1)
                {
                    if (!string.IsNullOrEmpty(streamString1))
                    {
                        licenseFilesOrErrorLocation = streamString1;
                        licenseProductNameWithError = "Oasis montaj";
                    }
                    else
                    {
                        licensedProductName = "Oasis montaj";
                        previousFilesFlag = true;
                        // Copies into the shared temp folder. The install's own license files stay
                        // in place until RemovePreviousLicenseFiles runs.
                        MainUtils.Licensing.CopyLicenseFiles(new DirectoryInfo(omInstallFolder), tempFolderParent);
                    }
                }
                // An error clears the previous folder, so RemovePreviousLicenseFiles leaves that
                // install's license files untouched.
                if (!string.IsNullOrEmpty(streamString1))
                    MontajBootstrapper.Model.PreviousOMInstallFolder = string.Empty;
                else
                    InstallOMCoreFlag = ShowOMCoreInstallOption = true;
            }
            else if (!string.IsNullOrEmpty(omEduInstallFolder))
            {
                // Runs only when no OMCore folder was found. The steps match the branch above,
                // using the Educational folder, flags and product label.
                MontajBootstrapper.Model.PreviousOMEduInstallFolder = omEduInstallFolder;
                PreviousLicenseAppDetected = true;

                string streamString2 = string.Empty;
                bool hasLicense2 = IsPreviousProductLicensed(omEduInstallFolder, ref streamString2);

                if (hasLicense2)
                {
                    if (!string.IsNullOrEmpty(streamString2))
                    {
                        licenseFilesOrErrorLocation = streamString2;
                        licenseProductNameWithError = "Oasis montaj - Educational";
                    }
                    else
                    {
                        licensedProductName = "Oasis montaj - Educational";
                        previousFilesFlag = true;
                        MainUtils.Licensing.CopyLicenseFiles(new DirectoryInfo(omEduInstallFolder), tempFolderParent);
                    }
                }
                if (!string.IsNullOrEmpty(streamString2))
                    MontajBootstrapper.Model.PreviousOMEduInstallFolder = string.Empty;
                else
                    InstallOMEduFlag = ShowOMEduInstallOption = true;
            }
            else if (!string.IsNullOrEmpty(omTargetInstallFolder))
            {
                // Runs only when neither an OMCore nor an Educational folder was found, with the
                // same steps for Target.
                MontajBootstrapper.Model.PreviousOMTargetInstallFolder = omTargetInstallFolder;
                PreviousLicenseAppDetected = true;

                string streamString3 = string.Empty;
                bool hasLicense3 = IsPreviousProductLicensed(omTargetInstallFolder, ref streamString3);

                if (hasLicense3)
                {
                    if (!string.IsNullOrEmpty(streamString3))
                    {
                        licenseFilesOrErrorLocation = streamString3;
                        licenseProductNameWithError = "Target";
                    }
                    else
                    {
                        licensedProductName = "Target";
                        previousFilesFlag = true;
                        MainUtils.Licensing.CopyLicenseFiles(new DirectoryInfo(omTargetInstallFolder), tempFolderParent);
                    }
                }
                if (!string.IsNullOrEmpty(streamString3))
                    MontajBootstrapper.Model.PreviousOMTargetInstallFolder = string.Empty;
                else
                    InstallOMTargetFlag = ShowOMTargetInstallOption = true;
            }
            // Extensions for ArcGIS is checked independently of the three products above. It takes
            // the first error slot if that slot is free, and the second one otherwise.
            if (!string.IsNullOrEmpty(tfaInstallFolder))
            {
                // The switch lowercases its argument, so this call reaches the arcgis case. That
                // case may set InstallTFAFlag and a conflict warning, and the license result below
                // then overwrites InstallTFAFlag.
                ShowLicensedProducts("ArcGIS");
                MontajBootstrapper.Model.PreviousTFAInstallFolder = tfaInstallFolder;
                PreviousLicenseAppDetected = true;

                string streamString4 = string.Empty;
                bool hasLicense4 = IsPreviousProductLicensed(tfaInstallFolder, ref streamString4);
                if (hasLicense4)
                {
                    if (!string.IsNullOrEmpty(streamString4))
                    {
                        if (string.IsNullOrEmpty(licenseFilesOrErrorLocation))
                        {
                            licenseFilesOrErrorLocation = streamString4;
                            licenseProductNameWithError = "Extensions for ArcGIS";
                        }
                        else
                        {
                            // Example: an OMCore license error already fills slot one, so a TFA
                            // error goes to slot two, and both names appear in the warning
                            // sentence.
                            licenseFilesOrErrorLocation2 = streamString4;
                            licenseProductNameWithError2 = "Extensions for ArcGIS";
                        }
                    }
                    else
                    {
                        // Copied TFA license files also turn on the transfer message, either alone
                        // or joined to an earlier product name.
                        previousFilesFlag = true;
                        if (string.IsNullOrEmpty(licensedProductName))
                            licensedProductName = "Extensions for ArcGIS";
                        else
                        {
                            // Example: "Oasis montaj and Extensions for ArcGIS". The plural
                            // message is chosen later by moreThanOneProduct.
                            licensedProductName = string.Format(_("{0} and Extensions for ArcGIS"), licensedProductName);
                            moreThanOneProduct = true;
                        }
                        MainUtils.Licensing.CopyLicenseFiles(new DirectoryInfo(tfaInstallFolder), tempFolderParent);
                    }
                }

                // Extensions for ArcGIS and Plugin for ArcGIS cannot both be installed, so the
                // plugin is switched off whenever the extension exists.
                InstallPFAFlag = false;
                // Clearing the plugin option has no side effect on the extension option, because
                // that setter clears the other option only when it receives true.
                ShowArcPluginInstallOption = false;
                if (!string.IsNullOrEmpty(streamString4))
                {
                    MontajBootstrapper.Model.PreviousTFAInstallFolder = string.Empty;
                    // With a license error, TFA is not selected for install and its previous
                    // folder has been blanked just above, so RemovePreviousLicenseFiles skips it.
                    InstallTFAFlag = false;
                }
                else
                {
                    InstallTFAFlag = true;
                    // Set whenever no error string came back, including when no license files were
                    // found. Any TFA install without a license error therefore skips the free
                    // plugin block below.
                    arcExtensionHasLicense = true;
                }
            }
            // The install-flag test means a product whose license was in error is named only if
            // its flag was already true from earlier state.
            if (InstallOMCoreFlag && !string.IsNullOrEmpty(omInstallFolder))
                installedProductNames.Add("Oasis montaj");
            if (InstallOMEduFlag && !string.IsNullOrEmpty(omEduInstallFolder))
                installedProductNames.Add("Oasis montaj - Educational");
            if (InstallOMTargetFlag && !string.IsNullOrEmpty(omTargetInstallFolder))
                installedProductNames.Add("Target");
            if (InstallTFAFlag && !string.IsNullOrEmpty(tfaInstallFolder))
                installedProductNames.Add("Extensions for ArcGIS");

            //Either show display a message that gives the user the opportunity to skip through the license page or show the license
            //page with the license information already populated
            if (previousFilesFlag)
            {
                // These setters disable Back and hide the products page, so the wizard moves on
                // with the transferred licenses instead of asking for keys.
                IsLicenseUpgradeMessageVisible = true;
                IsLicenseUpgrade = true;
                SingleInstallProductsEnabled = false;

                // Example: a join such as 'X and Y' earlier set moreThanOneProduct, which selects
                // the plural 'licenses' sentence here.
                if (moreThanOneProduct)
                    UpgradeLicenseMessage = string.Format(_("Currently installed {0} licenses will be transferred."), licensedProductName);
                else
                    UpgradeLicenseMessage = string.Format(_("Currently installed {0} license will be transferred."), licensedProductName);

                // The model points at the temp folder that holds the copies, not at any original
                // install folder.
                MontajBootstrapper.Model.PreviousLicenseLocation = MainUtils.Licensing.TempLocation;

                IsProductUpgrade = true;
                IsProductUpgradePreEightThree = true;
            }
            else if (!PreviousLicenseAppDetected)
                SingleInstallProductsEnabled = true;

            //Check if OMViewer is installed and set model -- this is free so no checks needed
            if (!string.IsNullOrEmpty(MontajBootstrapper.Model.PreviousOMViewerInstallFolder))
            {
                // The viewer needs no license, so finding its folder is enough to mark an upgrade
                // and select it for install.
                InstallOMViewerFlag = true;
                IsProductUpgrade = true;
                IsProductUpgradePreEightThree = true;
                SingleInstallProductsEnabled = false;
                installedProductNames.Add("Oasis montaj Viewer");
            }

            //Check if Map Info plugin is installed and set model -- this is free so no checks needed
            if (!string.IsNullOrEmpty(MontajBootstrapper.Model.PreviousMapInfoInstallFolder))
            {
                // Example: a plugin folder exists but no valid host application is found, so
                // InstallMIFlag is false while the product is still named in the upgrade sentence.
                InstallMIFlag = MainUtils.AppValidation.IsValidMapInfoInstalled();
                IsProductUpgrade = true;
                IsProductUpgradePreEightThree = true;
                SingleInstallProductsEnabled = false;
                installedProductNames.Add("Plugin for MapInfo");
            }

            //Check if PFA is installed and set model -- this is free so no checks needed
            if (!arcExtensionHasLicense)
                if (!string.IsNullOrEmpty(MontajBootstrapper.Model.PreviousPFAInstallFolder))
                {
                    // Skipped when a TFA install without license errors was found, because the
                    // extension and the plugin are not offered together.
                    InstallPFAFlag = MainUtils.AppValidation.IsValidArcDesktopInstalled();
                    IsProductUpgrade = true;
                    IsProductUpgradePreEightThree = true;
                    SingleInstallProductsEnabled = false;
                    installedProductNames.Add("Plugin for ArcGIS");
                }

            //Message the user about which product they are upgrading
            string productString = string.Empty;
            // Joins the names as "A", "A and B" or "A, B and C". The last item gets "and" and
            // earlier items get commas.
            for (int i = 0; i < installedProductNames.Count; i++)
            {
                // With one name the loop ends after i == 0. With two, index 1 is the last and is
                // joined with 'and', giving 'A and B'.
                if (i == 0)
                {
                    productString = installedProductNames[i];
                    continue;
                }
                else if (i < installedProductNames.Count - 1)
                {
                    productString = string.Format("{0}, {1}", productString, installedProductNames[i]);
                }
                else
                {
                    productString = string.Format("{0} and {1}", productString, installedProductNames[i]);
                }
            }

            if (!string.IsNullOrEmpty(productString))
            {
                IsProductUpgrade = true;
                IsProductUpgradePreEightThree = true;
                // This sentence, like the two license warnings below, is formatted without _, so
                // it is not looked up in the resource table.
                UpgradeProductMessage = string.Format("{0} will be upgraded.", productString);
            }


            // Both flags receive the same value. Because IsPatch returns true, the expression is
            // false and both are cleared on this path.
            if (IsProductUpgradePreEightThree)
                ShowArcInstallOption = ArcInstallFlag = LicenseOMProductRequestedToBeInstalled() && !ArcDetection.HasAnyArcProductExceptEngineBeforeTenThree() && !IsPatch;
            
            // On Windows 8 or later, a shown Arc option is unticked when .NET 3.5 is missing.
            // DotNetOnWindowsEightVisible applies the same three tests to decide whether to show
            // its notice.
            if (!IsLessThanWindowsEight)
                if (ShowArcInstallOption)
                    if (!MainUtils.Utilities.DotNetThreeFiveInstalled())
                        ArcInstallFlag = false;

            //An upgrade is happening and we have found locked license files. Prompt the users
            if (!string.IsNullOrEmpty(licenseFilesOrErrorLocation))
            {
                // Starts as the bare product name and is replaced by a full sentence in either
                // branch below.
                string licensewarnings = licenseProductNameWithError;
                LicenseValidationWhenUpgradeText = licenseFilesOrErrorLocation;
                LicenseValidationErrorFirstLabelText = licenseProductNameWithError;
                if (!string.IsNullOrEmpty(licenseFilesOrErrorLocation2))
                {
                    LicenseValidationWhenUpgradeExtraText = licenseFilesOrErrorLocation2;
                    LicenseValidationErrorSecondLabelText = licenseProductNameWithError2;
                    licensewarnings = string.Format("{0} and {1} will not be upgraded because the licenses is either locked or unmaintained.", licenseProductNameWithError, licenseProductNameWithError2);
                }
                else
                {
                    licensewarnings = string.Format("{0} will not be upgraded because the license is either locked or unmaintained.", licenseProductNameWithError);
                }

                // During an upgrade, the blocked products become a warning and the rest continues.
                // Otherwise LicenseValidationWhenUpgrade, which blocks NewInstallEnabled, is
                // raised and false is returned.
                if (IsProductUpgrade)
                {
                    IsProductUpgradeWarning = true;
                    UpgradeWarningLicenseErrorText = licensewarnings;
                    IsLicenseUpgrade = true;
                    SingleInstallProductsEnabled = false;
                }
                else
                {
                    LicenseValidationWhenUpgrade = true;
                    return false; // Stop all
                }
            }
            return true; // Means all good, OK to continue;
        }

        /// <summary>
        /// An empty location counts as unlicensed, and the error string is left unchanged.
        /// </summary>
        bool IsPreviousProductLicensed(string location, ref string error)
        {
            if (string.IsNullOrEmpty(location))
                return false;

            // The error string is passed on by reference, so whatever the licensing check writes
            // reaches the caller unchanged.
            return MainUtils.Licensing.ContainsLicenseFiles(location, ref error, true);
        }

        /// <summary>
        /// Size figures are fixed display text. The first matching case wins, so the case order
        /// decides which size is shown when several flags are set.
        /// </summary>
        private void SetInstallDiskSpaceMessage()
        {
            // This method runs from the InstallDirectory setter, which can be reached before a
            // folder is chosen. An empty path would make DriveInfo throw.
            if (string.IsNullOrEmpty(InstallDirectory))
                return;
            
            // Example: with the static switches in this class (ExtensionType None, both Arc
            // switches false), ArcInstallFlag false falls through to the ExtensionType.None case
            // and shows 325 MB. ArcInstallFlag true shows 2.5 GB.
            Tuple<double, string> availableSpace = GetAvailableSpace(InstallDirectory);
            string installSize = "2 GB";

            if (ArcInstallFlag)
            {
                installSize = "2.5 GB";
            }
            else if (ExtensionType == ExtensionType.Educational)
            {
                installSize = "850 MB";
            }
            else if (IsExtensionForArcGIS)
            {
                installSize = "225 MB";
            }
            else if (IsPluginForArcGIS)
            {
                installSize = "200 MB";
            }
            else if (ExtensionType == ExtensionType.None)
            {
                installSize = "325 MB";
            }
            else if (IsPluginForMapInfo)
            {
                installSize = "150 MB";
            }
            else if (IsGXDeveloper)
            {
                installSize = "225 MB";
            }
            else if (IsDapServer)
            {
                installSize = "150 MB";
            }
            else if (IsDapPortal)
            {
                installSize = "150 MB";
            }

            // The placeholders are ordered so the required size ({2}) comes first in the text.
            // Example: "2 GB free space is required (35.4 GB available)".
            InstallDiskSpaceMessage = string.Format(_("{2} free space is required ({0:0.##} {1} available)"), availableSpace.Item1, availableSpace.Item2, installSize);
        }

        /// <summary>
        /// No empty-path guard exists here, so TempDirectory must already be set when this runs.
        /// </summary>
        private void SetTempDiskSpaceMessage()
        {
            // IsExtensionForArcGIS and IsPluginForArcGIS are both fixed at false, so the
            // recommended size here is 1 GB.
            Tuple<double, string> availableSpace = GetAvailableSpace(TempDirectory);
            string installSize = "1 GB";

            if (IsExtensionForArcGIS)
            {
                installSize = "500 MB";
            }
            else if (IsPluginForArcGIS)
            {
                installSize = "300 MB";
            }

            // Unlike the install message, the size is argument {0} here. Example: '1 GB free space
            // is recommended (12.5 GB available)'.
            TempDiskSpaceMessage = string.Format(_("{0} free space is recommended ({1:0.##} {2} available)"), installSize, availableSpace.Item1, availableSpace.Item2);
        }

        /// <summary>
        /// Space is measured on the root of the path's drive, so the folder itself does not need to
        /// exist yet.
        /// </summary>
        private Tuple<double, string> GetAvailableSpace(string path)
        {
            // A relative path has an empty root, and a network-share root is not a drive letter.
            // DriveInfo rejects both by throwing, and neither caller catches the exception.
            DriveInfo driveInfo = new DriveInfo(Path.GetPathRoot(path));

            // AvailableFreeSpace is the space open to the current user, which can be less than the
            // drive's total free space when disk quotas apply.
            return ConvertSize(driveInfo.AvailableFreeSpace);
        }

        /// <summary>
        /// Uses 1024-based units. Example: 3,221,225,472 bytes is larger than 1024³, so it is shown
        /// as 3 GB. Exactly 1024³ bytes falls through to 1024 MB, because each test is strictly
        /// greater than.
        /// </summary>
        private Tuple<double, string> ConvertSize(long iSize)
        {
            string sSize;
            double displaySize = 0;

            if (iSize > 1024 * 1024 * 1024)
            {
                displaySize = (double)iSize / (1024 * 1024 * 1024);
                sSize = "GB";
            }
            else if (iSize > 1024 * 1024)
            {
                displaySize = (double)iSize / (1024 * 1024);
                sSize = "MB";
            }
            else if (iSize > 1024)
            {
                // Example: 1,536 bytes is above 1024 but not above 1024², so it becomes 1.5 KB.
                displaySize = (double)iSize / (1024);
                sSize = "KB";
            }
            else
            {
                // Any value of 1024 or less, including zero, is returned unchanged with the unit
                // B.
                displaySize = (double)iSize;
                sSize = "B";
            }

            return Tuple.Create(displaySize, sSize);
        }

        #region What needs to be installed?

        /// <summary>
        /// No equality guard: every assignment notifies, even when the value is unchanged.
        /// </summary>
        private bool canInstall;
        public bool CanInstall
        {
            get { return canInstall; }

            set
            {
                canInstall = value;
                OnPropertyChanged("CanInstall");
            }
        }

        /// <summary>
        /// During Applying, closing the window asks for confirmation instead of exiting. In any
        /// other state it closes at once.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                // Created on first read and cached in closeCommand, so every binding shares one
                // instance.
                return closeCommand ?? (closeCommand = new RelayCommand(param =>
                {
                    // State is read when the command runs, not when it was created, so the same
                    // instance behaves differently as the install progresses.
                    if (State == InstallationState.Applying)
                    {
                        // CancelPrompt stays true while the dialog is open, so views bound to it
                        // can react to the pending cancel question.
                        CancelPrompt = true;
                        // The lock serializes the read and write of Canceled against any other
                        // code that locks this same object.
                        lock (this)
                        {
                            // MessageBox.Show blocks until the user answers, and the wizard window
                            // is its owner. Only a Yes answer sets Canceled.
                            Canceled = (MessageBoxResult.Yes == MessageBox.Show(MontajBootstrapper.View, "Are you sure you want to cancel?", InstallerDescription, MessageBoxButton.YesNo, MessageBoxImage.Asterisk));

                            if (Canceled)
                            {
                                try
                                {
                                    // Creating the watcher file signals cancellation to any
                                    // component watching that path. An existing file is left in
                                    // place, and failures are ignored.
                                    string fileWatcherLocation = MainUtils.Utilities.FileWatcher;
                                    if (!File.Exists(fileWatcherLocation))
                                        File.Create(fileWatcherLocation);
                                }
                                catch { }
                            }
                        }
                        // Reset after the lock is released, whatever the user answered.
                        CancelPrompt = false;
                    }
                    else
                    {
                        // Outside Applying, the window closes without a prompt and without writing
                        // the watcher file.
                        MontajBootstrapper.View.Close();
                    }
                }));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                // The command can execute only while Applying, and CancelEnabled mirrors that
                // condition.
                return cancelCommand ?? (cancelCommand = new RelayCommand(param =>
                {
                    // Follows the same sequence as CloseCommand's Applying branch, but the prompt
                    // text goes through _ and the command is given a CanExecute predicate.
                    CancelPrompt = true;
                    lock (this)
                    {
                        Canceled = (MessageBoxResult.Yes == MessageBox.Show(MontajBootstrapper.View, _("Are you sure you want to cancel?"), InstallerDescription, MessageBoxButton.YesNo, MessageBoxImage.Asterisk));

                        if (Canceled)
                        {
                            try
                            {
                                string fileWatcherLocation = MainUtils.Utilities.FileWatcher;
                                if (!File.Exists(fileWatcherLocation))
                                    File.Create(fileWatcherLocation);
                            }
                            catch { }
                        }
                    }
                    CancelPrompt = false;
                }, param => State == InstallationState.Applying));
            }
        }

        /// <summary>
        /// Removes a supported older ArcEngine through msiexec, and blocks until it exits. Any
        /// other version gets a message asking the user to uninstall it by hand, and nothing is
        /// run.
        /// </summary>
        public void UnInstallOldArcEngine()
        {
            // Only three engine versions, 9.3, 9.2 and 10.0, map to an uninstall argument. The
            // fixed product codes in those arguments are passed to msiexec unchanged.
            Process installProc = new Process();

            // SpecialFolder.System is the Windows system directory, so msiexec.exe is taken from
            // there.
            string windowsFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string processToUninstallArc = "msiexec.exe";
            string uninstallArgs = "";

            // The engine's version string is converted to a Version, and only its Major and Minor
            // parts are compared below.
            Version arcEngineVersion = ArcDetection.ConvertToVersion(ArcDetection.GetEngineVersionString());

            // Example: a version of 10.1 matches no case and shows the manual-uninstall message.
            // Version 9.3.1 matches the first case, because the build part is ignored.
            if (arcEngineVersion.Major == 9 && arcEngineVersion.Minor == 3)
            {
                // /qb runs msiexec with a basic progress UI and no interactive prompts.
                uninstallArgs = "/uninstall {993E1907-DC8A-485F-B724-9BCD3F9EA468} /qb";
            }
            else if (arcEngineVersion.Major == 9 && arcEngineVersion.Minor == 2)
            {
                uninstallArgs = "/uninstall {9B139B36-F1FF-4DB8-89F9-4DA3D5C12BE8} /qb";
            }
            else if (arcEngineVersion.Major == 10 && arcEngineVersion.Minor == 0)
            {
                uninstallArgs = "/uninstall {4384DA75-4135-4B0F-8B56-37BB281CAAE8} /qb";
            }
            else
            {
                MessageBox.Show(MontajBootstrapper.View, _("The version of ArcEngine you have installed cannot be automatically uninstalled. Please manually uninstall it before proceeding."), InstallerDescription, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // msiexec is launched from the system folder by full path rather than found through
            // PATH.
            installProc.StartInfo.FileName = Path.Combine(windowsFolder, processToUninstallArc);
            installProc.StartInfo.Arguments = uninstallArgs;
            installProc.Start();

            // Blocks the calling thread until msiexec exits. If this runs on the UI thread, the
            // wizard does not respond until then.
            installProc.WaitForExit();
        }

        private void LaunchOMNow()
        {
            try
            {
                // Path.Combine with a one-element array returns that element, so binFolder is
                // simply InstallDirectory\bin.
                string binFolder = Path.Combine(new string[] { Path.Combine(InstallDirectory, "bin") });
                // ProcessAsUser launches the application as the signed-in user rather than with
                // the installer's rights.
                ProcessAsUser.Launch(Path.Combine(binFolder, "om.exe"), binFolder);
                // Logged only after a successful launch, because an exception skips straight to
                // the catch.
                MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Launch OM: " + Path.Combine(binFolder, "om.exe"));
            }
            catch (Exception e)
            {
                // Any failure is reported with the full exception text, including the stack trace,
                // in a message box with no owner window.
                MessageBox.Show(e.ToString());
            }
        }

        private void CreateShortcutsNow()
        {
            try
            {
                // Targets om.exe under InstallDirectory\bin, so InstallDirectory must already hold
                // the final folder when this runs.
                MainUtils.Utilities.AddDesktopShortcut(ProductName, Path.Combine(Path.Combine(InstallDirectory, "bin"), "om.exe"), "om.exe");
            }

            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        public void DeleteShortcutsNow()
        {
            try
            {
                MainUtils.Utilities.RemoveDesktopShortcut(ProductName);
                // Runs after the desktop shortcut is removed. If that first call throws, the start
                // menu shortcuts are left untouched.
                MainUtils.Utilities.DeleteAllStartMenuShortcuts(this);
            }

            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private void ViewReleaseNotesNow()
        {
            // The URL comes from the shared model and is opened through
            // QualeRoUtilities.AuthenticateAndNavigate rather than launched directly.
            QualeRoUtilities.AuthenticateAndNavigate(MontajBootstrapper.Model.ReleaseNotesURL);
        }

        /// <summary>
        /// Release notes open before the window closes, so the navigation starts while the
        /// installer process is still running.
        /// </summary>
        public ICommand FinishCommand
        {
            get
            {
                return finishCommand ?? (finishCommand = new RelayCommand(param =>
                {
                    // When ViewReleaseNotes is false, the window closes without any navigation.
                    if (ViewReleaseNotes)
                    {
                        ViewReleaseNotesNow();
                    }

                    MontajBootstrapper.View.Close();
                }));
            }
        }

        public void CreateAllShortcuts()
        {
            // Delegates to the child view model, which holds the shortcut logic.
            InstallationViewModel.CreateShortcuts();
        }

        #endregion

        #region Previous product installed

        public bool PreviousVersionInstalled
        {
            get
            {
                // Queried again on every read with no caching, and nothing in this class raises a
                // notification for it.
                string location = Utilities.PreviousVersion.GetPreviousInstallLocation();
                return (!string.IsNullOrEmpty(location)) ? true : false;
            }
        }

        private string previousVersionMessage;
        /// <summary>
        /// A value set explicitly takes precedence. Otherwise the message is built on each read and
        /// is never cached. An empty string means no previous product was found.
        /// </summary>
        public string PreviousVersionMessage
        {
            get
            {
                // previousVersionMessage is empty at first, so reads take the computed branch
                // until a caller assigns a non-empty value.
                if (string.IsNullOrEmpty(previousVersionMessage))
                {
                    //If there is a previous version installed then show the message for upgrading/replacing that version
                    string previousProductCode = Utilities.PreviousVersion.GetPreviousInstalledProductCode();

                    MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "previousProductCode:" + previousProductCode);

                    if (string.IsNullOrEmpty(previousProductCode))
                        return "";

                    // The product code is resolved to a display name under RegistryProductName.
                    // Both lookups and their log lines repeat on every read.
                    string previousName = MSI.FindApplicationNameByProductCode(previousProductCode, RegistryProductName);

                    MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "previousName:" + previousName);

                    if (string.IsNullOrEmpty(previousName))
                        return "";

                    // Because IsPatch returns true, the 'updated to' wording is the one chosen.
                    if (IsPatch)
                        return string.Format(_("Your current version of {0} will be updated to {1} {2}"), previousName, ProductName, InstallationViewModel.Version);
                    else
                        return string.Format(_("Your current version of {0} will be replaced with {1} {2}"), previousName, ProductName, InstallationViewModel.Version);
                }
                else
                {
                    return previousVersionMessage;
                }
            }

            set
            {
                if (previousVersionMessage != value)
                {
                    previousVersionMessage = value;
                    OnPropertyChanged("PreviousVersionMessage");
                }
            }
        }

        public bool ArcProductInstalled
        {
            // Detected again on every read, and nothing notifies bindings when the result changes.
            get { return ArcDetection.HasAnyArcProductExceptEngineBeforeTenThree(); }
        }

        private bool isLessThanWindowsEight;
        public bool IsLessThanWindowsEight
        {
            get
            {
                return isLessThanWindowsEight;
            }
            set
            {
                isLessThanWindowsEight = value;
                // The two .NET notices read this flag, so their bindings are refreshed with it.
                OnPropertyChanged("IsLessThanWindowsEight");
                OnPropertyChanged("DotNetOnWindowsEightVisible");
                OnPropertyChanged("InstallEsriWarningDotNetVisible");
            }
        }

        public bool ArcEngineBeforeTenOneInstalled
        {
            get { return ArcDetection.HasEngineBeforeTenOne(); }
        }

        private bool showArcInstallOption;
        public bool ShowArcInstallOption
        {
            get
            {
                return showArcInstallOption;
            }
            set
            {
                // The guard skips all four notifications when the value is unchanged.
                if (showArcInstallOption != value)
                {
                    showArcInstallOption = value;
                    OnPropertyChanged("ShowArcInstallOption");
                    OnPropertyChanged("ShowArcInstallOptionFromModifyInstall");
                    OnPropertyChanged("DotNetOnWindowsEightVisible");
                    OnPropertyChanged("InstallEsriWarningDotNetVisible");
                }
            }
        }

        public bool ShowArcInstallOptionFromModifyInstall
        {
            get
            {
                // Fixed at false, so InstallEsriWarningDotNetVisible, which tests it, returns
                // false as well.
                return false;
            }
        }

        public bool ShowInstallLocationOption
        {
            get
            {
                return false;
            }
        }

        public bool ShowMessageForArcUsersOnLessThanVersion10
        {
            get
            {
                return false;
            }
        }

        public bool IsPatch
        {
            get
            {
                // Always true. BackEnabled, IsSkippedLicense, both single-install page getters,
                // InstallConditionsFailed and the Arc option checks all read it, so Back stays
                // off, IsSkippedLicense reads true and both single-install pages stay hidden.
                bool retVal = true;

                return retVal;
            }
        }

        private bool showPermissionCheckbox = true;
        public bool ShowPermissionCheckbox
        {
            get
            {
                // Reads return false whatever the field holds. Assignments, such as the one in
                // IsSkippedLicense, still store the value and notify.
                return false;
            }
            set
            {
                if (showPermissionCheckbox != value)
                {
                    showPermissionCheckbox = value;
                    OnPropertyChanged("ShowPermissionCheckbox");
                }
            }
        }

        public bool LicensedProduct
        {
            // ExtensionType is fixed at None, so the first term is false and this returns false.
            get { return ExtensionType != ExtensionType.None && !IsPluginForArcGIS && !IsGXDeveloper && !IsPluginForMapInfo && !IsDapPortal && !IsDapServer; }
        }

        public bool NewInstallEnabled
        {
            get
            {
                // The new-install page is hidden while any page that must come first is showing.
                // These are the sign-in, single-install, security files, storage folder and
                // upgrade license validation pages.
                return InstallConditionsFailed || SignInOptionEnabled || SingleInstallLicenseEnabled || SingleInstallProductsEnabled || SecurityFilesEnabled || DAPDataFolderEnabled || LicenseValidationWhenUpgrade ? false : newInstallEnabled;
            }

            set
            {
                if (newInstallEnabled != value)
                {
                    // Only the raw flag changes here. The getter still applies every blocker on
                    // the next read.
                    newInstallEnabled = value;
                    OnPropertyChanged("NewInstallEnabled");
                }
            }
        }


        private bool isOnline;
        /// <summary>
        /// Going offline counts as signed in, so an offline user is never blocked by the sign-in
        /// page.
        /// </summary>
        public bool IsOnline
        {
            get { return isOnline; }
            set
            {
                if (isOnline != value)
                {
                    isOnline = value;
                    if (!isOnline)
                    {
                        // signInOptionEnabled is left alone, but SignInOptionEnabled still reads
                        // false, because IsSignedIn returns true while offline.
                        IsSignedIn = true;
                    }
                    else
                    {
                        string fullName = string.Empty;
                        // The IsSignedIn setter fires its own notifications here, and the list
                        // below fires several of them again.
                        IsSignedIn = QualeRoUtilities.IsSignedIn(ref fullName);

                        MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "fullname" + fullName);

                        // Only a signed-in result sets the name. Its setter also rebuilds the
                        // welcome text.
                        if (IsSignedIn)
                            UserFullName = fullName;

                        // The backing field is assigned directly, and the notifications below
                        // report the change once for all dependents.
                        signInOptionEnabled = !IsSignedIn;
                    }

                    OnPropertyChanged("IsOnline");
                    OnPropertyChanged("UserFullName");
                    OnPropertyChanged("IsSignedIn");
                    OnPropertyChanged("SignInOptionEnabled");
                    OnPropertyChanged("DatabaseInformationEnabled");
                    OnPropertyChanged("DataFolderEnabled");
                    OnPropertyChanged("SingleInstallLicenseEnabled");
                    OnPropertyChanged("SingleInstallProductsEnabled");
                    OnPropertyChanged("NewInstallEnabled");
                }
            }
        }

        private bool signedIn;
        public bool IsSignedIn
        {
            // Matches the IsOnline setter: while offline, this always reads true regardless of the
            // stored value.
            get
            {
                if (!isOnline)
                    return true;

                return signedIn;
            }

            set
            {
                // Stored even while offline, where the getter ignores it. The stored value takes
                // effect once IsOnline becomes true again.
                signedIn = value;
                OnPropertyChanged("IsSignedIn");
                OnPropertyChanged("SignInOptionEnabled");
                OnPropertyChanged("DatabaseInformationEnabled");
                OnPropertyChanged("DataFolderEnabled");
                OnPropertyChanged("NewInstallEnabled");
            }
        }

        private bool signInOptionEnabled;
        /// <summary>
        /// Example: any state other than DetectedAbsent, such as Applying, returns false whatever
        /// the field holds, so the sign-in page cannot appear during an install.
        /// </summary>
        public bool SignInOptionEnabled
        {
            // The sign-in page appears only on a fresh machine (DetectedAbsent), when the install
            // checks passed and the user is not signed in.
            get { return IsSignedIn || InstallConditionsFailed || State != InstallationState.DetectedAbsent ? false : signInOptionEnabled; }
            set
            {
                // Stored without a guard. Each dependent page listed below is re-queried, because
                // its getter tests SignInOptionEnabled.
                signInOptionEnabled = value;
                OnPropertyChanged("SignInOptionEnabled");
                OnPropertyChanged("DataFolderEnabled");
                OnPropertyChanged("NewInstallEnabled");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
            }
        }

        public bool ShowLicensePageForChange
        {
            // The backing field is declared further down, with the single-installer fields. The
            // setter notifies on every assignment.
            get { return showLicensePageForChange; }
            set
            {
                showLicensePageForChange = value;
                OnPropertyChanged("ShowLicensePageForChange");
            }
        }
        #endregion

        #region Status of install
        public bool InstallExistsEnabled
        {
            // Asks the child view model's UninstallCommand. The State setter refreshes this
            // binding.
            get { return InstallationViewModel.UninstallCommand.CanExecute(this); }
        }

        public bool InstallFinishedEnabled
        {
            // True in both end states, so the finish page appears after a success or a failure.
            get { return State == InstallationState.Applied || State == InstallationState.Failed; }
        }

        public bool InstallFailed
        {
            get { return State == InstallationState.Failed; }
        }

        public bool InstallSuccessful
        {
            // The success variants split on ShowCreateShortcuts. The finish page shows app options
            // only when a launchable product was installed.
            get { return State == InstallationState.Applied && InstallationViewModel.CurrentAction == LaunchAction.Install && ShowCreateShortcuts; }
        }

        public bool InstallSuccessfulNoApp
        {
            // After an applied install, exactly one of InstallSuccessful and
            // InstallSuccessfulNoApp is true, because they differ only in ShowCreateShortcuts.
            get { return State == InstallationState.Applied && InstallationViewModel.CurrentAction == LaunchAction.Install && !ShowCreateShortcuts; }
        }

        public bool ShowReleaseNotes
        {
            get
            {
                //No viewing of release notes if its a reinstall... release notes might require use of apps.
                return State == InstallationState.Applied && InstallationViewModel.CurrentAction == LaunchAction.Install && !Reinstall;
            }
        }

        /// <summary>
        /// The two summary flags are written by SetInstalledAppMessages. The guarded setters raise
        /// nothing when the value is unchanged.
        /// </summary>
        private bool showInstalledAppsMessage;
        public bool ShowInstalledAppsMessage
        {
            get
            {
                return showInstalledAppsMessage;
            }
            set
            {
                if (value != showInstalledAppsMessage)
                {
                    showInstalledAppsMessage = value;
                    OnPropertyChanged("ShowInstalledAppsMessage");
                }
            }
        }

        private bool showRemovedAppsMessage;
        public bool ShowRemovedAppsMessage
        {
            get
            {
                return showRemovedAppsMessage;
            }
            set
            {
                if (value != showRemovedAppsMessage)
                {
                    showRemovedAppsMessage = value;
                    OnPropertyChanged("ShowRemovedAppsMessage");
                }
            }
        }

        /// <summary>
        /// Written by SetOptionalPackagesMessage on every call, whether true or false.
        /// </summary>
        private bool showFailedToInstallOptionalPackage;
        public bool ShowFailedToInstallOptionalPackage
        {
            get
            {
                return showFailedToInstallOptionalPackage;
            }
            set
            {
                if (value != showFailedToInstallOptionalPackage)
                {
                    showFailedToInstallOptionalPackage = value;
                    OnPropertyChanged("ShowFailedToInstallOptionalPackage");
                }
            }
        }

        public bool ShowReleaseNotesNoApp
        {
            get
            {
                // This getter and ShowLaunchApplication below are fixed at false.
                return false;
            }
        }

        public bool ShowLaunchApplication
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Shortcuts are offered after a completed install of a licensed Oasis montaj-family
        /// product or the Viewer, but not after a reinstall.
        /// </summary>
        public bool ShowCreateShortcuts
        {
            get
            {
                if (State == InstallationState.Applied &&
                    InstallationViewModel.CurrentAction == LaunchAction.Install)
                {
                    // Example: Applied, the Install action, InstallOMViewerFlag true and Reinstall
                    // false return true. The same state with Reinstall true returns false.
                    if (LicenseOMProductRequestedToBeInstalled() || InstallOMViewerFlag)
                        return !Reinstall;
                }

                return false;
            }
        }

        public bool InstallInstallingEnabled
        {
            // Refreshed by the State setter, like the other state-derived getters here.
            get { return State == InstallationState.Applying; }
        }

        public bool CancelEnabled
        {
            // Reading this also creates CancelCommand if it does not exist yet.
            get { return CancelCommand.CanExecute(this); }
        }

        private bool cancelprompt;

        public bool CancelPrompt
        {
            get
            {
                return cancelprompt;
            }
            set
            {
                if (cancelprompt != value)
                {
                    cancelprompt = value;
                    OnPropertyChanged("CancelPrompt");
                }
            }
        }

        private bool canceled;

        public bool Canceled
        {
            get
            {
                return canceled;
            }
            set
            {
                if (canceled != value)
                {
                    canceled = value;
                    OnPropertyChanged("Canceled");
                }
            }
        }
        #endregion

        #region Product Info
        public bool MontajVisible
        {
            get
            {
                // IsSingle returns true, so this returns false. TargetVisible likewise reads
                // IsTarget, which is false.
                if (IsSingle)
                    return false;
                else
                    return IsMontaj;
            }
        }
        public bool TargetVisible 
        { 
            get { return IsTarget; } 
        }

        public bool SingleVisible 
        { 
            get { return IsSingle; } 
        }

        public bool ArcGISVisible 
        { 
            get { return IsArcGISInstall; } 
        }

        public bool ExtensionsForArcGISVisible 
        { 
            get { return IsExtensionForArcGIS; } 
        }

        public bool PluginForArcGISVisible 
        { 
            get { return IsPluginForArcGIS; } 
        }

        public bool PluginForMapInfoVisible 
        { 
            get { return IsPluginForMapInfo; } 
        }

        public bool GXDeveloperVisible 
        { 
            get { return IsGXDeveloper; } 
        }

        public bool DapServerVisible 
        { 
            get { return IsDapServer; } 
        }

        public bool TemporaryFilesVisible
        {
            // IsGXDeveloper is fixed at false, so the temporary-files row is shown.
            get { return !IsGXDeveloper; }
        }

        public string Edition
        {
            get
            {
                // With ExtensionType None and both IsPluginForMapInfo and IsGXDeveloper false, the
                // result is an empty string.
                if (ExtensionType != ExtensionType.None)
                    return ExtensionName;
                else
                {
                    if (IsPluginForMapInfo || IsGXDeveloper)
                        return ProductName;
                    else
                        return string.Empty;
                }
            }
        }

        public string TopColor
        {
            get
            {
                // The tests run in a fixed order and the first match returns, so with IsSingle
                // true the first branch always wins. The values use the #AARRGGBB form that WPF
                // accepts for colors.
                if (IsSingle)
                    return "#ff0067ac";
                if (IsMontaj)
                    return "#fff15a22";

                if (IsArcGISInstall)
                    return "#ff66ad53";

                if (IsDapPortal)
                    return "#ff0067ac";

                if (IsDapServer)
                    return "#ff0067ac";

                if (IsPluginForMapInfo || IsGXDeveloper)
                    return "#ff0e5286";

                return "#fffcaf17";
            }
        }

        public string BottomColor
        {
            get
            {
                // Same test order as TopColor, so the same first branch wins.
                if (IsSingle)
                    return "#ff0067ac";

                if (IsMontaj)
                    return "#fff58220";

                if (IsArcGISInstall)
                    return "#ff6fb35d";

                if (IsDapPortal)
                    return "#ff0067ac";

                if (IsDapServer)
                    return "#ff0067ac";

                if (IsPluginForMapInfo || IsGXDeveloper)
                    return "#ff0e5286";

                return "#fff6d809";
            }
        }

        public Connectivity ConnectivityState
        {
            get { return _connectivityState; }
            set
            {
                // No guard: every assignment notifies.
                _connectivityState = value;
                OnPropertyChanged("ConnectivityState");
            }
        }

        private bool installConditionsRunComplete;
        private bool installConditionsFailed;

        /// <summary>
        /// Runs the conflict checks once, on first read. Later reads return the cached result even
        /// if conditions change.
        /// </summary>
        public bool InstallConditionsFailed
        {
            get
            {
                if (!installConditionsRunComplete)
                {
                    bool retVal = false;
                    // The engine's string variables are read only on the first evaluation. Later
                    // reads use the cached result.
                    string upgradeCode = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallUpgradeCode];
                    string requestedInstallVersion = string.Empty;
                    string requestedInstallDisplayVersion = string.Empty;

                    if (!string.IsNullOrEmpty(upgradeCode) && !string.IsNullOrEmpty(requestedInstallVersion) && !string.IsNullOrEmpty(requestedInstallDisplayVersion))
                    {
                        if (MSI.SameInstallConflict(upgradeCode, requestedInstallVersion, requestedInstallDisplayVersion))
                        {
                            InstallConditionError = string.Format(GeneralInstallConflict, ProductName);
                            retVal = true;
                        }
                    }

                    // Because IsPatch returns true, patch validation runs whenever no conflict was
                    // found, and its result becomes the cached answer.
                    if (!retVal && IsPatch)
                        retVal = AppValidation.FailedValidationForPatch(RegistryProductName);

                    installConditionsFailed = retVal;

                    // Many page getters call this property, so whichever binding is evaluated
                    // first triggers the checks. After that, the result stays fixed.
                    installConditionsRunComplete = true;
                }

                return installConditionsFailed;
            }
        }

        private string installConditionError;
        public string InstallConditionError
        {
            get
            {
                // An assigned message, such as the conflict text set in InstallConditionsFailed,
                // takes precedence over the computed one.
                if (string.IsNullOrEmpty(installConditionError))
                {
                    string fullName = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainFullProductName];

                    // Both engine values must parse as versions, otherwise the Version constructor
                    // throws. ToString(4) below also needs the display version to have all four
                    // parts.
                    Version installVersion = new Version(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallVersion]);
                    Version displayInstallVersion = new Version(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallDisplayVersion]);
                    string installVersionString = installVersion.ToString(3);
                    if (installVersion.Build == 0)
                        installVersionString = installVersion.ToString(2);


                    if (installVersion != displayInstallVersion)
                        installVersionString = displayInstallVersion.ToString(4);

                    return string.Format(_("{0} {1} cannot be installed because the program to be upgraded may be \nmissing, or the upgraded patch may update a different version of the program. Verify that the program to be\nupgraded exists on your computer and that you have the correct upgrade patch."), fullName, installVersionString);
                }
                else
                {
                    return installConditionError;
                }
            }
            set
            {
                installConditionError = value;
                OnPropertyChanged("InstallConditionError");
            }
        }

        private bool showInstallSameVersionMessage;
        public bool ShowInstallSameVersionMessage
        {
            get
            {
                return showInstallSameVersionMessage;
            }
            set
            {
                // Any assignment, true or false, sets the close label, and clearing the flag does
                // not restore an earlier label.
                showInstallSameVersionMessage = value;
                // The close button label changes with this flag, so the same-version page offers
                // Close.
                CloseButtonText = _("Close");
                OnPropertyChanged("ShowInstallSameVersionMessage");
            }
        }

        public string InstallSameVersionErrorMessage
        {
            get
            {
                // Formats the version exactly as InstallConditionError does, so the example there
                // applies here too.
                string fullName = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainFullProductName];

                Version installVersion = new Version(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallVersion]);
                Version displayInstallVersion = new Version(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallDisplayVersion]);
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);


                if (installVersion != displayInstallVersion)
                    installVersionString = displayInstallVersion.ToString(4);

                return string.Format(_("{0} {1} is already installed."), fullName, installVersionString);
            }
        }

        public string InstalledApplicationMessage
        {
            get
            {
                return _("The following has been installed:");
            }
        }

        public string RemovedApplicationMessage
        {
            get
            {
                return _("The following has been removed:");
            }
        }
        public string FailedToInstallOptionalPackage
        {
            get
            {
                return _("The following failed to install:");
            }
        }

        public string WouldYouLikeToDoMessage
        {
            get
            {
                return _("Would you like to:");
            }
        }

        /// <summary>
        /// These static switches fix the product variant. Visibility, colors, disk sizes and labels
        /// throughout the class branch on them, so changing one changes every one of those paths.
        /// </summary>
        public static bool IsMontaj { get { return true; } }
        public static bool IsTarget { get { return false; } }
        public static bool IsSingle { get { return true; } }
        /// <summary>
        /// Derived from the two Arc switches, both of which are false, so this is false.
        /// </summary>
        public static bool IsArcGISInstall { get { return IsExtensionForArcGIS || IsPluginForArcGIS; } }
        public static bool IsExtensionForArcGIS { get { return false; } }
        public static bool IsPluginForArcGIS { get { return false; } }
        public static bool IsPluginForMapInfo { get { return false; } }
        public static bool IsGXDeveloper { get { return false; } }
        public static bool IsDapServer { get { return false; } }
        /// <summary>
        /// Enum ToString gives the member name, so this is "None". The two callers in this class
        /// use it only after checking that ExtensionType is not None.
        /// </summary>
        public static string ExtensionName { get { return ExtensionType.ToString(); } }
        public static ExtensionType ExtensionType => ExtensionType.None;

        public static string ProductName => "Desktop Applications";

        public static string ProductSPName
        {
            get
            {
                // Contains is checked first, so a missing variable yields an empty string. The
                // checkbox labels then end with a trailing space.
                if (MontajBootstrapper.Model.Engine.StringVariables.Contains(BurnVariables.InstallSPVersion))
                    return MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallSPVersion];

                return string.Empty;
            }
        }

        public static string FullProductName
        {
            get
            {
                // Falls back to ProductName when the engine does not define the variable. The two
                // properties below use the same fallback.
                if (MontajBootstrapper.Model.Engine.StringVariables.Contains(BurnVariables.MainFullProductName))
                    return MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainFullProductName];

                return ProductName;
            }
        }
        public static string RegistryProductName
        {
            get
            {
                // The value forms part of the registry key read in InitializeModel, and it is
                // passed to the patch validation and to the product-name lookup.
                if (MontajBootstrapper.Model.Engine.StringVariables.Contains(BurnVariables.MainProductName))
                    return MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductName];

                return ProductName;
            }
        }
        public static string ProductInstallationFolderName
        {
            get
            {
                if (MontajBootstrapper.Model.Engine.StringVariables.Contains(BurnVariables.MainProductInstallFolderName))
                    return MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductInstallFolderName];

                return ProductName;
            }
        }

        public static bool IsLicensed
        {
            get
            {
                // Queried on every read, with no caching.
                return MainUtils.Utilities.IsLicensedProductInstalled();
            }
        }

        #endregion

        #region Install/Uninstall Options
        /// <summary>
        /// The string fields start empty rather than null, so bindings to these messages never see
        /// null before the fields are first set.
        /// </summary>
        private string installDiskSpaceMessage = string.Empty;
        private string tempDiskSpaceMessage = string.Empty;
        private string closeButtonText = string.Empty;
        private string installerDescription = string.Empty;
        private bool newInstallEnabled;



        public bool PromptUninstallWarning { get; set; }

        //Create a dictionary of known products codes and their corresponding text to display to the user
        public Dictionary<string, string> ProductCodeToText = new Dictionary<string, string>()
        {
            {"oasismontaj", "Oasis montaj" },
            {"target", "Target" },
            {"arcgis", "Exstensions for ArcGIS" },
            {"educational", "Oasis montaj - Educational" },
            {"everything", "Everything" }
        };

        /// <summary>
        /// Filled by SetInstalledApps with lower-case tokens and searched by WasInstalled.
        /// </summary>
        private List<string> installedProducts = new List<string>();

        /// <summary>
        /// Applied triggers the success messages, and shortcut setup runs only outside Add/Remove.
        /// Failed triggers the failure messages. The taskbar shows an indeterminate state only
        /// during Applying.
        /// </summary>
        public InstallationState State
        {
            get { return state; }

            set
            {
                if (state != value)
                {
                    // The field is updated before the child view model is called, so its message
                    // and shortcut methods already see the new State.
                    state = value;

                    if (state == InstallationState.Applied)
                    {
                        MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "set install success messages.");
                        InstallationViewModel.SetInstallSuccessMessages();

                        // Shortcut setup is skipped on Add/Remove. Only the success messages are
                        // set there.
                        if (!IsAddRemove)
                        {
                            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "setup shortcuts.");
                            InstallationViewModel.SetupShortcuts();
                            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "completed shortcuts.");
                        }
                    }
                    else if (state == InstallationState.Failed)
                        InstallationViewModel.SetInstallFailureMessages();

                    // The callback is optional. When none is assigned, the taskbar is left
                    // untouched.
                    if (taskBarStateCallBack != null)
                    {
                        if (state == InstallationState.Applying)
                            taskBarStateCallBack(InstallerDescription, TaskbarItemProgressState.Indeterminate);
                        else
                            taskBarStateCallBack(InstallerDescription, TaskbarItemProgressState.None);
                    }

                    // Every state-dependent getter is refreshed here, because none of them raise
                    // their own notification.
                    OnPropertyChanged("State");
                    OnPropertyChanged("NewInstallEnabled");
                    OnPropertyChanged("InstallInstallingEnabled");
                    OnPropertyChanged("InstallExistsEnabled");
                    OnPropertyChanged("InstallFinishedEnabled");
                    OnPropertyChanged("CancelEnabled");
                    OnPropertyChanged("ShowLaunchApplication");
                    OnPropertyChanged("ShowReleaseNotes");
                    OnPropertyChanged("ShowReleaseNotesNoApp");
                    OnPropertyChanged("ShowCreateShortcuts");
                    OnPropertyChanged("InstallSuccessful");
                    OnPropertyChanged("InstallSuccessfulNoApp");
                    OnPropertyChanged("SignInOptionEnabled");
                }
            }
        }

        private bool reinstall;
        public bool Reinstall
        {
            get { return reinstall; }
            set
            {
                // Guarded. Three finish-page getters read Reinstall, so they are refreshed with
                // it.
                if (value != reinstall)
                {
                    reinstall = value;
                    OnPropertyChanged("Reinstall");
                    OnPropertyChanged("ShowLaunchApplication");
                    OnPropertyChanged("ShowReleaseNotes");
                    OnPropertyChanged("ShowCreateShortcuts");
                }
            }
        }

        private Version currentArcEngineVersion;
        public Version CurrentArcEngineVersion
        {
            get { return currentArcEngineVersion; }
            set
            {
                // Version overloads != to compare values, so assigning an equal version in a new
                // object raises no notification.
                if (value != currentArcEngineVersion)
                {
                    currentArcEngineVersion = value;
                    OnPropertyChanged("CurrentArcEngineVersion");
                }
            }
        }

        public string InstallDirectory
        {
            get { return MontajBootstrapper.Model.InstallDirectory; }

            // Changing the folder recalculates the free-space message for the new drive.
            set
            {
                // The model is written first because the disk-space method reads the folder back
                // through the getter.
                MontajBootstrapper.Model.InstallDirectory = value;
                OnPropertyChanged("InstallDirectory");
                SetInstallDiskSpaceMessage();
            }
        }

        public string TempDirectory
        {
            get { return MontajBootstrapper.Model.TempDirectory; }

            set
            {
                // SetTempDiskSpaceMessage runs on every assignment, so an empty or relative path
                // here throws from the drive lookup.
                MontajBootstrapper.Model.TempDirectory = value;
                OnPropertyChanged("TempDirectory");
                SetTempDiskSpaceMessage();
            }
        }

        public string IxritraLanguage
        {
            get { return MontajBootstrapper.Model.IxritraLanguage; }

            set
            {
                MontajBootstrapper.Model.IxritraLanguage = value;
                OnPropertyChanged("IxritraLanguage");
            }
        }

        public bool AdminFlag
        {
            get { return MontajBootstrapper.Model.AdminFlag; }

            set
            {
                // Compared against the model value, so the notification fires only when the model
                // actually changes.
                if (MontajBootstrapper.Model.AdminFlag != value)
                {
                    MontajBootstrapper.Model.AdminFlag = value;
                    OnPropertyChanged("AdminFlag");
                }
            }
        }

        private bool arcInstallFlag;
        public bool ArcInstallFlag
        {
            // SetInstallDiskSpaceMessage reads this flag, but this setter does not refresh that
            // message. ResetInstallAndTempDiskSpaceMessage recomputes both messages on demand.
            get { return arcInstallFlag; }

            set
            {
                if (arcInstallFlag != value)
                {
                    arcInstallFlag = value;
                    OnPropertyChanged("ArcInstallFlag");
                }
            }
        }

        public void ResetInstallAndTempDiskSpaceMessage()
        {
            // The install half returns early on an empty folder, while the temp half has no such
            // check, so TempDirectory must be set before calling this.
            SetInstallDiskSpaceMessage();
            SetTempDiskSpaceMessage();
        }

        public string InstallDiskSpaceMessage
        {
            get { return installDiskSpaceMessage; }

            set
            {
                installDiskSpaceMessage = value;
                OnPropertyChanged("InstallDiskSpaceMessage");
            }
        }

        public string TempDiskSpaceMessage
        {
            get { return tempDiskSpaceMessage; }

            set
            {
                tempDiskSpaceMessage = value;
                OnPropertyChanged("TempDiskSpaceMessage");
            }
        }

        public string MessageForArcUsersLessThanTen
        {
            // The {0} placeholder is filled twice with the child view model's Version.
            get { return string.Format(_("Target for ArcGIS {0} contains new workflows that depend on functionality that is only available in ArcGIS 10.0 (or higher). If you choose to install Target for ArcGIS {0} with a version of ArcGIS which is earlier than 10.0, some of these new workflows may not be available."), InstallationViewModel.Version); }
        }

        public string InstallLaunchMessage
        {
            get
            {
                // With IsMontaj true and ExtensionType None, the plain launch text is the one
                // returned.
                if (IsMontaj)
                {
                    if (ExtensionType != ExtensionType.None)
                    {
                        return string.Format(_("Launch Oasis montaj {0}"), ExtensionName);
                    }
                    else
                    {
                        return _("Launch Oasis montaj");
                    }
                }
                else // only Target changes
                {
                    return _("Launch Target");
                }
            }
        }

        public string CloseWindowButtonText
        {
            get { return _("Close"); }
        }

        public string CloseButtonText
        {
            // Starts as an empty string. ShowInstallSameVersionMessage is one of the writers.
            get { return closeButtonText; }

            set
            {
                if (closeButtonText != value)
                {
                    closeButtonText = value;
                    OnPropertyChanged("CloseButtonText");
                }
            }
        }

        private string userFullName;
        public string UserFullName
        {
            get
            {
                return userFullName;
            }

            set
            {
                // Stored before the welcome text is rebuilt, so the notifications below report
                // both changes.
                userFullName = value;

                // An empty name leaves the earlier welcome text in place rather than clearing it.
                if (!string.IsNullOrEmpty(userFullName))
                    WelcomeLabelText = string.Format(_("Welcome {0}"), userFullName);

                OnPropertyChanged("UserFullName");
                OnPropertyChanged("WelcomeLabelText");
            }
        }

        private bool launchOasisMontaj = false;
        public bool LaunchOasisMontaj
        {
            get
            {
                return launchOasisMontaj;
            }
            set
            {
                // These three finish-page choices have no guard, so every assignment notifies.
                launchOasisMontaj = value;
                OnPropertyChanged("LaunchOasisMontaj");
            }
        }

        private bool createShortCuts = false;
        public bool CreateShortcuts
        {
            get
            {
                return createShortCuts;
            }
            set
            {
                createShortCuts = value;
                OnPropertyChanged("CreateShortCuts");
            }
        }

        private bool viewReleaseNotes = false;
        public bool ViewReleaseNotes
        {
            get
            {
                return viewReleaseNotes;
            }
            set
            {
                viewReleaseNotes = value;
                OnPropertyChanged("ViewReleaseNotes");
            }
        }

        public string InstallerDescription
        {
            // Empty until InitializeModel sets it. It captions the cancel prompts and the
            // uninstall message, and it is the text passed to the taskbar callback.
            get { return installerDescription; }

            set
            {
                installerDescription = value;
                OnPropertyChanged("InstallerDescription");
            }
        }

        private string welcomeLabelText;
        public string WelcomeLabelText
        {
            get
            {
                // Falls back to the translated 'Welcome' while no name has been set.
                if (string.IsNullOrEmpty(welcomeLabelText))
                    return _("Welcome");
                else
                    return welcomeLabelText;
            }
            set
            {
                welcomeLabelText = value;
                OnPropertyChanged("WelcomeLabelText");
            }
        }
        public string InstallLocationText { get { return _("Install location"); } }
        public string BackText { get { return _("Back"); } }

        /// <summary>
        /// The inverse of IsSignedIn, so it reads false while offline, since IsSignedIn is then
        /// true.
        /// </summary>
        public bool InstallBackAvailable { get { return !IsSignedIn; } }

        private bool showSignInError;
        public bool ShowSignInError
        {
            get { return showSignInError; }
            set
            {
                // These status flags have no guard, so every assignment notifies.
                showSignInError = value;
                OnPropertyChanged("ShowSignInError");
            }
        }

        private bool authenticatingIxritraID;
        public bool AuthenticatingIxritraID
        {
            get { return authenticatingIxritraID; }
            set
            {
                authenticatingIxritraID = value;
                OnPropertyChanged("AuthenticatingIxritraID");
            }
        }

        public string GetAuthenticatingMessage { get { return _("Authenticating Ixritra ID..."); } }

        private bool updatingProducts;
        public bool UpdatingProducts
        {
            get { return updatingProducts; }
            set
            {
                updatingProducts = value;
                OnPropertyChanged("UpdatingProducts");
            }
        }

        public string GetUpdatingProductsMessage { get { return _("Updating products..."); } }
        public string InstallLocationLabelText { get { return _("Install location:"); } }
        public string TemporaryFilesLabelText { get { return _("Temporary files:"); } }
        public string CancelButtonText { get { return _("Cancel"); } }

        public string CreateShortcutText { get { return _("Create desktop shortcut"); } }

        public string ViewReleaseNotesText { get { return _("View release notes"); } }

        /// <summary>
        /// Returned as fixed text without a lookup. InstallArcEngineText inserts it into a
        /// translated template.
        /// </summary>
        public string ArcEngineVersionText { get { return ("ArcEngine 10.3"); } }
        public string InstallArcEngineText { get { return string.Format(_("Install {0}"), ArcEngineVersionText); } }
        public string InstallArcEngineCheckboxTooltip { get { return _("Deselect this option if you choose to install ArcEngine 10.3 at a later time. ArcEngine is required to run ArcGIS extensions."); } }

        public string PermissionCheckboxText { get { return _("Allow a non-administrator to manage this license"); } }

        public string PermissionCheckboxTooltip { get { return _("Deselect this option and the user will be required to enter an administrator password to perform any license related functions, such as Setup, Park, Update, Transfer or Lock."); } }

        public string AcceptAndInstallButtonText { get { return _("Accept and Install"); } }

        public string UninstallButtonText { get { return _("Uninstall"); } }

        /// <summary>
        /// Fixed at true.
        /// </summary>
        public bool ShowModifyInstallOption { get { return true; } }

        public string ChangeButtonText { get { return _("Add/Remove Applications"); } }  //This is actually 'AddRemove'

        public string RepairButtonText { get { return _("Repair"); } }

        public string LicenseAgreementText { get { return _("license agreement"); } }

        public string DotNetMoreInfoText { get { return _("more info"); } }
        public string DotNetOnWindowsEightText { get { return _("You must enable Microsoft .NET Framework 3.5 in Programs and Features. ArcEngine requires .NET 3.5,"); } }

        /// <summary>
        /// The .NET 3.5 notice shows only on Windows 8 or later, while the Arc option is visible
        /// and .NET 3.5 is not installed.
        /// </summary>
        public bool DotNetOnWindowsEightVisible
        {
            get
            {
                // The nested tests form one AND. Example: on Windows 10 with the option shown and
                // no .NET 3.5, this is true. On Windows 7 it is false whatever the other two tests
                // say.
                if (!IsLessThanWindowsEight)
                    if (ShowArcInstallOption)
                        if (!MainUtils.Utilities.DotNetThreeFiveInstalled())
                            return true;

                return false;
            }
        }

        public bool InstallEsriWarningDotNetVisible
        {
            get
            {
                // ShowArcInstallOptionFromModifyInstall is fixed at false, so the .NET check is
                // never reached and this returns false.
                if (!IsLessThanWindowsEight)
                    if (ShowArcInstallOptionFromModifyInstall)
                        if (!MainUtils.Utilities.DotNetThreeFiveInstalled())
                            return true;

                return false;
            }
        }


        public string LicenseAgreementAcceptText { get { return string.Format(_("By clicking Accept and Install you agree to the Ixritra Software"), ""); } }

        /// <summary>
        /// Returned with {0} still in place, so the caller must fill in the product name.
        /// </summary>
        public string UninstallPrompt { get { return _("Are you sure you want to uninstall {0}?\n\nPlease close any open applications or program files, such as help topics, before proceeding."); } }

        public string ProgramAndFeaturesTitle { get { return _("Programs and Features"); } }

        /// <summary>
        /// Formatted with a product label in ShowLicensedProducts. Every {0} in the text receives
        /// the same value.
        /// </summary>
        public string TfAInstallConflict { get { return _("You are trying to install {0} on a system that already contains Ixritra Plug-in for ArcGIS. {0} cannot co-exist with Ixritra Plug-in for ArcGIS. To continue uninstall Ixritra Plug-in for ArcGIS and run this installation again."); } }
        public string PfAInstallConflict { get { return _("You are trying to install {0} on a system that already contains Ixritra Extensions for ArcGIS. {0} cannot co-exist with Ixritra Extensions for ArcGIS. To continue uninstall Ixritra Extensions for ArcGIS and run this installation again."); } }
        /// <summary>
        /// Formatted with ProductName in InstallConditionsFailed.
        /// </summary>
        public string GeneralInstallConflict { get { return _("Another version of {0} is already installed."); } }

        public string CheckingForOpenAppsMessage { get { return _("Checking for open applications..."); } }

        private bool checkingForOpenApplications;
        public bool CheckingForOpenApplications
        {
            get { return checkingForOpenApplications; }
            set
            {
                // No guard: every assignment notifies.
                checkingForOpenApplications = value;
                OnPropertyChanged("CheckingForOpenApplications");
            }
        }

        public string InitializingWizardMessage { get { return _("Initializing installation wizard..."); } }

        private bool initializingInstallationWizard;
        public bool InitializingInstallationWizard
        {
            get { return initializingInstallationWizard; }

            set
            {
                // Both single-install getters test this flag, so they are re-queried whenever it
                // changes.
                initializingInstallationWizard = value;

                OnPropertyChanged("InitializingInstallationWizard");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
            }
        }

        public bool BackEnabled
        {
            // Back stays disabled for patches whatever the stored value. Upgrade setters also
            // force it off.
            get { return !IsPatch && backEnabled; }
            set
            {
                if (backEnabled != value)
                {
                    backEnabled = value;
                    OnPropertyChanged("BackEnabled");
                }
            }
        }

        public string MessageAfterClose { get { return _("Once all applications listed above have been closed click Retry to continue with the installation."); } }
        public string RetryButtonText { get { return _("Retry"); } }

        /// <summary>
        /// Cache fields for the three lazily created commands.
        /// </summary>
        private ICommand closeCommand;
        private ICommand cancelCommand;
        private ICommand finishCommand;

        public string ChangeInstallationText { get { return _("Change Installation"); } }

        #endregion

        #region Language
        /// <summary>
        /// The prompt is translated, while the language names below pass through _n unchanged.
        /// </summary>
        public string LanguageOptionText { get { return _("Please select your language:"); } }
        public string EnglishOptionText { get { return _n("English"); } }
        public string RussianOptionText { get { return _n("Русский"); } }
        public string ChineseOptionText { get { return _n("中文"); } }
        public string PiglatinOptionText { get { return _n("Iglatinpay"); } }
        public string NextButtonText { get { return _("Next"); } }

        #endregion

        #region Single Installer

        /// <summary>
        /// Requested-state flag for the single-install license page. The getter decides whether the
        /// page actually shows.
        /// </summary>
        private bool singleInstallLicenseEnabled;

        /// <summary>
        /// Example: IsProductUpgrade true with PreviousLicenseAppDetected true makes the last term
        /// false, so only the other terms can hide the page.
        /// </summary>
        public bool SingleInstallLicenseEnabled
        {
            // "&&" binds tighter than "||", so the last term is (IsProductUpgrade &&
            // !PreviousLicenseAppDetected).
            get { return InstallConditionsFailed || InitializingInstallationWizard || SignInOptionEnabled || IsLicenseUpgrade || IsPatch || IsProductUpgrade && !PreviousLicenseAppDetected ? false : singleInstallLicenseEnabled; }
            set
            {
                // The products page and NewInstallEnabled are notified too, because both of their
                // getters test this one.
                singleInstallLicenseEnabled = value;
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
                OnPropertyChanged("NewInstallEnabled");
            }
        }

        private bool showLicensePageForChange;

        private bool singleInstallProductsEnabled;
        public bool SingleInstallProductsEnabled
        {
            // This page and the license page exclude each other, because this getter returns false
            // while SingleInstallLicenseEnabled is true.
            get { return InstallConditionsFailed || InitializingInstallationWizard || SignInOptionEnabled || SingleInstallLicenseEnabled || IsPatch || IsProductUpgrade && !PreviousLicenseAppDetected ? false : singleInstallProductsEnabled; }
            set
            {
                // Stored without a guard. Every assignment notifies both single-install pages and
                // NewInstallEnabled.
                singleInstallProductsEnabled = value;
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
                OnPropertyChanged("NewInstallEnabled");
            }
        }
        private bool isAddRemove;
        public bool IsAddRemove //We are installing based on existing licenses for the "Add/Remove" flow
        {
            get { return isAddRemove; }
            set
            {
                // SelectApplicationsLabelText and the Initial/Modify pair derive from this flag,
                // so they are refreshed with it.
                isAddRemove = value;
                OnPropertyChanged("IsAddRemove");
                OnPropertyChanged("SelectApplicationsLabelText");
                OnPropertyChanged("SingleInstallInitial");
                OnPropertyChanged("SingleInstallModify");
            }
        }

        private bool previousLicenseAppDetected;
        public bool PreviousLicenseAppDetected //We are able to detect a previously installed version OM3 products and transfer licenses
        {
            get { return previousLicenseAppDetected; }
            set
            {
                // Both single-install getters test this flag in their last term, so they are
                // refreshed with it.
                previousLicenseAppDetected = value;
                OnPropertyChanged("PreviousLicenseAppDetected");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
            }
        }

        private bool licenseValidationWhenUpgrade;
        public bool LicenseValidationWhenUpgrade
        {
            get { return licenseValidationWhenUpgrade; }
            set
            {
                // Guarded. NewInstallEnabled treats this flag as a blocker, so it is refreshed on
                // change.
                if (licenseValidationWhenUpgrade != value)
                {
                    licenseValidationWhenUpgrade = value;
                    OnPropertyChanged("LicenseValidationWhenUpgrade");
                    OnPropertyChanged("NewInstallEnabled");
                }
            }
        }

        public string SkippedLicenseValidationWhenUpgradeText { get { return _("We have detected an unlicensed Ixritra product. You must enter license keys to validate or uninstall those products before installing Desktop Applications."); } }

        private string licenseValidationWhenUpgradeText;
        public string LicenseValidationWhenUpgradeText
        {
            // Holds the location or error text from the first blocked license slot, as filled in
            // by SetupUpgradesFromPreviousProducts.
            get { return licenseValidationWhenUpgradeText; }
            set
            {
                if (licenseValidationWhenUpgradeText != value)
                {
                    licenseValidationWhenUpgradeText = value;
                    OnPropertyChanged("LicenseValidationWhenUpgradeText");
                }
            }
        }

        private string licenseValidationWhenUpgradeExtraText;
        public string LicenseValidationWhenUpgradeExtraText
        {
            // Holds the same kind of text for the second slot. It stays null when only one product
            // was blocked.
            get { return licenseValidationWhenUpgradeExtraText; }
            set
            {
                if (licenseValidationWhenUpgradeExtraText != value)
                {
                    licenseValidationWhenUpgradeExtraText = value;
                    OnPropertyChanged("LicenseValidationWhenUpgradeExtraText");
                }
            }
        }

        private string licenseValidationErrorFirstLabelText;
        public string LicenseValidationErrorFirstLabelText
        {
            get { return licenseValidationErrorFirstLabelText; }
            set
            {
                if (licenseValidationErrorFirstLabelText != value)
                {
                    licenseValidationErrorFirstLabelText = value;
                    OnPropertyChanged("LicenseValidationErrorFirstLabelText");
                }
            }
        }

        private string licenseValidationErrorSecondLabelText;
        public string LicenseValidationErrorSecondLabelText
        {
            get { return licenseValidationErrorSecondLabelText; }
            set
            {
                if (licenseValidationErrorSecondLabelText != value)
                {
                    licenseValidationErrorSecondLabelText = value;
                    OnPropertyChanged("LicenseValidationErrorSecondLabelText");
                }
            }
        }

        private bool isLicenseUpgrade;
        public bool IsLicenseUpgrade
        {
            get { return isLicenseUpgrade; }
            set
            {
                // Only a true value turns Back off. Clearing the flag leaves BackEnabled as it
                // was.
                isLicenseUpgrade = value;

                if (isLicenseUpgrade)
                    BackEnabled = false;

                OnPropertyChanged("IsLicenseUpgrade");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
                OnPropertyChanged("IsProductsBackButtonEnabled");
                OnPropertyChanged("BackEnabled");
            }
        }

        private bool isLicenseUpgradeMessageVisible;
        public bool IsLicenseUpgradeMessageVisible
        {
            get { return isLicenseUpgradeMessageVisible; }
            set
            {
                if (isLicenseUpgradeMessageVisible != value)
                {
                    isLicenseUpgradeMessageVisible = value;
                    OnPropertyChanged("IsLicenseUpgradeMessageVisible");
                }
            }
        }

        private bool isProductUpgrade;
        public bool IsProductUpgrade
        {
            get { return isProductUpgrade; }
            set
            {
                // Same rule as IsLicenseUpgrade: true turns Back off, and false leaves it
                // unchanged.
                isProductUpgrade = value;

                if (isProductUpgrade)
                    BackEnabled = false;

                OnPropertyChanged("IsProductUpgrade");
                OnPropertyChanged("SingleInstallLicenseEnabled");
                OnPropertyChanged("SingleInstallProductsEnabled");
                OnPropertyChanged("IsProductsBackButtonEnabled");
                OnPropertyChanged("BackEnabled");
            }
        }

        private bool isProductUpgradePreEightThree;
        public bool IsProductUpgradePreEightThree
        {
            get { return isProductUpgradePreEightThree; }
            set
            {
                if (value != isProductUpgradePreEightThree)
                {
                    isProductUpgradePreEightThree = value;
                    OnPropertyChanged("IsProductUpgradePreEightThree");
                }
            }
        }

        private bool isProductUpgradeWarning;
        public bool IsProductUpgradeWarning
        {
            get { return isProductUpgradeWarning; }
            set
            {
                if (isProductUpgradeWarning != value)
                {
                    isProductUpgradeWarning = value;
                    OnPropertyChanged("IsProductUpgradeWarning");
                }
            }
        }

        private bool isSkippedLicense;
        public bool IsSkippedLicense
        {
            get
            {
                // Because IsPatch is true, reads return true whatever was stored.
                if (IsPatch)
                    return true;
                else
                    return isSkippedLicense;
            }
            set
            {
                isSkippedLicense = value;

                // Assigns the inverse to ShowPermissionCheckbox, whose getter returns false
                // regardless.
                ShowPermissionCheckbox = !isSkippedLicense;

                OnPropertyChanged("IsSkippedLicense");
            }
        }

        private string upgradeWarningLicenseErrorText;
        public string UpgradeWarningLicenseErrorText
        {
            get
            {
                return upgradeWarningLicenseErrorText;
            }

            set
            {
                if (upgradeWarningLicenseErrorText != value)
                {
                    upgradeWarningLicenseErrorText = value;
                    OnPropertyChanged("UpgradeWarningLicenseErrorText");
                }
            }
        }

        private string expiredProduct;

        public string ExpiredProduct
        {
            get
            {
                return expiredProduct;
            }

            set
            {
                if (expiredProduct != value)
                {
                    // Stored in lower case, because it is inserted mid-sentence in
                    // LicenseExpiredErrorText. A null value throws here.
                    expiredProduct = value.ToLower();
                    OnPropertyChanged("ExpiredProduct");
                    OnPropertyChanged("LicenseExpiredErrorText");
                }
            }
        }

        /// <summary>
        /// Reads the isLicenseUpgrade field, so it is false during a license upgrade. The
        /// IsLicenseUpgrade setter refreshes it.
        /// </summary>
        public bool IsProductsBackButtonEnabled { get { return !isLicenseUpgrade; } }

        /// <summary>
        /// SingleInstallInitial and SingleInstallModify are always opposite. The IsAddRemove setter
        /// refreshes both.
        /// </summary>
        public bool SingleInstallInitial { get { return !IsAddRemove; } }

        public bool SingleInstallModify { get { return IsAddRemove; } }

        public bool ShowProductsBackButton { get { return !isAddRemove; } }
        public string OMProductText { get { return _("Licensed Applications:"); } }

        public string OtherProductsText { get { return _("Other Applications:"); } }

        /// <summary>
        /// Chooses between two translated headings on each read.
        /// </summary>
        public string SelectApplicationsLabelText { get { return IsAddRemove ? _("Add and Remove applications") : _("Select applications to install"); } }

        public string AddRemoveDescriptionText { get { return _("To remove an application deselect its checkbox. To add an application select its checkbox."); } }

        public string InstallOMCoreCheckboxText
        {
            get
            {
                // Example: version 9.4.0.x has Build 0 and shows as 9.4, while 9.4.2.x shows all
                // three parts. ProductSPName is appended after a space, even when it is empty.
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);

                return string.Format("Oasis montaj {0} {1}", installVersionString, ProductSPName);
            }
        }

        public string InstallOMEduCheckboxText
        {
            get
            {
                // Same version formatting as InstallOMCoreCheckboxText. Only the label differs, as
                // in the viewer and plugin checkbox texts below.
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);

                return string.Format("Oasis montaj - Educational {0} {1}", installVersionString, ProductSPName);
            }
        }

        public string InstallOMTargetCheckboxText
        {
            get
            {
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);

                return string.Format("Target {0} {1}", installVersionString, ProductSPName);
            }
        }
        public string InstallOMViewerCheckboxText
        {
            get
            {
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);

                return string.Format("Oasis montaj Viewer {0} {1}", installVersionString, ProductSPName);
            }
        }
        public string InstallMICheckboxText
        {
            get
            {
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                string installVersionString = installVersion.ToString(3);
                if (installVersion.Build == 0)
                    installVersionString = installVersion.ToString(2);

                return string.Format("Plug-in for MapInfo {0} {1}", installVersionString, ProductSPName);
            }
        }

        public string InstallTFACheckboxText
        {
            get
            {
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                // The extension's version number is offset from the main product's by 4 in its
                // major part. Example: main version 9.3.1 shows as 5.3.1, and 9.3.0 shows as 5.3.
                string installVersionString = string.Format("{0}.{1}.{2}", installVersion.Major - 4, installVersion.Minor, installVersion.Build);
                if (installVersion.Build == 0)
                    installVersionString = string.Format("{0}.{1}", installVersion.Major - 4, installVersion.Minor);

                return string.Format("Extensions for ArcGIS {0} {1}", installVersionString, ProductSPName);
            }
        }
        public string InstallPFACheckboxText
        {
            get
            {
                Version installVersion = MainUtils.Utilities.GetCurrentProductVersionString();
                // The plugin's offset is 5. Example: main version 9.3.1 shows as 4.3.1.
                string installVersionString = string.Format("{0}.{1}.{2}", installVersion.Major - 5, installVersion.Minor, installVersion.Build);
                // As above, a Build of 0 drops the third part, so 9.3.0 reads 4.3.
                if (installVersion.Build == 0)
                    installVersionString = string.Format("{0}.{1}", installVersion.Major - 5, installVersion.Minor);

                return string.Format("Plug-in for ArcGIS {0} {1}", installVersionString, ProductSPName);
            }
        }

        public string LicensePageInfoText
        {
            get
            {
                return _("Enter one or two Ixritra product license keys to authorize the installation of your licensed applications.");
            }
        }

        public string LicenseSkipInfoText
        {
            get
            {
                return _("Skip to access installation options for unlicensed applications only.");
            }
        }

        public string LicenseKey1Text
        {
            get
            {
                return _("Enter Oasis montaj or Target license:");
            }
        }

        public string LicenseKey2Text
        {
            get
            {
                return _("Enter Extensions for ArcGIS license:");
            }
        }

        public string LicenseKeyErrorText
        {
            get
            {
                return _("Invalid License");
            }
        }
        public string LicenseKeyUnavailableErrorText
        {
            get
            {
                return _("Validation failed. \nThis license is currently installed on \nanother computer.");
            }
        }

        public string LicenseUnsupportedErrorText
        {
            get
            {
                // string.Format with no arguments returns the text unchanged, so the lookup
                // receives the literal sentence.
                return _(string.Format("Unmaintained license. \nLicensed applications cannot be installed. \nClick Skip for unlicensed applications only."));
            }
        }

        public string LicenseExpiredErrorText
        {
            get
            {
                // string.Format runs before _, so the resource lookup receives the sentence with
                // the product already filled in. A null expiredProduct leaves an empty gap.
                return _(string.Format("The {0} license currently installed has expired. \nYou may need to update or contact Ixritra to extend your support.", expiredProduct));
            }
        }

        public string LicenseDuplicateErrorText
        {
            get
            {
                // Returned with {0} still in place, for the caller to fill.
                return _("You can only enter one {0} license at a time.");
            }
        }

        public string LicenseDuplicateOMTargetErrorText
        {
            get
            {
                return _("You can only enter one Oasis montaj or Target license.");
            }
        }

        public string SkipText
        {
            get
            {
                return _("Skip");
            }
        }

        public string LicenseOptionTooltipText
        {
            get
            {
                return _("If you are using a pooled license your administrator has provided you with the necessary information to retrieve a seat license for use with your application.");
            }
        }

        public string TFATooltipText
        {
            get
            {
                return _("If selected, ArcEngine will be installed as it is require to run Extensions for ArcGIS.");
            }
        }

        public string PFATooltipText
        {
            get
            {
                return _("If selected, ArcEngine will be installed as it is require to run Plug-in for ArcGIS.");
            }
        }


        public string ValidatingText
        {
            get { return _("Validating"); }
        }

        public string ValidateButtonText
        {
            get { return _("Validate License(s)"); }
        }

        public string NoInstallSelectedText
        {
            get { return _("Please select at least one application to install."); }
        }

        public string EnterALicenseKeyError
        {
            get { return _("Please enter your license key(s), or click [Skip]."); }
        }

        public string NoInstallSelectedTitle
        {
            get { return _("No Application Selected"); }
        }

        public string SingleInstallerNextInstallButtonText
        {
            get { return _("Next"); }
        }

        public string SingleInstallerModifyInstallButtonText
        {
            get { return _("Add/Remove"); }
        }

        private string licenseKey1Value;
        public string LicenseKey1Value
        {
            get { return licenseKey1Value; }
            set
            {
                if (licenseKey1Value != value)
                {
                    // Keys are normalized to upper case with spaces trimmed before storage. A null
                    // value throws.
                    licenseKey1Value = value.ToUpper().Trim();
                    OnPropertyChanged("LicenseKey1Value");
                }
            }
        }

        private string licenseKey2Value;
        public string LicenseKey2Value
        {
            get { return licenseKey2Value; }
            set
            {
                if (licenseKey2Value != value)
                {
                    // Same normalization as LicenseKey1Value. The guard compares the raw value
                    // with the stored one, so re-entering text that differs only in case or
                    // spacing is stored and notified again.
                    licenseKey2Value = value.ToUpper().Trim();
                    OnPropertyChanged("LicenseKey2Value");
                }
            }
        }

        /// <summary>
        /// Each key field has its own invalid flag, guarded so that repeated assignments raise
        /// nothing.
        /// </summary>
        private bool isLicenseKey1Invalid;
        public bool IsLicenseKey1Invalid
        {
            get { return isLicenseKey1Invalid; }
            set
            {
                if (isLicenseKey1Invalid != value)
                {
                    isLicenseKey1Invalid = value;
                    OnPropertyChanged("IsLicenseKey1Invalid");
                }
            }
        }

        private bool isLicenseKey2Invalid;
        public bool IsLicenseKey2Invalid
        {
            get { return isLicenseKey2Invalid; }
            set
            {
                if (isLicenseKey2Invalid != value)
                {
                    isLicenseKey2Invalid = value;
                    OnPropertyChanged("IsLicenseKey2Invalid");
                }
            }
        }

        private bool isLicenseKeyExpired;
        public bool IsLicenseKeyExpired
        {
            get { return isLicenseKeyExpired; }
            set
            {
                if (isLicenseKeyExpired != value)
                {
                    isLicenseKeyExpired = value;
                    OnPropertyChanged("IsLicenseKeyExpired");
                }
            }
        }

        private bool validatingOverlayEnabled;
        public bool ValidatingOverlayEnabled
        {
            get { return validatingOverlayEnabled; }
            set
            {
                if (validatingOverlayEnabled != value)
                {
                    validatingOverlayEnabled = value;
                    // The rectangle flag follows this one through its own guarded setter.
                    // Assigning the rectangle property directly can make the two differ.
                    ValidatingOverlayRectangleEnabled = value;
                    OnPropertyChanged("ValidatingOverlayEnabled");
                }
            }
        }

        private bool validatingOverlayRectangleEnabled;
        public bool ValidatingOverlayRectangleEnabled
        {
            get { return validatingOverlayRectangleEnabled; }
            set
            {
                if (validatingOverlayRectangleEnabled != value)
                {
                    validatingOverlayRectangleEnabled = value;
                    OnPropertyChanged("ValidatingOverlayRectangleEnabled");
                }
            }
        }

        private bool showArcExtensionInstallOption;
        public bool ShowArcExtensionInstallOption
        {
            get
            {
                return showArcExtensionInstallOption;
            }
            set
            {
                if (showArcExtensionInstallOption != value)
                {
                    // Example: setting this true stores it, then the plugin setter runs with
                    // false. That setter changes this option only when it receives true, so the
                    // chain stops there.
                    showArcExtensionInstallOption = value;
                    // The extension and plugin options exclude each other: showing one hides the
                    // other.
                    if (showArcExtensionInstallOption)
                    {
                        ShowArcPluginInstallOption = false;
                        OnPropertyChanged("ShowArcPluginInstallOption");
                    }

                    OnPropertyChanged("ShowArcExtensionInstallOption");
                    // ShowLicensedProductsList ORs this option with the three licensed ones, so it
                    // is refreshed too.
                    OnPropertyChanged("ShowLicensedProductsList");
                }
            }
        }

        private bool showArcPluginInstallOption;
        public bool ShowArcPluginInstallOption
        {
            get
            {
                return showArcPluginInstallOption;
            }
            set
            {
                if (showArcPluginInstallOption != value)
                {
                    showArcPluginInstallOption = value;
                    if (showArcPluginInstallOption)
                    {
                        ShowArcExtensionInstallOption = false;
                        OnPropertyChanged("ShowArcExtensionInstallOption");
                    }
                    OnPropertyChanged("ShowArcPluginInstallOption");
                }
            }
        }

        private bool showMapInfoPluginInstallOption;
        public bool ShowMapInfoPluginInstallOption
        {
            get
            {
                return showMapInfoPluginInstallOption;
            }
            set
            {
                if (showMapInfoPluginInstallOption != value)
                {
                    showMapInfoPluginInstallOption = value;
                    OnPropertyChanged("ShowMapInfoPluginInstallOption");
                }
            }
        }

        private bool showOMCoreInstallOption;
        public bool ShowOMCoreInstallOption
        {
            get
            {
                return showOMCoreInstallOption;
            }
            set
            {
                if (showOMCoreInstallOption != value)
                {
                    showOMCoreInstallOption = value;
                    OnPropertyChanged("ShowOMCoreInstallOption");
                    // ShowLicensedProductsList reads this option, so its binding is refreshed with
                    // it. The Target and Educational setters below do the same.
                    OnPropertyChanged("ShowLicensedProductsList");
                }
            }
        }

        private bool showOMTargetInstallOption;
        public bool ShowOMTargetInstallOption
        {
            get
            {
                return showOMTargetInstallOption;
            }
            set
            {
                if (showOMTargetInstallOption != value)
                {
                    showOMTargetInstallOption = value;
                    OnPropertyChanged("ShowOMTargetInstallOption");
                    OnPropertyChanged("ShowLicensedProductsList");
                }
            }
        }

        private bool showOMEduInstallOption;
        public bool ShowOMEduInstallOption
        {
            get
            {
                return showOMEduInstallOption;
            }
            set
            {
                if (showOMEduInstallOption != value)
                {
                    showOMEduInstallOption = value;
                    OnPropertyChanged("ShowOMEduInstallOption");
                    OnPropertyChanged("ShowLicensedProductsList");
                }
            }
        }

        public bool ShowLicensedProductsList
        {
            get
            {
                // The plugin and MapInfo options are not counted, so only a licensed option makes
                // the list appear.
                return ShowArcExtensionInstallOption || ShowOMCoreInstallOption || ShowOMEduInstallOption || ShowOMTargetInstallOption ? true : false;
            }
        }

        public string LicenseKeyInformationText
        {
            get
            {
                return _("Enter the license key(s) for your product(s) to authorize this installation.");
            }
        }

        #endregion

        #region Product Selection Options
        public bool InstallOMCoreFlag
        {
            // Backed by the model, so the choice survives page changes, and it is the value
            // RemovePreviousLicenseFiles reads.
            get { return MontajBootstrapper.Model.InstallOMCoreFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallOMCoreFlag != value)
                {
                    MontajBootstrapper.Model.InstallOMCoreFlag = value;
                    OnPropertyChanged("InstallOMCoreFlag");
                }
            }
        }

        public bool InstallOMEduFlag
        {
            get { return MontajBootstrapper.Model.InstallOMEduFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallOMEduFlag != value)
                {
                    MontajBootstrapper.Model.InstallOMEduFlag = value;
                    OnPropertyChanged("InstallOMEduFlag");
                }
            }
        }

        public bool InstallOMTargetFlag
        {
            get { return MontajBootstrapper.Model.InstallOMTargetFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallOMTargetFlag != value)
                {
                    MontajBootstrapper.Model.InstallOMTargetFlag = value;
                    OnPropertyChanged("InstallOMTargetFlag");
                }
            }
        }

        public bool InstallOMViewerFlag
        {
            get { return MontajBootstrapper.Model.InstallOMViewerFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallOMViewerFlag != value)
                {
                    MontajBootstrapper.Model.InstallOMViewerFlag = value;
                    OnPropertyChanged("InstallOMViewerFlag");
                }
            }
        }

        private bool SetArcGISDesktopVersionWarning()
        {
            string maxDesktopVersion = string.Empty;
            string maxCoreVersion = string.Empty;
            bool minorWarning = AppValidation.ShowArcDesktopUnsupportedVersionWarning(ref maxDesktopVersion, ref maxCoreVersion);

            // The warning text is set only when the check reports a problem. A false result leaves
            // any earlier text in place.
            if (minorWarning)
            {
                ArcExtensionInstallMessageWarning = _("WARNING: This application is being installed on a version of ArcGIS for Desktop not included in current system requirement testing. Please see current system requirements (www.ixritra.com/requirements) to ensure the application is compatible.");
            }

            return minorWarning;
        }

        public bool InstallTFAFlag
        {
            get { return MontajBootstrapper.Model.InstallTFAFlag; }

            set
            {

                if (MontajBootstrapper.Model.InstallTFAFlag != value)
                {
                    // The model is written before the other flag is cleared, so the plugin setter
                    // sees the extension already selected.
                    MontajBootstrapper.Model.InstallTFAFlag = value;
                    // Checking the extension unchecks the plugin, and the plugin setter does the
                    // reverse. Each side only clears the other, so the two setters never recurse
                    // without end.
                    if (MontajBootstrapper.Model.InstallTFAFlag == true)
                    {
                        InstallPFAFlag = false;
                        OnPropertyChanged("InstallPFAFlag");
                    }
                    OnPropertyChanged("InstallTFAFlag");
                    OnPropertyChanged("ShowTFAInstallWarning");
                    // ShowArcExtensionInstallWarning reads both model install flags, so it is
                    // refreshed whenever either one changes.
                    OnPropertyChanged("ShowArcExtensionInstallWarning");

                }
            }
        }

        public bool InstallPFAFlag
        {
            get { return MontajBootstrapper.Model.InstallPFAFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallPFAFlag != value)
                {
                    // Mirror of InstallTFAFlag: selecting the plugin clears the extension.
                    MontajBootstrapper.Model.InstallPFAFlag = value;
                    if (MontajBootstrapper.Model.InstallPFAFlag == true)
                    {
                        InstallTFAFlag = false;
                        OnPropertyChanged("InstallTFAFlag");
                    }
                    OnPropertyChanged("InstallPFAFlag");
                    OnPropertyChanged("ShowTFAInstallWarning");
                    OnPropertyChanged("ShowArcExtensionInstallWarning");
                }
            }
        }

        public bool InstallMIFlag
        {
            get { return MontajBootstrapper.Model.InstallMIFlag; }

            set
            {
                if (MontajBootstrapper.Model.InstallMIFlag != value)
                {
                    MontajBootstrapper.Model.InstallMIFlag = value;
                    OnPropertyChanged("InstallMIFlag");
                }
            }
        }

        private string tfaInstallMessageWarning;
        public string TFAInstallMessageWarning
        {
            get { return tfaInstallMessageWarning; }
            set
            {
                // Guarded. Set together with the conflict text in ShowLicensedProducts.
                if (value != tfaInstallMessageWarning)
                {
                    tfaInstallMessageWarning = value;
                    OnPropertyChanged("TFAInstallMessageWarning");
                }
            }
        }

        private string arcExtensionInstallMessageWarning;
        public string ArcExtensionInstallMessageWarning
        {
            get { return arcExtensionInstallMessageWarning; }
            set
            {
                if (value != arcExtensionInstallMessageWarning)
                {
                    // Written by SetArcGISDesktopVersionWarning, which runs whenever
                    // ShowArcExtensionInstallWarning is read.
                    arcExtensionInstallMessageWarning = value;
                    OnPropertyChanged("ArcExtensionInstallMessageWarning");
                }
            }
        }

        private bool showTFAInstallWarning;
        public bool ShowTFAInstallWarning
        {
            get { return showTFAInstallWarning; }
            set
            {
                if (showTFAInstallWarning != value)
                {
                    showTFAInstallWarning = value;
                    OnPropertyChanged("ShowTFAInstallWarning");
                    OnPropertyChanged("ShowArcExtensionInstallWarning");
                }
            }
        }

        public bool ShowArcExtensionInstallWarning
        {
            // Reading this property can also set the warning text as a side effect, through
            // SetArcGISDesktopVersionWarning.
            get { return (MontajBootstrapper.Model.InstallTFAFlag || MontajBootstrapper.Model.InstallPFAFlag) && SetArcGISDesktopVersionWarning(); }
        }
        /// <summary>
        /// Starts true while LocalServerFlag starts false. Neither setter clears the other, so both
        /// can be true at once.
        /// </summary>
        private bool ixritraServerFlag = true;
        public bool IxritraServerFlag
        {
            get
            {
                return ixritraServerFlag;
            }
            set
            {
                if (ixritraServerFlag != value)
                {
                    ixritraServerFlag = value;
                    OnPropertyChanged("IxritraServerFlag");
                }
            }
        }

        private bool localServerFlag;
        public bool LocalServerFlag
        {
            get
            {
                return localServerFlag;
            }
            set
            {
                if (localServerFlag != value)
                {
                    localServerFlag = value;
                    OnPropertyChanged("LocalServerFlag");
                }
            }
        }

        /// <summary>
        /// Starts as an empty string, unlike ServerURLTextboxTemp, which starts null.
        /// </summary>
        private string serverURLTextbox = String.Empty;
        public string ServerURLTextbox
        {
            get
            {
                return serverURLTextbox;
            }
            set
            {
                if (serverURLTextbox != value)
                {
                    serverURLTextbox = value;
                    OnPropertyChanged("ServerURLTextbox");
                }
            }
        }

        private string poolNameTextbox = String.Empty;
        public string PoolNameTextbox
        {
            get
            {
                return poolNameTextbox;
            }
            set
            {
                if (poolNameTextbox != value)
                {
                    poolNameTextbox = value;
                    OnPropertyChanged("PoolNameTextbox");
                }
            }
        }

        private string upgradeLicenseMessage;
        public string UpgradeLicenseMessage
        {
            get { return upgradeLicenseMessage; }
            set
            {
                if (upgradeLicenseMessage != value)
                {
                    // Set in SetupUpgradesFromPreviousProducts when license files were copied.
                    upgradeLicenseMessage = value;
                    OnPropertyChanged("UpgradeLicenseMessage");
                }
            }
        }

        private string upgradeProductMessage;
        public string UpgradeProductMessage
        {
            get { return upgradeProductMessage; }
            set
            {
                if (upgradeProductMessage != value)
                {
                    // Also set in SetupUpgradesFromPreviousProducts, from the joined list of
                    // upgraded product names.
                    upgradeProductMessage = value;
                    OnPropertyChanged("UpgradeProductMessage");
                }
            }
        }

        /// <summary>
        /// Accepts the keys in ProductCodeToText, case-insensitively. "everything" expands to each
        /// licensed product in turn. Unknown names and null are ignored.
        /// </summary>
        internal void ShowLicensedProducts(string product)
        {
            if (product == null)
                return;


            // ToLowerInvariant makes the match independent of culture, so 'ArcGIS' and 'ARCGIS'
            // both reach the arcgis case.
            switch (product.ToLowerInvariant())
            {
                case "oasismontaj":
                    // Each licensed case both shows the option and ticks it, so the product starts
                    // selected.
                    ShowOMCoreInstallOption = true;
                    InstallOMCoreFlag = true;
                    break;

                case "target":
                    ShowOMTargetInstallOption = true;
                    InstallOMTargetFlag = true;
                    break;

                case "arcgis":
                    // If the plugin is already present, the extension is not offered and a
                    // conflict warning is shown instead.
                    if (MainUtils.Licensing.IsPreviousPFAInstalled() || MainUtils.Utilities.IsPFAInstalled())
                    {
                        // Either a previous or a current plugin install blocks the extension, and
                        // the warning names it through the conflict template.
                        ShowTFAInstallWarning = true;
                        TFAInstallMessageWarning = string.Format(TfAInstallConflict, "Extensions for ArcGIS");
                        InstallTFAFlag = false;
                    }
                    else
                    {
                        // The nested assignment sets InstallTFAFlag and the option's visibility to
                        // the same value: true only if a valid ArcGIS Desktop is found.
                        ShowArcExtensionInstallOption = AppValidation.IsValidArcDesktopInstalled() ? InstallTFAFlag = true : InstallTFAFlag = false;
                    }
                    break;

                case "educational":
                    ShowOMEduInstallOption = true;
                    InstallOMEduFlag = true;
                    break;

                case "everything":
                    // Each recursive call goes through the same switch, so 'everything' behaves
                    // like these four single calls made in this order.
                    ShowLicensedProducts("arcgis");
                    ShowLicensedProducts("target");
                    ShowLicensedProducts("educational");
                    ShowLicensedProducts("oasismontaj");
                    break;
                default:
                    // Unknown names return without changing anything.
                    return;
            }
        }

        internal void ShowFreeProducts()
        {
            // The MapInfo option depends only on whether a valid host installation is found.
            ShowMapInfoPluginInstallOption = AppValidation.IsValidMapInfoInstalled();

            if (AppValidation.IsValidArcDesktopInstalled())
            {
                // Example: a valid ArcDesktop with a current or previous TFA install hides the
                // plugin. Without either TFA install, the plugin is offered.
                if (!MainUtils.Utilities.IsTFAInstalled() && !MainUtils.Licensing.IsPreviousTFAInstalled())
                {
                    ShowArcPluginInstallOption = true;
                }
                else
                {
                    ShowArcPluginInstallOption = false;
                }
            }
            else
            {
                ShowArcPluginInstallOption = false;
            }
        }

        /// <summary>
        /// For Add/Remove, the checkboxes start checked for exactly the products installed now, so
        /// unchecking one means it will be removed.
        /// </summary>
        internal void ShowInstalledPrograms()
        {
            // Chained assignments run right to left: the install flag is set from detection, then
            // the option receives the same value.
            ShowOMCoreInstallOption = InstallOMCoreFlag = MainUtils.Utilities.IsOMCoreInstalled();
            ShowOMTargetInstallOption = InstallOMTargetFlag = MainUtils.Utilities.IsOMTargetInstalled();
            ShowOMEduInstallOption = InstallOMEduFlag = MainUtils.Utilities.IsOMEduInstalled();

            InstallOMViewerFlag = MainUtils.Utilities.IsOMViewerInstalled();

            if (AppValidation.IsValidArcDesktopInstalled())
            {
                if (MainUtils.Utilities.IsTFAInstalled())
                {
                    // Ticking the extension clears the plugin flag through its setter, and the
                    // next line sets both plugin values to false as well.
                    ShowArcExtensionInstallOption = InstallTFAFlag = true;
                    ShowArcPluginInstallOption = InstallPFAFlag = false;
                }
                else
                {
                    ShowArcExtensionInstallOption = InstallTFAFlag = false;

                    // Example: no TFA, PFA installed and no previous TFA set both plugin values
                    // true. A previous TFA install makes both false.
                    ShowArcPluginInstallOption = InstallPFAFlag = MainUtils.Utilities.IsPFAInstalled() && !MainUtils.Licensing.IsPreviousTFAInstalled() ? true : false;
                }
            }
            else
            {
                ShowArcExtensionInstallOption = InstallTFAFlag = false;
                ShowArcPluginInstallOption = InstallPFAFlag = false;
            }

            if (AppValidation.IsValidMapInfoInstalled())
            {
                ShowMapInfoPluginInstallOption= true;
                // The option appears whenever a valid host exists, but the box is ticked only when
                // the plugin is already installed.
                InstallMIFlag = MainUtils.Utilities.IsMIInstalled();
            }
            else
            {
                ShowMapInfoPluginInstallOption = false;
                InstallMIFlag = false; 
            }
        }   
        
        //Revert back to the default behavior where only free products are allowed to be installed (also hide shown licensed products)
        internal void RevertToDefaultPrograms()
        {
            // Runs only when no upgrade or previous license was found. Otherwise the products
            // found by the upgrade scan stay selected.
            if (!IsProductUpgrade && !PreviousLicenseAppDetected)
            {
                // The plugin option is recomputed as in ShowFreeProducts, but InstallPFAFlag and
                // InstallMIFlag are left as they were.
                ShowArcPluginInstallOption =AppValidation.IsValidArcDesktopInstalled() && !MainUtils.Licensing.IsPreviousTFAInstalled() && !MainUtils.Utilities.IsTFAInstalled();
                ShowArcExtensionInstallOption = InstallTFAFlag = false;
                ShowOMTargetInstallOption = InstallOMTargetFlag = false;
                ShowOMCoreInstallOption = InstallOMCoreFlag = false;
                ShowOMEduInstallOption = InstallOMEduFlag = false;

                ShowMapInfoPluginInstallOption = AppValidation.IsValidMapInfoInstalled();
            }
        }
        internal bool LicensedOMProductIsInstalled()
        {
            // Asks the system what is installed now, unlike the next method, which reads the
            // selection flags.
            return MainUtils.Utilities.IsOMCoreInstalled() || MainUtils.Utilities.IsOMTargetInstalled() || MainUtils.Utilities.IsOMEduInstalled();
        }

        internal bool LicenseOMProductRequestedToBeInstalled()
        {
            // True if any of the three licensed selections is ticked. The Arc option and
            // ShowCreateShortcuts depend on this result.
            return InstallOMCoreFlag || InstallOMEduFlag || InstallOMTargetFlag;
        }
        #endregion

        #region Removal Settings
        /// <summary>
        /// Removes old license files only for products being installed. Folders cleared because of
        /// locked licenses are empty at this point, so those installs are left unchanged.
        /// </summary>
        internal void RemovePreviousLicenseFiles()
        {
            // Reads the model flags directly. Each previous folder may be empty, either because it
            // was never found or because it was cleared for a license error.
            if (MontajBootstrapper.Model.InstallOMCoreFlag)
                MainUtils.Licensing.RemoveLicenseFiles(MontajBootstrapper.Model.PreviousOMInstallFolder);

            if (MontajBootstrapper.Model.InstallOMEduFlag)
                MainUtils.Licensing.RemoveLicenseFiles(MontajBootstrapper.Model.PreviousOMEduInstallFolder);

            if (MontajBootstrapper.Model.InstallOMTargetFlag)
                MainUtils.Licensing.RemoveLicenseFiles(MontajBootstrapper.Model.PreviousOMTargetInstallFolder);

            if (MontajBootstrapper.Model.InstallTFAFlag)
                MainUtils.Licensing.RemoveLicenseFiles(MontajBootstrapper.Model.PreviousTFAInstallFolder);
        }

        /// <summary>
        /// True when any licensed product that is installed now has been unchecked.
        /// </summary>
        internal bool RequestedLicensedAppToBeRemoved()
        {
            // Example: OMCore installed with its box unticked returns true at once, and the later
            // products are not checked.
            if (!InstallOMCoreFlag && MainUtils.Utilities.IsOMCoreInstalled())
                return true;
            if (!InstallOMEduFlag && MainUtils.Utilities.IsOMEduInstalled())
                return true;
            if (!InstallOMTargetFlag && MainUtils.Utilities.IsOMTargetInstalled())
                return true;
            if (!InstallTFAFlag && MainUtils.Utilities.IsTFAInstalled())
                return true;

            return false;
        }
        #endregion

        #region Single Messages

        /// <summary>
        /// Each installed/removed flag below follows the same guarded pattern.
        /// SetInstalledAppMessages writes them on the finish path.
        /// </summary>
        private bool showInstalledOMCoreMessage;
        public bool ShowInstalledOMCoreMessage
        {
            get { return showInstalledOMCoreMessage; }
            set
            {
                if (value != showInstalledOMCoreMessage)
                {
                    showInstalledOMCoreMessage = value;
                    OnPropertyChanged("ShowInstalledOMCoreMessage");
                }
            }
        }

        private bool showRemovedOMCoreMessage;
        public bool ShowRemovedOMCoreMessage
        {
            get { return showRemovedOMCoreMessage; }
            set
            {
                if (value != showRemovedOMCoreMessage)
                {
                    showRemovedOMCoreMessage = value;
                    OnPropertyChanged("ShowRemovedOMCoreMessage");
                }
            }
        }

        private bool showInstalledOMEduMessage;
        public bool ShowInstalledOMEduMessage
        {
            get { return showInstalledOMEduMessage; }
            set
            {
                if (value != showInstalledOMEduMessage)
                {
                    showInstalledOMEduMessage = value;
                    OnPropertyChanged("ShowInstalledOMEduMessage");
                }
            }
        }

        private bool showRemovedOMEduMessage;
        public bool ShowRemovedOMEduMessage
        {
            get { return showRemovedOMEduMessage; }
            set
            {
                if (value != showRemovedOMEduMessage)
                {
                    showRemovedOMEduMessage = value;
                    OnPropertyChanged("ShowRemovedOMEduMessage");
                }
            }
        }

        private bool showInstalledOMTargetMessage;
        public bool ShowInstalledOMTargetMessage
        {
            get { return showInstalledOMTargetMessage; }
            set
            {
                if (value != showInstalledOMTargetMessage)
                {
                    showInstalledOMTargetMessage = value;
                    OnPropertyChanged("ShowInstalledOMTargetMessage");
                }
            }
        }

        private bool showRemovedOMTargetMessage;
        public bool ShowRemovedOMTargetMessage
        {
            get { return showRemovedOMTargetMessage; }
            set
            {
                if (value != showRemovedOMTargetMessage)
                {
                    showRemovedOMTargetMessage = value;
                    OnPropertyChanged("ShowRemovedOMTargetMessage");
                }
            }
        }

        private bool showInstalledTFAMessage;
        public bool ShowInstalledTFAMessage
        {
            get { return showInstalledTFAMessage; }
            set
            {
                if (value != showInstalledTFAMessage)
                {
                    showInstalledTFAMessage = value;
                    OnPropertyChanged("ShowInstalledTFAMessage");
                }
            }
        }

        private bool showRemovedTFAMessage;
        public bool ShowRemovedTFAMessage
        {
            get { return showRemovedTFAMessage; }
            set
            {
                if (value != showRemovedTFAMessage)
                {
                    showRemovedTFAMessage = value;
                    OnPropertyChanged("ShowRemovedTFAMessage");
                }
            }
        }

        private bool showInstalledOMViewerMessage;
        public bool ShowInstalledOMViewerMessage
        {
            get { return showInstalledOMViewerMessage; }
            set
            {
                if (value != showInstalledOMViewerMessage)
                {
                    showInstalledOMViewerMessage = value;
                    OnPropertyChanged("ShowInstalledOMViewerMessage");
                }
            }
        }

        private bool showRemovedOMViewerMessage;
        public bool ShowRemovedOMViewerMessage
        {
            get { return showRemovedOMViewerMessage; }
            set
            {
                if (value != showRemovedOMViewerMessage)
                {
                    showRemovedOMViewerMessage = value;
                    OnPropertyChanged("ShowRemovedOMViewerMessage");
                }
            }
        }

        private bool showInstalledPFAMessage;
        public bool ShowInstalledPFAMessage
        {
            get { return showInstalledPFAMessage; }
            set
            {
                if (value != showInstalledPFAMessage)
                {
                    showInstalledPFAMessage = value;
                    OnPropertyChanged("ShowInstalledPFAMessage");
                }
            }
        }

        private bool showRemovedPFAMessage;
        public bool ShowRemovedPFAMessage
        {
            get { return showRemovedPFAMessage; }
            set
            {
                if (value != showRemovedPFAMessage)
                {
                    showRemovedPFAMessage = value;
                    OnPropertyChanged("ShowRemovedPFAMessage");
                }
            }
        }

        private bool showInstalledMIMessage;
        public bool ShowInstalledMIMessage
        {
            get { return showInstalledMIMessage; }
            set
            {
                if (value != showInstalledMIMessage)
                {
                    showInstalledMIMessage = value;
                    OnPropertyChanged("ShowInstalledMIMessage");
                }
            }
        }

        private bool showRemovedMIMessage;
        public bool ShowRemovedMIMessage
        {
            get { return showRemovedMIMessage; }
            set
            {
                if (value != showRemovedMIMessage)
                {
                    showRemovedMIMessage = value;
                    OnPropertyChanged("ShowRemovedMIMessage");
                }
            }
        }

        private bool showInstalledESRIMessage;
        public bool ShowInstalledESRIMessage
        {
            get { return showInstalledESRIMessage; }
            set
            {
                if (value != showInstalledESRIMessage)
                {
                    showInstalledESRIMessage = value;
                    OnPropertyChanged("ShowInstalledESRIMessage");
                }
            }
        }

        #endregion

        #region Check Folder Health
        /// <summary>
        /// Returns true as soon as any previous install folder recorded on the model matches the
        /// requested folder, because the || chain stops at the first match.
        /// </summary>
        private bool ChangeDefaultInstallFolder(string requestedFolder)
        {
            //check for conflicts with and replace the folder if there are previously Ixritra Desktop Application install location

            if (IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousOMInstallFolder) ||
               IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousOMEduInstallFolder) ||
                IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousOMTargetInstallFolder) ||
                IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousTFAInstallFolder) ||
                IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousPFAInstallFolder) ||
                IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousOMViewerInstallFolder) ||
                IsFolderTheSame(requestedFolder, MontajBootstrapper.Model.PreviousMapInfoInstallFolder))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares full paths case-insensitively, ignoring one trailing separator. A null or empty
        /// previous folder never matches.
        /// </summary>
        private bool IsFolderTheSame(string requestedFolder, string folder)
        {
            if (string.IsNullOrEmpty(folder))
                return false;

            // DirectoryInfo resolves relative paths against the current directory and throws on
            // invalid path characters.
            DirectoryInfo requestedDirInfo = new DirectoryInfo(requestedFolder);
            DirectoryInfo folderDirInfo = new DirectoryInfo(folder);
            // Trailing separators are trimmed before the case-insensitive comparison. Example:
            // C:\Apps\ and c:\apps match.
            var requestedFolderPath = requestedDirInfo.FullName.TrimEnd(Path.DirectorySeparatorChar);
            return requestedFolderPath.Equals(folderDirInfo.FullName.TrimEnd(Path.DirectorySeparatorChar), StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion

        public void SetCheckForOpenAppsFailure()
        {
        }
        #region Other Parameters
        /// <summary>
        /// Each tuple is null when its product was not found. Only Item2, the folder, is read in
        /// this class.
        /// </summary>
        public Tuple<string, string, Version> PreviousOMCore;
        public Tuple<string, string, Version> PreviousOMEdu;
        public Tuple<string, string, Version> PreviousOMTarget;
        public Tuple<string, string, Version> PreviousOMViewer;
        public Tuple<string, string, Version> PreviousTFA;
        public Tuple<string, string, Version> PreviousPFA;
        public Tuple<string, string, Version> PreviousMI;

        /// <summary>
        /// Optional: the State setter checks for null before calling it.
        /// </summary>
        public ChangeTaskBarState taskBarStateCallBack;

        public CheckForOpenApplicationsAndFileLocks runUninstallProcedures;
        public CheckForOpenApplicationsAndFileLocks runRepairProcedures;
        public CheckForOpenApplicationsAndFileLocks runInstallProcedures;
        public CheckForOpenApplicationsAndFileLocks runChangeProcedures;

        #endregion

        #region Language Options

        public void LoadLanguageOptions()
        {
        }
        #endregion

        #region SignIn error message

        public string SignInError { get { return _("Sign-in failed because the Ixritra ID and password does not match."); } }
        public string SignInErrorTitle { get { return _("Ixritra ID Sign In"); } }

        #endregion SignIn error message

        //This message will only show if the installer author updates it
        public string InstallCompleteTitle
        {
            get
            {
                return installCompleteTitle;
            }
            set
            {
                // Guarded, so a notification is raised only on a real change.
                if (installCompleteTitle != value)
                {
                    installCompleteTitle = value;
                    OnPropertyChanged("InstallCompleteTitle");
                }
            }
        }

        public string InstallModifyCompleteTitle { get { return _("Add/Remove Complete"); } }

        #region Private Methods/Constructors
        /// <summary>
        /// Every user-facing string passes through here, so it is looked up in the resource table
        /// for the current language.
        /// </summary>
        private static string _(string str)
        {
            return MainUtils.LanguageUtilities.GetStringFromResource(str);
        }

        /// <summary>
        /// Language names are returned untranslated, so each one always appears in its own script.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// Holds the enum's default value until the State setter runs. InitializeModel reads this
        /// field directly.
        /// </summary>
        private InstallationState state;

        private string installCompleteTitle;
        #endregion

        #region Extra Resx Strings
        /// <summary>
        /// Backing field for BackEnabled, declared apart from its property.
        /// </summary>
        bool backEnabled;

        /// <summary>
        /// Assigned through ConnectivityState in InitializeModelForFreshInstall.
        /// </summary>
        Connectivity _connectivityState;
        #endregion
    }
}
