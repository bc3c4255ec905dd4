/*
 * Runs Windows post-install and uninstall steps for a product suite: start menu and desktop
 * shortcuts, per-component flags in the machine registry, COM and GIS-host extension registration
 * through external tools, removal of earlier installer bundle records, and plugin files and
 * per-user tool entries for a separate mapping application. The shared state is the Install key
 * that SetComponent writes under HKLM, holding "1" or "0" per flag name. The Update methods write
 * those flags, while CreateDesktopShortcuts, ModifyLicenseShortcuts, RemovePreviousBundles and
 * UpdatePluginForMapInfoComponent read them, so their results depend on what was written before
 * them. Many registry and file failures are caught and dropped, or only logged in the bundle
 * cleanup.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace MainUtils
{
  /// <summary>
  /// Utilities class
  /// </summary>
  public static class Utilities
  {
    //product names
    public enum ProductType
    {
      /// <summary>
      /// Each value selects one case in UpdateOMComponent, which ties it to a shortcut display
      /// name, an executable in the bin folder and a flag name in the Install key; any other value
      /// makes that method do nothing.
      /// </summary>
      OMCORE, OMEDU, OMTARGET, OMVIEWER
    };

    /// <summary>
    /// Opened under HKLM by QueryDirectories to find program folders, and under HKCU by GetSubKeys
    /// to find the per-user settings roots that hold tool entries.
    /// </summary>
    internal const string MAPINFO_REGISTRY_KEY = "SOFTWARE\\MapInfo\\MapInfo\\Professional";
    /// <summary>
    /// HKLM key whose subkeys CleanUpPreviousBundlesAndPackages scans; it is opened writable so
    /// that matching subkeys can be deleted.
    /// </summary>
    internal const string UNINSTALL_KEY_PATH = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
    internal const string RTE_MAPINFO_PLUGIN = "Ixritra RTE Plug-In for MapInfo";
    /// <summary>
    /// Written as the Title of the tool entry by SetIxritraKeysMapInfo, and compared
    /// case-insensitively there, to stop at an existing entry, and in DeleteIxritraKeysForMapInfo,
    /// to remove it.
    /// </summary>
    internal const string MAPINFO_PLUGIN_TITLE = "Ixritra Plugin for MapInfo";
    /// <summary>
    /// Only matched for deletion in DeleteIxritraKeysForMapInfo, so entries with this title are
    /// removed but never written.
    /// </summary>
    internal const string MAPINFO_PLUGIN_OLD_TITLE = "Ixritra Plug-In for MapInfo";
    /// <summary>
    /// Stored as the Owner value of each tool entry that SetIxritraKeysMapInfo writes.
    /// </summary>
    internal const string MAPINFO_INSTALL_TYPE = "USER_DEFINED";
    /// <summary>
    /// Stored as the Description value of that same tool entry.
    /// </summary>
    internal const string MAPINFO_PRODUCT_DESCRIPTION = "This tool allows MapInfo to access Oasis montaj data";
    internal const string VALID_MAPINFO_INSTALL_MESSAGE = "A valid installation of MapInfo Professional was not found. Please install a valid MapInfo Professional and reinstall this Add On package.";

    /// <summary>
    /// Get the common program files (x86) folder path
    /// </summary>
    /// <returns>Path or empty string if we can't find it</returns>
    private static string GetCommonProgramDataFolderPath()
    {
      // Returns the 32-bit Common Program Files folder; CleanupESRIConfigurations builds its
      // configuration folder path under it.
      string programDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
      return programDataPath;
    }

    /// <summary>
    /// Get the CSIDL_COMMON_STARTMENU path using Environment
    /// </summary>
    /// <returns>Path or empty string if we can't find it</returns>
    private static string GetCommonStartMenuFolderPath()
    {
      // All-users Start menu Programs folder; every start menu shortcut and folder created or
      // deleted in this class is placed relative to it.
      string startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
      return startMenuPath;
    }

    /// <summary>
    /// The start menu shortcut is always created, directly in the fullProductName folder with no
    /// subfolder or arguments; the desktop one only when createDesktopShortcut is true. Both point
    /// at filename inside the directory of executablePath.
    /// </summary>
    private static void AddShortcuts(string productName, string executablePath, string filename, string fullProductName, bool createDesktopShortcut)
    {
      AddStartMenuShortcut(productName, executablePath, filename, fullProductName, "");

      if (createDesktopShortcut)
      {
        Utilities.AddDesktopShortcut(productName, executablePath, filename);
      }
    }


    /// <summary>
    /// Removes the product's .lnk from the fullProductName start menu folder and from the current
    /// user's desktop; missing files are skipped, and the folder itself and any other shortcuts in
    /// it stay.
    /// </summary>
    private static void DeleteShortcuts(string productName, string fullProductName)
    {
      DeleteStartMenuShortcut(productName, fullProductName);
      RemoveDesktopShortcut(productName);
    }

    /// <summary>
    /// Removes the folder named productName under the common Start menu recursively, so a License
    /// subfolder made by ModifyLicenseShortcuts under the same name goes too; nothing happens if
    /// the folder does not exist.
    /// </summary>
    public static void DeleteStartMenuFolder(string productName)
    {
      string fullStartMenuFolderName = Path.Combine(Utilities.GetCommonStartMenuFolderPath(), productName);

      if (Directory.Exists(fullStartMenuFolderName))
      {
        Directory.Delete(fullStartMenuFolderName, true);
      }
    }

    /// <summary>
    /// Create a link <product name> in "All Users\Start"
    /// </summary>
    /// <param name="productName">The name of the product.</param>
    /// <param name="executablePath">Path whose directory is used as the working directory.</param>
    /// <param name="filename">Name of the target file.</param>
    private static void AddStartMenuShortcut(string productName, string executablePath, string filename, string fullProductName, string subFolder = "", string arguments = "")
    {
      // The link folder is <Start menu>\fullProductName, or <Start menu>\fullProductName\subFolder
      // when a subfolder is given; ModifyLicenseShortcuts uses the latter for its License folder.
      string folder = Path.Combine(Utilities.GetCommonStartMenuFolderPath(), fullProductName);
      if (!string.IsNullOrEmpty(subFolder))
      {
        folder = Path.Combine(Utilities.GetCommonStartMenuFolderPath(), fullProductName, subFolder);
      }
      DirectoryInfo  folderInfo = new DirectoryInfo(folder);
      string link = Path.Combine(folderInfo.FullName, productName);
      // ChangeExtension appends .lnk, e.g. "View License" becomes "View License.lnk"; a name
      // containing a dot would have the text after its last dot replaced instead.
      link = Path.ChangeExtension(link, ".lnk");
      
      if (!folderInfo.Exists)
      {
        // Create builds the whole folder chain as needed, so the first shortcut for a product also
        // creates its folder.
        folderInfo.Create();
      }

      // An existing link is left untouched, so rerunning is harmless, but a changed target or
      // argument list is not written to an older shortcut.
      if (!File.Exists(link))
      {
        using (ShellLink shortcut = new ShellLink())
        {
          // The target is filename joined to the directory of executablePath; when filename is
          // already an absolute path, Path.Combine returns it unchanged, which is how
          // ModifyLicenseShortcuts passes its full path.
          string filePath = Path.Combine(Path.GetDirectoryName(executablePath), filename);
          shortcut.Target = filePath; // Path of target file
          shortcut.WorkingDirectory = Path.GetDirectoryName(executablePath); // Directory of target file
          shortcut.Description = productName;
          shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal; // Show window normally       

          // Arguments are set only when non-empty; AddShortcuts never passes any, while every
          // license shortcut does.
          if (!string.IsNullOrEmpty(arguments))
          {
            shortcut.Arguments = arguments;
          }
          shortcut.Save(link);
        }
      }
    }

    /// <summary>
    /// Delete start menu shortcut <product name> in "All Users\Start"
    /// </summary>
    /// <param name="productName">The name of the product.</param>
    private static void DeleteStartMenuShortcut(string productName, string fullProductName)
    {
      // Builds <Start menu>\fullProductName\productName.lnk, the same path AddStartMenuShortcut
      // uses without a subfolder, so only top-level product shortcuts are removed here.
      string folder = Path.Combine(Path.Combine(Utilities.GetCommonStartMenuFolderPath(), fullProductName), productName);
      folder = Path.ChangeExtension(folder, ".lnk");
      if (File.Exists(folder))
      {
        File.Delete(folder);
      }
    }

    /// <summary>
    /// Delete licences folder in start menu
    /// </summary>
    /// <param name="fullProductName">full product name</param>
    /// <param name="subFolder">sub folder to delete</param>
    private static void DeleteLicenseShortcuts(string fullProductName, string subFolder)
    {
      // Recursive removal of <Start menu>\fullProductName\subFolder; ModifyLicenseShortcuts calls
      // it with the License folder when no licensed flag is set.
      string folder = Path.Combine(Path.Combine(Utilities.GetCommonStartMenuFolderPath(), fullProductName), subFolder);
      if (Directory.Exists(folder))
      {
        Directory.Delete(folder, true);
      }
    }

    /// <summary>
    /// Remove desktop shortcut
    /// </summary>
    /// <param name="productName">The name of the product.</param>
    public static void RemoveDesktopShortcut(string productName)
    {
      // Same desktop link path that AddDesktopShortcut writes and DoesDesktopShortcutExists
      // checks.
      string link = Path.ChangeExtension(Path.Combine(GetUserDesktopFolderPath(), productName), ".lnk");
      if (File.Exists(link))
      {
        File.Delete(link);
      }
    }

    /// <summary>
    /// Get User Desktop Folder
    /// </summary>
    /// <returns></returns>
    private static string GetUserDesktopFolderPath()
    {
      // DesktopDirectory is the current user's desktop, so desktop shortcuts are per user while
      // start menu shortcuts go to the common folder.
      string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
      return path;
    }

    /// <summary>
    /// Add desktop shortcut with executablePath
    /// </summary>
    /// <param name="productName">The name of the product.</param>
    /// <param name="executablePath">Location of executable.</param>
    private static void AddDesktopShortcut(string productName, string executablePath, string filename)
    {
      // Unlike AddStartMenuShortcut there is no existence check, so Save is called every time this
      // method runs.
      using (ShellLink shortcut = new ShellLink())
      {
        string link = Path.Combine(GetUserDesktopFolderPath(), productName);
        string filePath = Path.Combine(Path.GetDirectoryName(executablePath), filename);
        link = Path.ChangeExtension(link, ".lnk");
        shortcut.Target = filePath; // Path of target file
        shortcut.WorkingDirectory = Path.GetDirectoryName(executablePath); // Directory of target file
        shortcut.Description = productName;
        shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal; // Show window normally
        shortcut.Save(link);
      }
    }

    /// <summary>
    /// True only if &lt;desktop&gt;\productName.lnk exists; what the link points to is not
    /// inspected.
    /// </summary>
    private static bool DoesDesktopShortcutExists(string productName)
    {
      string link = Path.ChangeExtension(Path.Combine(GetUserDesktopFolderPath(), productName), ".lnk");
      return File.Exists(link);
    }

    /// <summary>
    /// Recreates desktop shortcuts from the flags stored in the Install key of regName rather than
    /// from arguments: one shortcut for each of the four product flags equal to "1", each targeting
    /// installDirectory\bin\&lt;exe&gt;.
    /// </summary>
    public static void CreateDesktopShortcuts(string installDirectory, string fullProductName, string regName)
    {
      if (Utilities.IsComponentInstalled(regName, "core_installed"))
      {
        AddDesktopShortcut("Oasis montaj", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj.exe"), "oasismontaj.exe");
      }
      if (Utilities.IsComponentInstalled(regName, "edu_installed"))
      {
        AddDesktopShortcut("Oasis montaj - Educational", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-educational.exe"), "oasismontaj-educational.exe");
      }
      if (Utilities.IsComponentInstalled(regName, "target_installed"))
      {
        AddDesktopShortcut("Target", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-target.exe"), "oasismontaj-target.exe");
      }
      if (Utilities.IsComponentInstalled(regName, "viewer_installed"))
      {
        AddDesktopShortcut("Oasis montaj Viewer", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-viewer.exe"), "oasismontaj-viewer.exe");
      }
    }

    /// <summary>
    /// Add shortcuts in the windows startmenu and on the desktop.
    /// </summary>
    /// <param name="productType"></param>
    /// <param name="add"></param>
    /// <param name="createDesktopShortcut"></param>
    /// <param name="uninstall"></param>
    public static void UpdateOMComponent(Utilities.ProductType productType, string installDirectory, string fullProductName, string regName, bool add, bool createDesktopShortcut, bool uninstall = false)
    {
      // Every case follows one pattern: add creates shortcuts, otherwise they are deleted, and the
      // matching flag is then set to add unless uninstall is true, so an uninstall removes
      // shortcuts but leaves the stored flag as it was. E.g. OMTARGET with add true and
      // installDirectory C:\App targets C:\App\bin\<target exe> and writes target_installed = "1".
      switch (productType)
      {
        case ProductType.OMCORE:
          {
            if (add)
            {
              Utilities.AddShortcuts("Oasis montaj", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj.exe"), "oasismontaj.exe", fullProductName, createDesktopShortcut);
            }
            else
            {
              Utilities.DeleteShortcuts("Oasis montaj", fullProductName);
            }
            if (!uninstall)
            {
              UpdateComponent(regName, "core_installed", add);
            }
            break;
          }
        case ProductType.OMEDU:
          {
            if (add)
            {
              Utilities.AddShortcuts("Oasis montaj - Educational", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-educational.exe"), "oasismontaj-educational.exe", fullProductName, createDesktopShortcut);
            }
            else
            {
              Utilities.DeleteShortcuts("Oasis montaj - Educational", fullProductName);
            }
            if (!uninstall)
            {
              UpdateComponent(regName, "edu_installed", add);
            }
            break;
          }
        case ProductType.OMTARGET:
          {
            if (add)
            {
              Utilities.AddShortcuts("Target", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-target.exe"), "oasismontaj-target.exe", fullProductName, createDesktopShortcut);
            }
            else
            {
              Utilities.DeleteShortcuts("Target", fullProductName);
            }
            if (!uninstall)
            {
              UpdateComponent(regName, "target_installed", add);
            }
            break;
          }
        case ProductType.OMVIEWER:
          {
            if (add)
            {
              Utilities.AddShortcuts("Oasis montaj Viewer", Path.Combine(Path.Combine(installDirectory, "bin"), "oasismontaj-viewer.exe"), "oasismontaj-viewer.exe", fullProductName, createDesktopShortcut);
            }
            else
            {
              Utilities.DeleteShortcuts("Oasis montaj Viewer", fullProductName);
            }
            if (!uninstall)
            {
              UpdateComponent(regName, "viewer_installed", add);
            }
            break;
          }
      }
    }

    /// <summary>
    /// Set the Install Component in the registry
    /// </summary>
    /// <param name="productName">Name of the product (E.G. Oasis montaj)</param>
    /// <param name="name">product type installed</param>
    /// <param name="value">installed 1 or not 0</param>
    private static void SetComponent(string productName, string name, string value)
    {
      // Component flags are stored as the strings "1" and "0" under
      // HKLM\SOFTWARE\Ixritra\<product>\Install. Writing under HKLM needs administrative rights.
      string key = String.Format("SOFTWARE\\Ixritra\\{0}\\Install", productName);
      // Opened writable so SetValue can write; when the key is missing, CreateSubKey builds the
      // full path and returns it already writable.
      RegistryKey ixritra = Registry.LocalMachine.OpenSubKey(key, true);
      if (ixritra == null)
      {
        ixritra = Registry.LocalMachine.CreateSubKey(key);
      }
      // A null key at this point skips the write without any error reaching the caller.
      if (ixritra != null)
      {
        ixritra.SetValue(name, value);
        ixritra.Close();
      }
    }

    /// <summary>
    /// Retrieves the install state for a given component (0 or 1).
    /// </summary>
    /// <param name="productName">Name of the product (E.G. Oasis montaj)</param>
    /// <param name="name">product type installed</param>
    private static string GetCurrentComponentState(string productName, string name)
    {
      // Starts empty, so a missing key or value yields "", which IsComponentInstalled treats as
      // not installed and DidComponentChange treats as needing work in either direction.
      string value = string.Empty;
      string key = String.Format("SOFTWARE\\Ixritra\\{0}\\Install", productName);
      RegistryKey ixritra = Registry.LocalMachine.OpenSubKey(key);
      if (ixritra != null)
      {
        // ToString lets values of other registry types compare as text, e.g. a DWORD 1 comes back
        // as an int and becomes "1".
        object productValue = ixritra.GetValue(name);
        if (productValue != null)
        {
          value = productValue.ToString();
        }
        ixritra.Close();
      }
      return value;
    }

    /// <summary>
    /// Returns a bool based on the the return of the GetCurrentComponentState
    /// </summary>
    /// <param name="productName">Name of the product (E.G. Oasis montaj)</param>
    /// <param name="name">product type installed</param>
    private static bool IsComponentInstalled(string productName, string name)
    {
      string def = GetCurrentComponentState(productName, name);
      // Only the exact string "1" counts as installed; "0", "" and anything else give false.
      return def.Equals("1");
    }

    /// <summary>
    /// Writes "1" for add and "0" otherwise, so a removal leaves an explicit "0" rather than
    /// deleting the value.
    /// </summary>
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
    /// Calls SetComponent with a "1" argument
    /// </summary>
    private static void SetComponentAsInstalled(string productName, string name)
    {
      SetComponent(productName, name, "1");
    }

    /// <summary>
    /// Calls SetComponent with a "0" argument
    /// </summary>
    private static void SetComponentAsUnInstalled(string productName, string name)
    {
      SetComponent(productName, name, "0");
    }

    /// <summary>
    /// This is required to remove the back configuration files for ArcGIS 10.7.1 and onwards.
    /// </summary>
    private static void CleanupESRIConfigurations()
    {
      // Nothing is deleted when no version string is detected.
      var detectedArcGISVersion = Ixritra.Installer.ArcDetection.GetDesktopVersionString();
      if (!string.IsNullOrEmpty(detectedArcGISVersion))
      {
        var desktopVersion = new Version(detectedArcGISVersion);
        var commonData = GetCommonProgramDataFolderPath();
        // ToString(2) keeps major and minor only, e.g. a detected 10.8.1 gives the folder
        // Desktop10.8\Configuration\CATID\ below the 32-bit Common Files path.
        var catidFolder = Path.Combine(commonData, string.Format("ArcGIS\\Desktop{0}\\Configuration\\CATID\\", desktopVersion.ToString(2)));
        var info = new DirectoryInfo(catidFolder);
        // Each pattern removes the files whose names start with the given braced identifier, in
        // the top folder only.
        DeleteAllFilesFromFolder(info, "{ab478780-a6c4-4a01-a375-279015936b79}*.*");
        DeleteAllFilesFromFolder(info, "{AEDC38CB-F6FD-4E93-ACB3-7D8AF6C88C9C}*.*");
        DeleteAllFilesFromFolder(info, "{894429fa-be8b-4af1-9240-0f0500b63d18}*.*");
      }
    }

    /// <summary>
    /// Deletes every file with specified pattern (extension) form a specified folder,
    /// </summary>
    /// <param name="info">DirectoryInfo of the files</param>
    /// <param name="searchPattern">Pattern to search like "*.*"</param>
    private static void DeleteAllFilesFromFolder(DirectoryInfo info, string searchPattern)
    {
      // TopDirectoryOnly keeps files in subfolders; GetFiles returns an array snapshot, so
      // deleting inside the loop does not disturb the enumeration.
      FileInfo[] files = info.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);
      foreach (FileInfo file in files)
      {
        file.Delete();
      }
    }

    /// <summary>
    /// Has a component changed before we try to change it
    /// </summary>
    /// <param name="regName"></param>
    /// <param name="name"></param>
    /// <param name="add"></param>
    /// <returns></returns>
    private static bool DidComponentChange(string regName, string name, bool add)
    {
      //Check whether the component is installed or not matched our "add" or "uninstall" parameters
      // If it already matches then return false since we don't need to do any work
      if (add && GetCurrentComponentState(regName, name).Equals("1"))
      {
        return false;
      }

      if (!add && GetCurrentComponentState(regName, name).Equals("0"))
      {
        return false;
      }

      // Reached whenever the stored value differs from the target, including when it is missing;
      // e.g. add true with a stored "" or "0" returns true.
      return true;
    }

    /// <summary>
    /// Updates the TFA component
    /// </summary>
    public static void UpdateTFAComponent(string installDirectory, string regName, bool add)
    {
      // The whole sequence is skipped when tfa_installed already holds the requested value, so
      // repeated calls do not rerun the external tools.
      if (DidComponentChange(regName, "tfa_installed", add))
      {
        if (add)
        {
          // Before an add, extensions already present are unregistered by running the bootstrap
          // tool with -unregister.
          UnregisterExtensions(installDirectory);
        }

        CleanupESRIConfigurations();
        UpdateComponent(regName, "tfa_installed", add);
        if (add)
        {
          // An add here always leaves pfa_installed at "0", just as an add in UpdatePFAComponent
          // leaves tfa_installed at "0".
          UpdateComponent(regName, "pfa_installed", false);
        }
        // geoarcgis_target.dll is first copied over bin\geoarcgis.dll and that copy is registered,
        // or unregistered when add is false; the second DLL is handled under its own name.
        ExecuteArcGISRegASM(installDirectory, "geoarcgis_target.dll", add, "geoarcgis.dll");
        ExecuteArcGISRegASM(installDirectory, "Ixritra.ArcGIS.GeochemArcMapExtension.dll", add);

        if (add)
        {
          // The bootstrap tool runs without arguments only on add; on removal it is not run here.
          RunArcGISPostboostrap(installDirectory, add);
        }
      }
    }

    /// <summary>
    /// Updates the PFA component.
    /// </summary>
    public static void UpdatePFAComponent(string installDirectory, string regName, bool add)
    {
      // Same sequence as UpdateTFAComponent, keyed on pfa_installed and clearing tfa_installed on
      // add, but only geoarcgis_plugin.dll is registered, copied as geoarcgis.dll.
      if (DidComponentChange(regName, "pfa_installed", add))
      {
        if (add)
        {
          UnregisterExtensions(installDirectory);
        }

        CleanupESRIConfigurations();
        UpdateComponent(regName, "pfa_installed", add);
        if (add)
        {
          UpdateComponent(regName, "tfa_installed", false);
        }
        ExecuteArcGISRegASM(installDirectory, "geoarcgis_plugin.dll", add, "geoarcgis.dll");

        if (add)
        {
          RunArcGISPostboostrap(installDirectory, add);
        }
      }
    }

    /// <summary>
    /// Returns the file path for the ESRIRegAsm.exe file.
    /// </summary>
    /// <returns></returns>
    private static string GetESRIRegASMFilePath()
    {
      // Fixed location under the 32-bit Common Files folder; ExecuteArcGISRegASM does nothing when
      // this file is missing.
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), "ArcGIS\\bin\\ESRIRegAsm.exe"); 
    }

    /// <summary>
    /// Register or unregister Python or .NET toolboxes, group, and data
    /// transformation extensions with ArcGIS 10.1, 10.2, 10.3 and 10.4
    /// </summary>
    /// <param name="filename">Name of the DLL in the bin folder of the install directory.</param>
    /// <param name="register">True or 1 to register, false or 0 to unregister</param>
    /// <param name="targetName">Optional argument to specify the name of the assembly in the .NET toolbox</param>
    private static void ExecuteArcGISRegASM(string installDirectory, string filename, bool register, string targetName = "")
    {
      // Requires both a detected version and the registration tool on disk; otherwise the call
      // does nothing at all, including the copy below.
      var detectedArcGISVersion = Ixritra.Installer.ArcDetection.GetDesktopVersionString();
      // look for ESRIRegAsm.exe
      if (!string.IsNullOrEmpty(detectedArcGISVersion) && File.Exists(GetESRIRegASMFilePath()))
      {
        var desktopVersion = new Version(detectedArcGISVersion);
        if (!string.IsNullOrEmpty(targetName))
        {
          // With targetName given, the source DLL is copied over bin\targetName, overwriting it,
          // and the copy is what gets registered; without it, the DLL is registered under its own
          // name.
          File.Copy(Path.Combine(installDirectory, "bin", filename), Path.Combine(installDirectory, "bin", targetName), true);
        }
        else
        {
          targetName = filename;
        }

        string dllToRegister = Path.Combine(installDirectory, "bin", targetName);

        string context = "Desktop";
        // Example: version 10.8.1 and C:\App give /s /v:10.8 /p:Desktop
        // "C:\App\bin\geoarcgis.dll", with " /u" appended when unregistering; the quotes keep a
        // path with spaces as one argument.
        string command = String.Format("/s /v:{0} /p:{1} \"{2}\"", desktopVersion.ToString(2), context, dllToRegister);
        if (!register)
        {
          command = String.Format("{0} /u", command);
        }
        Process process = new Process();
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.CreateNoWindow = true;
        process.StartInfo.FileName = GetESRIRegASMFilePath();
        process.StartInfo.Arguments = command;
        process.Start();
        // Waits at most 50,000 ms; if the tool is still running after that, the method returns
        // anyway and the exit code is not read.
        process.WaitForExit(50000);
      }
    }

    /// <summary>
    /// Register or unregister a dll using "regsvr32"
    /// </summary>
    /// <param name="installDirectory">Path to directory of file to be registered or unregistered</param>
    /// <param name="filename">Name of the dll</param>
    /// <param name="register">True or 1 to register, false or 0 to unregister</param>
    private static void ExecuteRegsvr32(string installDirectory, string filename, bool register)
    {
      try
      {
        Process proc = new System.Diagnostics.Process();

        // /s suppresses dialogs; the unregister form puts /u before the quoted path.
        string command = String.Format("/s \"{0}\"", Path.Combine(installDirectory, filename));
        if (!register)
        {
          command = String.Format("/s /u \"{0}\"", Path.Combine(installDirectory, filename));
        }
        proc.StartInfo.FileName = "regsvr32.exe";
        proc.StartInfo.Arguments = command;
        proc.StartInfo.UseShellExecute = false;
        proc.StartInfo.CreateNoWindow = true;
        proc.StartInfo.RedirectStandardOutput = true;
        proc.Start();
        // Waits with no time limit; any failure, including regsvr32 not starting, ends in the
        // empty catch.
        proc.WaitForExit();
        proc.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Registers or unregisters .NET dll using regasm
    /// </summary>
    /// <param name="szIxritraExtensionDll">Full path of the .NET dll to be registered or unregistered</param>
    /// <param name="register">True or 1 to register, false or 0 to unregister</param>
    private static void ExecuteRegasm(string szIxritraExtensionDll, bool register)
    {
      try
      {
        // LoadFile loads the DLL into this process; any failure to load or register is swallowed
        // by the catch.
        var ixritraExtensionDll = Assembly.LoadFile(szIxritraExtensionDll);
        if (ixritraExtensionDll != null)
        {
          RegistrationServices rs = new RegistrationServices();
          if (register)
          {
            // SetCodeBase records the DLL's file location in the COM registration, so the types
            // can be found from that path.
            rs.RegisterAssembly(ixritraExtensionDll, AssemblyRegistrationFlags.SetCodeBase);
          }
          else
          {
            rs.UnregisterAssembly(ixritraExtensionDll);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Runs the arcgispostbootstrap.exe file.
    /// </summary>
    /// <param name="installDirectory">Installation directory</param>
    /// <param name="add">True or 1 to register, false or 0 to unregister</param>
    private static void RunArcGISPostboostrap(string installDirectory, bool add)
    {
      // Runs bin\arcgispostbootstrap.exe only if it exists, with bin as the working directory.
      string arcgispostbootstrapexe = Path.Combine(installDirectory, "bin", "arcgispostbootstrap.exe");
      if (File.Exists(arcgispostbootstrapexe))
      {
        Process process = new Process();
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.CreateNoWindow = true;
        process.StartInfo.FileName = arcgispostbootstrapexe;
        process.StartInfo.WorkingDirectory = Path.Combine(installDirectory, "bin");
        if (!add)
        {
          // Without -unregister the tool runs in its default mode, which is the add path.
          process.StartInfo.Arguments = "-unregister";
        }

        process.Start();
        // Same 50,000 ms bound as ExecuteArcGISRegASM.
        process.WaitForExit(50000);
      }
    }

    /// <summary>
    /// Runs the bootstrap tool in unregister mode; both component updates call it before an add.
    /// </summary>
    private static void UnregisterExtensions(string installDirectory)
    {
      RunArcGISPostboostrap(installDirectory, false);
    }

    /// <summary>
    /// True when any of the four product desktop links exists on the current user's desktop.
    /// </summary>
    public static bool DoesDesktopShortcutsExists()
    {
      return DoesDesktopShortcutExists("Oasis montaj") ||
        DoesDesktopShortcutExists("Oasis montaj - Educational") ||
        DoesDesktopShortcutExists("Target") ||
        DoesDesktopShortcutExists("Oasis montaj Viewer");
    }

    /// <summary>
    /// Reads an install directory from the Environment key and unregisters the DLLs found in its
    /// bin folder; a missing key, value, folder or file skips the matching step.
    /// </summary>
    public static void UnregisterPreviousExtensions()
    {
      RegistryKey ixritra = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Ixritra\\ArcGIS\\Environment");
      if (ixritra != null)
      {
        object ixritraInstallDirValue = ixritra.GetValue("IXRITRA", null);
        if (ixritraInstallDirValue != null)
        {
          string ixritraInstallDir = ixritraInstallDirValue.ToString();
          if (!string.IsNullOrEmpty(ixritraInstallDir))
          {
            DirectoryInfo binDir = new DirectoryInfo(Path.Combine(ixritraInstallDir, "bin"));
            if (binDir.Exists)
            {
              // A name without wildcards matches that file only, so at most the first entry is
              // used.
              FileInfo[] geoarcgisdll = binDir.GetFiles("geoarcgis.dll");
              if (geoarcgisdll.Length > 0)
              {
                FileInfo geoarcgisItem = geoarcgisdll[0];
                if (geoarcgisItem.Exists)
                {
                  // geoarcgis.dll is unregistered twice: as a COM server through regsvr32, then
                  // through the host registration tool under its own name with no copy.
                  ExecuteRegsvr32(geoarcgisItem.DirectoryName, geoarcgisItem.Name, false);
                  ExecuteArcGISRegASM(ixritraInstallDir, geoarcgisItem.Name, false);
                }
              }

              FileInfo[] ixritraArcGISExtensiondll = binDir.GetFiles("Ixritra.ArcGIS.GeochemArcMapExtension.dll");
              if (ixritraArcGISExtensiondll.Length > 0)
              {
                FileInfo ixritraArcGISExtensionItem = ixritraArcGISExtensiondll[0];
                if (ixritraArcGISExtensionItem.Exists)
                {
                  // The managed extension is removed from COM in-process first, then through the
                  // host registration tool.
                  ExecuteRegasm(ixritraArcGISExtensionItem.FullName, false);
                  ExecuteArcGISRegASM(ixritraInstallDir, ixritraArcGISExtensionItem.Name, false);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Each flag equal to "1" in the Install key of regName triggers a cleanup for its own
    /// identifier, so the outcome depends on the flags as they stand when this runs. Progress lines
    /// and any exception message go to writer, which must be open.
    /// </summary>
    public static void RemovePreviousBundles(StreamWriter writer, string regName)
    {
      try
      {
        writer.WriteLine("Begin RemovePreviousBundles");
        string coreUpgradeCode = "{E6BB2138-1BEE-4D89-A982-C6D64FD7B309}";
        string eduUpgradeCode = "{A30A9223-E41B-47D9-8310-D808F49CF0B5}";
        string targetUpgradeCode = "{98BEF607-5D9E-4D68-B18C-42DBC625B1B4}";
        string viewerUpgradeCode = "{7E8257E0-7FF6-4B8F-8EF1-8C85ACAE86A9}";
        string tfaBundledComponent = "{01B40F08-C658-48BD-B465-E158C71458CA}";
        string pfaBundledComponent = "{D16310B7-726B-4C65-B6F2-97A8A124409F}";
        string mapInfoBundledComponent = "{2C5C5CA3-8EC4-4D8E-A6AA-08A757DDDFDF}";

        // A component whose flag is "0" or missing keeps its earlier bundle records.
        if (IsComponentInstalled(regName, "core_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, coreUpgradeCode);
        }

        if (IsComponentInstalled(regName, "edu_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, eduUpgradeCode);
        }

        if (IsComponentInstalled(regName, "target_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, targetUpgradeCode);
        }

        if (IsComponentInstalled(regName, "tfa_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, tfaBundledComponent);
        }

        if (IsComponentInstalled(regName, "viewer_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, viewerUpgradeCode);
        }

        if (IsComponentInstalled(regName, "pfa_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, pfaBundledComponent);
        }

        if (IsComponentInstalled(regName, "mi_installed"))
        {
          CleanUpPreviousBundlesAndPackages(writer, mapInfoBundledComponent);
        }

        writer.WriteLine("Finished RemovePreviousBundles");
      }
      catch (System.Exception ex)
      {
        writer.WriteLine(ex.Message);
      }
    }

    private static void CleanUpPreviousBundlesAndPackages(StreamWriter writer, string upgradeCode)
    {
      RegistryKey uninstallKey = null;
      try
      {
        // A null key, meaning the uninstall path is absent, skips all work.
        uninstallKey = Registry.LocalMachine.OpenSubKey(UNINSTALL_KEY_PATH, true);
        if (uninstallKey != null)
        {
          string[] names = uninstallKey.GetSubKeyNames();

          // keep track of the unique feature guids
          var featureGuidsToDelete = new HashSet<Guid>();

          foreach (string keyName in names)
          {
            // This line is written once per uninstall subkey, not once per call.
            writer.WriteLine("Search for upgrade code: {0}", upgradeCode);
            // A subkey matches when its BundleUpgradeCode or BundlePatchCode list holds
            // upgradeCode; a malformed upgradeCode throws here and ends the method through the
            // outer catch.
            if (DeleteSubKeyIfNeeded(uninstallKey, keyName, new Guid(upgradeCode)))
            {
              writer.WriteLine("Delete subkey: {0}\\{1}", uninstallKey.ToString(), keyName);
              try
              {
                // With throwOnMissingSubKey false a vanished key is no error; a key that still has
                // subkeys makes DeleteSubKey throw, which is logged, and its name is still
                // recorded below.
                uninstallKey.DeleteSubKey(keyName, false);
              }
              catch
              {
                writer.WriteLine("Failed to delete subkey: {0}\\{1}", uninstallKey.ToString(), keyName);
              }

              // The subkey name is taken as the bundle's guid; a name that does not parse throws
              // and ends the scan through the outer catch.
              featureGuidsToDelete.Add(new Guid(keyName));
            }
          }

          if (featureGuidsToDelete.Count > 0)
          {
            // need to delete dependencies
            RemoveDependenciesIfNeeded(writer, ref featureGuidsToDelete);

            // remove any folders in the cache folder that contain the guid in the name
            var packageCachePath = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Package Cache"));
            // The set may have grown inside RemoveDependenciesIfNeeded, so the cache folders of
            // dependent providers found there are removed as well.
            if (packageCachePath.Exists)
            {
              foreach (var featureGuidToDelete in featureGuidsToDelete)
              {
                // Guid.ToString gives the lowercase hyphenated form without braces, so folders are
                // matched on the bare guid; Windows name matching ignores case.
                string guid = featureGuidToDelete.ToString().Trim(new char[] { '{', '}' });
                // Matches every directory whose name contains the guid anywhere, in the top level
                // of Package Cache only.
                var dirsToDelete = packageCachePath.GetDirectories(string.Format("*{0}*", guid));
                foreach (var dirToDelete in dirsToDelete)
                {
                  writer.WriteLine("Delete folder: {0}", dirToDelete.FullName);
                  try
                  {
                    // Recursive delete; a failure is logged and the loop moves on to the next
                    // folder.
                    dirToDelete.Delete(true);
                  }
                  catch
                  {
                    writer.WriteLine("Failed to delete folder: {0}", dirToDelete.FullName);
                  }
                }    
              }
            }
          }
        }
      }
      catch
      {
      }
      finally
      {
        // The uninstall key is closed whether the scan finished or threw.
        if (uninstallKey != null)
        {
          uninstallKey.Close();
        }
      }
    }

    /// <summary>
    /// Returns true if any entry of a multi-string value parses to upgradeCode; Guid equality
    /// ignores letter case and brace style. A missing value gives false, and a value of another
    /// type fails the string[] cast, letting the exception reach the caller.
    /// </summary>
    private static bool IsUpgradeCodeDefinedInRegistryValues(RegistryKey subKey, Guid upgradeCode, string registryValueName)
    {
      bool retVal = false;
      var registryValue = subKey.GetValue(registryValueName, null);
      if (registryValue != null)
      {
        string[] registryValues = (string[])registryValue;
        foreach (var regValue in registryValues)
        {
          Guid regKeyValue;
          try
          {
            // Entries that are not valid guids throw here and are skipped by the empty catch.
            regKeyValue = new Guid(regValue);

            if (regKeyValue.Equals(upgradeCode))
            {
              retVal = true;
              break;
            }
          }
          catch
          {
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// A subkey qualifies when either its upgrade-code list or its patch-code list names the code.
    /// </summary>
    static bool IsKeyToBeDeleted(RegistryKey subKey, Guid upgradeCode)
    {
      return IsUpgradeCodeDefinedInRegistryValues(subKey, upgradeCode, "BundleUpgradeCode") || IsUpgradeCodeDefinedInRegistryValues(subKey, upgradeCode, "BundlePatchCode");
    }

    /// <summary>
    /// Makes two passes over the subkeys of HKLM Software\classes\Installer\Dependencies. Pass 0
    /// adds each provider whose Dependents name a guid already in the set; pass 1 deletes the tree
    /// of every provider whose dependents hit the now larger set. Example: set {A}, P depends on A,
    /// Q depends on P: pass 0 adds P, pass 1 deletes P and Q. The set is passed by ref so the
    /// caller sees the additions.
    /// </summary>
    private static bool RemoveDependenciesIfNeeded(StreamWriter writer, ref HashSet<Guid> guidsToSearch)
    {
      bool retVal = false;

      RegistryKey key = null;
      try
      {
        key = Registry.LocalMachine.OpenSubKey("Software\\classes\\Installer\\Dependencies", true);
        if (key != null)
        {
          var nbRun = 0;
          do
          {
            string[] subkeyNames = key.GetSubKeyNames();
            foreach (var subKeyName in subkeyNames)
            {
              RegistryKey dependentsKey = null;
              try
              {
                // Opened read-only; each name under Dependents is parsed as a guid, and names that
                // do not parse are skipped by the inner catch.
                dependentsKey = key.OpenSubKey(string.Format("{0}\\Dependents", subKeyName));
                if (dependentsKey != null)
                {
                  foreach (var dependentKey in dependentsKey.GetSubKeyNames())
                  {
                    try
                    {
                      Guid dependentGuid = new Guid(dependentKey);
                      // We must also remove dependency keys if they reference a packagecode which contains the upgradeCode or bundle code with the product key.
                      if (guidsToSearch.Contains(dependentGuid))
                      {
                        if (nbRun == 0)
                        {
                          // A provider name that is not a guid throws here, and that provider is
                          // skipped.
                          guidsToSearch.Add(new Guid(subKeyName));
                        }
                        else
                        {
                          writer.WriteLine("Delete subkey dependencies: {0}\\{1}", key.ToString(), subKeyName);
                          try
                          {
                            key.DeleteSubKeyTree(subKeyName);
                          } 
                          catch
                          {
                            writer.WriteLine("Failed to delete subkey dependencies: {0}\\{1}", key.ToString(), subKeyName);
                          }                          
                        }
                        // One matching dependent is enough, so the remaining dependents of this
                        // provider are not checked.
                        break;
                      }
                    }
                    catch
                    {
                    }
                  }
                }
              }
              catch
              {
              }
              finally
              {
                if (dependentsKey != null)
                {
                  dependentsKey.Close();
                }
              }
            }
            // The loop runs exactly twice: nbRun 0 collects, nbRun 1 deletes.
            nbRun++;
          } while (nbRun < 2);
        }
      }
      catch
      {
      }
      finally
      {
        if (key != null)
        {
          key.Close();
        }
      }

      return retVal;
    }

    /// <summary>
    /// Only inspects the named uninstall subkey and reports whether it carries upgradeCode;
    /// CleanUpPreviousBundlesAndPackages does the deleting. A subkey that cannot be opened or read
    /// counts as no match.
    /// </summary>
    private static bool DeleteSubKeyIfNeeded(RegistryKey key, string subKeyName, Guid upgradeCode)
    {
      bool retVal = false;
      RegistryKey subKey = null;

      try
      {
        subKey = key.OpenSubKey(subKeyName);
        if (subKey != null)
        {
          retVal = IsKeyToBeDeleted(subKey, upgradeCode);
        }
      }
      catch
      {
      }
      finally
      {
        if (subKey != null)
        {
          subKey.Close();
        }
      }

      return retVal;
    }

    /// <summary>
    /// Licensing counts only the core, edu, target and tfa flags; viewer, pfa and mi do not.
    /// </summary>
    private static bool LicensedProductIsInstalled(string regName)
    {
      return IsComponentInstalled(regName, "core_installed") ||
            IsComponentInstalled(regName, "edu_installed") ||
            IsComponentInstalled(regName, "target_installed") ||
            IsComponentInstalled(regName, "tfa_installed");
    }

    /// <summary>
    /// Manages the license start menu icons that are associated with the products.
    /// </summary>
    /// <param name="productName">Name of the product whose license short cuts need to be managed</param>
    /// <param name="installDirectory">the installation directory</param>
    /// <param name="regName">registry name of the product</param>
    public static void ModifyLicenseShortcuts(string productName, string installDirectory, string regName)
    {
      string licenseSubFolder = "License";

      // Creates nine shortcuts in <Start menu>\productName\License, all pointing at
      // bin\geolicense.exe and differing only in name and arguments; existing links are kept, so a
      // later call only adds missing ones.
      if (LicensedProductIsInstalled(regName))
      {
        string geolicense = Path.Combine(Path.Combine(installDirectory, "bin"), "geolicense.exe");
        // installDirectory is passed as executablePath, and geolicense is already a full path when
        // installDirectory is absolute, so Path.Combine in AddStartMenuShortcut returns geolicense
        // as the target.
        AddStartMenuShortcut("License Options", installDirectory, geolicense, productName, licenseSubFolder, "/OPTIONS /CLASS=Ixritra");
        AddStartMenuShortcut("View License", installDirectory, geolicense, productName, licenseSubFolder, "/SHOWLIC /CLASS=Ixritra");
        AddStartMenuShortcut("Update License", installDirectory, geolicense, productName, licenseSubFolder, "/UPDATE /CLASS=Ixritra");
        AddStartMenuShortcut("Transfer License", installDirectory, geolicense, productName, licenseSubFolder, "/TRANSFER /CLASS=Ixritra");
        AddStartMenuShortcut("Setup License", installDirectory, geolicense, productName, licenseSubFolder, "/SETUP /CLASS=Ixritra");
        AddStartMenuShortcut("Park License", installDirectory, geolicense, productName, licenseSubFolder, "/PARK /CLASS=Ixritra");
        AddStartMenuShortcut("Lock License", installDirectory, geolicense, productName, licenseSubFolder, "/LOCK /CLASS=Ixritra");
        AddStartMenuShortcut("Unlock License", installDirectory, geolicense, productName, licenseSubFolder, "/UNLOCK /CLASS=Ixritra");
        AddStartMenuShortcut("View Computer ID", installDirectory, geolicense, productName, licenseSubFolder, "/COMPID /CLASS=Ixritra");
      }
      else
      {
        // Removes the License subfolder recursively; top-level product shortcuts are untouched.
        DeleteLicenseShortcuts(productName, licenseSubFolder);
      }
    }

    /// <summary>
    /// Get all the install locations of the system default MapInfo installs
    /// </summary>
    /// <returns></returns>
    private static List<string> QueryDirectories()
    {
      // Collects each subkey's ProgramDirectory value in registry order, skipping subkeys without
      // it. A missing root key leaves mapInfo null, the loop throws and an empty list is returned;
      // an error partway returns the folders found so far.
      RegistryKey mapInfo = null;
      List<string> folders = new List<string>();
      try
      {
        mapInfo = Registry.LocalMachine.OpenSubKey(MAPINFO_REGISTRY_KEY);
        foreach (string subKeyName in mapInfo.GetSubKeyNames())
        {
          string subKeyPath = string.Format("{0}\\{1}", MAPINFO_REGISTRY_KEY, subKeyName);
          RegistryKey subKeyByName = null;
          try
          {
            subKeyByName = Registry.LocalMachine.OpenSubKey(subKeyPath);
            if (subKeyByName != null)
            {
              object programDirectory = subKeyByName.GetValue("ProgramDirectory", null);
              if (programDirectory != null)
              {
                folders.Add(programDirectory.ToString());
              }
            }
          }
          finally
          {
            if (subKeyByName != null)
            {
              subKeyByName.Close();
            }
          }
        }
      }
      catch
      {
      }
      finally
      {
        if (mapInfo != null)
        {
          mapInfo.Close();
        }
      }
      return folders;
    }

    /// <summary>
    /// Get the subkeys of the mainKeyName.
    /// </summary>
    /// <param name="mainKeyName"></param>
    /// <returns></returns>
    private static List<string> GetSubKeys(string mainKeyName)
    {
      RegistryKey mainKey = null;
      List<string> subkeys = new List<string>();
      try
      {
        // Unlike QueryDirectories this reads HKCU and lists per-user subkeys; e.g. a subkey X
        // gives the path MAPINFO_REGISTRY_KEY\X, and a missing key gives an empty list.
        mainKey = Registry.CurrentUser.OpenSubKey(mainKeyName);
        if (mainKey != null)
        {
          foreach (string subKeyName in mainKey.GetSubKeyNames())
          {
            subkeys.Add(Path.Combine(mainKeyName, subKeyName));
          }
        }
      }
      catch
      {
      }
      finally
      {
        if (mainKey != null)
        {
          mainKey.Close();
        }
      }
      return subkeys;
    }

    /// <summary>
    /// install ixritra plugin files in each Mapinfo System program folder.
    /// </summary>
    private static void InstallIxritraFilesForMapInfo(string installDirectoy)
    {
      string installBinFolder = Path.Combine(installDirectoy, "bin");
      string mapinfoInstallBinFolder = Path.Combine(installBinFolder, "mapinfo");
      // Both source folders must exist, otherwise nothing is copied.
      if (Directory.Exists(mapinfoInstallBinFolder) && Directory.Exists(installBinFolder))
      {
        try
        {
          List<string> directories = QueryDirectories();
          if (directories.Count > 0)
          {
            for (int i = 0; i < directories.Count; i++)
            {
              // Each program folder gets three files at its root and two in its tools subfolder,
              // overwriting copies already there. The first failing copy, such as a missing tools
              // folder, ends the loop through the catch, so later folders are skipped.
              File.Copy(Path.Combine(installBinFolder, "ixritra.key"), Path.Combine(directories[i], "ixritra.key"), true);
              File.Copy(Path.Combine(mapinfoInstallBinFolder, "geomapinfo.rhl"), Path.Combine(directories[i], "geomapinfo.rhl"), true);
              File.Copy(Path.Combine(mapinfoInstallBinFolder, "geodist.dll"), Path.Combine(directories[i], "geodist.dll"), true);

              File.Copy(Path.Combine(installBinFolder, "ixritra.key"), Path.Combine(directories[i], "tools", "ixritra.key"), true);
              File.Copy(Path.Combine(mapinfoInstallBinFolder, "tools", "migeosetup.mbx"), Path.Combine(directories[i], "tools", "migeosetup.mbx"), true);
            }
          }
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Remove the plugin files from each MapInfo system program folder.
    /// </summary>
    private static void RemoveIxritraFilesForMapInfo()
    {
      try
      {
        List<string> directories = QueryDirectories();
        if (directories.Count > 0)
        {
          // The same five relative paths that InstallIxritraFilesForMapInfo writes; missing files
          // are skipped, but a failed delete ends the loop for all remaining folders.
          List<string> ixritraFiles = new List<string>();
          ixritraFiles.Add("ixritra.key");
          ixritraFiles.Add("geomapinfo.rhl");
          ixritraFiles.Add("geodist.dll");
          ixritraFiles.Add(Path.Combine("tools", "ixritra.key"));
          ixritraFiles.Add(Path.Combine("tools", "migeosetup.mbx"));
          for (int i = 0; i < directories.Count; i++)
          {
            foreach (string fileName in ixritraFiles)
            {
              string file = Path.Combine(directories[i], fileName);
              if (File.Exists(file))
              {
                File.Delete(file);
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
    /// For each per-user settings key, probes Tools\&lt;n&gt; from 10000 upward with CreateSubKey,
    /// which opens or creates each index. A Title equal to MAPINFO_PLUGIN_TITLE ends the search as
    /// already registered, a key without Title (including one just created) is filled in, and any
    /// other Title moves on. Example: 10000 holds another tool and 10001 is absent, so 10001 is
    /// created and filled.
    /// </summary>
    private static void SetIxritraKeysMapInfo()
    {
      try
      {
        List<string> directories = QueryDirectories();
        List<string> queryKeys = GetSubKeys(MAPINFO_REGISTRY_KEY);
        foreach (string key in queryKeys)
        {
          //Do not install over anything less than 10000
          int index = 9999;

          while (true)
          {
            RegistryKey installKey = null;
            try
            {
              // Incremented before use, so the first index probed is 10000.
              index += 1;
              string regKeypath = string.Format("{0}\\Tools\\{1}", key, index.ToString());
              installKey = Registry.CurrentUser.CreateSubKey(regKeypath);
              if (installKey != null)
              {
                object titleValue = installKey.GetValue("Title", null);
                if (titleValue != null)
                {
                  // The comparison is case-insensitive, so a Title differing only in case also
                  // counts as already registered.
                  if (titleValue.ToString().Equals(MAPINFO_PLUGIN_TITLE, StringComparison.InvariantCultureIgnoreCase))
                  {
                    installKey.Close();
                    installKey = null;
                    break;
                  }
                }
                else
                {
                  // Title
                  installKey.SetValue("Title", MAPINFO_PLUGIN_TITLE, RegistryValueKind.String);
                  // Owner                    
                  installKey.SetValue("Owner", MAPINFO_INSTALL_TYPE, RegistryValueKind.String);
                  // Location
                  installKey.SetValue("Location", Path.Combine(directories[0], "tools", "migeosetup.mbx"), RegistryValueKind.String);
                  // Description
                  installKey.SetValue("Description", MAPINFO_PRODUCT_DESCRIPTION, RegistryValueKind.String);
                  // Autoload
                  installKey.SetValue("Autoload", 1, RegistryValueKind.DWord);
                  // All five values are written by now, Autoload as DWORD 1; Location used the
                  // first folder from QueryDirectories, and an empty list would have thrown there,
                  // leaving the key created without values and ending all work through the outer
                  // catch.
                  installKey.Close();
                  installKey = null;
                  break;
                }
              }
              else
              {
                // A null key from CreateSubKey stops the probe for this settings key.
                break;
              }
            }
            finally
            {
              // Closes the key on any path that did not already close and null it.
              if (installKey != null)
              {
                installKey.Close();
                installKey = null;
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
    /// Removes the registry settings for MapInfo
    /// </summary>
    private static void DeleteIxritraKeysForMapInfo()
    {
      try
      {
        // Probing stops at the first missing index, so entries beyond a gap are never visited.
        List<string> queryKeys = GetSubKeys(MAPINFO_REGISTRY_KEY);
        foreach (string key in queryKeys)
        {
          //Do not delete keys taht are less that 10000
          int index = 9999;
          while (true)
          {
            RegistryKey userKey = null;
            try
            {
              index += 1;
              string regKeypath = string.Format("{0}\\Tools\\{1}", key, index.ToString());
              // Opened writable; the handle is closed before the key is deleted by its path from
              // HKCU.
              userKey = Registry.CurrentUser.OpenSubKey(regKeypath, true);
              if (userKey != null)
              {
                object titleValue = userKey.GetValue("Title", null);
                if (titleValue != null)
                {
                  userKey.Close();
                  userKey = null;
                  if (titleValue.ToString().Equals(MAPINFO_PLUGIN_TITLE, StringComparison.InvariantCultureIgnoreCase))
                  {
                    // Any of four titles, compared case-insensitively, marks an entry for removal;
                    // keys with other titles or none stay. Removing one leaves a gap, and a later
                    // SetIxritraKeysMapInfo fills the first missing or untitled index it reaches.
                    Registry.CurrentUser.DeleteSubKey(regKeypath);
                  }
                  else if (titleValue.ToString().Equals(MAPINFO_PLUGIN_OLD_TITLE, StringComparison.InvariantCultureIgnoreCase))
                  {
                    Registry.CurrentUser.DeleteSubKey(regKeypath);
                  }
                  else if (titleValue.ToString().Equals("MapInfo Add-On (Ixritra)", StringComparison.InvariantCultureIgnoreCase))
                  {
                    Registry.CurrentUser.DeleteSubKey(regKeypath);
                  }
                  else if (titleValue.ToString().Equals("DAP Client (Ixritra)", StringComparison.InvariantCultureIgnoreCase))
                  {
                    Registry.CurrentUser.DeleteSubKey(regKeypath);
                  }
                }
              }
              else
              {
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
    /// enable the plugin for MapInfo
    /// </summary>
    /// <param name="installDirectory"></param>
    /// <param name="regName"></param>
    private static void EnablePluginForMapInfo(string installDirectory, string regName)
    {
      // Old entries are deleted first so SetIxritraKeysMapInfo does not stop at an existing entry
      // with the current title, and writes a fresh one with the current Location; files are copied
      // before the entry points at them.
      DeleteIxritraKeysForMapInfo();
      InstallIxritraFilesForMapInfo(installDirectory);
      SetIxritraKeysMapInfo();
    }

    /// <summary>
    /// Disable the plugin for MapInfo
    /// </summary>
    private static void DisablePluginForMapInfo(string regName)
    {
      // Files go from every program folder found in HKLM, then the matching per-user tool entries
      // are deleted.
      RemoveIxritraFilesForMapInfo();
      DeleteIxritraKeysForMapInfo();
    }

    /// <summary>
    /// Update the plugin component.
    /// </summary>
    /// <param name="installDirectory"></param>
    /// <param name="regName"></param>
    /// <param name="add"></param>
    public static void UpdatePluginForMapInfoComponent(string installDirectory, string regName, bool add)
    {
      // Enabling always runs, while disabling runs only when mi_installed is "1"; the flag is
      // written in either case.
      if (add)
      {
        EnablePluginForMapInfo(installDirectory, regName);
      }
      else if (IsComponentInstalled(regName, "mi_installed"))
      {
        DisablePluginForMapInfo(regName);
      }
      UpdateComponent(regName, "mi_installed", add);
    }
  }
}
