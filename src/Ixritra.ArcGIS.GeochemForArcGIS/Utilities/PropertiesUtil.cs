/*
 * Reads and writes GeochemSettings through a shared static ESRI property set, under fixed string
 * keys for the data provider, workspace location and personal geodatabase name and source. Until
 * Properties is assigned, LoadSettings returns null and SaveSettings does nothing.
 */
using System;
using ESRI.ArcGIS.esriSystem;

namespace Ixritra.Geochemistry.Utilities
{
    public class PropertiesUtil
    {
        /// <summary>
        /// Written under the Version key on every save.
        /// </summary>
        private const string SettingsVersion = "1";

        /// <summary>
        /// Public and static, so every caller shares one property set; it must be assigned before
        /// loading or saving has any effect.
        /// </summary>
        public static IPropertySet Properties;


        public static GeochemSettings LoadSettings()
        {
            if (Properties == null)
                return null;

            // check the version in case we need to upgrade
            var version = (string)Properties.GetProperty("Version");
            var strDataSourceTypeName = (string)Properties.GetProperty("CurrentDataProvider");
            var workspaceLocation = (string)Properties.GetProperty("CurrentWorkspaceLocation");

            var strpgdbname = (string)Properties.GetProperty("PersonalGeodatabaseName");
            var strpgdbsource = (string)Properties.GetProperty("PersonalGeodatabaseSource");

            // A null, empty or unparsable provider name falls back to DataProvider.None, so a bad
            // stored value does not stop loading.
            DataProvider dataProviderType;
            if (string.IsNullOrEmpty(strDataSourceTypeName))
                dataProviderType = DataProvider.None;
            else
            {
                try
                {
                    dataProviderType = (DataProvider)Enum.Parse(typeof(DataProvider), strDataSourceTypeName);
                }
                catch
                {
                    dataProviderType = DataProvider.None;
                }
            }

            return new GeochemSettings(dataProviderType, workspaceLocation, strpgdbname, strpgdbsource);
        }

        /// <summary>
        /// All four setting keys are cleared before anything is written, which is why a field that
        /// has become empty ends up with an empty key instead of its previous value.
        /// </summary>
        public static void SaveSettings(GeochemSettings geochemsettings)
        {
            if (Properties == null)
                return;

            //store settings version
            Properties.SetProperty("Version", SettingsVersion);

            //store property
            Properties.SetProperty("CurrentDataProvider", string.Empty);
            Properties.SetProperty("CurrentWorkspaceLocation", string.Empty);

            Properties.SetProperty("PersonalGeodatabaseName", string.Empty);
            Properties.SetProperty("PersonalGeodatabaseSource", string.Empty);

            // Enum ToString never yields an empty string, so the provider name is always written,
            // e.g. None for DataProvider.None.
            if (geochemsettings.CurrentDataProvider.ToString().Length > 0)
            {
                Properties.SetProperty("CurrentDataProvider", geochemsettings.CurrentDataProvider.ToString());
            }

            // A null or empty field is skipped and leaves its key empty.
            if (!string.IsNullOrEmpty(geochemsettings.CurrentWorkspaceLocation))
            {
                Properties.SetProperty("CurrentWorkspaceLocation", geochemsettings.CurrentWorkspaceLocation);
            }

            if (!string.IsNullOrEmpty(geochemsettings.PersonalGeodatabaseName))
            {
                Properties.SetProperty("PersonalGeodatabaseName", geochemsettings.PersonalGeodatabaseName);
            }

            if (!string.IsNullOrEmpty(geochemsettings.PersonalGeodatabaseSource))
            {
                Properties.SetProperty("PersonalGeodatabaseSource", geochemsettings.PersonalGeodatabaseSource);
            }
        }
    }
}
