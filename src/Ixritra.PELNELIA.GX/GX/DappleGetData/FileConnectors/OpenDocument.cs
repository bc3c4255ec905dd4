using System;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;

using GeoEngine.Core.GXNet;

using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Provides methods for opening datasets given an open document request.
    /// </summary>
    [Translation("core", "GX/DappleGetData")]
    public class OpenDocument : TranslateClass, IOpenOperation
    {
        private readonly string documentFileName;
        ClientType clientType;
        
        /// <summary>
        /// Constructor for an OpenDocument object.
        /// </summary>
        /// <param name="_documentFilename">Name of the document file to open</param>
        /// <param name="_clientType">Type of client we are using</param>
        public OpenDocument(string _documentFilename, ClientType _clientType)
        {
            documentFileName = _documentFilename;
            clientType = _clientType;
        }

        /// <summary>
        /// Display the dataset in the current client
        /// </summary>
        public void Display()
        {
            // Upper-cased with the invariant culture so ".gdb" and ".Gdb" both match the
            // upper-case constants in IsMap and IsDatabase. A name with no extension yields an
            // empty string and falls through to DisplayDefault.
            string strDatasetExtension = Path.GetExtension(documentFileName).ToUpperInvariant();

            if (IsMap(strDatasetExtension))
            {
                DisplayAsMap();
            }
            else if (IsDatabase(strDatasetExtension))
            {
                DisplayAsDatabase();
            }
            else
            {
                DisplayDefault();
            }
        }

        /// <summary>
        /// If we have no clue as to the dataset type to which we need to connect, we handle it by using the registered process handler associated with the file extension.
        /// </summary>
        private void DisplayDefault()
        {
            // With the .NET Framework default of shell execute, the file opens in whatever
            // application is registered for its extension. If no application is registered, this
            // throws.
            Process.Start(documentFileName);
        }

        /// <summary>
        /// Displays the file as a database in a client specific way.
        /// </summary>
        private void DisplayAsDatabase()
        {
            // A client type other than these three does nothing.
            if (clientType == ClientType.IxritraAPI)
            {
                Ixritra.Desktop.GXNet.CEDB.Load(documentFileName);
            }
            else if (clientType == ClientType.ArcMAP)
            {
                // These EXPSHP settings must be stored before iRunGX runs expshp, which reads
                // them.
                CSYS.SetString("EXPSHP", "FILE", documentFileName);
                CSYS.SetString("EXPSHP", "CHAN", "A"); // Set channel
                CSYS.SetString("EXPSHP", "LINE", "A"); // Set line
                CSYS.SetString("EXPSHP", "SINGLE", "S"); // Set search mode to single
                CSYS.iRunGX(null, "expshp");
            }
            else if (clientType == ClientType.MapInfo)
            {
                // MapInfo has no database import here, so the file goes to its registered
                // application instead.
                DisplayDefault();
            }
        }

        /// <summary>
        /// Displays map files in the client
        /// </summary>
        private void DisplayAsMap()
        {
            if (clientType == ClientType.IxritraAPI)
            {
                Ixritra.Desktop.GXNet.CEMAP.Load(documentFileName);
            }
            else if (clientType == ClientType.ArcMAP)
            {
                // A CERROR with an empty message is swallowed. One that carries text is rethrown
                // with its original stack trace.
                try
                {
                    Ixritra.Desktop.GXNet.CARCMAP.LoadMap(documentFileName, string.Empty, string.Empty, string.Empty, 0, 0, 0);
                }
                catch (CERROR cerror)
                {  // This is the workaround for MCI-1300
                    if (!string.IsNullOrEmpty(cerror.Message)) // if no message, something went wrong b/c of the above workaround.  So ignore this error condition
                    {
                        throw;
                    }
                }
            }
            else if (clientType == ClientType.MapInfo)
            {
                // Nothing opens here; the path is only queued in ListOfFilesToDisplayInMapInfo.
                ListOfFilesToDisplayInMapInfo.Add(documentFileName);
            }
        }

        /// <summary>
        /// Determines whether a particular extension corresponds to a Ixritra Database
        /// </summary>
        /// <param name="strExtension">The extension string to test</param>
        /// <returns></returns>
        private bool IsDatabase(string strExtension)
        {
            // Expects the upper-cased extension from Display, so a lower-case ".gdb" passed
            // directly would not match.
            return strExtension == ".GDB";
        }

        /// <summary>
        /// Determines whether a particular extension corresponds to a Ixritra Map
        /// </summary>
        /// <param name="strExtension"></param>
        /// <returns></returns>
        private bool IsMap(string strExtension)
        {
            return strExtension == ".MAP";
        }
    }
}
