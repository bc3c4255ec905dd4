/*
 * Builds a database from a grid by chaining other GX tools through CSYS parameter settings. Import
 * reads its inputs from the VOXI_GRID_GDB_IMPORT group, turns interactive mode off and runs the
 * steps in order. These are an optional polygon mask, the grid-to-database conversion and channel
 * renaming, then optional elevation sampling and constant addition on the loaded database. Each
 * called GX takes its inputs from parameters set just before iRunGX, so the settings and the run
 * must stay together.
 */
using System;
using System.Globalization;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Voxi
{
    [TranslationAttribute("core", "GX/Voxi")]
    class GridToVoxiInternalDatabase : TranslateCGX_NET, IDisposable
    {
        /// <summary>
        /// Filled from parameters in Import. gridFileName is replaced by the temporary masked grid
        /// when a polygon is given.
        /// </summary>
        private string gridFileName = string.Empty;
        private string gdbFileName = string.Empty;
        private string elevationGridFileName = string.Empty;
        private string polygonFileName = string.Empty;
        /// <summary>
        /// rDUMMY means no constant was supplied, which skips AddConstant.
        /// </summary>
        private double constantValue = Constant.rDUMMY;
        private Int32 sampleDecimation = Constant.iDUMMY;

        public GridToVoxiInternalDatabase(Int32 i)
            : base(new IntPtr(i))
        {
        }

        [CGXAttribute("")]
        public void Import()
        {
            try
            {
                CSYS.GtString(_n("VOXI_GRID_GDB_IMPORT"), _n("GRD"), ref gridFileName);
                CSYS.GtString(_n("VOXI_GRID_GDB_IMPORT"), _n("GDB"), ref gdbFileName);
                CSYS.GtString(_n("VOXI_GRID_GDB_IMPORT"), _n("ELEVATION_GRD"), ref elevationGridFileName);
                CSYS.GtString(_n("VOXI_GRID_GDB_IMPORT"), _n("POLYGON"), ref polygonFileName);
                constantValue = CSYS.rGetReal(_n("VOXI_GRID_GDB_IMPORT"), _n("CONSTANT"));
                sampleDecimation = CSYS.iGetInt(_n("VOXI_GRID_GDB_IMPORT"), _n("DECIMATION"));

                // Interactive mode is saved and switched off so the chained GX tools run without
                // dialogs, then restored at the end of a run that completes.
                int currentInteractive = CSYS.iInteractive();
                CSYS.SetInteractive(0);

                ImportGridToDatabase();

                // The database is loaded so that gridsamp.gx and the expression builder act on it.
                CEDB.Load(gdbFileName);

                if (!string.IsNullOrWhiteSpace(elevationGridFileName))
                {
                    SampleGrid();
                }

                if (constantValue != Constant.rDUMMY)
                {
                    AddConstant();
                }

                CEDB.UnLoad(gdbFileName);
                CSYS.SetInteractive(currentInteractive);
            }
            catch (Exception ex)
            {
                // An exception with a message is reported through CSYS.Abort; one with an empty
                // message is dropped without a report.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
            }
        }

        private void ImportGridToDatabase()
        {
            string tmpFileName = string.Empty;

            // The temporary grid name is reserved before the try so the finally can delete it,
            // even when no mask was made.
            CSYS.ITempFileExt(_n("grd"), ref tmpFileName);
            try
            {
                //Apply gridmask if polgyon is valid.
                if (!string.IsNullOrEmpty(polygonFileName))
                {
                    CSYS.SetString(_n("GRIDMASK"), _n("GRDIN"), gridFileName);
                    CSYS.SetString(_n("GRIDMASK"), _n("GRDOUT"), tmpFileName);
                    CSYS.SetString(_n("GRIDMASK"), _n("POLY"), polygonFileName);
                    CSYS.SetString(_n("GRIDMASK"), _n("MASKOPT"), _n("OUTSIDE"));
                    CSYS.SetString(_n("GRIDMASK"), _n("RESIZE"), _n("YES"));

                    // Masks the grid outside the polygon and resizes it to the polygon. The result
                    // is written to the temporary grid, which then replaces gridFileName for the
                    // conversion.
                    CSYS.iRunGX("gridmask.gx");

                    CEDB.UnLoad(tmpFileName);
                    gridFileName = tmpFileName;
                }

                //Generate imported grid's database.
                CSYS.SetString(_n("GRIDGDB"), _n("GRD"), gridFileName);
                CSYS.SetString(_n("GRIDGDB"), _n("GDB"), gdbFileName);
                // The same decimation is applied along X and Y.
                CSYS.SetString(_n("GRIDGDB"), _n("XDEC"), sampleDecimation.ToString());
                CSYS.SetString(_n("GRIDGDB"), _n("YDEC"), sampleDecimation.ToString());
                CSYS.SetString(_n("GRIDGDB"), _n("INDEXCH"), _n("No"));
                CSYS.SetString(_n("GRIDGDB"), _n("TRIMDUM"), _n("Trim leading/trailing dummies"));

                CSYS.iRunGX("gridgdb.gx");
                // The new database is unloaded from the editor before CreateSensorAndZChannels
                // opens it directly with CDB.Open.
                CEDB.UnLoad(gdbFileName);

                CreateSensorAndZChannels();
            }
            finally
            {
                CSYS.iDeleteGridFile(tmpFileName);
            }
        }

        private void CreateSensorAndZChannels()
        {
            using (CDB gdb = CDB.Open(gdbFileName, _n("SUPER"), _n("")))
            {
                // The renaming must come first. The grid's Z channel becomes "sensor", freeing the
                // name Z for a copy of X, which is then marked as the Z coordinate channel. Until
                // sampling or AddConstant runs, Z therefore holds X values.
                int nChanZ = gdb.FindChan(_n("Z"));
                gdb.LockSymb(nChanZ, Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                gdb.SetChanName(nChanZ, _n("sensor"));
                gdb.UnLockSymb(nChanZ);

                int nChanN = gdb.FindChan(_n("X"));
                gdb.DupSymbNoLock(nChanN, _n("Z"));
                gdb.SetXYZChan(Constant.DB_CHAN_Z, _n("Z"));
            }
        }

        private void SampleGrid()
        {
            // Samples the elevation grid at each X,Y into the Z channel, overwriting the copied X
            // values.
            CSYS.SetString(_n("GRIDSAMP"), _n("X"), _n("X"));
            CSYS.SetString(_n("GRIDSAMP"), _n("Y"), _n("Y"));
            CSYS.SetString(_n("GRIDSAMP"), _n("Z"), _n("Z"));
            CSYS.SetString(_n("GRIDSAMP"), _n("GRID"), elevationGridFileName);
            CSYS.iRunGX("gridsamp.gx");
        }

        private void AddConstant()
        {
            // With elevation sampled, the constant is added to Z, giving "C0 = C0+12.5" for 12.5.
            // Without elevation, Z is set to the constant, replacing the X copy. InvariantCulture
            // keeps the decimal point a period.
            if (!string.IsNullOrWhiteSpace(elevationGridFileName))
            {
                CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELINPUTBOX"), string.Format(CultureInfo.InvariantCulture, _n("C0 = C0+{0}"), constantValue));
            } else
            {
                CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELINPUTBOX"), string.Format(CultureInfo.InvariantCulture, _n("C0 = {0}"), constantValue));
            }

            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELEXPRESSIONFILE"), _n(""));
            // Binds C0 to channel Z as the only stored variable, so the expression writes back
            // into Z.
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELSTOREDID0"), _n("C0"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELSTOREDVALUE0"), _n("Z"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELNUMSTORED"), _n("1"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("CHANNELTRIGUNITS"), _n("Radians"));
            CSYS.iRunGX(_n("selrivan.dll(Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunChannel)"));
        }
    }
}
