using Ixritra.Installer.Resources;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Threading;
using WindowsInstaller = Microsoft.Tools.WindowsInstallerXml.UX;

namespace MainUtils
{
    /// <summary>
    /// Keeps the chosen interface culture in HKLM SOFTWARE\Ixritra, under the value named by
    /// RootViewModel.RegistryProductName, so the next run can start in that language.
    /// </summary>
    public static class LanguageUtilities
    {
        /// <summary>
        /// Configures the registry key that determines what language to use on the next run.
        /// </summary>
        public static void SetBurnBundleLanguageInRegistry()
        {
            // With no culture chosen, nothing is written and any earlier stored value stays.
            if (WindowsInstaller.MontajBootstrapper.Culture != null)
            {
                string cultureName = WindowsInstaller.MontajBootstrapper.Culture.Name;
                string subKey = @"SOFTWARE\Ixritra";

                // OpenSubKey gives null when the key is absent, hence the create step below.
                RegistryKey rkey = PlatformRegistry.LocalMachine.OpenSubKey(subKey, writable: true);

                if(rkey == null)
                {
                    rkey = PlatformRegistry.LocalMachine.CreateSubKey(subKey);
                }

                if (rkey != null)
                {
                    rkey.SetValue(WindowsInstaller.RootViewModel.RegistryProductName, cultureName);
                    rkey.Close();
                }
            }
        }

        /// <summary>
        /// Removes burn bundle language in registry.
        /// </summary>
        public static void RemoveBurnBundleLanguageInRegistry()
        {
            string subKey = @"SOFTWARE\Ixritra";
            RegistryKey rkey = PlatformRegistry.LocalMachine.OpenSubKey(subKey, writable: true);

            if (rkey != null)
            {
                // A missing value is not an error, so calling this twice is harmless.
                rkey.DeleteValue(WindowsInstaller.RootViewModel.RegistryProductName, throwOnMissingValue: false);
                rkey.Close();
            }
        }

        /// <summary>
        /// Checks whether the given culture code names a known culture.
        /// </summary>
        private static bool TryGetCultureInfo(string cultureCode)
        {
            CultureInfo culture = null;
            try
            {
                culture = CultureInfo.GetCultureInfo(cultureCode);
            }
            catch (CultureNotFoundException)
            {
            }
            return culture != null;
        }

        /// <summary>
        /// Gets the registry burn bundle language key in registry.
        /// </summary>
        /// <returns></returns>
        public static string GetBurnBundleLanguageInRegistry()
        {
            string cultureName = string.Empty;
            string subKey = @"SOFTWARE\Ixritra";

            RegistryKey rkey = PlatformRegistry.LocalMachine.OpenSubKey(subKey);

            if(rkey != null)
            {
                object value = rkey.GetValue(WindowsInstaller.RootViewModel.RegistryProductName);
                // The stored name must be a known culture and also one of the accepted ones.
                // Otherwise an empty string is returned, as it is when the key or value is absent.
                if(value != null && TryGetCultureInfo(value.ToString()) && ValidCultureString(value.ToString()))
                {
                    cultureName = value.ToString();
                }
                rkey.Close();
            }

            return cultureName;
        }

        /// <summary>
        /// This is a whole-string, case-insensitive match, so a neutral name such as "ru" is
        /// rejected.
        /// </summary>
        private static bool ValidCultureString (string culture)
        {
            return culture.Equals("ru-RU", StringComparison.InvariantCultureIgnoreCase)
                || culture.Equals("zh-CN", StringComparison.InvariantCultureIgnoreCase)
                || culture.Equals("pl-PL", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns a localized string from the Strings resource files based on <paramref name="str"/>
        /// </summary>
        /// <param name="str">Controlname in <see cref="Strings"/></param>
        /// <returns>Localized string from Strings resource file</returns>
        public static string GetStringFromResource(string str)
        {
            // With no culture set, the key itself comes back, not the neutral resource.
            if (WindowsInstaller.MontajBootstrapper.Culture != null)
            {
                string localizedString = Strings.ResourceManager.GetString(str, WindowsInstaller.MontajBootstrapper.Culture);
                if (!string.IsNullOrEmpty(localizedString))
                {
                    return localizedString;
                }
            }

            // return non-localized string if no resources were found.
            return str;
        }

        private static bool IsCurrentCultureValid()
        {
            CultureInfo info = Thread.CurrentThread.CurrentUICulture;
            WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, string.Format("Validating current culture: {0}", info.Name));
            return ValidCultureString(info.Name);
        }

        /// <summary>
        /// Culture is left unchanged when the OS UI culture is not accepted.
        /// MontajBootstrapper.Model must already be set, because the check logs through its engine.
        /// </summary>
        public static void UseCurrentOSCultureIfValid()
        {
            if (IsCurrentCultureValid())
            {
                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Using current culture");
                WindowsInstaller.MontajBootstrapper.Culture = Thread.CurrentThread.CurrentUICulture;
            }
        }
    }
}
