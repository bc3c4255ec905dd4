/*
 * Shows a database file in the client given at construction. For ArcMAP, Display opens the
 * database and drops line L0 when it is empty. It then exports the first selected line as a point
 * shapefile beside the database and loads each output file into ArcMap. For any other client, it
 * loads the database into the desktop and loads all its channels. Call Display before Dispose,
 * which releases whichever handle Display stored.
 */
using System;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    public class OpenDatabase : TranslateClass, IDisposable, IOpenOperation
    {
        private ClientType clientType;
        private readonly string databaseFileName;
        private CDB databaseHandle;
        /// <summary>
        /// Only one of the two handles gets set, depending on the client type.
        /// </summary>
        private CEDB loadedDatabaseHandle;

        public CDB Handle
        {
            get
            {
                return databaseHandle;
            }
        }
        public OpenDatabase(string _databaseFilename, ClientType _clientType)
        {
            databaseFileName = _databaseFilename;
            clientType = _clientType;
        }

        public void Dispose()
        {
            // Handles that Display never set are skipped by these null checks.
            if (loadedDatabaseHandle != null)
                loadedDatabaseHandle.Dispose();

            if (databaseHandle != null)
                databaseHandle.Dispose();
        }

        public void Display()
        {
            if (clientType == ClientType.ArcMAP)
            {
                int chan = -1;
                CLST LST = null;
                CLST LST2 = null;
                string strNewSelection = "";
                string outfile = "";

                databaseHandle = CDB.Open(databaseFileName, "SUPER", String.Empty);
                // FindSymb gives -1 when there is no L0, and in that case the delete is skipped.
                chan = databaseHandle.FindSymb("L0", CDB.SYMB_TYPE.LINE);
                if (chan != -1 && databaseHandle.iIsLineEmpty(chan) != 0)
                {
                    // The symbol is locked for update before it is deleted.
                    databaseHandle.LockSymb(chan, CDB.LOCK.UPDATE, -1);
                    databaseHandle.DeleteSymb(chan);
                }


                databaseHandle.Select("", 0);

                LST = CLST.Create((int)CLST.KEY.ST_NAME);
                databaseHandle.SelectedLineLST(LST);

                // Only item 0 of the selected lines is read, so only that line is exported.
                LST.GtItem(0, 0, ref strNewSelection);

                LST2 = CLST.Create((int)CLST.KEY.ST_NAME);

                // For example, C:\data\pts.gdb becomes C:\data\pts.shp.
                string strSHPFile = System.IO.Path.ChangeExtension(databaseFileName, ".shp");

                CDU.ExportSHP(databaseHandle, strNewSelection.ToString(), null, CDU.GEOMETRIC_TYPE.POINTS, CDU.EXPORT.NON_NULLS, strSHPFile, LST2);

                for (int i = 0; i < LST2.iSize(); i++)
                {
                    LST2.GtItem(0, i, ref outfile);
                    // Every file name the export put into LST2 is loaded, so a multi-file export
                    // loads them all.
                    CARCMAP.LoadShape(outfile.ToString(), "", "");
                }


                // These lists are local, so they are released here instead of in Dispose.
                if (LST != null)
                    LST.Dispose();

                if (LST2 != null)
                    LST2.Dispose();

            }
            else
            {
                // Kept in a field so that Dispose can release it later.
                loadedDatabaseHandle = CEDB.Load(databaseFileName);
                loadedDatabaseHandle.DelLine0();
                loadedDatabaseHandle.LoadAllChans();
            }
        }

    }
}
