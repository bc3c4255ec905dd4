/*
 * Calls the plug-in post-installer's Utilities directly against a throwaway InstallRegistry.
 * Component updates write "1" or "0" flags under the product's Install key and add or remove
 * start-menu links. License links follow the flagged components. UpdateTFAComponent runs a
 * recording script placed under the bin program's name. UpdatePluginForMapInfoComponent copies
 * files in and takes them out. RemovePreviousBundles deletes an old uninstall entry and its
 * dependency provider. Keys and folders go on Dispose or in finally blocks.
 */
extern alias PlugIn;
using System;
using System.IO;
using System.Linq;
using System.Text;
using MainUtils;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests.Installers
{
    // The bootstrapper UI holds another MainUtils.Utilities: the post-installer's is reached through its alias.
    using Utilities = PlugIn::MainUtils.Utilities;

    public class PlugInPostInstallerTests
    {
        /// <summary>
        /// Plain byte substring search: tries every start i where part still fits and counts
        /// matching bytes. For example, data {1,2,3} with part {2,3} matches at i=1. An empty part
        /// matches at once and returns true.
        /// </summary>
        private static bool Holds(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j]) j++;
                if (j == part.Length) return true;
            }
            return false;
        }

        // Under Mono the common start-menu folder is empty, so a rooted product name puts the
        // start-menu folder in the temp folder.
        [Fact]
        public void UpdateAddsAndRemovesTheStartMenuShortcutAndTheInstallFlag()
        {
            using (var reg = new InstallRegistry())
            {
                string product = Path.Combine(reg.Folder, "Start Menu", "Ixritra Test");
                string link = Path.Combine(product, "Oasis montaj.lnk");

                // With the install argument true, the core flag becomes "1" and the Oasis montaj
                // link is written under product.
                Utilities.UpdateOMComponent(Utilities.ProductType.OMCORE, reg.Folder, product, reg.RegName, true, false);

                Assert.Equal("1", reg.Value("core_installed"));
                byte[] bytes = File.ReadAllBytes(link);
                // The link file is checked at fixed spots: the Int32 at offset 0, the GUID in
                // bytes 4 to 19, and the Int32 at 0x3C.
                Assert.Equal(0x4C, BitConverter.ToInt32(bytes, 0));
                Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(bytes.Skip(4).Take(16).ToArray()));
                Assert.Equal(1, BitConverter.ToInt32(bytes, 0x3C)); // shown normally
                // The target path is searched as zero-terminated ANSI bytes and the bin folder as
                // UTF-16, each in the encoding it is stored in.
                Assert.True(Holds(bytes, Encoding.Default.GetBytes(Path.Combine(reg.Folder, "bin", "oasismontaj.exe") + "\0")));
                Assert.True(Holds(bytes, Encoding.Unicode.GetBytes(Path.Combine(reg.Folder, "bin"))));

                // The same call with the install argument false sets the flag to "0" and deletes
                // the link.
                Utilities.UpdateOMComponent(Utilities.ProductType.OMCORE, reg.Folder, product, reg.RegName, false, false);

                Assert.Equal("0", reg.Value("core_installed"));
                Assert.False(File.Exists(link));
            }
        }

        [Fact]
        public void LicenseShortcutsFollowTheLicensedComponents()
        {
            using (var reg = new InstallRegistry())
            {
                string product = Path.Combine(reg.Folder, "Start Menu", "Ixritra Test");
                string license = Path.Combine(product, "License");

                // the viewer alone is not licensed
                Utilities.UpdateOMComponent(Utilities.ProductType.OMVIEWER, reg.Folder, product, reg.RegName, true, false);
                // ModifyLicenseShortcuts reads the flags just written; with only the viewer
                // flagged, it makes no License folder.
                Utilities.ModifyLicenseShortcuts(product, reg.Folder, reg.RegName);
                Assert.False(Directory.Exists(license));

                Utilities.UpdateOMComponent(Utilities.ProductType.OMEDU, reg.Folder, product, reg.RegName, true, false);
                Utilities.ModifyLicenseShortcuts(product, reg.Folder, reg.RegName);
                // With the EDU component flagged, nine links are made. Clearing that flag and
                // calling ModifyLicenseShortcuts again removes the whole folder.
                Assert.Equal(9, Directory.GetFiles(license, "*.lnk").Length);
                byte[] view = File.ReadAllBytes(Path.Combine(license, "View License.lnk"));
                Assert.True(Holds(view, Encoding.Unicode.GetBytes("/SHOWLIC /CLASS=Ixritra")));

                Utilities.UpdateOMComponent(Utilities.ProductType.OMEDU, reg.Folder, product, reg.RegName, false, false);
                Utilities.ModifyLicenseShortcuts(product, reg.Folder, reg.RegName);
                Assert.False(Directory.Exists(license));
            }
        }

        [Fact]
        public void TfaUpdateRunsThePostBootstrapStepOfTheBinFolder()
        {
            using (var reg = new InstallRegistry())
            {
                // Recorder writes a shell script under the program's own name, so each run appends
                // its arguments as one line to the returned file.
                string runs = InstallRegistry.Recorder(Path.Combine(reg.Folder, "bin", "arcgispostbootstrap.exe"));
                Utilities.UpdateTFAComponent(reg.Folder, reg.RegName, true);
                // The flag is written before the two recorded runs are checked.
                Assert.Equal("1", reg.Value("tfa_installed"));
                // the earlier registration is undone first, then the add-ins are registered
                Assert.Equal(new[] { "-unregister", "" }, File.ReadAllLines(runs));
            }
        }

        [Fact]
        public void MapInfoPluginPutsItsFilesIntoTheMapInfoProgramFolderAndTakesThemOut()
        {
            using (var reg = new InstallRegistry())
            {
                string program = reg.MapInfo();
                Utilities.UpdatePluginForMapInfoComponent(reg.Folder, reg.RegName, true);
                // Five files: the three plugin files, plus the key file copied both to the top
                // level and into tools. They are listed relative to the program folder and sorted
                // ordinally.
                Assert.Equal(new[] { "geodist.dll", "geomapinfo.rhl", "ixritra.key", Path.Combine("tools", "ixritra.key"), Path.Combine("tools", "migeosetup.mbx") },
                    InstallRegistry.MapInfoFiles(program));
                // The HKCU tool slot 10000 must point at the copied setup tool.
                Assert.Equal(Path.Combine(program, "tools", "migeosetup.mbx"), reg.MapInfoTool());
                Utilities.UpdatePluginForMapInfoComponent(reg.Folder, reg.RegName, false);
                // MapInfoFiles lists files only, so empty subfolders left behind do not count
                // against removal.
                Assert.Empty(InstallRegistry.MapInfoFiles(program));
            }
        }

        // Job: an upgrade removes the earlier bundle of an installed component and the dependency
        // provider whose dependents name it.
        [Fact]
        public void RemovingUpgradeBundlesDeletesTheOldBundleAndItsDependencyProvider()
        {
            // Fresh braced GUIDs (format "B") name the bundle and the provider, so each run works
            // on keys of its own.
            string bundle = Guid.NewGuid().ToString("B");
            string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + bundle;
            string provider = @"Software\classes\Installer\Dependencies\" + Guid.NewGuid().ToString("B");
            using (var reg = new InstallRegistry())
            {
                try
                {
                    // The core component is flagged as installed, making the bundle one of an
                    // installed component.
                    reg.CreateInstallKey();
                    using (var install = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixritra\" + reg.RegName + @"\Install", true))
                        install.SetValue("core_installed", "1");
                    using (var key = Registry.LocalMachine.CreateSubKey(uninstall))
                        key.SetValue("BundleUpgradeCode", new[] { "{E6BB2138-1BEE-4D89-A982-C6D64FD7B309}" }, RegistryValueKind.MultiString);
                    Registry.LocalMachine.CreateSubKey(provider + @"\Dependents\" + bundle).Close();

                    // The log is written to a memory stream that is discarded with the writer.
                    using (var log = new StreamWriter(new MemoryStream()))
                        Utilities.RemovePreviousBundles(log, reg.RegName);

                    Assert.Null(Registry.LocalMachine.OpenSubKey(uninstall));
                    Assert.Null(Registry.LocalMachine.OpenSubKey(provider));
                }
                finally
                {
                    // DeleteSubKeyTree with false does not throw when RemovePreviousBundles has
                    // already deleted the key.
                    Registry.LocalMachine.DeleteSubKeyTree(uninstall, false);
                    Registry.LocalMachine.DeleteSubKeyTree(provider, false);
                }
            }
        }
    }
}
