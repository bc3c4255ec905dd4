/*
 * Runs post-install steps for a product whose name is read from ixritra.key beside the executable,
 * writes a progress log, and returns 0 on success or 1 on failure. Main parses arguments with
 * CommandLineArguments and picks one of three modes: uninstall, unregister, or the default
 * install. Each mode hands the work to ArcGISInstallUtils and passes the shared log writer, so
 * helper output goes into the same file. The install directory comes from the IXRITRA value under
 * HKLM\Software\Ixritra\<product>\Environment.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Ixritra.Installer;
namespace PostBootstrapTest
{
    class Program
    {
        /// <summary>
        /// Returns the trimmed first line of ixritra.key, or an empty string when that file does
        /// not exist. In install mode, Main treats an empty name as a missing key file.
        /// </summary>
        static string GetProductName()
        {
            // CodeBase is a URI, so it goes through Uri.LocalPath to become a plain file-system
            // path before the directory part is taken.
            string localPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            string codeFile = Path.Combine(localPath, "ixritra.key");
            string product = string.Empty;
            if (File.Exists(codeFile))
            {
                using (StreamReader fin = new StreamReader(codeFile))
                {
                    product = fin.ReadLine();
                }
            }

            product = product.Trim();
            return product;
        }
        static int Main(string[] args)
        {
            // Options given without a value, such as -uninstall, are stored as "true", so the null
            // checks below only test whether an option is present. Lookups go through a
            // StringDictionary, so option names ignore case.
            CommandLineArguments command = new CommandLineArguments(args);
            string sLogPath = string.Empty;
            // log handling
            if (command["log"] != null)
            {
                sLogPath = command["log"];
            }
            else
            {
                // With no -log option, the log goes to a new temp file that GetTempFileName
                // creates empty; the StreamWriter then overwrites it.
                sLogPath = Path.GetTempFileName();
            }
            // The writer is disposed on every return inside this block, which flushes the log,
            // including after a caught exception.
            using (StreamWriter sw = new StreamWriter(sLogPath))
            {
                try
                {
                    string product = GetProductName();
                    // The key path is built before the mode checks so that unregister can use it.
                    // With an empty product it becomes Software\Ixritra\\Environment.
                    string RegKeyPath = string.Format(@"Software\Ixritra\{0}\Environment", product);

                    sw.WriteLine(string.Format("Begin arcgispostbootstrap for product: {0}", product));
                    string sMessage;
                    int iStatus;
                    // Uninstall is checked first and takes precedence over every other option.
                    // Both uninstall and unregister run before the empty-product check, so they go
                    // ahead even without ixritra.key.
                    if (command["uninstall"] != null)
                    {
                        sMessage = string.Empty;
                        iStatus = 0;
                        
                        sw.WriteLine(@"begin bPostInstallConfig - uninstall mode");
                        // Passing true selects the uninstall variant of the configuration update.
                        // A false result sets exit code 1 and logs the helper's message.
                        if (!ArcGISInstallUtils.bPostInstallConfig(true, out sMessage,sw))
                        {
                            Console.WriteLine(@"Failed to update raster configuration files. {0}", sMessage);
                            sw.WriteLine(string.Format("Failed to update raster configuration files. {0}", sMessage));
                            iStatus = 1;
                        }
                        sw.WriteLine(@"end bPostInstallConfig - uninstall mode");
                        return iStatus;
                    }

                    if (command["unregister"] != null)
                    {
                        sMessage = string.Empty;
                        iStatus = 0;

                        sw.WriteLine(@"begin bUnregisterExtensions");
                        sw.WriteLine(string.Format("searching for key: {0}", RegKeyPath));
                        // If the key is missing, nothing is unregistered and this mode still
                        // returns 0.
                        RegistryKey key = Registry.LocalMachine.OpenSubKey(RegKeyPath);
                        if (key != null)
                        {
                            // The IXRITRA value is the install root; the extension DLLs are looked
                            // up in its bin subfolder.
                            string sInstallDir = key.GetValue(@"IXRITRA").ToString();
                            string sBinPath = Path.Combine(sInstallDir, @"bin");
                            if (!ArcGISInstallUtils.bUnregisterExtensionsForSingleInstaller(product,sBinPath))
                            {
                                Console.WriteLine(@"Failed to unregister DLLs");
                                iStatus = 1;
                            }
                            key.Close();
                        }
                        sw.WriteLine(@"end bUnregisterExtensions");
                        return iStatus;
                    }

                    // Install mode needs a product name to locate its registry key, so it stops
                    // here with code 1.
                    if (string.IsNullOrEmpty(product))
                    {
                        Console.WriteLine(@"Could not find ixritra.key file.");
                        sw.WriteLine(@"Could not find ixritra.key file.");
                        return 1;
                    }


                    sw.WriteLine(string.Format("searching for key: {0}", RegKeyPath));
                    RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegKeyPath);
                    if (RegKey != null)
                    {
                        sMessage = string.Empty;
                        iStatus = 0;
                        string sInstallDir = RegKey.GetValue(@"IXRITRA").ToString();
                        sw.WriteLine(@"begin bCopyRasterDlls");
                        // A failing step below records 1 in iStatus but does not stop the later
                        // steps. A failed copy still lets configuration and registration run, and
                        // the exit code is 1 if any step failed.
                        if (!ArcGISInstallUtils.bCopyRasterDlls(sInstallDir, out sMessage,sw))
                        {
                            Console.WriteLine(@"Failed to copy raster dll. {0}", sMessage);
                            sw.WriteLine(string.Format("Failed to copy raster dll. {0}", sMessage));
                            iStatus = 1;
                        }
                        sw.WriteLine(@"end bCopyRasterDlls");
                        sw.WriteLine(@"begin bPostInstallConfig");
                        if (!ArcGISInstallUtils.bPostInstallConfig(false, out sMessage, sw))
                        {
                            Console.WriteLine(@"Failed to update raster configuration files. {0}",sMessage);
                            sw.WriteLine(string.Format("Failed to update raster configuration files. {0}", sMessage));
                            iStatus = 1;
                        }
                        sw.WriteLine(@"end bPostInstallConfig");
                        string sBinDirectory = Path.Combine(sInstallDir, @"bin");
                        // only register plugin msi since it installs with the bin folder
                        if (String.Compare(product, "ArcGIS", true) == 0 || ArcGISInstallUtils.IsSingleInstaller(product))
                        {
                            // This step runs only when the product equals "ArcGIS" compared
                            // case-insensitively, or when IsSingleInstaller accepts it. Otherwise
                            // the result depends only on the copy and configuration steps.
                            sw.WriteLine(@"begin bRegisterExtensions");
                            if (!ArcGISInstallUtils.bRegisterExtensions(product, sBinDirectory,sw))
                            {
                                Console.WriteLine(@"Failed to register extensions.");
                                sw.WriteLine(@"Failed to register extensions.");
                                iStatus = 1;
                            }
                            sw.WriteLine(@"end bRegisterExtensions");
                        }
                        if (iStatus == 0)
                        {
                            Console.WriteLine(@"Success!!");
                            sw.WriteLine(string.Format("Successfully completed arcgispostbootstrap for product: {0}", product));
                        }
                        else
                        {
                            sw.WriteLine(string.Format("Failed to complete arcgispostbootstrap for product: {0}", product));
                        }
                        return iStatus;
                    }
                    else
                    {
                        Console.WriteLine(@"Could not read HKLM\{0} registry key.", RegKeyPath);
                        sw.WriteLine(string.Format("Could not read HKLM\\{0} registry key.", RegKeyPath));
                        return 1;
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception from the steps above ends here. Its message goes to both the
                    // console and the log, and control falls through to return 1.
                    Console.WriteLine(string.Format("FATAL: {0}", ex.Message));
                    sw.WriteLine(string.Format("FATAL: {0}", ex.Message));
                }
                return 1;
            }
        }
    }
}
