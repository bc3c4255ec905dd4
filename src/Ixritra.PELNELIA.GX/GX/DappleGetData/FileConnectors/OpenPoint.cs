using System;
using System.Windows.Forms;


using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Provides methods for opening point datasets an open point request.
    /// </summary>
    [Translation("core", "GX/DappleGetData")]
    public class OpenPoint : TranslateClass, IOpenOperation
    {
        private readonly string fileName;
        ClientType clientType;

        /// <summary>
        /// Constructor for an OpenPoint object.
        /// </summary>
        /// <param name="_databaseFilename">Name of the database file to open</param>
        /// <param name="_clientType">Type of client we are using</param>
        public OpenPoint(string _databaseFilename, ClientType _clientType)
        {
            fileName = _databaseFilename;
            clientType = _clientType;
        }

        /// <summary>
        /// Display the point dataset in the current client
        /// </summary>
        public void Display()
        {
            // ArcMap loads the file directly as a shape layer.
            if (clientType == ClientType.ArcMAP)
            {
                CARCMAP.LoadShape(fileName, string.Empty, string.Empty);
            }
            else if (clientType == ClientType.MapInfo)
            {
                // produces an error when interacting with Mapinfo as it immediately whacks it with 'Destroy shp_shape'
                // regardless the data is loaded so just skip...
                ListOfFilesToDisplayInMapInfo.Add(fileName);
            }
            else
            {
                // Any client other than ArcMap or MapInfo, including IxritraAPI, opens the file as
                // a database. The OpenDatabase instance is disposed as soon as Display returns and
                // is not kept.
                OpenDatabase openDatabase = new OpenDatabase(fileName, clientType);
                openDatabase.Display();
                openDatabase.Dispose();
            }
        }
    }
}
