using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Ixritra.Tests.Installers
{
    /// <summary>A product registry name of its own under HKLM\SOFTWARE\Ixritra and a temp folder, both removed on Dispose.</summary>
    internal sealed class InstallRegistry : IDisposable
    {
        public readonly string RegName = "InstallersTest_" + Guid.NewGuid().ToString("N");
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "installers-" + Guid.NewGuid().ToString("N"));

        public InstallRegistry()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
        }

        public void CreateInstallKey()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Ixritra\" + RegName + @"\Install").Close();
        }

        /// <summary>An executable at path that appends its arguments, a line a run, to the file it returns.</summary>
        public static string Recorder(string path)
        {
            File.WriteAllText(path, "#!/bin/sh\necho \"$*\" >> \"" + path + ".runs\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path + ".runs";
        }

        string MapInfoKey { get { return @"SOFTWARE\MapInfo\MapInfo\Professional\" + RegName; } }

        /// <summary>A MapInfo program folder of its own under the MapInfo key, the key file and the plugin's
        /// files in bin and bin/mapinfo; returns the program folder.</summary>
        public string MapInfo()
        {
            string program = Path.Combine(Folder, "MapInfo");
            Directory.CreateDirectory(Path.Combine(program, "tools"));
            Directory.CreateDirectory(Path.Combine(Folder, "bin", "mapinfo", "tools"));
            File.WriteAllText(Path.Combine(Folder, "bin", "ixritra.key"), RegName + "\n");
            foreach (string file in new[] { "geomapinfo.rhl", "geodist.dll", Path.Combine("tools", "migeosetup.mbx") })
                File.WriteAllText(Path.Combine(Folder, "bin", "mapinfo", file), file);
            using (var key = Registry.LocalMachine.CreateSubKey(MapInfoKey))
                key.SetValue("ProgramDirectory", program);
            Registry.CurrentUser.CreateSubKey(MapInfoKey).Close();
            return program;
        }

        /// <summary>The five files the plugin puts in a MapInfo program folder, as found there.</summary>
        public static string[] MapInfoFiles(string program)
        {
            return Directory.GetFiles(program, "*", SearchOption.AllDirectories).Select(f => f.Substring(program.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        /// <summary>The tool location the plugin recorded for MapInfo (HKCU, first tool slot).</summary>
        public object MapInfoTool()
        {
            return Registry.GetValue(@"HKEY_CURRENT_USER\" + MapInfoKey + @"\Tools\10000", "Location", null);
        }

        public object Value(string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixritra\" + RegName + @"\Install"))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Ixritra\" + RegName, false);
            Registry.LocalMachine.DeleteSubKeyTree(MapInfoKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(MapInfoKey, false);
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
