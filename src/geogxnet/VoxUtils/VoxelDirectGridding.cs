/*
 * Builds a 3D voxel file by direct gridding point data, and can run as an interactive dialog or
 * from saved parameters. Run calls InitializeForm, which picks the data source (a named database
 * from the settings, an open drill-hole project, or the locked current database) and wraps it in
 * gridGXUtils. Run then either shows the form or loads the saved values into the controls, and
 * calls Execute. Execute validates, unloads any loaded voxel with the output name, calls
 * CreateVoxelFile, and displays the new file. The database handles and gridGXUtils are shared by
 * every step and released by CleanUpDBResources when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GridUtils;
using Ixritra.GX.Properties;
using Ixritra.GX.VoxUtils;
using INI = Ixritra.GX.Controls.INI;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public class VoxelDirectGridding : BaseForm
    {
        /// <summary>
        /// Picks the gridding path in CreateVoxelFile. True fills a 3D pager and writes it with
        /// CVOX. False writes the voxel directly through the CDU routines and logs performance
        /// afterwards.
        /// </summary>
        readonly bool UseOldAlgorithm;  // For testing.

        /// <summary>
        /// Which of these handles are non-null depends on the branch InitializeForm took, and
        /// CleanUpDBResources uses that to decide what to release.
        /// </summary>
        protected CEDB hEDB;
        protected CDB hDB;
        protected CDH hDH;

        /// <summary>
        /// Built in InitializeForm over hDH or hDB. It supplies the combo contents, the data range,
        /// the channel names, the default cell size and suggested output names.
        /// </summary>
        GridGXUtils gridGXUtils;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl m_Label_OutputVoxelFile;
        private FileEditControl m_FileEdit_OutputVoxelFile;
        private ComboBoxControl m_ComboBox_DataToGrid;
        private LabelControl m_Label_DataToGrid;
        private ComboBoxControl comboBoxControlVoxelValues;
        private LabelControl labelControl1;
        private EditRealControl m_EditReal_CellSizeXY;
        private LabelControl m_Label_CellSizeXY;
        private EditRealControl m_EditReal_CellSizeZ;
        private LabelControl m_Label_CellSizeZ;
        private CheckBoxControl checkBoxDummyZeros;
        /// <summary>
        /// Binds the controls to keys in the 3D_DIRECT_GRIDDING settings group; the key names and
        /// defaults are set in InitializeComponent.
        /// </summary>
        private INI ini;

        /// <summary>
        /// Set to false only when a named database is opened directly, so that CleanUpDBResources
        /// disposes that handle instead of unlocking the current one.
        /// </summary>
        private bool useEDB = true;

        public VoxelDirectGridding()
        {
            InitializeComponent();
        }

        public VoxelDirectGridding(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Release any database handles being held.
        /// The caller does not need to explicitly call Dispose after calling bValidateDialog.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Runs on both the disposing and finalizer paths, and before the components and the
            // base form are disposed.
            CleanUpDBResources();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Releases in priority order. A drill-hole project is disposed. Otherwise a locked current
        /// database is unlocked, or an unlocked one has hDB disposed. A database opened by name
        /// (useEDB false, hEDB null) has hDB disposed.
        /// </summary>
        private void CleanUpDBResources()
        {
            if (hDH != null)
            {
                hDH.Dispose();
            }
            else if (hEDB != null && hDB != null)
            {
                // The lock being released here is the one InitializeForm took with Lock; in that
                // case hDB is left as is.
                if (hEDB.iIsLocked() == CCONSTANTS.ITRUE)
                {
                    hEDB.UnLock();
                }
                else
                {
                    hDB.Dispose();
                    hDB = null;
                }
            }
            else if (!this.useEDB && hDB != null)
            {
                hDB.Dispose();
                hDB = null;
            }
        }

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            // A value of 1 switches this run to a database named in the settings instead of the
            // current one.
            if (CSYS.iGetInt(ini.GroupName, TranslateForm._n("USE_SPECIFIED_DATABASE")) == 1)
            {
                string dbName = String.Empty;

                // avoid using this again next run
                CSYS.SetString(ini.GroupName, TranslateForm._n("USE_SPECIFIED_DATABASE"), "");

                // An empty or missing name aborts, because this mode has no fallback source.
                CSYS.GtString(ini.GroupName, TranslateForm._n("SPECIFIED_DATABASE"), ref dbName);
                if (string.IsNullOrEmpty(dbName))
                {
                    CSYS.Abort(_("Pre-specified database required but not specified"));
                }
                // Opened by name rather than locked, so useEDB is cleared below and disposal takes
                // the direct path.
                this.hDB = CDB.Open(dbName, TranslateForm._n("SUPER"), "");

                this.gridGXUtils = new GridGXUtils(this.hDB, GridDimension.VOXEL);

                this.useEDB = false;
            }
            else
            {
                this.hEDB = CEDB.Current();

                // May fill hDH by reference; when it stays null, the current database is locked
                // and used directly.
                GridGXUtils.GetDrillHoleProjectIfOpen(this.hEDB, ref this.hDH);

                if (this.hDH != null)
                {
                    this.gridGXUtils = new GridGXUtils(this.hDH, GridDimension.VOXEL);
                }
                else
                {
                    this.hEDB = CEDB.Current();
                    // The lock stays held for the life of the form and is released in
                    // CleanUpDBResources.
                    this.hDB = this.hEDB.Lock();
                    this.gridGXUtils = new GridGXUtils(this.hDB, GridDimension.VOXEL);
                }
            }

            // Populate data channel location control
            this.gridGXUtils.PopulateDataComboBox(this.m_ComboBox_DataToGrid);
            // The saved INI choice is reapplied only after the list is filled, so that it can
            // match one of the items.
            this.ini.RefreshControl(this.m_ComboBox_DataToGrid);

            // Populate data values control
            this.gridGXUtils.PopulateDirectGriddingDataValue(this.comboBoxControlVoxelValues);
            this.ini.RefreshControl(this.comboBoxControlVoxelValues);

            // The dummy-zeros option applies only to the weights mode, detected by comparing the
            // combo value with that enum member's integer as a string.
            this.checkBoxDummyZeros.Enabled = this.comboBoxControlVoxelValues.strGetValue().Equals(((int)DirectGriddingDataValue.WEIGHTS_OF_ITEMS_IN_CELL).ToString());

            // Sets the calculator button for the data channel chosen so far.
            EnableDisableButtonsBasedOnDataChannel();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// The calculator button on the XY cell-size edit calls DefaultCellSizeXYZ; it is enabled
        /// only while gridGXUtils reports a non-empty data channel name.
        /// </summary>
        private void EnableDisableButtonsBasedOnDataChannel()
        {
            string dataChannelName = this.gridGXUtils.GetDataChannelName();

            bool dataChannelPresent = dataChannelName.Length > 0;

            this.m_EditReal_CellSizeXY.BitmapButton = dataChannelPresent;
        }

        /// <summary>
        /// Runs base validation first. The array-channel check runs only if that passes. A mismatch
        /// is shown on the data combo when bUseErrorProvider is set, and is always appended to
        /// strINIError.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool dialogValidated = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                dialogValidated = false;
            }

            //Need to check that the current Z channel and data channel are consistent as regards array channels.
            if (dialogValidated && this.gridGXUtils.FoundArrayChannelSizeMismatchBetweenZandData())
            {
                dialogValidated = false;
                string mismatchArrayChannelsErrorMessage = _("If the either the current Z channel or the data channel is an array channel, then the other must also be an array channel with the same number of columns.");

                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(this.m_ComboBox_DataToGrid, mismatchArrayChannelsErrorMessage);
                }
                strINIError += this.m_ComboBox_DataToGrid.FormatINIErrorString(mismatchArrayChannelsErrorMessage);
            }

            return dialogValidated;
        }


        /// <summary>
        /// Run gridding dialog
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which shows no dialog, goes on to
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    // In a non-interactive run the controls are filled from the saved parameters
                    // instead of from user input.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException noError)
            {
                // An ApplicationException with an empty message is treated as a cancel; one with
                // text aborts with that text.
                if (noError.Message.Length > 0)
                {
                    CSYS.Abort(noError.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception gxError)
            {
                CSYS.Abort(CreateGXFailureMessage(gxError.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception gxError)
                {
                    // Exceptions with an empty message end the run without an abort message.
                    if (gxError.Message.Length > 0)
                    {
                        CSYS.Abort(gxError.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string errMessage = string.Empty;
            // Validates again because the non-interactive path never passes through the OK button
            // handler. The error provider is off, so only the message text is used.
            if (!bValidateDialog(ref errMessage, false))
            {
                CSYS.Abort(errMessage);
            }

            string outVoxFile = m_FileEdit_OutputVoxelFile.strFilePath();

            try
            {
                // Loaded maps stay locked while any voxel already loaded under the output name is
                // unloaded and the file is rebuilt; the finally block unlocks them even on abort.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(outVoxFile);

                CreateVoxelFile();
            }
            finally
            {
                Utils.UnLockLoadedMaps();
            }

            // only display voxel if we made one
            if (File.Exists(outVoxFile))
            {
                Utils.DisplayNewVoxel(outVoxFile);
            }

            // Save the INI file
            this.gridGXUtils.SaveDatabaseUsedToParameters(@"GRIDVOX");
        }

        /// <summary>
        /// Resolves the cell sizes and grid geometry, locks the X, Y, Z and data channels, and
        /// grids into the output file. It writes the geometry back to the settings and releases
        /// locks, pagers and the projection in finally blocks.
        /// </summary>
        private void CreateVoxelFile()
        {
            int dataValuesType;

            // A non-numeric value in the value combo falls back to MEAN.
            if (!Int32.TryParse(comboBoxControlVoxelValues.strGetValue(), out dataValuesType))
            {
                dataValuesType = (int)DirectGriddingDataValue.MEAN;
            }

            string dataChan = this.m_ComboBox_DataToGrid.strGetName();

            double cellSizeXY = this.m_EditReal_CellSizeXY.dGetValue();
            double cellSizeZ = this.m_EditReal_CellSizeZ.dGetValue();

            string outVoxFilename = this.m_FileEdit_OutputVoxelFile.strFilePath();

            // The caller's progress state is saved here and restored in the outermost finally
            // block.
            int currentProgressState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(_("Direct gridding"), 1);

            int nX;
            int nY;
            int nZ;

            const int CONST_RAW_MEAN_DTYPE = 3;
            const int CONST_RAW_MEAN_ELEMENT_BYTES = 8;

            const int CONST_RAW_MEAN_CELL_DTYPE = 5;
            const int CONST_RAW_MEAN_CELL_ELEMENT_BYTES = 4;

            // The type code and element width start with these values so that LogMemoryUsage still
            // gets numbers when a failure happens before a mode is chosen.
            int dataValueDType = CONST_RAW_MEAN_CELL_DTYPE;
            int dataValueElementBytes = CONST_RAW_MEAN_ELEMENT_BYTES;

            Stopwatch stopwatch = null;
            bool success = false;

            try
            {
                XYZRange xyzRange = this.gridGXUtils.GetXYZRange();
                // An empty range aborts before any channel is locked.
                if (xyzRange.Count == 0)
                {
                    CSYS.Abort(_("Unable to determine the XYZ range of the data."));
                }

                // A dummy XY size, which is the control default, is replaced by the computed
                // default. If that is also dummy, the run aborts. A dummy Z size then takes the XY
                // size.
                if (cellSizeXY == CCONSTANTS.rdDummy)
                {
                    cellSizeXY = this.gridGXUtils.DefaultCellSizeXYZ();
                }
                if (cellSizeXY == CCONSTANTS.rdDummy)
                {
                    CSYS.Abort(_("Unable to determine the XYZ range of the data."));
                }

                if (cellSizeZ == CCONSTANTS.rdDummy)
                {
                    cellSizeZ = cellSizeXY;
                }

                // X and Y share the XY size unless saved predefined geometry replaces them.
                double cellSizeX = cellSizeXY;
                double cellSizeY = cellSizeXY;

                double xMin;
                double yMin;
                double zMin;

                // Saved geometry is considered only in non-interactive runs. The ||
                // short-circuits, so in interactive runs the flag is neither read nor cleared.
                // Otherwise GetDimensions3D derives the counts and origin from the cell sizes.
                if (CSYS.iInteractive() == CCONSTANTS.ITRUE || !havePredefineVoxelGeometry(ref cellSizeX, ref cellSizeY, ref cellSizeZ, out nX, out nY, out nZ, out xMin, out yMin, out zMin))
                {
                    gridGXUtils.GetDimensions3D(cellSizeXY, cellSizeZ, out nX, out nY, out nZ, out xMin, out yMin, out zMin);
                }


                // These values will be updated later , but if something goes wrong (and Abort is called) so that the values are not updated,
                // give them a default value.
                int startX = -1;
                int startY = -1;
                int startZ = -1;
                int startDataChannel = -1;

                // These start as null so that the finally block disposes only what was actually
                // created.
                CPG cPG = null;
                CIPJ ipj = null;
                CPGEXP cexp = null;

                try
                {
                    CSYS.ProgName(_("3D Direct gridding"), 2);

                    // Takes the database handle that gridGXUtils reads from, which covers both the
                    // drill-hole and the plain database cases.
                    hDB = this.gridGXUtils.GetDatabaseHandle();

                    // Indices 0, 1 and 2 select the current X, Y and Z channels. Each symbol is
                    // stored before the -1 check and locked right after it, so the finally block
                    // unlocks only channels that were found.
                    startX = hDB.GetXYZChanSymb(0);
                    if (startX == -1)
                    {
                        CSYS.Abort(_("The current X channel was not found in the current database."));
                    }
                    hDB.LockSymb(startX, 0, -1);

                    startY = hDB.GetXYZChanSymb(1);
                    if (startY == -1)
                    {
                        CSYS.Abort(_("The current Y channel was not found in the current database."));
                    }
                    hDB.LockSymb(startY, 0, -1);

                    startZ = hDB.GetXYZChanSymb(2);
                    if (startZ == -1)
                    {
                        CSYS.Abort(_("The current Z channel was not found in the current database."));
                    }
                    hDB.LockSymb(startZ, 0, -1);

                    string dataChannelName = this.gridGXUtils.GetDataChannelName();
                    startDataChannel = hDB.FindChan(dataChannelName);
                    if (startDataChannel == -1)
                    {
                        string msg = string.Format(_("The data channel {0} was not found in the current database."), dataChannelName);
                        CSYS.Abort(msg);
                    }
                    hDB.LockSymb(startDataChannel, 0, -1);

                    ipj = CIPJ.Create();

                    // The projection is taken from the X channel and passed to the old path's
                    // voxel generation.
                    hDB.GetIPJ(startX, ipj);

                    if (this.UseOldAlgorithm)
                    {
                        if (dataValuesType == (int)DirectGriddingDataValue.WEIGHTS_OF_ITEMS_IN_CELL)
                        {
                            dataValueDType = CONST_RAW_MEAN_DTYPE;
                            dataValueElementBytes = CONST_RAW_MEAN_ELEMENT_BYTES;
                        }
                        else
                        {
                            dataValueDType = CONST_RAW_MEAN_CELL_DTYPE;
                            dataValueElementBytes = CONST_RAW_MEAN_CELL_ELEMENT_BYTES;
                        }

                        // Dimensions are given in Z, Y, X order. The element type follows the
                        // chosen mode.
                        cPG = CPG.Create3D(nZ, nY, nX, dataValueDType);

                        CPGU.DirectGriddingDB3D(cPG, xMin, yMin, zMin, cellSizeX, cellSizeY, cellSizeZ, 0, hDB, startX, startY, startZ, startDataChannel, dataValuesType);

                        // Handle special case of INT data where we want to apply the DummyZeros parameter
                        if (dataValuesType == (int)DirectGriddingDataValue.WEIGHTS_OF_ITEMS_IN_CELL && checkBoxDummyZeros.Checked)
                        {
                            // Both pager names refer to the same pager, so the formula rewrites it
                            // in place, turning zeros into dummies.
                            cexp = CPGEXP.Create();
                            cexp.AddPager(cPG, TranslateForm._n("PagerA"));
                            cexp.AddPager(cPG, TranslateForm._n("Result"));
                            cexp.DoFormula(TranslateForm._n("Result = PagerA != 0 ? PagerA : Dummy;"), 1024);
                        }

                        // Any existing file is deleted before the voxel is generated from the
                        // pager.
                        if (File.Exists(outVoxFilename))
                        {
                            File.Delete(outVoxFilename);
                        }

                        using (CMETA cMETA = CMETA.Create())
                        {
                            using (CVOX voxel = CVOX.GeneratePG(outVoxFilename, cPG, xMin, yMin, zMin, cellSizeX, cellSizeY, cellSizeZ, ipj, cMETA))
                            {
                                // Nothing to do. Just dispose of the CVOX object
                            }                            
                        }
                    }
                    else
                    {
                        // Only the direct path is timed; its stopwatch and success flag feed
                        // LogMemoryUsage.
                        stopwatch = Stopwatch.StartNew();
                        if (dataValuesType == (int) DirectGriddingDataValue.WEIGHTS_OF_ITEMS_IN_CELL)
                        {
                            dataValueDType = CONST_RAW_MEAN_DTYPE;
                            dataValueElementBytes = CONST_RAW_MEAN_CELL_ELEMENT_BYTES;

                            // The dummy-zeros checkbox is passed as ITRUE or 0.
                            CDU.DirectGridItemCountsToVoxel(hDB, startX, startY, startZ, startDataChannel, outVoxFilename, xMin, yMin, zMin, nX, nY, nZ, cellSizeX, cellSizeY, cellSizeZ, checkBoxDummyZeros.Checked ? CCONSTANTS.ITRUE : 0);
                        }
                        else
                        {
                            dataValueDType = CONST_RAW_MEAN_CELL_DTYPE;
                            dataValueElementBytes = CONST_RAW_MEAN_ELEMENT_BYTES;
                            DirectGriddingDataValue dataTypeEnum = (DirectGriddingDataValue) dataValuesType;

                            int directGridMethod;
                            // Maps MINIMUM, MAXIMUM and MEAN to their gridding constants. Any
                            // other value reaching here throws.
                            switch (dataTypeEnum)
                            {
                                case DirectGriddingDataValue.MINIMUM:
                                    directGridMethod = CCONSTANTS.DU_DIRECTGRID_MINIMUM;
                                    break;
                                case DirectGriddingDataValue.MAXIMUM:
                                    directGridMethod = CCONSTANTS.DU_DIRECTGRID_MAXIMUM;
                                    break;
                                case DirectGriddingDataValue.MEAN:
                                    directGridMethod = CCONSTANTS.DU_DIRECTGRID_MEAN;
                                    break;
                                default:
                                    throw new SwitchOnEnumerationNotImplemented(dataTypeEnum);
                            }

                            CDU.DirectGridDataToVoxel(hDB, startX, startY, startZ, startDataChannel, outVoxFilename, xMin, yMin, zMin, nX, nY, nZ, cellSizeX, cellSizeY, cellSizeZ, directGridMethod);
                        }
                        stopwatch.Stop();
                        // Set only after the direct gridding call returns, so a failure is logged
                        // with success false.
                        success = true;
                    }

                    // Written back only when gridding did not throw, under the keys
                    // havePredefineVoxelGeometry reads. A later run with the predefined flag then
                    // reproduces the same grid.
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "XMIN", xMin);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "YMIN", yMin);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "ZMIN", zMin);
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NX", nX);
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NY", nY);
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NZ", nZ);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "XCELLSIZE", cellSizeX);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "YCELLSIZE", cellSizeY);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "ZCELLSIZE", cellSizeZ);
                }
                finally
                {
                    // Each channel is unlocked only if its symbol was found. Aborts on later
                    // channels still release the earlier locks.
                    if (startX != -1)
                    {
                        hDB.UnLockSymb(startX);
                    }

                    if (startY != -1)
                    {
                        hDB.UnLockSymb(startY);
                    }

                    if (startZ != -1)
                    {
                        hDB.UnLockSymb(startZ);
                    }

                    if (startDataChannel != -1)
                    {
                        hDB.UnLockSymb(startDataChannel);
                    }

                    if (cPG != null)
                    {
                        cPG.Dispose();
                    }
                    if (cexp != null)
                    {
                        cexp.Dispose();
                    }
                    if (ipj != null)
                    {
                        ipj.Dispose();
                    }
                    // Performance is logged for the direct path on both success and failure.
                    if (!this.UseOldAlgorithm)
                    {
                        LogMemoryUsage(outVoxFilename, dataValuesType, nX, nY, nZ, dataValueDType, dataValueElementBytes, stopwatch, success);
                    }
                }
            }
            finally
            {
                CSYS.Progress(currentProgressState);
            }
        }

        /// <summary>
        /// On success with an existing file, the real dimensions and sizes are read from the voxel
        /// and overwrite the arguments. Otherwise the size is estimated. Example estimate:
        /// 100×100×100 cells at 4 bytes is 4,000,000 bytes, which gives 3906 KB and 3 MB after
        /// integer division.
        /// </summary>
        private void LogMemoryUsage(string voxel, int method, long nx, long ny, long nz, long dataType, long elementBytes, Stopwatch stopwatch, bool success)
        {
            long otherSizeInfo;
            long sizeKB;

            if (File.Exists(voxel) && success)
            {
                Utils.GetVoxelSizeInfo(voxel, out nx, out ny, out nz, out dataType, out otherSizeInfo, out elementBytes, out sizeKB);
            }
            else
            {
                sizeKB = nx * ny * nz * elementBytes / 1024L;
            }

            long sizeMB = sizeKB / 1024L;
            // Integer arithmetic: an element width of 8 gives 4096*8/1024 = 32 KB, and 4 gives 16
            // KB.
            long bufferKB = 4096L * elementBytes / 1024L;

            Dictionary<string, string> performanceParameters = Utils.GetPerformanceParameters(stopwatch, success, dataType, nx, ny, nz, sizeMB, bufferKB);
            Utils.LogPerformance(TranslateForm._n("VoxelDirectGridding"), sizeMB, performanceParameters);
        }

        /// <summary>
        /// Returns true and replaces the cell sizes only when the USE_PREDEFINED_VOXEL_GEOMETRY
        /// setting is ITRUE and every value is defined. Any dummy value aborts.
        /// </summary>
        private bool havePredefineVoxelGeometry(ref double cellSizeX, ref double cellSizeY, ref double cellSizeZ,
                                           out int nX, out int nY, out int nZ,
                                           out double xMin, out double yMin, out double zMin)
        {
            bool fReturn = false;

            // Zeroed first so the out values are assigned on every return path.
            nX = nY = nZ = 0;
            xMin = yMin = zMin = 0;

            int usePredefinedVoxelGeometry = CSYS.iGetInt("3D_DIRECT_GRIDDING", "USE_PREDEFINED_VOXEL_GEOMETRY");

            if (usePredefinedVoxelGeometry == CCONSTANTS.ITRUE)
            {
                nX = CSYS.iGetInt("3D_DIRECT_GRIDDING", "NX");
                nY = CSYS.iGetInt("3D_DIRECT_GRIDDING", "NY");
                nZ = CSYS.iGetInt("3D_DIRECT_GRIDDING", "NZ");
                xMin = CSYS.rGetReal("3D_DIRECT_GRIDDING", "XMIN");
                yMin = CSYS.rGetReal("3D_DIRECT_GRIDDING", "YMIN");
                zMin = CSYS.rGetReal("3D_DIRECT_GRIDDING", "ZMIN");

                double cellSizeXRead = CSYS.rGetReal("3D_DIRECT_GRIDDING", "XCELLSIZE");
                // The Y cell size is read from the YCELLSIZE key, which is written back after
                // gridding.
                double cellSizeYRead = CSYS.rGetReal("3D_DIRECT_GRIDDING", "YCELLSIZE");
                double cellSizeZRead = CSYS.rGetReal("3D_DIRECT_GRIDDING", "ZCELLSIZE");

                if (xMin == CCONSTANTS.rDUMMY || yMin == CCONSTANTS.rDUMMY || zMin == CCONSTANTS.rDUMMY || nX == CCONSTANTS.DUMMY || nY == CCONSTANTS.DUMMY || nZ == CCONSTANTS.DUMMY || cellSizeXRead == CCONSTANTS.rDUMMY || cellSizeYRead == CCONSTANTS.rDUMMY || cellSizeZRead == CCONSTANTS.rDUMMY)
                {
                    CSYS.Abort(_("Requested use of predefined voxel geometry, but not all required values have been defined"));
                }

                cellSizeX = cellSizeXRead;
                cellSizeY = cellSizeYRead;
                cellSizeZ = cellSizeZRead;
                fReturn = true;
            }

            // The flag is cleared whether or not it was used, so the saved geometry applies to
            // only one call.
            CSYS.SetString("3D_DIRECT_GRIDDING", "USE_PREDEFINED_VOXEL_GEOMETRY", "");

            return fReturn;
        }

        #region Event Handlers

        /// <summary>
        /// OK button was clicked
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">arguments</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // If validation fails or throws, DialogResult is reset to None, which keeps the form
            // open after the OK button's preset result. On success the control values are written
            // to the INI file.
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception gxError)
            {

                if (gxError.Message.Length > 0)
                {
                    MessageBox.Show(gxError.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears the pending error after it has been shown, so it does not surface later.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Builds the suggested output name before and after switching gridGXUtils to the new
        /// channel. The file path is replaced only if it was empty or matched the old suggestion by
        /// full path, so a path the user typed is kept.
        /// </summary>
        private void m_ComboBox_DataToGrid_SelectedValueChanged(object sender, EventArgs e)
        {
// set a suggested name for the output file
            string outputFileName = this.m_FileEdit_OutputVoxelFile.strFilePath();

            string previousFileNameUsingPreviousChannelNames = this.gridGXUtils.GenerateOutputFileName();

            this.gridGXUtils.Data = this.m_ComboBox_DataToGrid.strGetName();

            string newSuggestedFileName = this.gridGXUtils.GenerateOutputFileName();

            // If there is no user selected output file name, or it was just the suggested file name, set the new one.
            if (outputFileName.Length == 0 || (previousFileNameUsingPreviousChannelNames.Length > 0 &&  Path.GetFullPath(outputFileName).Equals(Path.GetFullPath(previousFileNameUsingPreviousChannelNames))))
            {
                this.m_FileEdit_OutputVoxelFile.SetFilePath(newSuggestedFileName);
            }

            EnableDisableButtonsBasedOnDataChannel();
        }

        private void m_EditReal_CellSizeXY_Leave(object sender, EventArgs e)
        {
            // Leaving the XY field copies its value into Z, replacing any Z value entered before.
            this.m_EditReal_CellSizeZ.SetValue(this.m_EditReal_CellSizeXY.dGetValue());
        }

        /// <summary>
        /// Computes the default cell size with progress reporting on, and restores the previous
        /// state in the finally block. A dummy result leaves both fields unchanged.
        /// </summary>
        private void m_EditReal_CellSizeXY_BtnClick(object sender, EventArgs e)
        {
            double defaultCellSizeXYZ;

            int currentProgressState = CSYS.iProgState();

            try
            {
                CSYS.Progress(1);
                defaultCellSizeXYZ = this.gridGXUtils.DefaultCellSizeXYZ();
            }
            finally
            {
                CSYS.Progress(currentProgressState);
            }

            if (defaultCellSizeXYZ != CCONSTANTS.rdDummy)
            {
                this.m_EditReal_CellSizeXY.SetValue(defaultCellSizeXYZ);
                this.m_EditReal_CellSizeZ.SetValue(defaultCellSizeXYZ);
            }
        }

        private void comboBoxControlVoxelValues_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps the dummy-zeros checkbox enabled only while the weights mode is selected,
            // matching the check in InitializeForm.
            this.checkBoxDummyZeros.Enabled = comboBoxControlVoxelValues.strGetValue().Equals(((int)DirectGriddingDataValue.WEIGHTS_OF_ITEMS_IN_CELL).ToString());
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides the layout, this wires the INI parameters: DUMMY_ZEROS (default 1), CELLSIZE and
        /// CELLSIZEZ (default dummy), CHANNEL, VOXEL, and VALUE (default "2"), each tied to its
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelDirectGridding));
            IntParameter intParameter1 = new IntParameter();
            RealParameter realParameter1 = new RealParameter();
            RealParameter realParameter2 = new RealParameter();
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            StringParameter stringParameter3 = new StringParameter();
            this.checkBoxDummyZeros = new CheckBoxControl();
            this.m_EditReal_CellSizeXY = new EditRealControl();
            this.m_EditReal_CellSizeZ = new EditRealControl();
            this.m_ComboBox_DataToGrid = new ComboBoxControl();
            this.m_FileEdit_OutputVoxelFile = new FileEditControl();
            this.comboBoxControlVoxelValues = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.m_Label_OutputVoxelFile = new LabelControl();
            this.m_Label_DataToGrid = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.m_Label_CellSizeXY = new LabelControl();
            this.m_Label_CellSizeZ = new LabelControl();
            this.ini = new INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDummyZeros
            // 
            resources.ApplyResources(this.checkBoxDummyZeros, "checkBoxDummyZeros");
            this.checkBoxDummyZeros.ErrorProviderBuddy = null;
            this.checkBoxDummyZeros.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.checkBoxDummyZeros.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.Name = "checkBoxDummyZeros";
            this.checkBoxDummyZeros.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // m_EditReal_CellSizeXY
            // 
            resources.ApplyResources(this.m_EditReal_CellSizeXY, "m_EditReal_CellSizeXY");
            this.m_EditReal_CellSizeXY.BitmapButton = true;
            this.m_EditReal_CellSizeXY.ButtonImage = Resources.calculator2;
            this.m_EditReal_CellSizeXY.DefaultValue = -1E+32D;
            this.m_EditReal_CellSizeXY.ErrorProviderBuddy = null;
            this.m_EditReal_CellSizeXY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.m_EditReal_CellSizeXY.MaximumLength = 32767;
            this.m_EditReal_CellSizeXY.MaximumValue = -1E+32D;
            this.m_EditReal_CellSizeXY.MinimumValue = 0D;
            this.m_EditReal_CellSizeXY.MinimumValueInclusive = false;
            this.m_EditReal_CellSizeXY.Name = "m_EditReal_CellSizeXY";
            this.m_EditReal_CellSizeXY.Required = false;
            this.m_EditReal_CellSizeXY.BtnClick += new System.EventHandler(this.m_EditReal_CellSizeXY_BtnClick);
            this.m_EditReal_CellSizeXY.Leave += new System.EventHandler(this.m_EditReal_CellSizeXY_Leave);
            // 
            // m_EditReal_CellSizeZ
            // 
            resources.ApplyResources(this.m_EditReal_CellSizeZ, "m_EditReal_CellSizeZ");
            this.m_EditReal_CellSizeZ.DefaultValue = -1E+32D;
            this.m_EditReal_CellSizeZ.ErrorProviderBuddy = null;
            this.m_EditReal_CellSizeZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.m_EditReal_CellSizeZ.MaximumLength = 32767;
            this.m_EditReal_CellSizeZ.MaximumValue = -1E+32D;
            this.m_EditReal_CellSizeZ.MinimumValue = 0D;
            this.m_EditReal_CellSizeZ.MinimumValueInclusive = false;
            this.m_EditReal_CellSizeZ.Name = "m_EditReal_CellSizeZ";
            this.m_EditReal_CellSizeZ.Required = false;
            // 
            // m_ComboBox_DataToGrid
            // 
            resources.ApplyResources(this.m_ComboBox_DataToGrid, "m_ComboBox_DataToGrid");
            this.m_ComboBox_DataToGrid.DataSource = null;
            this.m_ComboBox_DataToGrid.DefaultValue = "";
            this.m_ComboBox_DataToGrid.ErrorProviderBuddy = null;
            this.m_ComboBox_DataToGrid.Force = true;
            this.m_ComboBox_DataToGrid.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.m_ComboBox_DataToGrid.Name = "m_ComboBox_DataToGrid";
            this.m_ComboBox_DataToGrid.NameOrAlias = ListItemEnum.Name;
            this.m_ComboBox_DataToGrid.Required = true;
            this.m_ComboBox_DataToGrid.SelectedValueChanged += new System.EventHandler(this.m_ComboBox_DataToGrid_SelectedValueChanged);
            // 
            // m_FileEdit_OutputVoxelFile
            // 
            resources.ApplyResources(this.m_FileEdit_OutputVoxelFile, "m_FileEdit_OutputVoxelFile");
            this.m_FileEdit_OutputVoxelFile.ErrorProviderBuddy = null;
            this.m_FileEdit_OutputVoxelFile.FileOpenSave = FileOpenSaveEnum.Save;
            this.m_FileEdit_OutputVoxelFile.Filters = new FileFilters[] {
                FileFilters.Voxel};
            this.m_FileEdit_OutputVoxelFile.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.m_FileEdit_OutputVoxelFile.Name = "m_FileEdit_OutputVoxelFile";
            // 
            // comboBoxControlVoxelValues
            // 
            resources.ApplyResources(this.comboBoxControlVoxelValues, "comboBoxControlVoxelValues");
            this.comboBoxControlVoxelValues.DataSource = null;
            this.comboBoxControlVoxelValues.DefaultValue = "";
            this.comboBoxControlVoxelValues.ErrorProviderBuddy = null;
            this.comboBoxControlVoxelValues.Force = true;
            this.comboBoxControlVoxelValues.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.comboBoxControlVoxelValues.Name = "comboBoxControlVoxelValues";
            this.comboBoxControlVoxelValues.NameOrAlias = ListItemEnum.Alias;
            this.comboBoxControlVoxelValues.Required = true;
            this.comboBoxControlVoxelValues.SelectedValueChanged += new System.EventHandler(this.comboBoxControlVoxelValues_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_Label_OutputVoxelFile
            // 
            this.m_Label_OutputVoxelFile.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            resources.ApplyResources(this.m_Label_OutputVoxelFile, "m_Label_OutputVoxelFile");
            this.m_Label_OutputVoxelFile.Name = "m_Label_OutputVoxelFile";
            // 
            // m_Label_DataToGrid
            // 
            this.m_Label_DataToGrid.BuddyControl = this.m_ComboBox_DataToGrid;
            resources.ApplyResources(this.m_Label_DataToGrid, "m_Label_DataToGrid");
            this.m_Label_DataToGrid.Name = "m_Label_DataToGrid";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.comboBoxControlVoxelValues;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // m_Label_CellSizeXY
            // 
            this.m_Label_CellSizeXY.BuddyControl = this.m_EditReal_CellSizeXY;
            resources.ApplyResources(this.m_Label_CellSizeXY, "m_Label_CellSizeXY");
            this.m_Label_CellSizeXY.Name = "m_Label_CellSizeXY";
            // 
            // m_Label_CellSizeZ
            // 
            this.m_Label_CellSizeZ.BuddyControl = this.m_EditReal_CellSizeZ;
            resources.ApplyResources(this.m_Label_CellSizeZ, "m_Label_CellSizeZ");
            this.m_Label_CellSizeZ.Name = "m_Label_CellSizeZ";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "3D_DIRECT_GRIDDING";
            this.ini.GSColorParameters = new GSColorParameter[0];
            intParameter1.BuddyControl = this.checkBoxDummyZeros;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "DUMMY_ZEROS";
            this.ini.IntParameters = new IntParameter[] {
                intParameter1};
            realParameter1.BuddyControl = this.m_EditReal_CellSizeXY;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE";
            realParameter2.BuddyControl = this.m_EditReal_CellSizeZ;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "CELLSIZEZ";
            this.ini.RealParameters = new RealParameter[] {
                realParameter1,
                realParameter2};
            stringParameter1.BuddyControl = this.m_ComboBox_DataToGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "CHANNEL";
            stringParameter2.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "VOXEL";
            stringParameter3.BuddyControl = this.comboBoxControlVoxelValues;
            stringParameter3.DefaultValue = "2";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "VALUE";
            this.ini.StringParameters = new StringParameter[] {
                stringParameter1,
                stringParameter2,
                stringParameter3};
            // 
            // VoxelDirectGridding
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.checkBoxDummyZeros);
            this.Controls.Add(this.m_EditReal_CellSizeZ);
            this.Controls.Add(this.m_Label_CellSizeZ);
            this.Controls.Add(this.m_EditReal_CellSizeXY);
            this.Controls.Add(this.m_Label_CellSizeXY);
            this.Controls.Add(this.comboBoxControlVoxelValues);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_Label_OutputVoxelFile);
            this.Controls.Add(this.m_ComboBox_DataToGrid);
            this.Controls.Add(this.m_Label_DataToGrid);
            this.Controls.Add(this.m_FileEdit_OutputVoxelFile);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_VoxelDirectGridding";
            this.Name = "VoxelDirectGridding";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
