using System.IO;
using Ixritra.PELNELIA.Client.Library;
using Xunit;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>042's ArcGIS work runs 018's interface program, behind the ArcGIS licence.</summary>
    public class ClientLibraryTests
    {
        [Fact]
        public void ArcGisLayerInformationStopsAtTheRefusedLicence()
        {
            Assert.False(Context.HaveESRILicense);

            string layer = Path.Combine(Path.GetTempPath(), "client-library-test.lyr");
            File.WriteAllText(layer, "<layer/>");
            try
            {
                Assert.Null(ESRIInterface.GetLayerInformation(layer));
                Assert.Contains("failed to initialize esri libraries", ESRIInterface.LastOutput);
            }
            finally
            {
                File.Delete(layer);
            }
        }
    }
}
