/*
 * Runs one post-install action chosen by command-line switches and logs its progress to a new temp
 * file. The first switch found among update, createdesktopshortcuts, removeall and test picks the
 * branch. Each branch reads installdirectory, productname and regname and passes them to Utilities
 * calls. An exception is caught and logged with its stack trace. At the end the log file is
 * deleted unless a check or an exception set the errors flag, so only failed runs leave a log
 * behind.
 */
using System;
using System.IO;
using MainUtils;

namespace PlugInPostInstaller
{
    class PlugInPostInstaller
    {
        static void Main(string[] args)
        {
            CommandLineArguments arguments = new CommandLineArguments(args);
            // GetTempFileName creates an empty file with a unique name; the writer below
            // overwrites it.
            string logFile = Path.GetTempFileName();
            // Set by a failed check or a caught exception; decides at the end whether the log file
            // is kept.
            bool errors = false;
            using (StreamWriter sw = new StreamWriter(logFile))
            {
                try
                {
                    // Branches are tested in this order, so if several mode switches are given
                    // only the first in this chain runs. Lookups are case-insensitive through
                    // CommandLineArguments.
                    if (arguments["update"] != null)
                    {
                        sw.WriteLine("Prepare to update");
                        string installDirectroy = arguments["installdirectory"];
                        string productName = arguments["productname"];
                        string regName = arguments["regname"];

                        // A missing directory or product name is only logged and flagged here; the
                        // update calls are skipped by the guard below, which also requires
                        // regname.
                        if (string.IsNullOrEmpty(installDirectroy))
                        {
                            sw.WriteLine("InstallDirectory: {0} is null/empty", installDirectroy);
                            errors = true;
                        }
                        if (string.IsNullOrEmpty(productName))
                        {
                            sw.WriteLine("ProductName: {0} is null/empty", productName);
                            errors = true;
                        }
                        // Only presence counts: any value, even "false", turns a flag on.
                        bool createShortcut = arguments["create_desktop_shortcut"] != null;
                        // detectshortcuts overrides create_desktop_shortcut: the result of the
                        // existing-shortcut check replaces it, whether true or false.
                        if (arguments["detectshortcuts"] != null)
                        {
                            createShortcut = Utilities.DoesDesktopShortcutsExists();
                        }

                        // regname is required here but has no check above, so a missing regname
                        // skips every update without setting errors, and the log is then deleted.
                        if (!String.IsNullOrEmpty(installDirectroy) && !String.IsNullOrEmpty(productName) && !String.IsNullOrEmpty(regName))
                        {
                            // Each product type gets its own *_installed flag and the shared
                            // shortcut choice; the last argument is false here and true in the
                            // removeall branch.
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMCORE, installDirectroy, productName, regName, arguments["core_installed"] != null, createShortcut, false);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMEDU, installDirectroy, productName, regName, arguments["edu_installed"] != null, createShortcut, false);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMTARGET, installDirectroy, productName, regName, arguments["target_installed"] != null, createShortcut, false);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMVIEWER, installDirectroy, productName, regName, arguments["viewer_installed"] != null, createShortcut, false);

                            // On an initial install the TFA, PFA and MapInfo steps are skipped
                            // entirely.
                            if (arguments["initialinstall"] == null)
                            {
                                bool tfaInstalled = arguments["tfa_installed"] != null;
                                bool pfaInstalled = arguments["pfa_installed"] != null;

                                // TFA takes precedence: with both flags given, tfaInstalled stays
                                // true and pfaInstalled becomes false. The second check can run
                                // only when TFA was absent, so it changes nothing.
                                if (tfaInstalled)
                                {
                                    pfaInstalled = false;
                                }
                                if (pfaInstalled)
                                {
                                    tfaInstalled = false;
                                }

                                if (tfaInstalled || pfaInstalled)
                                {
                                    Utilities.UnregisterPreviousExtensions();
                                }
                                // UpdateTFAComponent runs in every case with its flag, while the
                                // PFA update runs only when TFA is not installed. Inside that
                                // branch the raw pfa_installed check equals pfaInstalled.
                                Utilities.UpdateTFAComponent(installDirectroy, regName, tfaInstalled);
                                if (!tfaInstalled)
                                {
                                    Utilities.UpdatePFAComponent(installDirectroy, regName, arguments["pfa_installed"] != null);
                                }

                                Utilities.UpdatePluginForMapInfoComponent(installDirectroy, regName, arguments["mi_installed"] != null);
                            }

                            // RemovePreviousBundles is given the open log writer along with
                            // regname.
                            if (arguments["removeUpgradeBundles"] != null)
                            {
                                Utilities.RemovePreviousBundles(sw, regName);
                            }

                            // always update license shortcuts on upgrades
                            Utilities.ModifyLicenseShortcuts(productName, installDirectroy, regName);
                        }
                        sw.WriteLine("End update");
                    }
                    else if (arguments["createdesktopshortcuts"] != null)
                    {
                        // Same inputs and checks as the update branch, but only desktop shortcuts
                        // are created, and nothing is logged unless a check fails.
                        string installDirectroy = arguments["installdirectory"];
                        string productName = arguments["productname"];
                        string regName = arguments["regname"];

                        if (string.IsNullOrEmpty(installDirectroy))
                        {
                            sw.WriteLine("InstallDirectory: {0} is null/empty", installDirectroy);
                            errors = true;
                        }
                        if (string.IsNullOrEmpty(productName))
                        {
                            sw.WriteLine("ProductName: {0} is null/empty", productName);
                            errors = true;
                        }

                        if (!String.IsNullOrEmpty(installDirectroy) && !String.IsNullOrEmpty(productName) && !String.IsNullOrEmpty(regName))
                        {
                            Utilities.CreateDesktopShortcuts(installDirectroy, productName, regName);
                        }
                    }
                    else if (arguments["removeall"] != null)
                    {
                        sw.WriteLine("Prepare to remove all");
                        string installDirectroy = arguments["installdirectory"];
                        string productName = arguments["productname"];
                        string regName = arguments["regname"];

                        // installdirectory is not checked in this branch and may be null when
                        // passed to the calls below.
                        if (string.IsNullOrEmpty(productName))
                        {
                            sw.WriteLine("ProductName: {0} is null/empty", productName);
                            errors = true;
                        }
                        if (!String.IsNullOrEmpty(productName) && !String.IsNullOrEmpty(regName))
                        {
                            // All four product types are called with the installed and shortcut
                            // flags false and the last argument true.
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMCORE, installDirectroy, productName, regName,false, false, true);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMEDU, installDirectroy, productName, regName, false, false, true);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMTARGET, installDirectroy, productName, regName, false, false, true);
                            Utilities.UpdateOMComponent(Utilities.ProductType.OMVIEWER, installDirectroy, productName, regName, false, false, true);
                        }
                        // The Start menu folder is deleted whenever productname is present, even
                        // when a missing regname skipped the component calls.
                        if (!String.IsNullOrEmpty(productName))
                        {
                            Utilities.DeleteStartMenuFolder(productName);
                        }
                        sw.WriteLine("End remove all");
                    }
                    else if (arguments["test"] != null)
                    {
                        string installDirectroy = arguments["installdirectory"];
                        string regName = arguments["regname"];
                        string productName = arguments["productname"];
                        // No checks in this branch: any of the three values may be null here.
                        Utilities.ModifyLicenseShortcuts(productName, installDirectroy, regName);
                    }
                }
                catch (System.Exception exc)
                {
                    // The exception does not escape Main; it is logged and errors is set, so the
                    // log file is kept.
                    sw.WriteLine("Exception: {0}", exc.Message);
                    sw.WriteLine("Exception stack: {0}", exc.StackTrace);
                    errors = true;
                }
            }

            // Runs after the using block has disposed the writer, so the writer no longer holds
            // the file open; any failure to delete it is ignored.
            try
            {
                if (!errors)
                {
                    File.Delete(logFile);
                }
            }
            catch
            {
            }
        }
    }
}
