/*
 * Reads and writes the application's language code as a string value under
 * HKEY_LOCAL_MACHINE\SOFTWARE\IXRITRA\<product>\Environment. The product name is the first line of
 * the ixritra.key file in the folder of the executing assembly. Display names such as "Русский"
 * are turned into codes by GetLanguageString before they are stored. Setting and resetting both
 * write through SetLanguageInRegistry. The value name is the shared static LanguageKey, which the
 * ...Specific methods and GetLanguage(string) overwrite for every later call in the process.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace LanguageSettings
{
    public class LanguageHelper : Ixritra.GX.Controls.Helpers.NoTranslateClass
    {
        private static string LanguageKey = _n("LANGUAGE");
        private static string IxritraKeyFile = _n("ixritra.key");

        public static bool SetLanguageSettingsSpecific(string lKey, string lValue)
        {
            LanguageKey = lKey;
            return SetLanguageSettings(lValue);
        }

        public static bool ResetLanguageSettingsSpecific(string lKey)
        {
            LanguageKey = lKey;
            return ResetLanguageSettings();
        }

        public static string GetLanguage()
        {
            string keyString = string.Format(@"SOFTWARE\IXRITRA\{0}\Environment", GetProductName());

            RegistryKey envKey = Registry.LocalMachine.OpenSubKey(keyString);

            string selectedLanguage = string.Empty;
            
            if (envKey != null)
            {
                try
                {
                    // A missing value makes GetValue return null, so ToString throws and the catch
                    // yields an empty string; an absent Environment key also gives an empty
                    // string.
                    selectedLanguage = envKey.GetValue(LanguageKey).ToString();
                }
                catch
                {
                    selectedLanguage = string.Empty;
                }
                finally
                {
                    envKey.Close();
                }
            }

            return selectedLanguage;
        }

        public static string GetLanguage(string languageKey)
        {
            LanguageKey = languageKey;
            return GetLanguage();
        }

        public static bool SetLanguageSettings(string languageValue)
        {
            // Choosing English takes the reset path, which still stores "en" because
            // GetLanguageString maps the empty string to "en".
            if (languageValue.Equals(_n("english"), StringComparison.InvariantCultureIgnoreCase))
            {
                return ResetLanguageSettings();
            }

            string product = GetProductName();

            bool success = false;

            // Nothing is written when the key file is missing or empty or the language is empty,
            // and false is returned.
            if (!string.IsNullOrEmpty(product) && !string.IsNullOrEmpty(languageValue))
            {
                success = SetLanguageInRegistry(product, languageValue);
            }

            return success;
        }

        public static bool ResetLanguageSettings()
        {
            string product = GetProductName();

            bool success = false;

            if ( !string.IsNullOrEmpty(product))
            {
                success = ResetLanguageInRegistry(product);
            }

            return success;
        }


        /// <summary>
        /// Matching ignores case, and any unrecognised name, including an empty string, gives "en";
        /// for example "русский" returns "ru".
        /// </summary>
        public static string GetLanguageString(string language)
        {
            if (language.Equals(_n("中文"), StringComparison.InvariantCultureIgnoreCase))
            {
                return _n("zh_CN");
            }
            if (language.Equals(_n("Русский"), StringComparison.InvariantCultureIgnoreCase))
            {
                return _n("ru");
            }
            if (language.Equals(_n("Iglatinpay"), StringComparison.InvariantCultureIgnoreCase))
            {
                return _n("pl");
            }
            else // All other cases including "English", return default of "en"
            {
                return _n("en");
            }
        }

        private static string GetProductName()
        {
            // CodeBase is a URI, so it is converted to a local path before its folder is taken.
            string assemblyFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

            string keyFile = Path.Combine(assemblyFolder, IxritraKeyFile);

            string productName = string.Empty;

            if (File.Exists(keyFile))
            {
                using (StreamReader sr = new StreamReader(keyFile))
                {
                    // An empty key file makes ReadLine return null, which the callers'
                    // IsNullOrEmpty checks reject.
                    productName = sr.ReadLine();
                }
            }

            return productName;
        }

        private static RegistryKey GetEnvironmentKey(string product)
        {
            string keyString = string.Format(@"SOFTWARE\IXRITRA\{0}\Environment", product);

            // Opened for writing; when the key does not exist this returns null instead of
            // creating it, so the set returns false.
            return Registry.LocalMachine.OpenSubKey(keyString, true);
        }

        private static bool ResetLanguageInRegistry(string product)
        {
            return SetLanguageInRegistry(product, string.Empty);
        }

        private static bool SetLanguageInRegistry(string product, string language)
        {
            RegistryKey envKey = GetEnvironmentKey(product);

            bool success = false;

            if (envKey != null)
            {
                try
                {
                    // The conversion happens here, so callers pass display names, and a reset
                    // passing an empty string writes "en".
                    envKey.SetValue(LanguageKey, GetLanguageString(language), RegistryValueKind.String);
                    success = true;
                }
                catch
                {
                    success = false;
                }
                finally
                {
                    envKey.Close();
                }
            }

            return success;
        }
    }
}
