/*
 * Chooses the grid opener that matches the client type, passing along the file name, the new-map
 * flag and the display option unchanged.
 */
namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using System;
    using Ixritra.GX.Controls.Helpers;
    using Options.Client;
    using Options.Grid;

    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class OpenGridFactory : TranslateClass
    {
        public static OpenGrid Create(ClientType clientType, string gridFilename, bool openInNewMap, DisplayOptions displayOption)
        {
            switch (clientType)
            {
                case ClientType.OasisMontaj:
                    return new OpenGridInOasisMontaj(gridFilename, openInNewMap, displayOption);
                    
                case ClientType.ArcMAP:
                    return new OpenGridInArcMap(gridFilename, openInNewMap, displayOption);
                    
                case ClientType.MapInfo:
                    return new OpenGridInMapInfo(gridFilename, openInNewMap, displayOption);

                // Any client type other than the three handled ones throws
                // IndexOutOfRangeException instead of returning an opener.
                default:
                    throw new IndexOutOfRangeException();
            }
        }
    }
}
