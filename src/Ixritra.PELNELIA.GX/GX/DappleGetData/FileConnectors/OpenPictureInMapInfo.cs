using Ixritra;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenPictureInMapInfo : OpenGridInMapInfo, IOpenOperation
  {
    public OpenPictureInMapInfo(string _gridFilename, bool _openInNewMap)
      : base(_gridFilename, _openInNewMap)
    {
      string strippedName = qualifiedGridFileName;
      FileUtil.strStripQualifiers(ref strippedName);

      // GeoTIFF have format name(TIF) in the qualifier
      // This is needed in case the file type activated by the downloader is not the same than the requested one.
      // i1221.tif = TIF without type, opened as GeoTIFF while its not.
      strippedName = OpenPictureInOasisMontaj.CheckForDifferentTypeOfFile(strippedName);
      qualifiedGridFileName = OpenPictureInOasisMontaj.AddQualifierIfNeeded(strippedName);
    }
  }
}
