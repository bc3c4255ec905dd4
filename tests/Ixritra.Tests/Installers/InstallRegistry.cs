using System;
using System.IO;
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
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
