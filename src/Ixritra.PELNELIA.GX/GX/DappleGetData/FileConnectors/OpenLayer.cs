/*
 * Base for showing an already downloaded layer file in a client. It keeps the file path and
 * whether to open it in a new map, and subclasses implement Display. The factory maps each known
 * client type to its subclass and throws IndexOutOfRangeException for any other.
 */
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal abstract class OpenLayer : TranslateClass, IOpenOperation
    {
        protected readonly string qualifiedFilename;
        protected readonly bool openInNewMap;

        protected OpenLayer(string _filename, bool _openInNewMap)
        {
            qualifiedFilename = _filename;
            openInNewMap = _openInNewMap;
        }

        public abstract void Display();
    }

    [Translation("core", "GX/DappleGetData")]
    internal class OpenLayerFactory : TranslateClass
    {
        /// <summary>
        /// Arguments pass through unchanged; only the client type decides which class is built.
        /// </summary>
        public static OpenLayer Create(ClientType clientType, string filename, bool openInNewMap)
        {
            switch (clientType)
            {
                case ClientType.OasisMontaj:
                    return new OpenLayerInOasisMontaj(filename, openInNewMap);
                case ClientType.ArcMAP:
                    return new OpenLayerInArcMap(filename, openInNewMap);
                case ClientType.MapInfo:
                    return new OpenLayerInMapInfo(filename, openInNewMap);
                default:
                    throw new System.IndexOutOfRangeException();
            }
        }
    }

}
