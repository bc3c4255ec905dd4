namespace Ixritra.GX.ArcGIS
{
    using System.Windows.Forms;

    using Ixritra.GX.Controls;

    using GeoEngine.Core.GXNet;
    using Ixritra.GX.Controls.Helpers;

    [Translation("core", "GX/ArcGIS")]
    public static class ArcGISVersionUtil
    {
        private static bool queriedVersion = false;
        private static int availableLicense = 0;
        private static string currentVersion = "";
        private static int currentVersionAsInt = -1;

        /// <summary>
        /// Adds the supported ArcGIS versions, from the minimum version up to the current desktop version, to the combobox.
        /// </summary>
        /// <param name="comboBox">The combobox control to be initialized</param>
        public static void InitializeVersionCombobox(ComboBoxControl comboBox)
        {
            // Every enum value is passed to AddEnumValueToTopOfComboBoxItems, which inserts at
            // index 0. Ascending values therefore come out newest first in the list.
            foreach (int enumValue in global::System.Enum.GetValues(typeof(esriArcGISVersion)))
            {
                // Reads CurrentVersionAsInt, which triggers the license query on first use.
                if (enumValue >= MinimumVersionAsInt() && enumValue <= CurrentVersionAsInt)
                    AddEnumValueToTopOfComboBoxItems(enumValue, comboBox);
            }
        }

        /// <summary>
        /// if <paramref name="iVersion"/> is outside the range of the available versions this function returns the *current* arcdesktop version.
        /// Otherwise it returns the passed version back.
        /// </summary>
        public static int ValidVersionFromInt(int iVersion)
        {
            // If we have a number outside of the available versions switch back to the *current* version
            if (iVersion < MinimumVersionAsInt() || iVersion > CurrentVersionAsInt)
                return CurrentVersionAsInt;
            return iVersion;
        }

        public static int MinimumVersionAsInt()
        {
            return (int)esriArcGISVersion.esriArcGISVersion92;
        }

        public static int AvailableLicense { get { EnsureInit(); return availableLicense; } }
        /// <summary>
        /// ArcGIS products are so varied that it is better to ensure we have at least one ArcGIS product before trapping for a specific product.
        /// </summary>
        /// <remarks>Might toss up the Ixritra dialog, help is therefore static in strings.</remarks>
        public static void EnsureLicensedArcGISProductForGX()
        {
            Cursor lastCursorType = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The cursor is restored before any dialog or abort, because the abort path may
                // never reach the finally block.
                if (!HasSomeLicensedArcGISProduct)
                {
                    // AbortSilent doesn't have an option to deal with the cursor.
                    Cursor.Current = lastCursorType;

                    // Interactive sessions show a dialog and then cancel. Non-interactive sessions
                    // abort with the same text instead of blocking on a message box.
                    if (CSYS.iInteractive() != 0)
                    {
                        MessageBox.Show(ErrorMessageForNoArcLicense, _("ESRI License Required"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CSYS.Cancel();
                    }
                    else
                    {
                        CSYS.Abort(ErrorMessageForNoArcLicense);
                    }
                }
            }
            finally
            {
                Cursor.Current = lastCursorType;
            }
        }

        public static bool HasSomeLicensedArcGISProduct
        {
            get
            {
                EnsureInit();
                return availableLicense != 0;
            }
        }

        public static int CurrentVersionAsInt
        {
            get
            {
                EnsureInit();
                return currentVersionAsInt;
            }
        }

        public static string CurrentVersion
        {
            get
            {
                EnsureInit();
                return currentVersion;
            }
        }

        private static void EnsureInit()
        {
            /* Run one at the beginning if we're not testing, otherwise run each time to ensure State management is correct */
            if (Core.Utilities.TestingMode || !queriedVersion)
            {
                // Called on every access while testing mode is on, so the license count and
                // version follow whatever state each test sets up. Otherwise the query runs only
                // once.
                availableLicense = CSYS.iCheckArcLicenseEx(ref currentVersion);

                // Prefix matching folds several releases into one enum value: "10.2.1" maps to
                // 10.1 and "10.4" maps to 10.3. Any string not matched here, including an empty
                // one, falls back to the version 9 value.
                if (currentVersion.StartsWith("10.0"))
                    currentVersionAsInt = (int)esriArcGISVersion.esriArcGISVersion10;
                else if (currentVersion.StartsWith("10.1") || currentVersion.StartsWith("10.2"))
                    currentVersionAsInt = (int)esriArcGISVersion.esriArcGISVersion101;
                else if (currentVersion.StartsWith("10.3") || currentVersion.StartsWith("10.4"))
                    currentVersionAsInt = (int)esriArcGISVersion.esriArcGISVersion103;
                else if (currentVersion.StartsWith("9.3"))
                    currentVersionAsInt = (int)esriArcGISVersion.esriArcGISVersion93;
                else
                    currentVersionAsInt = (int)esriArcGISVersion.esriArcGISVersion92;

                /* Ensure we won't run this function again unless we are running tests */
                queriedVersion = true;
            }
        }

        private static void AddEnumValueToTopOfComboBoxItems(int enumValue, ComboBoxControl comboBox)
        {
            string enumName = global::System.Enum.GetName(typeof(esriArcGISVersion), enumValue);
            // The "Current" enum member is an alias, not a concrete release, so it never gets an
            // item of its own.
            if (enumName != _n("esriArcGISVersionCurrent"))
            {
                string key = enumValue.ToString();
                bool keyExists = false;
                // Keys are the enum integers, so calling this twice on the same combobox adds no
                // duplicates.
                foreach (Item item in comboBox.Items)
                {
                    if (item.Key == key)
                    {
                        keyExists = true;
                        break;
                    }
                }
                if (!keyExists)
                    comboBox.Items.Insert(0, new Item(DisplayNameFromEnumName(enumName), key));
            }
            // Selects the first item after every call, even when the value was skipped or already
            // present. Because each added value goes to the top, the last value added ends up
            // selected.
            comboBox.SelectedIndex = 0;
        }

        private static string DisplayNameFromEnumName(string versionName)
        {
            if (versionName.StartsWith(_n("esriArcGISVersion1")))
            {
                string version = versionName.Replace(_n("esriArcGISVersion"), "");
                // Longer suffixes split after two digits, so "101" becomes "ArcGIS 10.1". A
                // two-digit suffix such as "10" becomes "ArcGIS 10.0".
                if (version.Length > 2)
                {
                    string majorRelease = version.Substring(0, 2);
                    string minorReleaseNumberString = version.Substring(2);
                    string displayName = string.Format(_("ArcGIS {0}.{1}"), majorRelease, minorReleaseNumberString);
                    // Display names are relabelled to match the shared buckets in EnsureInit,
                    // where 10.1 covers 10.2 and 10.3 covers 10.4.
                    if (string.Compare(displayName, _("ArcGIS 10.1")) == 0)
                        displayName = _("ArcGIS 10.1/10.2");
                    else if (string.Compare(displayName, _("ArcGIS 10.3")) == 0)
                        displayName = _("ArcGIS 10.3/10.4");
                    return displayName;
                }
                else
                    return string.Format(_("ArcGIS {0}.0"), version);

            }

            // Non-10 names put a dot before the last digit, so "esriArcGISVersion93" becomes
            // "ArcGIS 9.3".
            string displayVersion = versionName.Replace(_n("esriArcGISVersion"), string.Format(_n("{0} "), _("ArcGIS")));
            displayVersion = string.Format(_n("{0}.{1}"), displayVersion.Substring(0, displayVersion.Length - 1), displayVersion.Substring(displayVersion.Length - 1));
            return displayVersion;
        }

        internal static string ErrorMessageForNoArcLicense
        {
            get
            {
                string insufficientLicense = _("This utility requires a licensed installation of the ArcGIS Desktop products or the ArcGIS Desktop Engine.");
                string avaialableLicensesMessage = _("Please make sure that one of these products and its license is available first and try again.");
                string messageToUser = string.Format(_n("{0}\n\n{1}"), insufficientLicense, avaialableLicensesMessage);
                return messageToUser;
            }
        }
#pragma warning disable 1591

        /* Redirect to Language util to ensure the translations are correct from whereever this file is called from */
        public static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(ArcGISVersionUtil));
        }

        /// <summary>
        /// Marks a string as not to be translated. It is returned unchanged.
        /// </summary>
        public static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
#pragma warning restore 1591
    }
}
