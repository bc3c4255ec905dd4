/*
 * Maps the client type to the class that opens a downloaded shape or TAB file, passing the extract
 * settings, path and format unchanged. Any other client type throws IndexOutOfRangeException
 * rather than returning null.
 */
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal class OpenSPFFactory : TranslateClass
    {
        public static OpenSPF Create(DatasetExtractInformation _extractInformation, string filename, OMTypeOptions type, ClientType clientType)
        {
            switch (clientType)
            {
                case ClientType.OasisMontaj:
                return new OpenSPFInOasisMontaj(_extractInformation, filename, type); 
                case ClientType.ArcMAP:
                return new OpenSPFInArcMap(_extractInformation, filename, type); 
                case ClientType.MapInfo:
                return new OpenSPFInMapInfo(_extractInformation, filename, type);
                default:
                throw new System.IndexOutOfRangeException();
            }
        }
    }
}
