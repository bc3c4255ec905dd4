/*
 * Exposes a WiX Burn bootstrapper application's engine string variables as typed properties so the
 * installer UI can read and write setup choices through one object. Each string property reads
 * through Engine.StringVariables: it returns null when the variable is absent, and its setter
 * writes the value straight back to the engine. Flag properties store "1" or "0", and any other
 * stored text reads as false. A few values live only in this object: the failure and patch flags,
 * the planned action, the result code and the telemetry list. The bundle version is read once from
 * the running assembly's file version and reused as the user agent suffix for web requests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    using Bootstrapper;
    using BurnVariables = MainUtils.BurnVariables;

    /// <summary>
    /// Methods related to installation setup
    /// </summary>
    public class Model
    {
        /// <summary>
        /// Cache for the Version property; stays null until Version is first read, then holds the
        /// parsed file version for the rest of the object's life.
        /// </summary>
        private Version version;
        /// <summary>
        /// Kept only in memory, unlike most settings here, so it is not written to any engine
        /// variable and is lost when this object is discarded.
        /// </summary>
        private bool installFailed = false;
        /// <summary>
        /// In-memory flag read and written through IsPatch; starts false and, like installFailed,
        /// never reaches the engine's variable store.
        /// </summary>
        private bool isPatch = false;

        ///<summary>
        /// Gets or sets DAP storage folder
        ///</summary> 
        public string DAPStorageFolder
        {
            // Every string getter in this class follows this shape: Contains is checked first, so
            // a variable the engine has never defined reads as null instead of reaching the
            // indexer.
            get
            {
                // Callers must treat null as "not set yet". An empty string stored by a setter is
                // a different state and is returned as empty.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPStorageFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPStorageFolder];
                }
            }
            set
            {
                // Writes the value through with no checks. Each setter in this class passes its
                // value to the engine unchanged, so validation of paths, ports and names has to
                // happen before assignment.
                Engine.StringVariables[BurnVariables.DAPStorageFolder] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP portal data folder
        ///</summary> 
        public string DAPDataFolder
        {
            get
            {
                // Same lookup as DAPStorageFolder but against the DAPDataFolder engine variable;
                // null means the variable was never defined.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDataFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDataFolder];
                }
            }
            set
            {
                // The value set here is what LogDapPortalSettings later prints on its first line.
                Engine.StringVariables[BurnVariables.DAPDataFolder] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP portal port
        ///</summary> 
        public string DAPPortalPort
        {
            get
            {
                // Ports are kept as text; nothing here parses or range-checks them, so "8080" and
                // "abc" are stored alike and a caller that needs a number must convert it.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPPortalPort))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPPortalPort];
                }
            }
            set
            {
                // Stored as the raw string given; an out-of-range value such as "70000" is
                // accepted here.
                Engine.StringVariables[BurnVariables.DAPPortalPort] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP service port
        ///</summary> 
        public string DAPServicePort
        {
            get
            {
                // Read as text for the same reason as DAPPortalPort; no numeric conversion happens
                // in this class.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPServicePort))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPServicePort];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPServicePort] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP database server name
        ///</summary> 
        public string DAPServerName
        {
            get
            {
                // The property name and the engine variable name differ: DAPServerName reads and
                // writes the DAPDatabaseServer variable, so searches by variable name must use
                // that key.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDatabaseServer))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDatabaseServer];
                }
            }
            set
            {
                // Writes to DAPDatabaseServer, the same variable the getter above reads.
                Engine.StringVariables[BurnVariables.DAPDatabaseServer] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP database host
        ///</summary> 
        public string DAPDatabaseHost
        {
            get
            {
                // Returns the host text as stored; no resolution or format check is done here.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDatabaseHost))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDatabaseHost];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPDatabaseHost] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP database name
        ///</summary> 
        public string DAPDatabaseName
        {
            get
            {
                // LogDapPortalSettings prints this once and LogDapServerSettings prints it twice,
                // so all of those log lines show this one stored value.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDatabaseName))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDatabaseName];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPDatabaseName] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP database username
        ///</summary> 
        public string DAPDatabaseUsername
        {
            get
            {
                // Logged in plain text by LogDapPortalSettings, unlike the password below.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDatabaseUsername))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDatabaseUsername];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPDatabaseUsername] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP database password
        ///</summary> 
        public string DAPDatabasePassword
        {
            get
            {
                // Value is held as an ordinary engine string variable; only the logging methods
                // mask it, and this getter returns the full text.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDatabasePassword))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDatabasePassword];
                }
            }
            set
            {
                // Whatever is assigned here is later masked in logs: any non-empty value shows as
                // eight asterisks.
                Engine.StringVariables[BurnVariables.DAPDatabasePassword] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Server url
        ///</summary> 
        public string DAPServerURL
        {
            get
            {
                // Returned as plain text; it is not parsed as a Uri here, so a malformed URL is
                // only detected by whatever later uses it.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPServerURL))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPServerURL];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPServerURL] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Portal Server url
        ///</summary> 
        public string DAPPortalServerURL
        {
            get
            {
                // Separate engine variable from DAPServerURL even though both hold server
                // addresses; setting one does not change the other.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPPortalServerURL))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPPortalServerURL];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPPortalServerURL] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Portal LDAP domain
        ///</summary> 
        public string DAPLDAPDomain
        {
            get
            {
                // LDAP domain text as stored, or null when the engine has no such variable.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPLDAPDomain))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPLDAPDomain];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPLDAPDomain] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Portal LDAP Group
        ///</summary> 
        public string DAPLDAPGroup
        {
            get
            {
                // LDAP group text as stored, or null when the engine has no such variable.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPLDAPGroup))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPLDAPGroup];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPLDAPGroup] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Portal certificate path
        ///</summary> 
        public string DAPCertificateFile
        {
            get
            {
                // A path string only; this getter does not check whether the file exists.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPCertificateFile))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPCertificateFile];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPCertificateFile] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP Portal certificate key path 
        ///</summary> 
        public string DAPKeyFile
        {
            get
            {
                // Like DAPCertificateFile, a path string with no existence check; the two are
                // stored and read independently.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPKeyFile))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPKeyFile];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPKeyFile] = value;
            }
        }

        // DAP Server

        ///<summary>
        /// Gets or sets DAP server domain name
        ///</summary> 
        public string DAPDomainName
        {
            get
            {
                // First of the server-side settings, which LogDapServerSettings prints, as opposed
                // to the portal settings above.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPDomainName))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPDomainName];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPDomainName] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP server user name
        ///</summary> 
        public string DAPUserName
        {
            get
            {
                // Logged in plain text by LogDapServerSettings, while the matching password is
                // masked.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPUserName))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPUserName];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPUserName] = value;
            }
        }

        ///<summary>
        /// Gets or sets DAP server user password
        ///</summary> 
        public string DAPUserPassword
        {
            get
            {
                // Full value returned to callers; masking only happens when LogDapServerSettings
                // writes it to the log.
                if (!Engine.StringVariables.Contains(BurnVariables.DAPUserPassword))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.DAPUserPassword];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.DAPUserPassword] = value;
            }
        }

        /// <summary>
        /// Logs the DAP portal settings
        /// </summary>
        public void LogDapPortalSettings()
        {
            // Each line calls a property getter, so it reads the engine's current value at call
            // time. A missing variable yields null, and concatenating null with the label gives
            // just the label, e.g. "DAPDataFolder:       " with nothing after it.
            this.Engine.Log(LogLevel.Verbose, "DAPDataFolder:       " + DAPDataFolder);
            this.Engine.Log(LogLevel.Verbose, "DAPPortalPort:\t\t  " + DAPPortalPort);
            this.Engine.Log(LogLevel.Verbose, "DAPServicePort:\t  " + DAPServicePort);
            this.Engine.Log(LogLevel.Verbose, "DAPDatabaseHost:\t  " + DAPDatabaseHost);
            this.Engine.Log(LogLevel.Verbose, "DAPDatabaseName:\t  " + DAPDatabaseName);
            this.Engine.Log(LogLevel.Verbose, "DAPDatabaseUsername: " + DAPDatabaseUsername);
            // Masks the password: null or "" logs as an empty value, and any other value, whether
            // "a" or a long phrase, logs as exactly eight asterisks, so its length does not show.
            this.Engine.Log(LogLevel.Verbose, "DAPDatabasePassword: " + (string.IsNullOrEmpty(DAPDatabasePassword) ? string.Empty : "********"));
            this.Engine.Log(LogLevel.Verbose, "DAPServerURL:\t\t  " + DAPServerURL);
            this.Engine.Log(LogLevel.Verbose, "DAPLDAPDomain:\t\t  " + DAPLDAPDomain);
            this.Engine.Log(LogLevel.Verbose, "DAPLDAPGroup:\t\t  " + DAPLDAPGroup);
            this.Engine.Log(LogLevel.Verbose, "DAPCertificateFile:  " + DAPCertificateFile);
            // Last of the portal settings; DAPStorageFolder and DAPPortalServerURL are not part of
            // this log and appear elsewhere or not at all.
            this.Engine.Log(LogLevel.Verbose, "DAPKeyFile:\t\t  " + DAPKeyFile);
        }

        /// <summary>
        /// Logs the DAP server settings
        /// </summary>
        public void LogDapServerSettings()
        {
            // Logs the server-side settings at Verbose level, reading each value fresh from the
            // engine; unset values appear as a bare label, as in LogDapPortalSettings.
            this.Engine.Log(LogLevel.Verbose, "DAPStorageFolder:       " + DAPStorageFolder);
            this.Engine.Log(LogLevel.Verbose, "DAPDomainName:\t\t  " + DAPDomainName);
            this.Engine.Log(LogLevel.Verbose, "DAPUserName:\t  " + DAPUserName);
            // Same masking rule as the database password: empty or missing shows nothing, anything
            // else shows eight asterisks.
            this.Engine.Log(LogLevel.Verbose, "DAPUserPassword:\t  " + (string.IsNullOrEmpty(DAPUserPassword) ? string.Empty : "********"));
            this.Engine.Log(LogLevel.Verbose, "DAPDatabaseName:\t  " + DAPDatabaseName);
            this.Engine.Log(LogLevel.Verbose, "DAPServerName: " + DAPServerName);
            // Reads the same DAPDatabaseName variable as the earlier line, so both lines print the
            // same value.
            this.Engine.Log(LogLevel.Verbose, "DAPDatabaseName: " + DAPDatabaseName);
        }

        /// <summary>
        /// Constructor for the boostrapper view model
        /// </summary>
        /// <param name="bootstrapper"></param>
        public Model(BootstrapperApplication bootstrapper)
        {
            // All engine-backed properties reach the engine through this reference, so it must be
            // set before any of them is read. Engine and Command are fetched from it on each
            // access rather than copied.
            this.Bootstrapper = bootstrapper;

            // Starts empty; the private setter fixes which list instance callers see, but they can
            // still add, remove or clear its entries.
            this.Telemetry = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Gets the Bootstrapper Application
        /// </summary>
        public BootstrapperApplication Bootstrapper
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the command line information passed to the engine.
        /// </summary>
        public Command Command
        {
            // Read through Bootstrapper on each access, so it reflects whatever the bootstrapper
            // holds at that moment.
            get { return this.Bootstrapper.Command; }
        }

        /// <summary>
        /// Gets the keys and values to send as the telemetry payload when the bundle is applied.
        /// </summary>
        /// <value>The telemetry.</value>
        public List<KeyValuePair<string, string>> Telemetry
        {
            // Only the constructor assigns this, so the list created there is the one every caller
            // shares.
            get;
            private set;
        }

        /// <summary>
        /// Gets the engine for interacting with Burn.
        /// </summary>
        public Engine Engine
        {
            // Delegates to the bootstrapper each time; every string variable read or write in this
            // class goes through this property.
            get { return this.Bootstrapper.Engine; }
        }

        /// <summary>
        /// Gets or sets the result from the final process. Greater than or equal to zero is the result
        /// from MSI execution. Less than zero indicates a WIX failure.
        /// </summary>
        /// <value>The result of applying the bundle.</value>
        public int Result { get; set; }

        ///<summary>
        /// Gets the bundle version.
        ///</summary> 
        public Version Version
        {
            get
            {
                // Lazy initialisation: the first read does the file lookup, and later reads return
                // the cached object. Two threads reading it for the first time at once could each
                // do the lookup.
                if (null == this.version)
                {
                    // The executing assembly is the one that contains this class, so the version
                    // comes from this UI library's file rather than from the process executable.
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Reads the version resource of the file at the assembly's location on disk.
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);

                    this.version = new Version(versionInfo.FileVersion);
                }

                // After the first successful read this is always the same cached instance.
                return this.version;
            }
        }

        ///<summary>
        /// Gets or sets the install location.
        ///</summary> 
        public string InstallDirectory
        {
            get
            {
                // Returns null when no install location has been defined; callers choosing a
                // default must check for null.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallDirectory))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.InstallDirectory];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.InstallDirectory] = value;
            }
        }

        ///<summary>
        /// Gets or sets the temp location.
        ///</summary> 
        public string TempDirectory
        {
            get
            {
                // Same lookup as InstallDirectory but for the temp location; null when undefined.
                if (!Engine.StringVariables.Contains(BurnVariables.TempDirectory))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.TempDirectory];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.TempDirectory] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this user has admin rights
        /// </summary>
        public bool AdminFlag
        {
            get
            {
                // A missing variable counts as false, the same result as a stored "0".
                if (!Engine.StringVariables.Contains(BurnVariables.AdminFlag))
                {
                    return false;
                }

                // Only the exact text "1" counts as true: "0", "true", "01", " 1" and "" all read
                // as false.
                if (Engine.StringVariables[BurnVariables.AdminFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Writes "1" or "0" so that the getter reads the same value back; setting true and
                // then reading returns true.
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.AdminFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.AdminFlag] = "0";
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected Montaj language
        /// </summary>
        public string IxritraLanguage
        {
            get
            {
                // Language code or name as stored, with no validation; null when the engine has no
                // such variable.
                if (!Engine.StringVariables.Contains(BurnVariables.IxritraLanguageFlag))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.IxritraLanguageFlag];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.IxritraLanguageFlag] = value;
            }
        }

        /// <summary>
        /// Gets or sets the packages path
        /// </summary>
        public string LayoutDirectory
        {
            get
            {
                // Path string as stored; no existence check is made here.
                if (!Engine.StringVariables.Contains(BurnVariables.LayoutDirectory))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.LayoutDirectory];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.LayoutDirectory] = value;
            }
        }

        // Release Notes URL is used to show patch notes
        // of the Detected version.
        public string ReleaseNotesURL
        {
            // Read-only here: this class offers no setter, so the value can only come from the
            // engine or its bundle.
            get
            {
                if (!Engine.StringVariables.Contains(BurnVariables.ReleaseNotesURL))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.ReleaseNotesURL];
                }
            }
        }

        // Note: For the following 3 properties
        // Currently, the upgrade flow supports upgrading
        // same build variant. So, if current montaj bundle is
        // Full client, target is full client. They must have 
        // same products.
        //
        // CurrentBundleProductCode is used to get the detected
        // product code.
        public string BundleCurrentProductCode
        {
            get
            {
                // Holds the code as text; nothing compares it with BundleTargetProductCode here,
                // so any matching of the two is left to callers.
                if (!Engine.StringVariables.Contains(BurnVariables.CurrentBundleProductCode))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.CurrentBundleProductCode];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.CurrentBundleProductCode] = value;
            }
        }

        // TargetBundleProductCode is used to get the product
        // code of the core product from the bundle variable.
        public string BundleTargetProductCode
        {
            get
            {
                // Read and written independently of the current product code; setting one does not
                // change the other.
                if (!Engine.StringVariables.Contains(BurnVariables.TargetBundleProductCode))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.TargetBundleProductCode];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.TargetBundleProductCode] = value;
            }
        }

        /// <summary>
        /// Version kept as an engine string and not parsed into a Version object, so comparisons
        /// against the Version property need an explicit conversion.
        /// </summary>
        public string BundleCurrentBundleVersion
        {
            get
            {
                if (!Engine.StringVariables.Contains(BurnVariables.CurrentBundleVersion))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.CurrentBundleVersion];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.CurrentBundleVersion] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Version listed in Add Remove Programs Control Panel
        /// </summary> 
        public string ARPVersion
        {
            get
            {
                // Plain string; it is not tied to the Version property above, which comes from the
                // assembly file instead.
                if (!Engine.StringVariables.Contains(BurnVariables.ARPVersion))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.ARPVersion];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.ARPVersion] = value;
            }
        }

        /// <summary>
        /// Return OM install folder
        /// </summary>
        public string PreviousOMInstallFolder
        {
            get
            {
                // Each Previous*InstallFolder property uses its own engine variable and returns
                // null when that variable is absent.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousOMInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousOMInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousOMInstallFolder] = value;
            }
        }

        /// <summary>
        /// Return OM Edu install folder
        /// </summary>
        public string PreviousOMEduInstallFolder
        {
            get
            {
                // Independent of PreviousOMInstallFolder; setting one leaves the others untouched.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousOMEduInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousOMEduInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousOMEduInstallFolder] = value;
            }
        }

        /// <summary>
        /// Return OM Target install folder
        /// </summary>
        public string PreviousOMTargetInstallFolder
        {
            get
            {
                // Null when no previous location was recorded in the engine variables.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousOMTargetInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousOMTargetInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousOMTargetInstallFolder] = value;
            }
        }

        /// <summary>
        /// Return OM Viewer install folder
        /// </summary>
        public string PreviousOMViewerInstallFolder
        {
            get
            {
                // Returns the stored path text with no check that the folder still exists.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousOMViewerInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousOMViewerInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousOMViewerInstallFolder] = value;
            }
        }

        /// <summary>
        /// Return TerraModel for Autodesk install folder
        /// </summary>
        public string PreviousTFAInstallFolder
        {
            get
            {
                // Returns the stored path text, or null when the variable is absent.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousTFAInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousTFAInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousTFAInstallFolder] = value;
            }
        }
        /// <summary>
        /// Return ProMagnetics for Autodesk install folder
        /// </summary>
        public string PreviousPFAInstallFolder
        {
            get
            {
                // Returns the stored path text, or null when the variable is absent.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousPFAInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousPFAInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousPFAInstallFolder] = value;
            }
        }

        /// <summary>
        /// Return MapInfo install folder
        /// </summary>
        public string PreviousMapInfoInstallFolder
        {
            get
            {
                // Returns the stored path text, or null when the variable is absent.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousMapInfoInstallFolder))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousMapInfoInstallFolder];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousMapInfoInstallFolder] = value;
            }
        }

        /// <summary>
        /// Gets or sets Service Pack flag
        /// </summary>
        public string IsServicePackBuild
        {
            get
            {
                // Unlike the flag properties this returns the raw string, so "1", "0" or any other
                // text reaches the caller unchanged, and it returns null rather than false when
                // unset.
                if (!Engine.StringVariables.Contains(BurnVariables.ISServicePack))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.ISServicePack];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.ISServicePack] = value;
            }
        }

        /// <summary>
        /// Gets the selected installation folders
        /// </summary>
        public string ProductInstallFolders
        {
            get
            {
                // Read-only here; the folder list text comes back as stored, without any splitting
                // or parsing.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallFolders))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.InstallFolders];
                }
            }
        }

        /// <summary>
        /// Gets or sets OM Core
        /// </summary>
        public bool InstallOMCoreFlag
        {
            get
            {
                // Each Install*Flag property follows this pattern: false when the variable is
                // missing, true only for the exact text "1".
                if (!Engine.StringVariables.Contains(BurnVariables.InstallOMCoreFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallOMCoreFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    // Writing "1" or "0" keeps the stored text in the form the getter recognises.
                    Engine.StringVariables[BurnVariables.InstallOMCoreFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallOMCoreFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets OM Core Edu
        ///</summary> 
        public bool InstallOMEduFlag
        {
            get
            {
                // Read from its own engine variable, separate from the core flag, so the two can
                // be set independently.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallOMEduFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallOMEduFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallOMEduFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallOMEduFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets OM Core Target
        ///</summary> 
        public bool InstallOMTargetFlag
        {
            get
            {
                // Missing variable means false, just as an explicit "0" does.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallOMTargetFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallOMTargetFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallOMTargetFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallOMTargetFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets OM Core Viewer
        ///</summary> 
        public bool InstallOMViewerFlag
        {
            get
            {
                // Missing variable means false, just as an explicit "0" does.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallOMViewerFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallOMViewerFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallOMViewerFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallOMViewerFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets TFA for Autodesk
        ///</summary> 
        public bool InstallTFAFlag
        {
            get
            {
                // Missing variable means false, just as an explicit "0" does.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallTFAFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallTFAFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallTFAFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallTFAFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets PFA for Autodesk
        ///</summary> 
        public bool InstallPFAFlag
        {
            get
            {
                // Missing variable means false, just as an explicit "0" does.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallPFAFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallPFAFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallPFAFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallPFAFlag] = "0";
                }
            }
        }

        ///<summary>
        /// Gets or sets MapInfo
        ///</summary> 
        public bool InstallMIFlag
        {
            get
            {
                // Missing variable means false, just as an explicit "0" does.
                if (!Engine.StringVariables.Contains(BurnVariables.InstallMIFlag))
                {
                    return false;
                }

                if (Engine.StringVariables[BurnVariables.InstallMIFlag] == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    Engine.StringVariables[BurnVariables.InstallMIFlag] = "1";
                }
                else
                {
                    Engine.StringVariables[BurnVariables.InstallMIFlag] = "0";
                }
            }
        }

        /// <summary>
        /// Return the previous license location
        /// </summary>
        public string PreviousLicenseLocation
        {
            get
            {

                // Returns the stored location text, or null when the engine has no such variable.
                if (!Engine.StringVariables.Contains(BurnVariables.PreviousLicenseLocation))
                {
                    return null;
                }
                else
                {
                    return Engine.StringVariables[BurnVariables.PreviousLicenseLocation];
                }
            }
            set
            {
                Engine.StringVariables[BurnVariables.PreviousLicenseLocation] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the installation failed.
        /// </summary>
        /// <value>Whether the installation failed.</value>
        public bool InstallFailed
        {
            get
            {
                // Returns only the in-memory field; nothing in this class sets it, so it stays
                // false until a caller assigns it.
                return this.installFailed;
            }
            set
            {
                // The change check raises no event and has no other effect, so assigning the same
                // value is a no-op, just as a plain assignment would be.
                if (value != this.installFailed)
                {
                    this.installFailed = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the installation is upgrade.
        /// </summary>
        /// <value>Whether the installation is upgrade.</value>
        public bool IsPatch
        {
            get
            {
                return this.isPatch;
            }
            set
            {
                // Same pattern as InstallFailed: a plain in-memory value with no notification and
                // no engine variable behind it.
                if (value != this.isPatch)
                {
                    this.isPatch = value;
                }
            }
        }

        /// <summary>
        /// Property stores the planned Launch Action.
        /// </summary>
        public LaunchAction PlannedAction
        {
            // Until a caller assigns it, this holds the default (zero) value of the LaunchAction
            // enum.
            get;
            set;
        }

        ///<summary>
        /// Create and initialize application web request.
        ///</summary>
        public HttpWebRequest CreateWebRequest(string uri)
        {
            // WebRequest.Create returns an HttpWebRequest for http and https URIs. Other schemes
            // such as file or ftp make this cast throw InvalidCastException, a null uri throws
            // ArgumentNullException, and malformed text throws UriFormatException.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.UserAgent = "WixInstall" + this.Version.ToString();

            // The request has only been created and labelled here; the caller sets the method and
            // timeouts and sends it.
            return request;
        }
    }
}
