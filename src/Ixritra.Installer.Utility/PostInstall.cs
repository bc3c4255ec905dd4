/*
 * Reconciles the optional GIS add-ins with a post-install command line. UpdateApplications parses
 * the switches, points at the bin folder of the install directory and takes the product registry
 * name from the key file there. It then sends each component (two mutually exclusive ArcGIS
 * extensions and a MapInfo tool) through DidComponentChange, which compares the request with the
 * "1"/"0" value stored under HKLM. Only changed components do their work: running ESRIRegAsm,
 * regsvr32, assembly registration and arcgispostbootstrap, deleting CATID files, or copying files
 * and writing HKCU tool entries for MapInfo. Most helpers swallow their own errors; anything that
 * escapes is written to the log file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Ixritra.Installer.Utility
{
    /// <summary>
    /// Entry point is UpdateApplications. Each add-in's state is kept as "1" (installed) or "0"
    /// (uninstalled) under HKLM\SOFTWARE\Ixritra\&lt;regName&gt;\Install, and work runs only when
    /// the requested state differs from the stored one.
    /// </summary>
    public static class PostInstall
    {
        /// <summary>
        /// Used both as the command-line switch that requests this extension and as the registry
        /// value name that stores its state, so the two must stay identical.
        /// </summary>
        internal const string IXRITRA_TFA_REGVALUE = "tfa_installed";
        internal const string IXRITRA_PFA_REGVALUE = "pfa_installed";
        /// <summary>
        /// Read under HKLM for installed program directories and under HKCU for the per-user tool
        /// entries.
        /// </summary>
        internal const string MAPINFO_REGISTRY_KEY = @"SOFTWARE\MapInfo\MapInfo\Professional";
        internal const string UNINSTALL_KEY_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        internal const string RTE_MAPINFO_PLUGIN = @"Ixritra RTE Plug-In for MapInfo";
        /// <summary>
        /// Written as the Title of the tool entry this code creates and matched case-insensitively
        /// to find or remove it.
        /// </summary>
        internal const string MAPINFO_PLUGIN_TITLE = @"Ixritra Plugin for MapInfo";
        /// <summary>
        /// Only matched on removal, so tool entries left under this older title are deleted as
        /// well.
        /// </summary>
        internal const string MAPINFO_PLUGIN_OLD_TITLE = @"Ixritra Plug-In for MapInfo";
        /// <summary>
        /// Stored as the Owner value of the new tool entry.
        /// </summary>
        internal const string MAPINFO_INSTALL_TYPE = @"USER_DEFINED";
        internal const string MAPINFO_PRODUCT_DESCRIPTION = @"This tool allows MapInfo to access Oasis montaj data";
        internal const string VALID_MAPINFO_INSTALL_MESSAGE = "A valid installation of MapInfo Professional was not found. Please install a valid MapInfo Professional and reinstall this Add On package.";
        /// <summary>
        /// Switch name and registry value name for the MapInfo component, like the two extension
        /// constants above.
        /// </summary>
        internal const string IXRITRA_MAPINFO_REGVALUE = "mi_installed";

        #region Archview/Update code
        /// <summary>
        /// Resolves to Common Files (x86)\ArcGIS\bin\ESRIRegAsm.exe; ExecuteArcGISRegASM calls it
        /// both to test for the tool and to launch it.
        /// </summary>
        static string GetESRIRegASMFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), @"ArcGIS\bin\ESRIRegAsm.exe");
        }

        /// <summary>
        /// Registers or unregisters one DLL with ESRIRegAsm for the installed desktop version. When
        /// targetName is given, filename is first copied over targetName and targetName is the file
        /// that gets registered.
        /// </summary>
        static void ExecuteArcGISRegASM(string installDirectory, string filename, bool register,  string targetName = "")
        {
            // An empty version string means no desktop install was detected, and then the whole
            // method does nothing.
            string desktop_version = ArcDetection.GetDesktopVersionString();
            if (!string.IsNullOrEmpty(desktop_version) && File.Exists(GetESRIRegASMFilePath()))
            {
                // A malformed version string throws here, and nothing in this method catches it.
                var version = new Version(desktop_version);
                if (!string.IsNullOrEmpty(targetName))
                {
                    // Overwrites any existing target, so the copy runs even when register is
                    // false.
                    File.Copy(Path.Combine(installDirectory, filename), Path.Combine(installDirectory, targetName), true);
                }
                else
                {
                    // With no target name the source file itself is registered.
                    targetName = filename;
                }
                var geoarcgis_dll = Path.Combine(installDirectory, targetName);
                var p = new Process();


                // Example: a desktop version of "10.8.1" gives ToString(2) = "10.8", so the
                // arguments are /s /v:10.8 /p:Desktop "<dir>\geoarcgis.dll".
                string arguments = string.Format("/s /v:{0} /p:Desktop \"{1}\"", version.ToString(2), geoarcgis_dll);
                if (!register)
                {
                    // Unregistering is the same command with /u appended.
                    arguments = string.Format("{0} /u", arguments);
                }

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WorkingDirectory = installDirectory;
                p.StartInfo.FileName = GetESRIRegASMFilePath();
                p.StartInfo.Arguments = arguments;

                p.Start();
                // Waits up to 50 seconds. The exit code is not checked and the process is not
                // stopped if it runs longer.
                p.WaitForExit(50000);

            }
        }

        /// <summary>
        /// Runs regsvr32 silently (/s), adding /u to unregister. It waits with no timeout, and any
        /// exception is swallowed so the caller carries on.
        /// </summary>
        static void ExecuteRegsvr32(string installDirectory, string filename, bool register)
        {
            try
            {
                Process registerFG = new Process();

                // The full path is quoted so install directories containing spaces survive as one
                // argument.
                string szArg = string.Format("/s \"{0}\"", Path.Combine(installDirectory, filename));
                if (!register)
                {
                    szArg = string.Format("/s /u \"{0}\"", Path.Combine(installDirectory, filename));
                }

                registerFG.StartInfo.FileName = "regsvr32.exe";
                registerFG.StartInfo.Arguments = szArg;
                registerFG.StartInfo.UseShellExecute = false;
                registerFG.StartInfo.CreateNoWindow = true;
                registerFG.StartInfo.RedirectStandardOutput = true;
                registerFG.Start();
                registerFG.WaitForExit();
                registerFG.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the assembly into this process and registers it for COM with its code base
        /// recorded (SetCodeBase), or unregisters it. Load or registration failures are swallowed.
        /// </summary>
        static void ExecuteRegasm(string szIxritraExtensionDll, bool register)
        {
            try
            {
                Assembly assembly = Assembly.LoadFile(szIxritraExtensionDll);
                if (assembly != null)
                {
                    RegistrationServices regAssembly = new RegistrationServices();
                    if (register)
                    {
                        regAssembly.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
                    }
                    else
                    {
                        regAssembly.UnregisterAssembly(assembly);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs arcgispostbootstrap.exe from the install directory with no arguments to register,
        /// or with -unregister. If the executable is absent nothing happens.
        /// </summary>
        static void RunArcGISPostboostrap(string installDirectory, bool add)
        {
            string szArcGISPostbootstrap = Path.Combine(installDirectory, "arcgispostbootstrap.exe");
            if (File.Exists(szArcGISPostbootstrap))
            {
                //---------------------------------------------------
                // POST INSTALL TASK: arcgispostbootstrap
                //---------------------------------------------------
                Process registerPostbootstrap = new Process();
                registerPostbootstrap.StartInfo.UseShellExecute = false;
                registerPostbootstrap.StartInfo.CreateNoWindow = true;
                registerPostbootstrap.StartInfo.FileName = szArcGISPostbootstrap;
                registerPostbootstrap.StartInfo.WorkingDirectory = installDirectory;

                if (!add)
                {
                    registerPostbootstrap.StartInfo.Arguments = "-unregister";
                }

                registerPostbootstrap.Start();
                // Same 50-second wait as the ESRIRegAsm call, with the exit code ignored.
                registerPostbootstrap.WaitForExit(50000);
            }
        }

        /// <summary>
        /// Undoing the current install's registration amounts to running the bootstrap tool with
        /// -unregister; the extension DLLs are not touched here.
        /// </summary>
        static void UnregisterExtensions(string installDirectory)
        {
            RunArcGISPostboostrap(installDirectory, false);
        }

        /// <summary>
        /// The previous install location is read from HKLM\SOFTWARE\Ixritra\ArcGIS\Environment,
        /// value IXRITRA. Each of the two extension DLLs found in its bin folder is unregistered
        /// both through COM and through ESRIRegAsm.
        /// </summary>
        static void UnregisterPreviousExtensions()
        {
            // A missing key, missing value or missing bin folder each end the method quietly with
            // nothing unregistered.
            RegistryKey software = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixritra\ArcGIS\Environment");
            if (software != null)
            {
                object root = software.GetValue("IXRITRA");
                if (root != null)
                {
                    string szIxritraPath = root.ToString();
                    if (!string.IsNullOrEmpty(szIxritraPath))
                    {
                        szIxritraPath = Path.Combine(szIxritraPath, "bin");
                        DirectoryInfo ixritraDirectory = new DirectoryInfo(szIxritraPath);
                        if (ixritraDirectory.Exists)
                        {
                            // Only this exact file name is searched for, so results holds at most
                            // one entry.
                            FileInfo[] results = ixritraDirectory.GetFiles("geoarcgis.dll");
                            if (results.Length > 0)
                            {
                                //---------------------------------------------
                                // UNREGISTER extension geoarcgis.dll - TFA
                                //---------------------------------------------
                                FileInfo file = results[0];
                                if (file.Exists)
                                {
                                    // This DLL goes through regsvr32 and then ESRIRegAsm, while
                                    // the managed extension below uses assembly registration
                                    // instead of regsvr32.
                                    ExecuteRegsvr32(file.DirectoryName, file.Name, false);
                                    ExecuteArcGISRegASM(szIxritraPath, file.Name, false);
                                }
                            }

                            // The block comment below gives a different DLL name from the file
                            // actually searched for; the search string is what counts.
                            results = ixritraDirectory.GetFiles("Ixritra.ArcGIS.GeochemArcMapExtension.dll");
                            if (results.Length > 0)
                            {
                                //-----------------------------------------------
                                // UNREGISTER extension geoarcgis_plugin.dll - PFA
                                //-----------------------------------------------
                                FileInfo file = results[0];
                                if (file.Exists)
                                {
                                    // Needs the full path because ExecuteRegasm loads the assembly
                                    // directly from it.
                                    ExecuteRegasm(file.FullName, false);
                                    ExecuteArcGISRegASM(szIxritraPath, file.Name, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the TFA extension request. Order: unregister the current install (add only),
        /// clear CATID files, record the new state, register or unregister the DLLs, then run the
        /// bootstrap (add only). The registry value is written before the registration tools run,
        /// so it reflects the request even if a tool fails later.
        /// </summary>
        static void UpdateTFAComponent(string installDirectory, string regName, bool add)
        {
            // Check in TFA registry componment
            if (DidComponentChange(regName, IXRITRA_TFA_REGVALUE, add))
            {
                //----------------------------------------------------------------
                // POST INSTALL STEP: Iterate through previous extension installs
                //----------------------------------------------------------------
                if (add)
                {
                    // Adding first clears any earlier registration from this install directory
                    // before the new one is made.
                    UnregisterExtensions(installDirectory);
                }

                CleanupESRIConfigurations();

                //----------------------
                // POST INSTALL STEP
                // Update registry key
                //----------------------
                UpdateComponent(regName, IXRITRA_TFA_REGVALUE, add);
                if (add)
                {
                    // TFA and PFA are exclusive: installing TFA marks PFA uninstalled so a later
                    // PFA request is seen as a change.
                    UpdateComponent(regName, IXRITRA_PFA_REGVALUE, false);
                }

                //---------------------------------------------------
                // POST INSTALL STEP: ESRIRegAsm geoarcgis.dll
                //---------------------------------------------------
                ExecuteArcGISRegASM(installDirectory, "geoarcgis_target.dll", add, "geoarcgis.dll");
                // Only the TFA path registers the managed extension with ESRIRegAsm; the PFA path
                // does not.
                ExecuteArcGISRegASM(installDirectory, "Ixritra.ArcGIS.GeochemArcMapExtension.dll", add);
                if (add)
                {
                    RunArcGISPostboostrap(installDirectory, add);
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateTFAComponent for the PFA extension. Its flag is stored under the PFA
        /// value and the TFA value is cleared on add.
        /// </summary>
        static void UpdatePFAComponent(string installDirectory, string regName, bool add)
        {
            if (DidComponentChange(regName, IXRITRA_PFA_REGVALUE, add))
            {
                //------------------------------------------------------------------
                // POST INSTALL STEP: Iterate through previous extension installs
                //------------------------------------------------------------------
                if (add)
                {
                    UnregisterExtensions(installDirectory);
                }

                CleanupESRIConfigurations();

                //----------------------
                // POST INSTALL STEP
                // Update registry key
                //----------------------
                UpdateComponent(regName, IXRITRA_PFA_REGVALUE, add);
                if (add)
                {
                    // Keeps the two extensions exclusive, as the TFA path does for PFA.
                    UpdateComponent(regName, IXRITRA_TFA_REGVALUE, false);
                }

                //----------------------------------------------------
                // POST INSTALL STEP: ESRIRegAsm geoarcgis_plugin.dll
                //----------------------------------------------------
                ExecuteArcGISRegASM(installDirectory, "geoarcgis_plugin.dll", add, "geoarcgis.dll");
                if (add)
                {
                    RunArcGISPostboostrap(installDirectory, add);
                }
            }
        }

        /// <summary>
        /// As an interim measure we don't need to undo what we did
        /// we just need to not do it.
        /// </summary>
        static void CleanupESRIConfigurations()
        {
            // With no desktop version detected there is no configuration folder to clean and the
            // method returns.
            string desktop_version = ArcDetection.GetDesktopVersionString();
            if (!string.IsNullOrEmpty(desktop_version))
            {
                var version = new Version(desktop_version);
                // Example: version "10.8" gives <folder>\ArcGIS\Desktop10.8\Configuration\CATID\.
                // The base folder comes from GetCommonProgramDataFolderPath.
                var catiddir = Path.Combine(GetCommonProgramDataFolderPath(), string.Format(@"ArcGIS\Desktop{0}\Configuration\CATID\", version.ToString(2)));
                // If this folder does not exist, GetFiles in the next calls throws, and the
                // exception travels up to UpdateApplications' log.
                var cdir = new DirectoryInfo(catiddir);
                // Each pattern removes every top-level file whose name begins with the braced
                // identifier, whatever follows it.
                DeleteAllFilesFromFolder(cdir, @"{ab478780-a6c4-4a01-a375-279015936b79}*.*");
                DeleteAllFilesFromFolder(cdir, @"{AEDC38CB-F6FD-4E93-ACB3-7D8AF6C88C9C}*.*");
                DeleteAllFilesFromFolder(cdir, @"{894429fa-be8b-4af1-9240-0f0500b63d18}*.*");
            }
        }

        /// <summary>
        /// Deletes the files in one folder (no subfolders) that match a wildcard pattern. A file
        /// that cannot be deleted throws and stops the remaining deletions.
        /// </summary>
        static void DeleteAllFilesFromFolder(DirectoryInfo info, string searchPattern)
        {
            FileInfo[] of_del = info.GetFiles(searchPattern, System.IO.SearchOption.TopDirectoryOnly);
            foreach (FileInfo file in of_del)
            {
                file.Delete();
            }
        }


        #endregion

        /// <summary>
        /// Takes the installer's switches. installdir is the root folder, logfile is an optional
        /// log path, and the presence of a component switch (its value is ignored) requests that
        /// component while its absence requests removal.
        /// </summary>
        public static void UpdateApplications(string[] args)
        {
            CommandLineArguments parser = new CommandLineArguments(args);
            // Without a logfile switch the log goes to a new temporary file, and its name is not
            // reported anywhere.
            string logFile = parser["logfile"] != null ? parser["logfile"] : Path.GetTempFileName();
            string szInstallDirectory = parser["installdir"];
            // Only exceptions that reach the catch below are logged, plus the raw arguments.
            // Errors swallowed inside the helpers leave no trace.
            using (StreamWriter writer = new StreamWriter(logFile))
            {
                try
                {
                    // All later paths, including the key file and the DLLs, live under the bin
                    // folder. A missing installdir makes this throw, and the run ends with only
                    // the error logged.
                    szInstallDirectory = Path.Combine(szInstallDirectory, "bin");

                    // Records the raw arguments so a log shows which components were requested.
                    args.ToList().ForEach(s => writer.WriteLine(s));

                    string regName = GetRegName(szInstallDirectory);
                    // A switch that is absent reads as null. For example, arguments carrying only
                    // tfa_installed give add_tfa = true and add_pfa = add_mi = false.
                    bool add_tfa = parser[IXRITRA_TFA_REGVALUE] != null;
                    bool add_pfa = parser[IXRITRA_PFA_REGVALUE] != null;
                    bool add_mi = parser[IXRITRA_MAPINFO_REGVALUE] != null;

                    //----------------------------------------------------------------
                    // POST INSTALL STEP: Iterate through previous extension installs
                    //----------------------------------------------------------------
                    if (add_tfa || add_pfa)
                    {
                        // Runs before either component update so registrations left by an earlier
                        // install location are removed before the new ones are made.
                        UnregisterPreviousExtensions();
                    }
                    // Runs whether or not TFA was requested; with add_tfa false it removes TFA if
                    // the stored value is not already "0".
                    UpdateTFAComponent(szInstallDirectory, regName, add_tfa);

                    if (!add_tfa)
                    {
                        // Skipped when TFA is requested, because UpdateTFAComponent already set
                        // PFA to "0". With neither requested, both are removed in turn.
                        UpdatePFAComponent(szInstallDirectory, regName, add_pfa);
                    }

                    //-----------------------------------------------------------
                    // POST INSTALLATION FOR RTE
                    //-----------------------------------------------------------
                    UpdatePluginForMapInfoComponent(szInstallDirectory, regName, add_mi);
                }
                catch (Exception exc)
                {
                    // Only the message and stack trace are logged; the exception does not
                    // propagate, so the caller cannot tell that the run failed.
                    writer.WriteLine(exc.Message);
                    writer.WriteLine(exc.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns the product registry name from the first line of bin\ixritra.key, or "" when
        /// that file is absent.
        /// </summary>
        private static string GetRegName(string installDirectory)
        {
            string regName = string.Empty;

            // check for a ixritra.key file - if it exists it gives the registry id
            // return Research or Enterprise
            string keyFile = Path.Combine(installDirectory, "ixritra.key");
            // The key file is read from the bin folder passed in by UpdateApplications.
            if (File.Exists(keyFile))
            {
                string[] fileContents = File.ReadAllLines(keyFile);
                // Only the first line of ixritra.key is used. An empty file throws here, which
                // aborts the whole run through the caller's catch. With no key file, regName stays
                // empty and the registry path becomes SOFTWARE\Ixritra\\Install.
                regName = fileContents[0];
            }
            // This name is inserted into SOFTWARE\Ixritra\<name>\Install by every state read and
            // write.
            return regName;
        }


        #region Common/Registry code

        /// <summary>
        /// Gets the current state of a registry component
        /// </summary>
        /// <param name="productName">registry product name (Research,Enterprise)</param>
        /// <param name="name">value name</param>
        /// <returns>registry value as a string</returns>
        private static string GetCurrentComponentState(string productName, string name)
        {
            // Returns "" when the Install key or the value is missing, and callers treat that as
            // neither installed nor uninstalled.
            string curValue = string.Empty;

            // set the uninstall key based on user's system 
            string uninstallKey = string.Format(@"SOFTWARE\Ixritra\{0}\Install", productName);
 
            RegistryKey root = Registry.LocalMachine;
            
            // Opened read-only; the using block disposes the key even though it is also closed
            // explicitly.
            using (RegistryKey reg = root.OpenSubKey(uninstallKey))
            {
                if (reg != null)
                {
                    // get the status of whether we are installed or uninstalled
                    object value = reg.GetValue(name);
                    if (value != null)
                    {
                        curValue = value.ToString();
                    }
                    reg.Close();
                }
            }

            return curValue;
        }

        /// <summary>
        /// Check whether a component is installed or not
        /// </summary>
        /// <param name="productName">product name: ie Research or Enterprise </param>
        /// <param name="name">component name in registry</param>
        /// <returns>boolean indicating installed or not</returns>
        private static bool IsComponentInstalled(string productName, string name)
        {
            string value = GetCurrentComponentState(productName, name);
            // Only the exact string "1" counts as installed; "0", "" or any other text is false.
            return value.Equals("1");
        }

        /// <summary>
        /// Update a specific component in the registry
        /// </summary>
        /// <param name="productName">product name Research, Enterprise, etc</param>
        /// <param name="name">component name</param>
        /// <param name="add">true/false</param>
        private static void UpdateComponent(string productName, string name, bool add)
        {
            if (add)
            {
                SetComponentAsInstalled(productName, name);
            }
            else
            {
                SetComponentAsUnInstalled(productName, name);
            }
        }

        /// <summary>
        /// Set the registry value as installed
        /// </summary>
        /// <param name="productName">product name: Research or Enterprise</param>
        /// <param name="name">key name of the component in the registry</param>
        private static void SetComponentAsInstalled(string productName, string name)
        {
            SetComponent(productName, name, "1");
        }

        /// <summary>
        /// Set the registry value as uninstalled
        /// </summary>
        /// <param name="productName">product name: Research, Enterprise, etc</param>
        /// <param name="name">key name of the componenty in the registry</param>
        private static void SetComponentAsUnInstalled(string productName, string name)
        {
            SetComponent(productName, name, "0");
        }

        /// <summary>
        /// Writes the state string only if the Install key already exists. OpenSubKey does not
        /// create it, so without that key nothing is recorded and every run sees the component as
        /// changed again.
        /// </summary>
        private static void SetComponent(string productName, string name, string value)
        {

            // set the uninstall key based on user's system 
            string uninstallKey = string.Format(@"SOFTWARE\Ixritra\{0}\Install", productName);

            RegistryKey root = Registry.LocalMachine;

            // The second argument opens the key writable, which HKLM needs for SetValue and which
            // usually requires elevation.
            using (RegistryKey reg = root.OpenSubKey(uninstallKey, true))
            {
                if (reg != null)
                {
                    // Stored as a string value, matching the "1"/"0" comparisons in the readers.
                    reg.SetValue(name, value);
                    reg.Close();
                }
            }
 
        }

        /// <summary>
        /// Returns the Common Program Files (x86) folder; CleanupESRIConfigurations builds the
        /// CATID path under it.
        /// </summary>
        private static string GetCommonProgramDataFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
        }

        /// <summary>
        /// Returns false only when the stored value already matches the request. Stored "1" with
        /// add gives false; stored "0" with remove gives false; stored "" or any other text gives
        /// true either way, so a first run always does the work.
        /// </summary>
        private static bool DidComponentChange(string regName, string name, bool add, bool x64 = false)
        {
            // The state is read separately in each branch, so the registry may be read twice.
            if (add && GetCurrentComponentState(regName, name).Equals("1"))
            {
                // skip, already installed
                return false;
            }
            else if (!add && GetCurrentComponentState(regName, name).Equals("0"))
            {
                // skip, already uninstalled
                return false;
            }

            return true;
        }


        #endregion

        #region MapInfo Custom Setup

        /// <summary>
        /// Get the list of the mapinfo  "Programs" directories currently installed
        /// </summary>
        /// <returns>A list of the mapinfo "Program" directories currently installed</returns>
        private static List<string> QueryDirectories()
        {
            // Lists the ProgramDirectory value of each subkey under the HKLM MapInfo key, in the
            // order the registry returns the subkeys. Subkeys without that value are skipped.
            RegistryKey key = null;
            List<string> origFilesDirs = new List<String>();

            try
            {
                // If the key is absent, key is null and GetSubKeyNames throws; the catch below
                // turns that into an empty list.
                key = Registry.LocalMachine.OpenSubKey(MAPINFO_REGISTRY_KEY);

                foreach (string keyname in key.GetSubKeyNames())
                {
                    string userRegKey = string.Format(@"{0}\{1}", MAPINFO_REGISTRY_KEY, keyname);
                    RegistryKey userKey = null;

                    try
                    {
                        userKey = Registry.LocalMachine.OpenSubKey(userRegKey);
                        if (userKey != null)
                        {
                            object programDirValue = userKey.GetValue("ProgramDirectory", null);
                            if (programDirValue != null)
                            {
                                origFilesDirs.Add(programDirValue.ToString());
                            }
                        }
                    }
                    finally
                    {
                        // Each subkey is closed even when reading its value throws.
                        if (userKey != null)
                        {
                            userKey.Close();
                        }
                    }
                }
            }
            catch
            {
                // Ignore ALL exceptions here, Advanced B ALL users install  
				// does not support MapInfo Post Install and will fail here	
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            return origFilesDirs;
        }

        /// <summary>
        /// Get the Subkeys of the registry
        /// </summary>
        /// <param name="mainKeyName">registry main key name</param>
        /// <returns>A list of sub registry keys</returns>
        private static List<string> GetSubKeys(string mainKeyName)
        {
            // Enumerates HKCU, not HKLM, and returns each subkey as a full relative path, e.g.
            // mainKeyName + "\" + the subkey name. A missing key or any error gives an empty list.
            RegistryKey key = null;
            List<string> origSubKeys = new List<String>();

            try
            {
                key = Registry.CurrentUser.OpenSubKey(mainKeyName);

                if (key != null)
                {
                    foreach (string keyname in key.GetSubKeyNames())
                    {
                        // Path.Combine is used here only to join registry path segments with a
                        // backslash.
                        origSubKeys.Add(Path.Combine(mainKeyName, keyname));
                    }
                }
            }
            catch
            {
                // Ignore ALL exceptions here
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            return origSubKeys;
        }

        /// <summary>
        /// Install Ixritra files for MapInfo
        /// </summary>
        /// <param name="installDirectoy">installation directory</param>
        private static void InstallIxritraFilesForMapInfo(string installDirectoy)
        {
            string szIxritraDirectory = installDirectoy;
            // The source files sit in a mapinfo subfolder of the bin folder; without it nothing is
            // copied.
            string szMapInfoDirectory = Path.Combine(szIxritraDirectory, "mapinfo");

            if (Directory.Exists(szMapInfoDirectory) && Directory.Exists(szIxritraDirectory))
            {
                try
                {
                    List<string> programDirValues = QueryDirectories();
                    if (programDirValues.Count > 0)
                    {
                        for (int i = 0; i < programDirValues.Count; i++)
                        {
                            //----------------------------------
                            // Copy ixritra.key to Program Dir
                            //----------------------------------
                            File.Copy(Path.Combine(szIxritraDirectory, "ixritra.key"), Path.Combine(programDirValues[i], "ixritra.key"), true);

                            //----------------------------------
                            // Copy geomapinfo.rhl to Program Dir
                            //----------------------------------
                            File.Copy(Path.Combine(szMapInfoDirectory, "geomapinfo.rhl"), Path.Combine(programDirValues[i], "geomapinfo.rhl"), true);

                            //----------------------------------
                            // Copy geodist.dll to Program Dir
                            //----------------------------------
                            File.Copy(Path.Combine(szMapInfoDirectory, "geodist.dll"), Path.Combine(programDirValues[i], "geodist.dll"), true);

                            //----------------------------------
                            // Copy ixritra.key to tools Dir
                            //----------------------------------
                            File.Copy(Path.Combine(szIxritraDirectory, "ixritra.key"), Path.Combine(programDirValues[i], "tools", "ixritra.key"), true);

                            //----------------------------------
                            // Copy migeosetup.mbx to tools Dir
                            //----------------------------------
                            File.Copy(Path.Combine(szMapInfoDirectory, "tools", "migeosetup.mbx"), Path.Combine(programDirValues[i], "tools", "migeosetup.mbx"), true);
                        }
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Remove geosotft files for Mapinfo when uninstalling
        /// </summary>
        private static void RemoveIxritraFilesForMapInfo()
        {
            try
            {
                List<string> programDirValues = QueryDirectories();
                if (programDirValues.Count > 0)
                {
                    // Relative paths, combined with each program directory in the loop below.
                    List<string> files = new List<String>();
                    files.Add("ixritra.key");
                    files.Add("geomapinfo.rhl");
                    files.Add("geodist.dll");
                    files.Add(Path.Combine("tools", "ixritra.key"));
                    files.Add(Path.Combine("tools", "migeosetup.mbx"));

                    for (int i = 0; i < programDirValues.Count; i++)
                    {
                        foreach (string file in files)
                        {
                            string szFilePath = Path.Combine(programDirValues[i], file);
                            if (File.Exists(szFilePath))
                            {
                                File.Delete(szFilePath);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// set Ixritra .MBX key plugin keys
        /// </summary>
        private static void SetIxritraKeysMapInfo()
        {
            try
            {
                List<string> programDirValues = QueryDirectories();
                // The version keys come from HKCU while the tool location below comes from the
                // HKLM program directories.
                List<string> origSubKeys = GetSubKeys(MAPINFO_REGISTRY_KEY);

                foreach (string mapKey in origSubKeys)
                {
                    // Starts one below 10000 because the loop increments before the first use.
                    int toolInt = 9999;
                    // loop until we find empty key
                    while (true)
                    {
                        RegistryKey userKey = null;
                        try
                        {
                            toolInt++;
                            string userRegKey = string.Format(@"{0}\Tools\{1}", mapKey, toolInt.ToString());
                            // CreateSubKey creates a missing slot, so the first unused number
                            // comes back as an empty key with no Title and is filled in below.
                            userKey = Registry.CurrentUser.CreateSubKey(userRegKey);
                            if (userKey != null)
                            {
                                object TitleValue = userKey.GetValue("Title", null);
                                if (TitleValue != null)
                                {
                                    if (!TitleValue.ToString().Equals(MAPINFO_PLUGIN_TITLE, System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // A slot taken by another tool is skipped. The finally
                                        // block still closes the key before the next number is
                                        // probed.
                                        continue;
                                    }
                                    // Already used once
                                    userKey.Close();
                                    userKey = null;
                                    // The plugin entry already exists in this version key, so no
                                    // duplicate is written.
                                    break;
                                }
                                else
                                {
                                    //--------------
                                    // pluign key
                                    //--------------
                                    userKey.SetValue("Title", MAPINFO_PLUGIN_TITLE, RegistryValueKind.String);
                                    userKey.SetValue("Owner", MAPINFO_INSTALL_TYPE, RegistryValueKind.String);
                                    // Always points at the tools folder of the first program
                                    // directory. If none were found, indexing throws and the catch
                                    // ends all remaining work.
                                    userKey.SetValue("Location", Path.Combine(programDirValues[0], "tools", "migeosetup.mbx"), RegistryValueKind.String);
                                    userKey.SetValue("Description", MAPINFO_PRODUCT_DESCRIPTION, RegistryValueKind.String);
                                    // Written as a DWORD, unlike the string values above.
                                    userKey.SetValue("Autoload", 1, RegistryValueKind.DWord);
                                    userKey.Close();
                                    userKey = null;
                                    break;
                                }
                            }
                            else
                            {
                                // no more settings
                                break;
                            }
                        }
                        finally
                        {
                            if (userKey != null)
                            {
                                userKey.Close();
                                userKey = null;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delete Ixritra Keys for MapInfo post uninstall
        /// </summary>
        private static void DeleteIxritraKeysForMapInfo()
        {
            // Removes current and older Ixritra tool entries from every HKCU MapInfo version key.
            try
            {
                List<string> origSubKeys = GetSubKeys(MAPINFO_REGISTRY_KEY);

                foreach (string mapKey in origSubKeys)
                {
                    // As in SetIxritraKeysMapInfo, the first number probed is 10000.
                    int toolInt = 9999;
                    // loop until we find empty key
                    while (true)
                    {            
                        RegistryKey userKey = null;
                        try
                        {
                            toolInt++;
                            string userRegKey = string.Format(@"{0}\Tools\{1}", mapKey, toolInt.ToString());
                            // Opened writable so a missing slot returns null, which ends the scan
                            // of this version key. A later run therefore stops at the first gap,
                            // and slots after it are not visited.
                            userKey = Registry.CurrentUser.OpenSubKey(userRegKey, true);
                            if (userKey != null)
                            {
                                object value = userKey.GetValue("Title", null);
                                if (value != null)
                                {
                                    // The handle is released first so the finally block has
                                    // nothing left to close after the delete.
                                    userKey.Close();
                                    userKey = null;

                                    if (value.ToString().Equals(MAPINFO_PLUGIN_TITLE, System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Deleting leaves a gap that a later SetIxritraKeysMapInfo
                                        // call can fill with the new entry.
                                        Registry.CurrentUser.DeleteSubKey(userRegKey);
                                    }
                                    else if (value.ToString().Equals(MAPINFO_PLUGIN_OLD_TITLE, System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        Registry.CurrentUser.DeleteSubKey(userRegKey);
                                    }
                                    else if (value.ToString().Equals("MapInfo Add-On (Ixritra)", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Entries from other titles are matched by literal strings
                                        // alongside the two title constants.
                                        Registry.CurrentUser.DeleteSubKey(userRegKey);
                                    }
                                    else if (value.ToString().Equals("DAP Client (Ixritra)", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        Registry.CurrentUser.DeleteSubKey(userRegKey);
                                    }
                                }
                            }
                            else
                            {
                                // toolInt didn't exist
                                break;
                            }
                        }
                        finally
                        {
                            if (userKey != null)
                            {
                                userKey.Close();
                                userKey = null;
                            }
                        }                        
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This will handle cleaning up the install after a new installation
        /// Installation items will handle overiding the registry keys with the new install path
        /// </summary>
        /// <param name="installDirectory">ixritra installation directory</param>
        /// <param name="regName">registry key recognition name of product (Enterprise or Research)</param>
        private static void EnablePluginForMapInfo(string installDirectory, string regName)
        {
            // Removal comes first so that any earlier entry is cleared, and SetIxritraKeysMapInfo
            // then writes exactly one fresh entry.
            DeleteIxritraKeysForMapInfo();
            InstallIxritraFilesForMapInfo(installDirectory);
            // Runs after the copy so the tool entry points at a .mbx file that has just been
            // placed.
            SetIxritraKeysMapInfo();
        }

        /// <summary>
        /// Simple cleanup for disabling setup for MapInfo for whatever versions of MapInfo are available
        /// </summary>
        /// <param name="regName">registry key recognition name of product (Enterprise or Research)</param>
        private static void DisablePluginForMapInfo(string regName)
        {
            // Files go first, then the HKCU tool entries; each helper swallows its own errors, so
            // one failing does not block the other.
            RemoveIxritraFilesForMapInfo();
            DeleteIxritraKeysForMapInfo();
        }

        /// <summary>
        /// Update Plugin for MapInfo Component
        /// </summary>
        /// <param name="installDirectory">ixritra installation directory</param>
        /// <param name="regName">registry key recognition name of product (Enterprise or Research)</param>
        /// <param name="add">boolean indicating whether this is a new registry key (not uninstall)</param>
        private static void UpdatePluginForMapInfoComponent(string installDirectory, string regName, bool add)
        {
            // Example: a stored value of "" with add false passes this check, but
            // IsComponentInstalled is false, so no files or keys are removed and only the stored
            // value becomes "0".
            if (DidComponentChange(regName, IXRITRA_MAPINFO_REGVALUE, add))
            {
                if (add)
                {
                    EnablePluginForMapInfo(installDirectory, regName);
                }
                else if (IsComponentInstalled(regName, IXRITRA_MAPINFO_REGVALUE))
                {
                    // Cleanup runs only when the stored value is exactly "1", so a component never
                    // recorded as installed is not touched.
                    DisablePluginForMapInfo(regName);
                }

                //----------------------
                // update registry key
                //----------------------
                UpdateComponent(regName, IXRITRA_MAPINFO_REGVALUE, add);
            }
        }

        #endregion
    }
}
