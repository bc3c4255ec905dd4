using System;
using System.Net.Http.Headers;
using System.Text;
using Ixritra.Installer;
using MainUtils;
using Microsoft.Tools.WindowsInstallerXml.UX;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests.Bootstrapper
{
    [Collection("Bootstrapper statics")]
    public class InstallerTests
    {
        // Job: the model reads and writes the bundle's Burn variables by the names BurnVariables gives.
        [Fact]
        public void ModelKeepsItsSettingsInBurnVariables()
        {
            var burn = BurnSession.Start();
            burn.StringVariables[BurnVariables.InstallDirectory] = @"C:\Program Files\Ixritra";

            MontajBootstrapper.Model.TempDirectory = @"C:\Temp\Ixritra";

            Assert.Equal(@"C:\Program Files\Ixritra", MontajBootstrapper.Model.InstallDirectory);
            Assert.Equal(@"C:\Temp\Ixritra", burn.StringVariables["TEMP_DIRECTORY"]);
            // A variable the engine does not hold reads as null, not as an empty string.
            Assert.Null(MontajBootstrapper.Model.DAPStorageFolder);
        }

        // Job: the basic authorization header ("user:password", base 64).
        [Fact]
        public void BasicHeaderEncodesUserAndPassword()
        {
            AuthenticationHeaderValue header = new BasicAuthenticationHeaderValue("ada", "pa:ss");

            Assert.Equal("Basic", header.Scheme);
            Assert.Equal("ada:pa:ss", Encoding.UTF8.GetString(Convert.FromBase64String(header.Parameter)));
        }

        // Job: reading the suite's values under HKLM\SOFTWARE.
        [Fact]
        public void SoftwareValuesComeFromLocalMachine()
        {
            string keyName = @"SOFTWARE\IxritraTests\" + Guid.NewGuid().ToString("N");
            using (var key = PlatformRegistry.LocalMachine.CreateSubKey(keyName))
                key.SetValue("Ixritra", @"C:\Ixritra");
            try
            {
                Assert.Equal(@"C:\Ixritra", PlatformRegistry.GetSoftwareValue(keyName, "Ixritra", ""));
                Assert.Equal("", PlatformRegistry.GetSoftwareValue(keyName, "GeoTemp", ""));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\IxritraTests", false);
            }
        }

        // Job: ArcGIS detection (no ArcGIS here), and the version parsing it rests on.
        [Fact]
        public void NoArcGisIsFoundHere()
        {
            Assert.Equal(string.Empty, ArcDetection.GetEngineVersionString());
            Assert.False(ArcDetection.HasAnyArcProduct());
            Assert.False(ArcDetection.HasEngineBeforeTenOne());
        }

        [Fact]
        public void ArcVersionsKeepThreeParts()
        {
            Assert.Equal(new Version(10, 3, 0), ArcDetection.ConvertToVersion("10.3.0.4322"));
            Assert.Equal(new Version(10, 0, 0), ArcDetection.ConvertToVersion("10.x"));
            Assert.Equal(new Version(9, 3, 0), ArcDetection.ConvertToVersion("9.3"));
            Assert.Null(ArcDetection.ConvertToVersion(string.Empty));
        }
    }
}
