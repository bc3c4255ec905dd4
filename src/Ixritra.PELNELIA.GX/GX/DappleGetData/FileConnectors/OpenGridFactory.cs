/*
 * Maps a client type to a matching grid opener, handing each one the same file name and new-map
 * flag unchanged and returning it as the shared OpenGrid type, so callers need not know which
 * client they target.
 */
using System;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenGridFactory : TranslateClass
    {
        /// <summary>
        /// Each supported client gets its own grid opener. Any other client type throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static OpenGrid Create(ClientType clientType, string gridFilename, bool openInNewMap)
        {
            switch (clientType)
            {
                case ClientType.OasisMontaj:
                    return new OpenGridInOasisMontaj(gridFilename, openInNewMap);
                case ClientType.ArcMAP:
                    return new OpenGridInArcMap(gridFilename, openInNewMap);
                case ClientType.MapInfo:
                    return new OpenGridInMapInfo(gridFilename, openInNewMap);
                default:
                    // Any ClientType value outside the three cases lands here, including an
                    // integer cast to the enum that matches no defined member, so the caller never
                    // receives null.
                    throw new IndexOutOfRangeException();
            }
        }
    }
}
