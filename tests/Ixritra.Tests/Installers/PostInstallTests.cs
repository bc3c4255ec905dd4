using System.IO;
using Ixritra.Installer;
using Ixritra.Installer.Utility;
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

                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-pfa_installed=1" });

                Assert.Equal("0", reg.Value("tfa_installed"));
                Assert.Equal("1", reg.Value("pfa_installed"));
                Assert.Equal("0", reg.Value("mi_installed"));
                Assert.Equal("-installdir=" + reg.Folder, File.ReadAllLines(log)[0]);
            }
        }

        [Fact]
        public void UpdateApplicationsLogsFailuresAndNeverCreatesTheInstallKey()
        {
            using (var reg = new InstallRegistry())
            {
                string log = Path.Combine(reg.Folder, "post.log");
                PostInstall.UpdateApplications(new[] { "-logfile=" + log });
                Assert.NotEmpty(File.ReadAllText(log));

                // no Install key: the states are not written
                File.WriteAllText(Path.Combine(reg.Folder, "bin", "ixritra.key"), reg.RegName);
                PostInstall.UpdateApplications(new[] { "-installdir=" + reg.Folder, "-logfile=" + log, "-tfa_installed=1" });
                Assert.Null(reg.Value("tfa_installed"));

                // an empty key file stops the run before any state is written
                reg.CreateInstallKey();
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
                Assert.False(ArcGISInstallUtils.IsSingleInstaller(reg.RegName));

                reg.CreateInstallKey();
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\" + reg.RegName + @"\Install", "tfa_installed", "0");
                // any non-empty flag makes a single installer, but only "1" installs the extensions
                Assert.True(ArcGISInstallUtils.IsSingleInstaller(reg.RegName));
                Assert.False(ArcGISInstallUtils.IsExtensionsForArcGISSingleInstaller(reg.RegName));
                Assert.False(ArcGISInstallUtils.bUnregisterExtensionsForSingleInstaller(reg.RegName, reg.Folder));
                Assert.Equal(10.3, ArcGISInstallUtils.GetMajorMinorVersionAsDouble("10.3.1"), 6);
            }
        }
    }
}
