/*
 * Exercises PostInstall.UpdateApplications, which takes -installdir, -logfile and component flags.
 * It finds the registry name in bin/ixritra.key, writes each add-in's "0" or "1" state under the
 * product's existing Install key, and logs its arguments and failures. ArcGISInstallUtils is
 * checked alongside: reading single-installer flags, parsing versions, unregistering an extension
 * DLL through a recording RegAsm script, and deleting class registrations by their Assembly value.
 */
using System;
using System.IO;
using Ixritra.Installer;
using Ixritra.Installer.Utility;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests.Installers
{
    public class PostInstallTests
    {
        [Fact]
        public void UpdateApplicationsRecordsTheRequestedAddIns()
        {
            using (var reg = new InstallRegistry())
            {
                reg.CreateInstallKey();
                File.WriteAllText(Path.Combine(reg.Folder, "bin", "ixritra.key"), reg.RegName + "\n");
                string log = Path.Combine(reg.Folder, "post.log");

                // Only pfa is requested; tfa and mi are still written, as "0" rather than left
                // absent.
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-pfa_installed=1" });

                Assert.Equal("0", reg.Value("tfa_installed"));
                Assert.Equal("1", reg.Value("pfa_installed"));
                Assert.Equal("0", reg.Value("mi_installed"));
                // The log's first line echoes the first argument.
                Assert.Equal("-installdir=" + reg.Folder, File.ReadAllLines(log)[0]);
            }
        }

        [Fact]
        public void UpdateApplicationsLogsFailuresAndNeverCreatesTheInstallKey()
        {
            using (var reg = new InstallRegistry())
            {
                string log = Path.Combine(reg.Folder, "post.log");
                // With no install folder given, the run still returns and leaves text in the log
                // instead of throwing.
                PostInstall.UpdateApplications(new[] { "-logfile=" + log });
                Assert.NotEmpty(File.ReadAllText(log));

                // no Install key: the states are not written
                File.WriteAllText(Path.Combine(reg.Folder, "bin", "ixritra.key"), reg.RegName);
                // The key file names the product, but there is no Install key, so no state is
                // written and the key is not created.
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-tfa_installed=1" });
                Assert.Null(reg.Value("tfa_installed"));

                // an empty key file stops the run before any state is written
                reg.CreateInstallKey();
                // An empty key file makes reading the name fail before any state is written; the
                // caught exception's message ends up in the log.
                File.WriteAllText(Path.Combine(reg.Folder, "bin", "ixritra.key"), "");
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-tfa_installed=1" });
                Assert.Null(reg.Value("tfa_installed"));
                Assert.Contains("Index was outside the bounds", File.ReadAllText(log));
            }
        }

        [Fact]
        public void SingleInstallerFlagsAreReadAsThePostBootstrapperReadsThem()
        {
            using (var reg = new InstallRegistry())
            {
                // No Install key exists yet, so this is not a single installer.
                Assert.False(ArcGISInstallUtils.IsSingleInstaller(reg.RegName));

                reg.CreateInstallKey();
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\" + reg.RegName + @"\Install", "tfa_installed", "0");
                // any non-empty flag makes a single installer, but only "1" installs the extensions
                Assert.True(ArcGISInstallUtils.IsSingleInstaller(reg.RegName));
                Assert.False(ArcGISInstallUtils.IsExtensionsForArcGISSingleInstaller(reg.RegName));
                // With tfa_installed at "0", both the extensions check and the unregister call
                // return false.
                Assert.False(ArcGISInstallUtils.bUnregisterExtensionsForSingleInstaller(reg.RegName, reg.Folder));
                // "10.3.1" keeps only major and minor, 10.3, compared to six decimal places.
                Assert.Equal(10.3, ArcGISInstallUtils.GetMajorMinorVersionAsDouble("10.3.1"), 6);
            }
        }

        [Fact]
        public void MapInfoPluginPutsItsFilesIntoTheMapInfoProgramFolderAndTakesThemOut()
        {
            using (var reg = new InstallRegistry())
            {
                reg.CreateInstallKey();
                string program = reg.MapInfo(), log = Path.Combine(reg.Folder, "post.log");
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-mi_installed=1" });
                Assert.Equal("1", reg.Value("mi_installed"));
                Assert.Equal(new[] { "geodist.dll", "geomapinfo.rhl", "ixritra.key", Path.Combine("tools", "ixritra.key"), Path.Combine("tools", "migeosetup.mbx") },
                    InstallRegistry.MapInfoFiles(program));
                Assert.Equal(Path.Combine(program, "tools", "migeosetup.mbx"), reg.MapInfoTool());
                // This run leaves out -mi_installed, which takes the plugin's files back out.
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log });
                Assert.Empty(InstallRegistry.MapInfoFiles(program));
            }
        }

        [Fact]
        public void ExtensionDllIsUnregisteredWithTheRegAsmOfTheArcGISFolder()
        {
            using (var reg = new InstallRegistry())
            using (var arcgis = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ESRI\ArcGIS"))
            {
                // The shared InstallDir value, if any, is saved here and put back in finally,
                // because the test points it at its temp folder.
                object before = arcgis.GetValue("InstallDir");
                arcgis.SetValue("InstallDir", reg.Folder);
                try
                {
                    // Recorder writes a script at bin/ESRIRegAsm.exe under the new InstallDir, so
                    // its runs file holds the exact arguments.
                    string runs = InstallRegistry.Recorder(Path.Combine(reg.Folder, "bin", "ESRIRegAsm.exe"));
                    string dll = Path.Combine(reg.Folder, "geoarcgis.dll");
                    Assert.True(ArcGISInstallUtils.bUnregisterExtensionDll(dll));
                    // Expected arguments: the DLL path, then /p:Desktop /u /s, as one run.
                    Assert.Equal(new[] { dll + " /p:Desktop /u /s" }, File.ReadAllLines(runs));
                }
                finally
                {
                    // Puts back the earlier value, or deletes the value if there was none before.
                    if (before == null) arcgis.DeleteValue("InstallDir"); else arcgis.SetValue("InstallDir", before);
                }
            }
        }

        [Fact]
        public void StaleGeochemClassesAreRemovedFromTheClassesRoot()
        {
            // Two fresh CLSIDs: one whose InprocServer32 version subkey names a Geochem extension
            // assembly, one that names another assembly; only the first may be removed.
            string geochem = @"CLSID\{" + Guid.NewGuid() + "}", other = @"CLSID\{" + Guid.NewGuid() + "}";
            try
            {
                using (var key = Registry.ClassesRoot.CreateSubKey(geochem + @"\InprocServer32\1.0.0.0"))
                    key.SetValue("Assembly", "Ixritra.ArcGIS.GeochemArcMapExtension, Version=1.0.0.0");
                using (var key = Registry.ClassesRoot.CreateSubKey(other + @"\InprocServer32\1.0.0.0"))
                    key.SetValue("Assembly", "Other.ArcMapExtension, Version=1.0.0.0");
                ArcGISInstallUtils.CleanGeochemForArcGIS();
                Assert.Null(Registry.ClassesRoot.OpenSubKey(geochem));
                Assert.NotNull(Registry.ClassesRoot.OpenSubKey(other));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(geochem, false);
                Registry.ClassesRoot.DeleteSubKeyTree(other, false);
            }
        }
    }
}
