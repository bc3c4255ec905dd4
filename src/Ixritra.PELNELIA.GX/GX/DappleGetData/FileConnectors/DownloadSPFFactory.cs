/*
 * Picks the GIS download class for the active client. Oasis montaj also receives the shape-or-TAB
 * choice, while ArcMAP and MapInfo get only the link, extract settings and target path. Any other
 * client type throws IndexOutOfRangeException. The display options argument is passed to none of
 * the classes.
 */
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal class DownloadSPFFactory : TranslateClass
    {
        public static DownloadSPF Create(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, DownloadOptions _displayOptions, OMTypeOptions downloadOptions, string filename, ClientType clientType)
        {
            switch (clientType)
            {
                case ClientType.OasisMontaj:
                    return new DownloadSPFInOasisMontaj(_datasetServerLink, _extractInformation, downloadOptions, filename);
                case ClientType.ArcMAP:
                    return new DownloadSPFInArcMap(_datasetServerLink, _extractInformation,  filename);
                case ClientType.MapInfo:
                    return new DownloadSPFInMapInfo(_datasetServerLink, _extractInformation, filename);
                default:
                    throw new System.IndexOutOfRangeException();
            }
        }
    }
}
