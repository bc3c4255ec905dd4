using System;
using System.Linq;
using ESRI.ArcGIS;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ArcGIS
{
  /// <summary>
  /// Utility methods for version info and compatibility
  /// </summary>
  [TranslationAttribute("core", "GX/ArcGIS")]
  public static class MXDVersionUtil
  {
    #region PUBLIC

    /// <summary>
    /// Populate the versioning combo box can include a string version of the enumerator in its stored text - with the 
    /// real value in the key - to be passed into methods instead of the enumerator - for compatibility with VB legacy code.
    /// </summary>
    /// <param name="comboBox"></param>
    public static void InitializeVersionCombobox(ComboBoxControl comboBox)
    {
      // Each in-range value is inserted at index 0, so the list ends up in reverse of the order
      // GetValues returns.
      Array enumValues = System.Enum.GetValues(typeof(ESRI.ArcGIS.Carto.esriArcGISVersion));

      foreach (int enumValue in enumValues)
      {
        // Only values from the minimum (2) up to the running version, inclusive, are offered.
        if (enumValue >= MXDVersionUtil.MinimumVersionAsInt() && enumValue <= MXDVersionUtil.CurrentVersionAsInt())
        {
          AddEnumValueToTopOfComboBoxItems(enumValue, comboBox);
        }
      }
    }

    /// <summary>
    /// Returns an integer value for a valid Esri ArcGIS version value.
    /// </summary>
    /// <param name="iVersion">Integer value for version</param>
    /// <returns>Valid ArcGIS version value</returns>
    public static int ValidVersionFromInt(int iVersion)
    {
      // Out-of-range input falls back to the current version, not the minimum. For example, 1
      // returns the current version.
      if (iVersion < MXDVersionUtil.MinimumVersionAsInt() || iVersion > MXDVersionUtil.CurrentVersionAsInt())
      {
        return MXDVersionUtil.CurrentVersionAsInt();
      }

      return iVersion;
    }

    /// <summary>
    /// The minimum version number that can be stored in MXDs, etc
    /// </summary>
    /// <returns>Returns minimum stored MXD version</returns>
    public static int MinimumVersionAsInt()
    {
      // version 1 has a huge gap in values and cannot be supported on the ixritra side.
      return 2;
    }

    /// <summary>
    /// The current version as an integer - or 3 if for any reason that cannot be determined correctly
    /// </summary>
    /// <returns>Returns current stored MXD version</returns>
    public static int CurrentVersionAsInt()
    {
      // The runtime is queried only on the first call. Later calls return the cached value,
      // including a fallback value.
      if (currentVersion == -1)
      {
        try
        {
          // Mapping: "10.0" gives 4, "10.1" or "10.2" gives 5, "10.3" gives 6, "9.3" gives 3, and
          // any other version string gives 2.
          if (ESRI.ArcGIS.RuntimeManager.ActiveRuntime.Version.StartsWith("10.0"))
          {
            currentVersion = 4;
          }
          else if (ESRI.ArcGIS.RuntimeManager.ActiveRuntime.Version.StartsWith("10.1") || ESRI.ArcGIS.RuntimeManager.ActiveRuntime.Version.StartsWith("10.2"))
          {
            currentVersion = 5;
          }
          else if (ESRI.ArcGIS.RuntimeManager.ActiveRuntime.Version.StartsWith("10.3"))
          {
            currentVersion = 6;
          }
          else if (ESRI.ArcGIS.RuntimeManager.ActiveRuntime.Version.StartsWith("9.3"))
          {
            currentVersion = 3;
          }
          else
          {
            currentVersion = 2;
          }
        }
        catch
        {
          // If the runtime cannot be read, 3 is cached and returned from then on.
          currentVersion = 3;
        }
      }

      return currentVersion;
    }

    #endregion

    #region PRIVATE

    /// <summary>
    /// -1 means the version has not been determined yet.
    /// </summary>
    static int currentVersion = -1;

    static void AddEnumValueToTopOfComboBoxItems(int enumValue, ComboBoxControl comboBox)
    {
      // if the esriArcGISVersionCurrent enum value is the same as any other enum value then it cannot be added to the list.
      string enumValueName = System.Enum.GetName(typeof(ESRI.ArcGIS.Carto.esriArcGISVersion), enumValue);
      // This name is an alias whose value equals another member, so it is never listed under its
      // own name.
      if (enumValueName != _n("esriArcGISVersionCurrent"))
      {
        string enumValueAsString = enumValue.ToString();
        bool bFound = false;
        // Keys are the numeric enum values, so a value already present is not added twice and the
        // first name added is kept.
        foreach (Item existingItem in comboBox.Items)
        {
          if (existingItem.Key == enumValueAsString)
          {
            bFound = true;
            break;
          }
        }

        if (!bFound)
        {
          comboBox.Items.Insert(0, new Item(DisplayNameFromEnumName(enumValueName), enumValueAsString));
        }
      }

      // Runs even when nothing was inserted, so the top entry ends up selected.
      comboBox.SelectedIndex = 0;
    }

    static string DisplayNameFromEnumName(string versionName)
    {
      if (versionName.StartsWith(_n("esriArcGISVersion1")))
      {
        // email from ESRI - beta 1 versions are negative, 10 - 90, 9.3 - 95 - etc
        string versionNumberAsString = versionName.Replace(_n("esriArcGISVersion"), "");
        // "esriArcGISVersion10" leaves "10", which is shown as "ArcGIS 10.0".
        if (versionNumberAsString.Length <= 2)
        {
          return string.Format(_("ArcGIS {0}.0"), versionNumberAsString);
        }
        else
        {
          // "esriArcGISVersion101" splits into "10" and "1", giving "ArcGIS 10.1", which is then
          // widened to "ArcGIS 10.1/10.2".
          string majorVersion = versionNumberAsString.Substring(0, 2);
          string minorVersion = versionNumberAsString.Substring(2);
          string displayName = string.Format(_("ArcGIS {0}.{1}"), majorVersion, minorVersion);

          // bizarre particularity of ESRI
          if (string.Compare(displayName, _("ArcGIS 10.1")) == 0)
          {
            displayName = _("ArcGIS 10.1/10.2");
          }

          return displayName;
        }
      }
      else
      {
        string udpatedDisplayName = versionName.Replace(_n("esriArcGISVersion"), string.Format(_n("{0} "), _("ArcGIS")));
        // "esriArcGISVersion93" becomes "ArcGIS 93", and the last digit is split off as the minor
        // version to give "ArcGIS 9.3".
        udpatedDisplayName = string.Format(_n("{0}.{1}"), udpatedDisplayName.Substring(0, udpatedDisplayName.Length - 1), udpatedDisplayName.Substring(udpatedDisplayName.Length - 1));
        return udpatedDisplayName;
      }
    }

    /// <summary>
    /// Translate using string functions
    /// </summary>
    /// <param name="stringToBeTranslated"></param>
    /// <returns></returns>
    public static string _(string stringToBeTranslated)
    {
      return LanguageUtil.Translate(stringToBeTranslated, typeof(MXDVersionUtil));
    }

    /// <summary>
    /// Do not translate function. For better code readibility.
    /// </summary>
    /// <param name="stringToBeTranslated"></param>
    /// <returns></returns>
    public static string _n(string stringToBeTranslated)
    {
      // Returns the text unchanged. It only marks a literal as not to be translated.
      return stringToBeTranslated;
    }
    #endregion
  }
}
