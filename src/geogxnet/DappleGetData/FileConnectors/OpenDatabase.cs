/*
 * Wraps one local database for a given client so it can be opened, read through Handle and then
 * shown. Open must run before Handle or Display: for ArcMAP it opens the database directly, and
 * for other clients it loads it into the editor and locks it. Display either exports the lines to
 * shapefiles loaded into ArcMap, or unlocks the editor and shows all channels. Dispose releases
 * whichever handles Open created.
 */
namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using System;
    using System.IO;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using Options.Client;

    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class OpenDatabase : TranslateClass, IDisposable
    {
        private ClientType clientType;
        private readonly string databaseFileName;
        private CDB databaseHandle;
        private CEDB loadedDatabaseHandle;

        public CDB Handle { get { return this.databaseHandle; } }

        public OpenDatabase(string _databaseFilename, ClientType _clientType)
        {
            this.databaseFileName = _databaseFilename;
            this.clientType = _clientType;
        }

        public void Dispose()
        {
            // Either handle may be null, depending on which branch Open took or whether Open ran
            // at all.
            if (this.loadedDatabaseHandle != null)
            {
                this.loadedDatabaseHandle.Dispose();
            }

            if (this.databaseHandle != null)
            {
                this.databaseHandle.Dispose();
            }
        }

        public void Open()
        {
            if (ClientType.ArcMAP == this.clientType)
            {
                this.databaseHandle = CDB.Open(this.databaseFileName, "SUPER", string.Empty);
            }
            else
            {
                this.loadedDatabaseHandle = CEDB.Load(this.databaseFileName);
                // The editor stays locked until Display unlocks it on the non-ArcMAP path.
                this.databaseHandle = this.loadedDatabaseHandle.Lock();
            }
        }

        public void Display()
        {
            if (clientType == ClientType.ArcMAP)
            {
                int line0 = Constant.NULLSYMB;

                // If line0 already exists and is empty, delete it.
                line0 = this.databaseHandle.FindSymb("L0", Constant.DB_SYMB_LINE);
                // FindSymb returns NULLSYMB when the database has no line named L0.
                if (line0 != Constant.NULLSYMB)
                {
                    // A nonzero result means the line is empty; it is locked read-write, waiting
                    // without limit, before deletion.
                    if (this.databaseHandle.iIsLineEmpty(line0) != 0)
                    {
                        this.databaseHandle.LockSymb(line0, Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                        this.databaseHandle.DeleteSymb(line0);
                    }
                }

                // Create a temp shapefile from the gdb file using CDU.exportSHP
                this.databaseHandle.Select(string.Empty, Constant.DB_LINE_SELECT_INCLUDE);

                // Every line is selected first, but only the first item of the selected list names
                // the line passed to the export.
                CLST selectList = CLST.Create(Constant.STR_FILE);
                this.databaseHandle.SelectedLineLST(selectList);
                string aLineName = string.Empty;
                selectList.GtItem(0, 0, ref aLineName);

                CLST shapeFileCreatedList = CLST.Create(Constant.STR_FILE);
                // For example, "C:\data\pts.gdb" becomes "C:\data\pts.shp"; the export reports the
                // files it actually wrote in shapeFileCreatedList.
                string shapeFileToCreate = Path.ChangeExtension(this.databaseFileName, ".shp");
                CDU.ExportSHP(this.databaseHandle, aLineName.ToString(), null, Constant.DU_CHANNELS_ALL, 0, shapeFileToCreate, shapeFileCreatedList);

                // Load each shape file created by the export.
                for (int i = 0; i < shapeFileCreatedList.iSize(); i++)
                {
                    string shapeFilesCreatedInList = string.Empty;
                    // Reads column 0 of item i, one created shapefile per iteration.
                    shapeFileCreatedList.GtItem(0, i, ref shapeFilesCreatedInList);
                    CARCMAP.LoadShape(shapeFilesCreatedInList.ToString(), string.Empty, string.Empty);
                }

                // Dispose the lists.
                selectList.Dispose();
                shapeFileCreatedList.Dispose();
            }
            else
            {
                loadedDatabaseHandle.UnLock();
                loadedDatabaseHandle.DelLine0();
                loadedDatabaseHandle.LoadAllChans();
            }
        }
    }
}
