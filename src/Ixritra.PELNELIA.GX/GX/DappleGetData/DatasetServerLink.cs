/*
 * Pairs a dataset identifier with the catalog connection that serves it. Url and
 * GetServerConfiguration forward to that connection, so both need a non-null connection; the
 * download classes read the identifier, URL, token and type from here.
 */
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData
{
    [Translation("core", "GX/DappleGetData")]
    public class DatasetServerLink : TranslateClass
    {
        public string DatasetIdentifier { get; private set; }

        public ICatalogConnection ServerConnection { get; private set; }

        public string Url => ServerConnection.Url;

        public ServerConfiguration GetServerConfiguration()
        {
            return ServerConnection.GetConfiguration();
        }

        public DatasetServerLink(string _datasetIdentifier, ICatalogConnection _serverConnection)
        {
            DatasetIdentifier = _datasetIdentifier;
            ServerConnection = _serverConnection;
        }
    }
}
