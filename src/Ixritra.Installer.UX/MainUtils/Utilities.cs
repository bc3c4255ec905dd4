using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Principal;
using System.Windows;

// Windows Installer XML Bootstrapper namespaces are provided to make the custom code work, ensure the Wix .NET ToolSet is installed
using Microsoft.Tools.WindowsInstallerXml.UX;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace MainUtils
{
    //
    // utilities class
    // the bulk of the functionality of the bootstrapper is done here
    //
    public static class Utilities
    {
        private static int MAX_PORT_NUMBER = 65535; //max of 16 bits value for ports is 65,535

        //
        // get the path of the debug log file: used by burn.exe to store and send progress messages
        //
        public static string FileWatcher
        {
            get
            {
                // The name uses the day without a leading zero, an abbreviated month name in the
                // current culture, and the year. Runs on the same day share one file, and a run
                // that spans midnight switches to a new file.
                string watcher = Path.Combine(Path.GetTempPath(), String.Format("ixritra_installer_{0}.txt", DateTime.Now.ToString("d_MMM_yyyy")));
                return watcher;
            }
        }

        public static string GetUserDesktopFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);              
        }

        public static string GetCommonStartMenuFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
        }

        public static void AddDesktopShortcut(string productName, string executablePath, string filename)
        {
            using (ShellLink shortcut = new ShellLink())
            {
                String desktopFolderPath = System.IO.Path.Combine(Utilities.GetUserDesktopFolderPath(), productName);
                // The link points at the given file name in the executable's folder, not at the
                // executable itself; executablePath only supplies the folder.
                string shortcutLink = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(executablePath), filename);

                // ChangeExtension replaces whatever follows the last dot in the product name, so a
                // name such as "Viewer 9.2" becomes "Viewer 9.lnk"; RemoveDesktopShortcut derives
                // the path the same way, so both must stay in step.
                desktopFolderPath = System.IO.Path.ChangeExtension(desktopFolderPath, ".lnk");

                shortcut.Target = shortcutLink;
                shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(executablePath); 
                shortcut.Description = productName;
                shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
                shortcut.Save(desktopFolderPath);
            }
        }

        //
        // Generates command line arguments for the post install plugin program, PlugInPostInstaller.exe
        //
        public static string GenerateCommandLineForPostInstallPlugin(RootViewModel viewModel, bool uninstall = false, bool createDesktopShortcuts = false, bool firstInstall = false)
        {
            string installDirectory = MSI.GetInstallLocation(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductCode]);
            string fullProductName = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainFullProductName];
            string productName = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductName];

            // The trailing separator is trimmed so that a path ending in a backslash does not
            // escape the closing quote on the helper's command line. Flags appended below add
            // their own leading space after this trailing one.
            string commandLine = String.Format("-update -installdirectory=\"{0}\" -productname=\"{1}\" -regname=\"{2}\" ", installDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar), fullProductName, productName);
            if (uninstall)
            {
                // Uninstall takes precedence over createDesktopShortcuts, and both modes return
                // before any component flags are added, so those flags never reach the helper in
                // these modes.
                return String.Format("-removeall -installdirectory=\"{0}\" -productname=\"{1}\" -regname=\"{2}\" ", installDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar), fullProductName, productName);
            }

            if (createDesktopShortcuts)
            {
                return String.Format("-createdesktopshortcuts -installdirectory=\"{0}\" -productname=\"{1}\" -regname=\"{2}\" ", installDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar), fullProductName, productName);
            }

            if (viewModel.IsAddRemove)
            {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "Is Add/Remove");
            }

            // In add/remove mode each flag reflects the user's current selection in the view
            // model. Otherwise it reflects the registry state written by an earlier install.
            if (IsOMCoreInstalled(viewModel))
            {
                commandLine = String.Format("{0} -core_installed=1", commandLine);
            }

            if (IsOMEduInstalled(viewModel))
            {
                commandLine = String.Format("{0} -edu_installed=1", commandLine);
            }

            if (IsOMTargetInstalled(viewModel))
            {
                commandLine = String.Format("{0} -target_installed=1", commandLine);
            }

            if (IsOMViewerInstalled(viewModel))
            {
                commandLine = String.Format("{0} -viewer_installed=1", commandLine);
            }

            if (IsTFAInstalled(viewModel))
            {
                commandLine = String.Format("{0} -tfa_installed=1", commandLine);
            }

            if (IsPFAInstalled(viewModel))
            {
                commandLine = String.Format("{0} -pfa_installed=1", commandLine);
            }

            if (IsMIInstalled(viewModel))
            {
                commandLine = String.Format("{0} -mi_installed=1", commandLine);
            }

            if (viewModel.CreateShortcuts)
            {
                commandLine = String.Format("{0} -create_desktop_shortcut=1", commandLine);
            }

            if (viewModel.IsAddRemove)
            {
                commandLine = String.Format("{0} -detectshortcuts", commandLine);
            }
            else //if not add/remove, 'initialinstall' must be the case
            {
                // Exactly one of -detectshortcuts or -initialinstall is always appended in this
                // mode.
                commandLine = String.Format("{0} -initialinstall", commandLine);
            }

            if (firstInstall)
            {
                commandLine = String.Format("{0} -removeUpgradeBundles", commandLine);
            }

            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, String.Format("post install/update arguments: {0}", commandLine));

            return commandLine;
        }

        //
        // removes all current Oasis montaj start menu shortcuts and readds the selected set.
        //
        public static void ToggleStartMenuShortcuts(RootViewModel viewModel, bool elevate = false, string args = "", bool firstInstall = false)
        {
            // Separated this out into an external exe because we want to call a
            // PowerShell script to delete and create the start menu shortcuts,
            // which lets us write less C# and more PowerShell. BUT we have to set
            // the PowerShell execution policy to 'bypass' and PowerShell scripts
            // don't have a place where you set this in the script itself, you
            // have to do it with the command line. So we have a plugin that calls
            // PowerShell scripts with set arguments.
            string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);


            System.Diagnostics.Process p = new System.Diagnostics.Process();

            if (String.IsNullOrEmpty(args))
            {
                // An empty or null args value falls back to the normal update command line.
                // Passing args lets a caller run the helper in another mode, such as shortcut
                // creation.
                args = Utilities.GenerateCommandLineForPostInstallPlugin(viewModel, false, false, firstInstall);
            }

            p.StartInfo.FileName = System.IO.Path.Combine(dir, "PlugInPostInstaller.exe");

            p.StartInfo.Arguments = args;


            if (elevate)
            {
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                // The "runas" verb only takes effect through shell execution, which is the .NET
                // Framework default, so UseShellExecute is left unset here. CreateNoWindow has no
                // effect on that path, so the window is hidden through WindowStyle instead.
                p.StartInfo.Verb = "runas";
            }
            else
            {
                p.StartInfo.CreateNoWindow = true;
                // CreateNoWindow is honoured only when UseShellExecute is false, and that path
                // cannot request elevation.
                p.StartInfo.UseShellExecute = false;
            }

            p.Start();

            // Waits at most 50 seconds. After that, the installer carries on while the helper may
            // still be running.
            p.WaitForExit(50000);
        }

        public static void DeleteAllStartMenuShortcuts(RootViewModel viewModel)
        {
            // Separated this out into an external exe because we want to call a
            // PowerShell script to delete and create the start menu shortcuts,
            // which lets us write less C# and more PowerShell. BUT we have to set
            // the PowerShell execution policy to 'bypass' and PowerShell scripts
            // don't have a place where you set this in the script itself, you
            // have to do it with the command line. So we have a plugin that calls
            // PowerShell scripts with set arguments.
            string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            System.Diagnostics.Process p = new System.Diagnostics.Process();

            // The second argument selects the -removeall form of the command line.
            String commandLine = Utilities.GenerateCommandLineForPostInstallPlugin(viewModel, true);

            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, String.Format("post uninstall arguments: {0}", commandLine));

            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = System.IO.Path.Combine(dir, "PlugInPostInstaller.exe");
            p.StartInfo.Arguments = commandLine;
            p.Start();

            p.WaitForExit(50000);
        }

        public static String DotNetOnWindowsEightUrl()
        {
            return "http://msdn.microsoft.com/en-us/library/hh506443.aspx";
        }


        //
        // remove a shortcut from the desktop
        //
        public static void RemoveDesktopShortcut(string productName)
        {
            string desktopFolderPath = Path.Combine(Utilities.GetUserDesktopFolderPath(), productName);
            // This must build the same path as AddDesktopShortcut, including the ChangeExtension
            // truncation after a dot, or the shortcut it made will not be found.
            desktopFolderPath = Path.ChangeExtension(desktopFolderPath, ".lnk");
            
            if (File.Exists(desktopFolderPath))
            {
                File.Delete(desktopFolderPath);
            }
        }

        public static bool DotNetThreeFiveInstalled()
        {
            bool retval = false;           
            RegistryKey installed_versions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5");
            if (installed_versions != null)
            {
                //get install and sp
                object newSP = null;           
                newSP = installed_versions.GetValue("Install", null);
                if (newSP != null)
                {
                    // Both the Install and SP values must be present. Their contents are not
                    // checked, so any value, including 0, counts.
                    newSP = installed_versions.GetValue("SP", null);
                    if (newSP != null)
                    {
                        retval = true;
                    }                  
                }
                             
                installed_versions.Close();
            }
          
            return retval;
        }


        //
        // get a string of username to put in license email
        //
        public static string GetUsernameForLicenseEmail(string installDisplayVersion)
        {
            String domain = System.Environment.UserDomainName.ToUpperInvariant();
            String username = System.Environment.UserName;
            String computer = GetFriendlyComputerName();

            // The doubled braces are literal braces, giving output such as "user[DOMAIN] {Windows
            // 10 Pro 64,9.2}". The domain is upper-cased and the user name is kept as it is.
            return String.Format("{0}[{1}] {{{2},{3}}}", username, domain, computer, installDisplayVersion);
        }

        private static String GetFriendlyComputerName()
        {
            String currentVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            String SPVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");

            String osString = currentVersion;
            if (System.Environment.Is64BitOperatingSystem)
            {
                osString += " 64";
            }

            if (!String.IsNullOrEmpty(SPVersion))
            {
                // "Service Pack 1" is shortened to "SP1".
                if (SPVersion.Contains("Service Pack "))
                {
                    SPVersion = SPVersion.Replace("Service Pack ", "SP");
                }

                osString = osString + " " + SPVersion;
            }

            return osString;
        }

        private static String HKLM_GetString(String path, String key)
        {
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(path, false); ;
                if (rk == null) return "";
                // Returns null when the value is absent. A value that is not a string fails the
                // cast and, through the catch, yields "".
                return (String)rk.GetValue(key);
            }
            catch { return ""; }
        }


        //
        // Compare two MSI product code strings to see if they match
        //
        public static bool ProductCodesTheSame(string first, string second)
        {
            // Guid parsing ignores case and accepts the same code with or without braces. Null or
            // malformed input throws rather than returning false.
            Guid fst = new Guid(first);
            Guid snd = new Guid(second);
            return fst.Equals(snd);
        }

        // Port checking functions.
        private static bool IsPortInRange(int portNumber)
        {
            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, String.Format("Is port: {0} in the valid range of 0 and {1}?", portNumber, MAX_PORT_NUMBER.ToString()));
            // Both bounds are exclusive, so only ports 1 to 65534 pass.
            if ((portNumber > 0) && (portNumber < MAX_PORT_NUMBER))
            {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Checking if port is in range. SUCCESS!");
                return true;
            }

            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Checking if port is in range. FAILED!");
            return false;
        }
        private static bool IsPortInUse(int portNumber)
        {
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();

            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();

            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, String.Format("Is port: {0} currently in use?", portNumber, MAX_PORT_NUMBER.ToString()));

            // The local ports of active TCP connections and of TCP listeners are compared.
            foreach (TcpConnectionInformation tcpInfo in tcpConnInfoArray)
            {
                if (tcpInfo.LocalEndPoint.Port == portNumber)
                {
                    MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Checking if port is in use. FAILED!");
                    return true;
                }
            }

            foreach (System.Net.IPEndPoint listener in ipGlobalProperties.GetActiveTcpListeners())
            {
                if (listener.Port == portNumber)
                {
                    MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Checking if port is in use. FAILED!");
                    return true;
                }
            }

            MontajBootstrapper.Model.Engine.Log(LogLevel.Verbose, "Checking if port is in use. SUCCESS!");
            return false;
        }
        private static bool IsPortValid(int portNumber)
        {
            if (IsPortInRange(portNumber) && !IsPortInUse(portNumber))
            {
                return true;
            }

            return false;
        }
        public static bool ValidPort(string port)
        {
            int value = -1;
            // Null, empty or non-numeric text is rejected before any range or usage check.
            if (Int32.TryParse(port, out value))
            {
                return IsPortValid(value);
            }
            return false;
        }

        // Auxiliary functions built for the custom UX.
        //
        // returns the country code of the burn.exe UI: matches the MSI culture tag
        // for supported languages, else defaults to English: this is sufficient to
        // set/detect the MSI, however we may leverage the xml resource files to 
        // set text cultures if needed in future
        //
        public static string GetLanguageCode()
        {
            if (MontajBootstrapper.Culture != null)
            {
                // This matches the English display name of the culture, so it depends on the
                // display language of the framework.
                if (MontajBootstrapper.Culture.DisplayName.ToLower().StartsWith("chinese"))
                {
                    return "zh_CN";
                }
                if (MontajBootstrapper.Culture.DisplayName.ToLower().StartsWith("russian"))
                {
                    return "ru";
                }
                if (MontajBootstrapper.Culture.DisplayName.ToLower().StartsWith("polish"))
                {
                    return "pl";
                }
            }
            return "en";
        }

        private static bool IsComponentInstalled(string flagName)
        {
            string display_name = MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductName];
            string key = String.Format(@"SOFTWARE\Ixritra\{0}\Install", display_name);
            object installed_flag = PlatformRegistry.GetSoftwareValue(key, flagName, "");
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "Get key: " + key);
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "Get value: " + flagName);

            string display_value = string.Empty;

            if (installed_flag != null)
            {
                display_value = installed_flag.ToString();
            }
            MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "Flag: " + display_value);

            // Only an exact "1" counts as installed. A missing value gives the default "" and
            // therefore false.
            return display_value == "1";
        }

        //
        // Checks to see if any licensed Ixritra products are installed. 
        // This is distinct from the "Data Windows"
        //
        public static bool IsLicensedProductInstalled()
        {
            // No view model is passed, so these always read the registry, even during add/remove.
            return IsOMCoreInstalled() || IsOMEduInstalled() || IsOMTargetInstalled() || IsTFAInstalled();
        }

        //
        // check to see if Oasis montaj is installed according to the installation registry key
        //
        public static bool IsOMCoreInstalled(RootViewModel viewModel = null)
        {
            // The same pattern applies to every component check: add/remove mode uses the pending
            // selection, and all other cases read the registry flag.
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallOMCoreFlag;
            }

            return IsComponentInstalled("core_installed");
        }

        //
        // check to see if Oasis montaj Educational is installed according to the
        // installation registry key
        //
        public static bool IsOMEduInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallOMEduFlag;
            }

            return IsComponentInstalled("edu_installed");
        }

        //
        // check to see if Target is installed according to the installation
        // registry key
        //
        public static bool IsOMTargetInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallOMTargetFlag;
            }

            return IsComponentInstalled("target_installed");
        }

        //
        // check to see if Oasis montaj Viewer is installed according to the
        // installation registry key
        //
        public static bool IsOMViewerInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallOMViewerFlag;
            }

            return IsComponentInstalled("viewer_installed");
        }

        //
        // check to see if TFA is installed according to the installation registry key
        //
        public static bool IsTFAInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallTFAFlag;
            }

            return IsComponentInstalled("tfa_installed");
        }

        //
        // check to see if PFA is installed according to the installation registry key
        //
        public static bool IsPFAInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallPFAFlag;
            }

            return IsComponentInstalled("pfa_installed");
        }

        //
        // check to see if MI is installed according to the installation registry key
        //
        public static bool IsMIInstalled(RootViewModel viewModel = null)
        {
            if (viewModel != null && viewModel.IsAddRemove)
            {
                return viewModel.InstallMIFlag;
            }

            return IsComponentInstalled("mi_installed");
        }

        //
        // copies the contents of the source directory to the destination directory
        // excluding sub-directories
        //
        public static void CopyFiles(DirectoryInfo source, DirectoryInfo destination)
        {
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo fi in files)
            {
                // Existing files of the same name are overwritten. Sub-directories are not copied.
                fi.CopyTo(System.IO.Path.Combine(destination.FullName, fi.Name), true);
            }
        }

        //
        // helper function that continues on any file delete exceptions
        //
        public static void DeleteFilesContinueOnError(FileInfo[] files)
        {
            try
            {
                // The first failure ends the loop, so files after the failing one are left in
                // place.
                foreach (FileInfo fi in files)
                {
                    fi.Delete();
                }
            }
            catch
            {
                // ignore exceptions, the files may not exist
            }
        }

        //
        // generates product_name/flag pairs as desribed by DSHIELD-315 for verbose logging
        //
        public static List<Tuple<String, String>> GenerateProductLogsForInstall()
        {
            // The order and names here are fixed pairs of product and 0 or 1 install flag, taken
            // from the model's current selection rather than the registry.
            return new List<Tuple<string, string>> {
                new Tuple<string, string>("Oasis_montaj", MontajBootstrapper.Model.InstallOMCoreFlag ? "1" : "0"),
                new Tuple<string, string>("Oasis_montaj_Educational", MontajBootstrapper.Model.InstallOMEduFlag ? "1" : "0"),
                new Tuple<string, string>("Target", MontajBootstrapper.Model.InstallOMTargetFlag ? "1" : "0"),
                new Tuple<string, string>("Oasis_montaj_Viewer", MontajBootstrapper.Model.InstallOMViewerFlag ? "1" : "0"),
                new Tuple<string, string>("Extensions_For_ArcGIS", MontajBootstrapper.Model.InstallTFAFlag ? "1" : "0"),
                new Tuple<string, string>("Plugin_For_ArcGIS", MontajBootstrapper.Model.InstallPFAFlag ? "1" : "0"),
                new Tuple<string, string>("Plugin_For_MapInfo", MontajBootstrapper.Model.InstallMIFlag ? "1" : "0")
            };
        }

        //
        // the product version as in the product registry key or the local msi version as specified in 
        // the burn manifest, which ever is higher. Undefined minor and build numbers of the product
        // version are taken as 0.
        //
        public static Version GetCurrentProductVersionString()
        {
            string productVersionString = MSI.FindProductVersionByProductCode(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductCode]);
            // This is parsed before the try, so a display version that is not a valid version
            // string throws to the caller. Only a bad registry version falls back to the manifest
            // version.
            Version msiVersion = new Version(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallDisplayVersion]);
            if (!String.IsNullOrEmpty(productVersionString))
            {
                try
                {
                    Version productVersion = new Version(productVersionString);
                    if (productVersion.CompareTo(msiVersion) > 0)
                    {
                        // A version read as "9.3" has Build -1, which is normalised to 0. So
                        // against a manifest version of 9.2.1 this returns 9.3.0. Revision is not
                        // carried over.
                        return new Version(productVersion.Major, productVersion.Minor < 0 ? 0 : productVersion.Minor, productVersion.Build < 0 ? 0 : productVersion.Build);
                    }
                }
                catch
                {
                    // continue with the msi version
                }
            }
            return msiVersion;
        }

        //
        // Append the contents of %temp%\InstallResources.error to the end of the OM log file
        // It has been observed that the error file has missing log data in some cases
        //
        public static void TryAppendInstallResourcesErrorFile(Errors error)
        {
            try
            {
                if (error != null)
                {
                    FileInfo errorFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "InstallResources.error"));

                    // This only appends to a log file that already exists; it never creates one.
                    if (errorFile.Exists && !String.IsNullOrEmpty(error.IxritraLogFile) && File.Exists(error.IxritraLogFile))
                    {
                        using (StreamWriter w = new StreamWriter(error.IxritraLogFile, true))
                        {
                            w.WriteLine();
                            // "G" formats the creation time in the current culture's general date
                            // and long time pattern.
                            w.WriteLine(String.Format("InstallResources Error [{0}]", errorFile.CreationTime.ToString("G")));
                            w.WriteLine("==================================");

                            using (StreamReader r = new StreamReader(errorFile.FullName))
                            {
                                // The whole error file is read into memory and copied below the
                                // header. The source file is left in place, so a later call
                                // appends it again.
                                w.WriteLine(r.ReadToEnd());
                            }
                        }
                    }
                }
            }
            catch
            {
                // best effort for logging errors, don't generate another error
            }
        }
    }
}
