using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TelleDor
{
    public partial class MainForm : Form
    {
        #region Constructor
        public MainForm()
        {
            InitializeComponent();

            // The checkbox starts from the registry state, not the designer default.
            checkBoxEnableTesting.Checked = IsTestModeEnabled();
        }
        #endregion

        /// <summary>
        /// Check if the TEST_MODE value exists in the registry
        /// </summary>
        /// <returns>bool</returns>
        private static bool IsTestModeEnabled()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE"))
            {
                using (RegistryKey softwareKey = key.OpenSubKey("Ixritra"))
                {
                    //If the Ixritra value does not exist, then TEST_MODE is not enabled
                    if (softwareKey == null)
                    {
                        return false;
                    }
                    else
                    {
                        RegistryKey testingKey = softwareKey.OpenSubKey("Testing");
                        try
                        {
                            //If the Testing value does not exist, then TEST_MODE is not enabled
                            if (testingKey == null)
                            {
                                return false;
                            }

                            //If TEST_MODE is null, then TEST_MODE is not enabled
                            if (testingKey.GetValue("TEST_MODE") == null)
                            {
                                return false;
                            }
                            else
                            {
                                //Check if the value is 1, and enable the test mode
                                return testingKey.GetValue("TEST_MODE").ToString() == "1";
                            }
                        }
                        finally
                        {
                            if (testingKey != null)
                            {
                                testingKey.Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enable TEST_MODE regitry value, creating the registry keys if necessary
        /// </summary>
        private static void SetTestMode(bool enabled)
        {
            RegistryKey regkey = null;
            RegistryKey softwareKey = null;
            RegistryKey testingKey = null;

            try
            {
                regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                softwareKey = regkey.OpenSubKey("Ixritra", true);

                // A missing key already reads as disabled, so disabling leaves the registry tree
                // as it is.
                if (softwareKey == null)
                {
                    if (enabled) //Only makes sense to add registry values if it's gonna be enabled
                    {
                        softwareKey = regkey.CreateSubKey("Ixritra");
                    }
                    else
                    {
                        return;
                    }
                }

                testingKey = softwareKey.OpenSubKey("Testing", true);

                if (testingKey == null)
                {
                    if (enabled) //Only makes sense to add registry values if it's gonna be enabled
                    {
                        testingKey = softwareKey.CreateSubKey("Testing");
                    }
                    else
                    {
                        return;
                    }
                }

                // Stored as a string; IsTestModeEnabled treats only a value whose text is "1" as
                // on.
                testingKey.SetValue("TEST_MODE", enabled ? "1" : "0");
            }
            finally
            {
                // Each key may still be null after an early return or a failed open, so every
                // Close is guarded.
                if (testingKey != null)
                {
                    testingKey.Close();
                }

                if (softwareKey != null)
                {
                    softwareKey.Close();
                }

                if (regkey != null)
                {
                    regkey.Close();
                }
            }
        }

        /// <summary>
        /// Set or remove the ABORT_NOW registry value of the given product
        /// </summary>
        private static void SetAbort(string product, bool enabled)
        {
            // Never creates keys: if Ixritra or the product subkey is missing, nothing is set or
            // removed.
            RegistryKey regkey = null;
            RegistryKey softwareKey = null;
            RegistryKey productKey = null;

            try
            {
                regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                softwareKey = regkey.OpenSubKey("Ixritra", true);

                if (softwareKey == null)
                {
                    return;
                }

                productKey = softwareKey.OpenSubKey(product, true);

                if (productKey == null)
                {
                    return;
                }

                if (enabled)
                {
                    productKey.SetValue("ABORT_NOW", "1");
                }
                else
                {
                    // DeleteValue throws when the value is absent, hence the check.
                    if (productKey.GetValue("ABORT_NOW") != null)
                    {
                        productKey.DeleteValue("ABORT_NOW");
                    }
                }
            }
            finally
            {
                if (productKey != null)
                {
                    productKey.Close();
                }

                if (softwareKey != null)
                {
                    softwareKey.Close();
                }

                if (regkey != null)
                {
                    regkey.Close();
                }
            }
        }

        #region Event Handlers
        private void checkBoxEnableTesting_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in the constructor raises this handler too; comparing with the
            // stored flag skips the registry write when nothing changed.
            if (checkBoxEnableTesting.Checked != IsTestModeEnabled())
            {
                SetTestMode(checkBoxEnableTesting.Checked);
            }
        }

        private void buttonAbortNow_Click(object sender, EventArgs e)
        {
            // CodeBase is a file URI; LocalPath turns it into a path, so the key file is found
            // beside the executable, not in the working directory.
            string appDirectory = Path.GetDirectoryName((new Uri(Assembly.GetExecutingAssembly().CodeBase)).LocalPath);
            string keyPath = Path.Combine(appDirectory, "ixritra.key");

            string product = string.Empty;
            if (File.Exists(keyPath))
            {
                using (StreamReader sr = new StreamReader(keyPath))
                {
                    // Only the first line of the key file counts; its trimmed text names the
                    // product subkey under Ixritra.
                    product = sr.ReadLine().Trim();

                    try
                    {
                        this.UseWaitCursor = true;
                        SetAbort(product, true);
                        const int waitTime = 5 * 1000;
                        // Five thousand 1 ms sleeps with DoEvents keep the form responsive; the
                        // total is at least five seconds and can run longer, since Sleep(1) may
                        // block beyond a millisecond.
                        for (int i = 0; i < waitTime; i++)
                        {
                            Thread.Sleep(1);
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        // Runs even if the wait throws, so ABORT_NOW is not left set after the
                        // click.
                        SetAbort(product, false);
                        this.UseWaitCursor = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("No ixritra.key file found in current application directory.");
            }
        }
        #endregion
    }
}
