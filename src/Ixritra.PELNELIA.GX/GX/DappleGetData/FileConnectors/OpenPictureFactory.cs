/*
 * Picks the picture opener for the target client and passes the same file name and new-map flag to
 * each.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenPictureFactory : TranslateClass
  {
    public static IOpenOperation Create(ClientType clientType, string pictureFilename, bool openInNewMap)
    {
      switch (clientType)
      {
        case ClientType.OasisMontaj:
          return new OpenPictureInOasisMontaj(pictureFilename, openInNewMap);
        case ClientType.ArcMAP:
          return new OpenPictureInArcMap(pictureFilename, openInNewMap);
        case ClientType.MapInfo:
          return new OpenPictureInMapInfo(pictureFilename, openInNewMap);
        default:
          // Any client type outside the three handled cases throws IndexOutOfRangeException, so a
          // new client needs its own case here.
          throw new IndexOutOfRangeException();
      }
    }
  }
}
