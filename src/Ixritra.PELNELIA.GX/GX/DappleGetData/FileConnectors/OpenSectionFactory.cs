/*
 * Picks the section opener for the target client. In every case the new-map flag is taken from the
 * extraction information.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenSectionFactory : TranslateClass
  {
    public static IOpenOperation Create(ClientType clientType, string gridFilename, DatasetExtractInformation extractionInfo)
    {
      switch (clientType)
      {
        case ClientType.OasisMontaj:
          // Only this opener also receives the extraction information, from which it builds the
          // grid's coordinate system in its constructor.
          return new OpenSectionInOasisMontaj(gridFilename, extractionInfo.NewMap, extractionInfo);
        case ClientType.ArcMAP:
          return new OpenSectionInArcMap(gridFilename, extractionInfo.NewMap);
        case ClientType.MapInfo:
          return new OpenSectionInMapInfo(gridFilename, extractionInfo.NewMap);
        default:
          // Unhandled client types throw IndexOutOfRangeException rather than returning null.
          throw new IndexOutOfRangeException();
      }
    }
  }
}
