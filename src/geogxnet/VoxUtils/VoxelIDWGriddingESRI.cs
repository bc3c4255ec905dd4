/*
 * Grids a table of 3D points into a voxel file by inverse-distance weighting, with a form for
 * choosing the X, Y, Z and data fields and the gridding parameters. Run calls InitializeForm,
 * which has the user pick a table, fills the field lists and tightens the layout. Run then either
 * shows the form or, when not interactive, loads the stored settings, and on OK calls Execute.
 * Execute validates the settings again, locks the loaded maps around CreateVoxelFile, and displays
 * the new voxel if one was written. CreateVoxelFile reads the data range, replaces empty
 * parameters with computed defaults, grids into a 3D page, optionally converts log values row by
 * row, and writes the file. The cached minimum and maximum fields and numXY are shared by the
 * range readers and the default calculators; the start values 1e+32 and -9e+31 mean nothing has
 * been read yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GridUtils;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// One instance grids at most once, because the cached range is never reset: after the first
    /// XYZ read, GetDataXYZRange returns null, so a second CreateVoxelFile on the same form returns
    /// without gridding.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class VoxelIDWGriddingESRI : BaseForm
    {
        /// <summary>
        /// Point count written by RangeXYZ in both range readers; DefaultCellSize divides by it to
        /// get an area or length per point.
        /// </summary>
        private int numXY;
        /// <summary>
        /// Table chosen in InitializeForm; every field list, field check and data query reads from
        /// it, and Dispose releases it.
        /// </summary>
        private Ixritra.Desktop.GXNet.CARCDB hARCDB;
        /// <summary>
        /// Last value taken from the data field list in its change handler;
        /// EnableDisableButtonsBasedOnDataChannel tests its length.
        /// </summary>
        private string channelName;
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private AdvancedButtonControl advancedButtonControl1;
        private LabelControl labelControlZ;
        private ComboBoxControl comboBoxControlZ;
        private LabelControl labelControlY;
        private ComboBoxControl comboBoxControlY;
        private LabelControl labelControlX;
        private ComboBoxControl comboBoxControlX;
        private LabelControl labelControlChannel;
        private ComboBoxControl comboBoxControlChannel;
        private EditRealControl editRealControlCellSize;
        private LabelControl m_Label_CellSizeXY;
        private LabelControl m_Label_OutputVoxelFile;
        private FileEditControl m_FileEdit_OutputVoxelFile;
        private EditRealControl editRealControlCellSizeZ;
        private LabelControl m_Label_CellSizeZ;
        /// <summary>
        /// Binds each control to a stored parameter under the group IDW_3D_ESRI; it restores values
        /// into controls and writes them back on OK.
        /// </summary>
        private INI ini;
        private LabelControl labelControlWeightingPower;
        private EditRealControl editRealControlWeightingPower;
        private EditRealControl editRealControlWeightingSlope;
        private LabelControl labelControlWeightingSlope;
        private EditRealControl editRealControlSearchRadius;
        private LabelControl labelControlSearchRadius;
        private EditRealControl editRealControlBlankingDistance;
        private EditRealControl editRealControlLogMinimum;
        private ComboBoxControl comboBoxControlLogOption;
        private LabelControl labelControlLogMinimum;
        private LabelControl labelControlBlankingDistance;
        private LabelControl labelControlLogOption;
        private LabelControl labelControlCellsToExtend;
        private EditIntControl editIntControlCellsToExtend;
        /// <summary>
        /// 1e+32 means no range read yet: GetDataXYRange and DefaultCellSize test minimumX, while
        /// GetDataXYZRange tests minimumZ.
        /// </summary>
        private double minimumX = 1e+32;
        private double minimumY = 1e+32;
        private double minimumZ = 1e+32;
        /// <summary>
        /// The maxima start at -9e+31 so that any real coordinate read by RangeXYZ is larger.
        /// </summary>
        private double maximumX = -9e+31;
        private double maximumY = -9e+31;
        private double maximumZ = -9e+31;
        /// <summary>
        /// Set by the table picker; -1 afterwards means the picker was cancelled, and 1 selects the
        /// layout and checks without X and Y fields.
        /// </summary>
        private int tableType = -1;

        /// <summary>
        /// Parameterless form, which builds its controls only.
        /// </summary>
        public VoxelIDWGriddingESRI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the host handle to the base form before building the controls.
        /// </summary>
        public VoxelIDWGriddingESRI(IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The table handle is released whether or not disposing is true, so it is freed even
            // on finalization.
            if (hARCDB != null)
                hARCDB.Dispose();
            if (disposing && (this.components != null))
                this.components.Dispose();

            // Releases the base form's resources last, after this form's own handle and
            // components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before the form is shown or the stored settings are loaded, because it selects
        /// the table that every later query reads from.
        /// </summary>
        protected override void InitializeForm()
        {
            // The grow-during-translation mode ends in the finally block, so it is closed even
            // when the picker cancels or aborts.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            // Declared outside the try so the finally block can release the list whether or not
            // filling the controls succeeded.
            CLST lst = null;

            try
            {
                // select the table to grid and create a corresponding field list.
                this.hARCDB = Ixritra.Desktop.GXNet.CARCDB.SelTblExGUI(ref tableType);

                // A table type still at -1 after selection means the user cancelled the picker.
                if (tableType == -1)
                {
                    CSYS.Cancel();
                }
                else if (this.hARCDB == null)
                    CSYS.Abort(_("there is no table available that can be gridded."));


                // The list receives the table's field names, which are sorted before they go into
                // every field list.
                lst = CLST.Create(128);
                this.hARCDB.FieldLST(lst);
                lst.Sort(0, 0);
                // Type 1 tables take no X and Y fields, so those lists are filled only for other
                // table types.
                if (tableType != 1)
                {
                    // Each list is filled before its stored value is refreshed into it, so the
                    // restored selection is applied to a filled list.
                    this.comboBoxControlX.Init(lst, 0);
                    this.comboBoxControlY.Init(lst, 0);
                    this.ini.RefreshControl(this.comboBoxControlX);
                    this.ini.RefreshControl(this.comboBoxControlY);
                }
                this.comboBoxControlZ.Init(lst, 0);
                this.ini.RefreshControl(this.comboBoxControlZ);
                this.comboBoxControlChannel.Init(lst, 0);
                this.ini.RefreshControl(this.comboBoxControlChannel);

                // The stored value of each log option is the code that CreateVoxelFile parses;
                // positive codes save in log units and negative codes save in linear units.
                this.comboBoxControlLogOption.AddItem(this._("linear"), TranslateForm._n("0"));
                this.comboBoxControlLogOption.AddItem(this._("log, save as linear"), TranslateForm._n("-1"));
                this.comboBoxControlLogOption.AddItem(this._("log-linear, save as linear"), TranslateForm._n("-2"));
                this.comboBoxControlLogOption.AddItem(this._("log, save as log"), TranslateForm._n("1"));
                this.comboBoxControlLogOption.AddItem(this._("log-linear, save as log"), TranslateForm._n("2"));
                this.ini.RefreshControl(this.comboBoxControlLogOption);

                // If the user provides a database for us, X and Y do not make sense
                if (tableType == 1)
                {
                    this.comboBoxControlX.Enabled = false;
                    this.comboBoxControlX.Hide();

                    this.comboBoxControlY.Enabled = false;
                    this.comboBoxControlY.Hide();

                    this.labelControlX.Enabled = false;
                    this.labelControlX.Hide();

                    this.labelControlY.Enabled = false;
                    this.labelControlY.Hide();

                    // Move stuff up
                    int yOffsetForControls = labelControlZ.Top - labelControlX.Top;
                    labelControlZ.Top -= yOffsetForControls;
                    labelControlChannel.Top -= yOffsetForControls;
                    m_Label_OutputVoxelFile.Top -= yOffsetForControls;
                    m_Label_CellSizeXY.Top -= yOffsetForControls;
                    comboBoxControlZ.Top -= yOffsetForControls;
                    comboBoxControlChannel.Top -= yOffsetForControls;
                    m_FileEdit_OutputVoxelFile.Top -= yOffsetForControls;
                    editRealControlCellSize.Top -= yOffsetForControls;
                    m_panelButtons.Top -= yOffsetForControls;
                    editRealControlCellSizeZ.Top -= yOffsetForControls;
                    editRealControlWeightingPower.Top -= yOffsetForControls;
                    editRealControlWeightingSlope.Top -= yOffsetForControls;
                    editRealControlSearchRadius.Top -= yOffsetForControls;
                    editRealControlBlankingDistance.Top -= yOffsetForControls;
                    editIntControlCellsToExtend.Top -= yOffsetForControls;
                    comboBoxControlLogOption.Top -= yOffsetForControls;
                    editRealControlLogMinimum.Top -= yOffsetForControls;
                    m_Label_CellSizeZ.Top -= yOffsetForControls;
                    labelControlWeightingPower.Top -= yOffsetForControls;
                    labelControlWeightingSlope.Top -= yOffsetForControls;
                    labelControlSearchRadius.Top -= yOffsetForControls;
                    labelControlBlankingDistance.Top -= yOffsetForControls;
                    labelControlCellsToExtend.Top -= yOffsetForControls;
                    labelControlLogOption.Top -= yOffsetForControls;
                    labelControlLogMinimum.Top -= yOffsetForControls;

                    // The form height shrinks by the same offset so no empty band is left at the
                    // bottom.
                    Size = new Size(Width, Height - yOffsetForControls);
                    // Sets the calculator buttons to match the current data field after the layout
                    // change.
                    EnableDisableButtonsBasedOnDataChannel();
                }
            }
            finally
            {
                if (lst != null)
                    lst.Dispose();
                this.EndGrowFormDuringTranslation();
            }
        }

        /// <summary>
        /// Validate the information in the INI control in an order that makes sense to the user
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base validation runs first, and the field and distance checks run only if it passes;
            // each later failure appends its message, so a script sees every error at once.
            bool validDialog = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                validDialog = false;

            // Check if the X, Y and Z fields exist in the ARDB object
            if (validDialog)
            {
                // Type 1 tables have no X and Y fields, so the field checks apply only to other
                // table types.
                if (this.tableType != 1)
                {
                    // iExistField must return exactly 1; any other return marks the field as
                    // missing.
                    if (1 != hARCDB.iExistField(this.comboBoxControlX.strGetValue()))
                    {
                        validDialog = false;
                        string strError = this._("The selected X field does not exist in the table");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(this.comboBoxControlX, strError);
                        // Format the error message for Scripting processor
                        strINIError = strINIError + this.comboBoxControlX.FormatINIErrorString(strError);
                    }
                    if (1 != hARCDB.iExistField(this.comboBoxControlY.strGetValue()))
                    {
                        validDialog = false;
                        string strError = this._("The selected Y field does not exist in the table");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(this.comboBoxControlY, strError);
                        // Format the error message for Scripting processor
                        strINIError = strINIError + this.comboBoxControlY.FormatINIErrorString(strError);
                    }
                    // The Z check sits inside the same table-type test, so for type 1 tables none
                    // of the three coordinate fields is checked.
                    if (1 != hARCDB.iExistField(this.comboBoxControlZ.strGetValue()))
                    {
                        validDialog = false;
                        string strError = this._("The selected Z field does not exist in the table");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(this.comboBoxControlZ, strError);
                        // Format the error message for Scripting processor
                        strINIError = strINIError + this.comboBoxControlZ.FormatINIErrorString(strError);
                    }
                }

                // E.g. radius 100 with blanking 150 fails; radius 100 with blanking 80, or either
                // left empty, passes.
                double searchRadius = this.editRealControlSearchRadius.dGetValue();
                double blankingDistance = this.editRealControlBlankingDistance.dGetValue();

                // The comparison applies only when both values were given; an empty field holds
                // the dummy value and is skipped.
                if (searchRadius != -1e+32 && blankingDistance != -1e+32 &&
                    blankingDistance > searchRadius)
                {
                    validDialog = false;
                    string strError = this._("The blanking distance should be set smaller than the search radius or it will have no effect.");
                    if (bUseErrorProvider)
                        this.ControlErrorProvider.SetError(this.editRealControlBlankingDistance, strError);
                    // Format the error message for Scripting processor
                    strINIError = strINIError + this.editRealControlBlankingDistance.FormatINIErrorString(strError);
                }

            }
            return validDialog;
        }

        /// <summary>
        /// Marks Run as the entry point the host calls.
        /// </summary>
        [CGXAttribute("")]
        /// <summary>
        /// Launch the UI
        /// </summary>
        public void Run()
        {
            // Starts at OK so a non-interactive run, which shows no dialog, goes on to Execute.
            DialogResult dlgRes = DialogResult.OK;
            try
            {
                this.InitializeForm();
                // In a non-interactive run the dialog is not shown and the stored settings are
                // loaded into the controls instead.
                if (CSYS.iInteractive() != 0)
                {
                    dlgRes = this.ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with no message is taken as a cancel, not a failure.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dlgRes = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception during setup aborts with a failure message built from its
                // text.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Cancel from the dialog, or the empty-message cancel above, skips the gridding.
            if (dlgRes == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception ex)
                {
                    // An exception with an empty message ends the run without an abort message.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Execute the actual work of the tool
        /// </summary>
        private void Execute()
        {
            // Collects the validation messages; on failure they become the abort text.
            string strError = String.Empty;
            // Validation runs again here because a scripted run never passes through the OK
            // button.
            if (!this.bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            // Read before gridding so the same path can be unloaded now and checked and displayed
            // afterwards.
            string outputVoxelFile = this.m_FileEdit_OutputVoxelFile.strFilePath();

            try
            {
                // Loaded maps stay locked while the target voxel is unloaded and rewritten; the
                // finally block always unlocks them.
                Utils.LockLoadedMaps();
                // Unloads the output voxel if it is loaded, so it can be deleted and written
                // again.
                Utils.UnLoadVoxel(outputVoxelFile);

                this.CreateVoxelFile();
            }
            finally
            {
                Utils.UnLockLoadedMaps();
            }
        
            // The new voxel is displayed only if the file was actually written.
            if (File.Exists(outputVoxelFile))
                Utils.DisplayNewVoxel(outputVoxelFile);
        }

        /// <summary>
        /// Do the actual work of gridding XYZ data into a ixritra voxel (.ixritra_voxel).
        /// </summary>
        private void CreateVoxelFile()
        {
            // The coordinate fields are read with strGetValue, while the data field is read with
            // strGetName.
            string xChannelName = this.comboBoxControlX.strGetValue();
            string yChannelName = this.comboBoxControlY.strGetValue();
            string zChannelName = this.comboBoxControlZ.strGetValue();
            string dataChannelName = this.comboBoxControlChannel.strGetName();
            double dataCellSize = this.editRealControlCellSize.dGetValue();
            double dataCellSizeZ = this.editRealControlCellSizeZ.dGetValue();
            double weightingPower = this.editRealControlWeightingPower.dGetValue();
            double weightingSlope = this.editRealControlWeightingSlope.dGetValue();
            double searchRadius = this.editRealControlSearchRadius.dGetValue();
            double blankingDistance = this.editRealControlBlankingDistance.dGetValue();
            int cellsToExtend = this.editIntControlCellsToExtend.iGetValue();
            string outputVoxelFile = this.m_FileEdit_OutputVoxelFile.strFilePath();
            string outputVoxelFileWithoutQualifiers = outputVoxelFile;
            // The stored option value must parse as an integer code; these come from the log
            // option list.
            int logOption = Int32.Parse(this.comboBoxControlLogOption.strGetValue());
            double logMinimum = this.editRealControlLogMinimum.dGetValue();

            // Remove '.ixritra_voxel' from the voxel filename
            FileUtil.strStripQualifiers(ref outputVoxelFileWithoutQualifiers);

            // A null range means a required field was not chosen or the range was already read;
            // gridding stops quietly.
            XYZRange dataXYZRange = this.GetDataXYZRange();
            // GetDataXYZRange has already shown any message for an unset field, so this just
            // returns.
            if (dataXYZRange == null)
                return;

            // A minimum X still at its start value means the range query found no points.
            if (dataXYZRange.MinimumX == 1e+32)
            {
                // Abort ends the run here, so the origin and size arithmetic below never sees the
                // start values.
                CSYS.Abort(_("Unable to determine the XYZ range of the data."));
            }

            // -1e+32 is the dummy value the edit controls return when left empty; each parameter
            // falls back to a computed default in that case.
            if (dataCellSize == -1e+32)
                dataCellSize = this.DefaultCellSize();

            // With no Z cell size given, cells are cubic and use the XY size.
            if (dataCellSizeZ == -1e+32)
                dataCellSizeZ = dataCellSize;

            // Snap the origin down to a whole multiple of the cell size so node positions line up
            // across runs; e.g. minimum X 103.7 with cell 25 gives floor(4.148) = 4, so origin
            // 100.
            double originX = dataCellSize * Math.Floor(dataXYZRange.MinimumX / dataCellSize);
            double originY = dataCellSize * Math.Floor(dataXYZRange.MinimumY / dataCellSize);
            double originZ = dataCellSizeZ * Math.Floor(dataXYZRange.MinimumZ / dataCellSizeZ);
            // Ceiling plus one makes the last node sit at or beyond the data maximum; e.g. maximum
            // 290 from origin 100 with cell 25 gives ceil(7.6) + 1 = 9 nodes.
            int width = (int)(Math.Ceiling((dataXYZRange.MaximumX - originX) / dataCellSize)) + 1;
            int height = (int)(Math.Ceiling((dataXYZRange.MaximumY - originY) / dataCellSize)) + 1;
            int depth = (int)(Math.Ceiling((dataXYZRange.MaximumZ - originZ) / dataCellSizeZ)) + 1;

            // The default radius is computed from the unpadded width and height, so it must run
            // before the extension below changes them.
            if (searchRadius == -1e+32)
                searchRadius = this.DefaultSearchRadius(width, height, dataCellSize);

            // The integer dummy value means the user left the field empty, which is treated as no
            // extension.
            if (cellsToExtend == -2147483647)
                cellsToExtend = 0;

            // Padding is added on both sides of each axis, so the count grows by twice the cells
            // and the origin moves back by one full pad; e.g. 9 nodes with 2 cells to extend
            // becomes 13 and origin 100 becomes 50.
            width += (2 * cellsToExtend);
            height += (2 * cellsToExtend);
            depth += (2 * cellsToExtend);
            originX -= dataCellSize * cellsToExtend;
            originY -= dataCellSize * cellsToExtend;
            originZ -= dataCellSizeZ * cellsToExtend;

            CPG voxelPG = null;
            CIPJ voxelIPJ = null;
            CREG region = null;
            CDAT inputDAT = null;
            CVV row = null;

            try
            {
                // Turns on the progress display used by the log conversion loop.
                CSYS.Progress(1);

                // Create the input DAT file
                inputDAT = this.hARCDB.CreateDAT3D(xChannelName, yChannelName, zChannelName,
                                                   dataChannelName);
                // Create IPJ
                voxelIPJ = CIPJ.Create();                
                // The table's projection is copied into the voxel's projection so the output keeps
                // the source coordinate system.
                this.hARCDB.GetIPJ(voxelIPJ);

                // Every nonzero option grids in log space; only option 0 is fully linear.
                int log = (logOption == 0) ? 0 : 1; // Log?
                // Options -2 and 2 are the log-linear variants and set the negative flag; -1 and 1
                // leave it off.
                int loge = (logOption == -2 || logOption == 2) ? 1 : 0; // Is linear part of log-linear transform negative?

                // Create REG
                region = CREG.Create(32);

                region.SetReal("X0", originX);
                region.SetReal("Y0", originY);
                region.SetReal("Z0", originZ);
                region.SetReal("DX", dataCellSize);
                region.SetReal("DY", dataCellSize);
                region.SetReal("DZ", dataCellSizeZ);
                region.SetReal("WT_POWER", weightingPower);
                region.SetReal("WT_SLOPE", weightingSlope);
                region.SetReal("SEARCH_RADIUS", searchRadius);
                region.SetReal("BLANKING_DISTANCE", blankingDistance);
                region.SetInt("LOG", log);
                region.SetInt("LOG_BASE", 0);
                region.SetInt("LOG_NEGATIVE", loge);
                region.SetReal("LOG_MINIMUM", logMinimum);
                
                // The page is sized depth, height, width, matching the Z, Y, X order used by
                // ReadRow3D and WriteRow3D below.
                voxelPG = CPG.Create3D(depth, height, width, 5);
        
                // Fills every node of the page from the points, using the region's origin, cell
                // sizes, weighting, radius, blanking and log settings.
                Ixritra.Desktop.GXNet.CPGU.IDWGriddingDAT3D(voxelPG, inputDAT, region);

                // Handle post-processing
                if (logOption != 0 && logOption != 1)
                {
                    // Inverse log transform
                    CSYS.ProgName(_("Applying log transform"), 1);
                    // One reusable row buffer of the same element type as the page.
                    row = CVV.CreateExt(5, 0);

                    // The conversion is done one X row at a time across every Y and Z, so memory
                    // holds only a single row.
                    for (int nZ = 0; nZ < depth; nZ++)
                    {
                        // Reports progress as the current slice out of depth.
                        CSYS.ProgUpdateL(nZ, depth);
                        // Checked once per Z slice so a stop request takes effect between slices.
                        if (CSYS.iCheckStop() == 1)
                        {
                            // Cancel is called at the top of the slice, before any of its rows are
                            // rewritten.
                            CSYS.Cancel(); 
                        }

                        for (int nY = 0; nY < height; nY++)
                        {
                            // Reads width values starting at X index 0, which is the full X row
                            // for this Y and Z.
                            voxelPG.ReadRow3D(nZ, nY, 0, width, row);

                            // Log-linear saved as log: undo the log-linear transform, then apply a
                            // plain log so the stored values are in log units.
                            if (logOption == 2)
                            {
                                row.InvLog(0, 1, logMinimum);
                                row.Log(0, 0, logMinimum);
                            }
                            else if (logOption == -1)
                            {
                                // Log saved as linear: a plain inverse log restores data units.
                                row.InvLog(0, 0, logMinimum);
                            }
                            else if (logOption == -2)
                            {
                                // Log-linear saved as linear: only the log-linear inverse is
                                // applied.
                                row.InvLog(0, 1, logMinimum);
                            }

                            // Writes the converted row back to the same place it was read from.
                            voxelPG.WriteRow3D(nZ, nY, 0, width, row);
                        }
                    }

                }

                // Any existing output file is removed first so the new voxel is written from
                // scratch.
                if (File.Exists(outputVoxelFile))
                    File.Delete(outputVoxelFile);

                // The metadata object is created empty and released when the using block ends.
                using (CMETA meta = CMETA.Create())
                {
                    // Create the voxel file
                    using (CVOX.GeneratePG(outputVoxelFile, voxelPG, originX, originY, originZ,
                                           dataCellSize, dataCellSize, dataCellSizeZ,
                                           voxelIPJ, meta))
                    {
                    }
                }
            }
            finally
            {
                // The row buffer, page and projection are released even when gridding or the log
                // loop stops early.
                if (row != null)
                    row.Dispose();
                if (voxelPG != null)
                    voxelPG.Dispose();
                if (voxelIPJ != null)
                    voxelIPJ.Dispose();
            }
        }

        /// <summary>
        /// Compute the default search radius dependant on some input parameters and return that value.
        /// The input parameters are the number of grid cells in the X direction, the number of grid cells
        /// in the Y direction and the cell size.
        /// </summary>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        /// <param name="cellSize"></param>
        /// <returns></returns>
        private double DefaultSearchRadius(int nX, int nY, double cellSize)
        {
            // n starts at the largest int so the first matching power of two always replaces it.
            int n = int.MaxValue;
            int k = 8;
            int m = 1;
            int minXY = Math.Min(nX, nY);

            // The loop finds the smallest power of two m with 8m at least minXY; e.g. minXY 20
            // skips k 8 and 16, sets n 4 at k 32 and stops, giving 16 cells, so 400 with cell 25.
            // With minXY 8 or less n is 1, so 4 cells.
            while (true)
            {
                if (minXY <= k && n > m) { n = m; }
                if (k > minXY) { break; }
                k = k * 2;
                m = m * 2;
            }
            return 4.0 * n * cellSize;
        }

        /// <summary>
        /// Get the minimum and maximum X, Y and Z of the input data
        /// </summary>
        /// <returns></returns>
        private XYZRange GetDataXYZRange()
        {

            // A minimum Z that is no longer 1e+32 means the XYZ range has already been read, and
            // null is returned.
            if (this.minimumZ != 1e+32)
                return null;

            // Declared outside the try so the finally block can release the data query on every
            // path.
            CDAT pDAT = null;

            try
            {
                string xChannelName = this.comboBoxControlX.strGetValue();
                string yChannelName = this.comboBoxControlY.strGetValue();
                string zChannelName = this.comboBoxControlZ.strGetValue();
                string dataChannelName = this.comboBoxControlChannel.strGetValue();

                if (this.tableType != 1)
                {
                    // For type 1 tables the X, Y and Z names are not checked here; only the data
                    // field must be set.
                    if (String.IsNullOrEmpty(xChannelName) ||
                        String.IsNullOrEmpty(yChannelName) ||
                        String.IsNullOrEmpty(zChannelName))
                    {
                        string strCaption = _("Get Data XYZ Range");
                        string strMsg = _("The X, Y, and Z fields must be defined.");

                        MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return null; // nothing to do
                    }
                }

                if (String.IsNullOrEmpty(dataChannelName))
                {
                    string strCaption = _("Get Data XYZ Range");
                    string strMsg = _("The data field must be defined.");

                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return null; // nothing to do
                }

                // The range call fills the cached minimum and maximum fields and the point count
                // used by the default cell size.
                pDAT = this.hARCDB.CreateDAT(xChannelName, yChannelName, zChannelName);
                // The query writes straight into the cached fields, so X and Y values left by an
                // earlier GetDataXYRange call are replaced by this XYZ query.
                pDAT.RangeXYZ(ref this.minimumX, ref this.minimumY, ref this.minimumZ,
                              ref this.maximumX, ref this.maximumY, ref this.maximumZ,
                              ref this.numXY);
            }
            finally
            {
                if (pDAT != null)
                    pDAT.Dispose();
            }

            // If the query found no points, the returned minimum X is still 1e+32, which
            // CreateVoxelFile checks for.
            return new XYZRange() { MinimumX = this.minimumX, MinimumY = this.minimumY, MinimumZ = this.minimumZ,
                                    MaximumX = this.maximumX, MaximumY = this.maximumY, MaximumZ = this.maximumZ };
        }

        /// <summary>
        /// Compute a default cell size based on the distance each axis and the number of points
        /// </summary>
        /// <returns></returns>
        private double DefaultCellSize()
        {
            // Trace for the two-axis case: X 0 to 1000, Y 0 to 400 and 100 points give 400000 /
            // 100 = 4000, sqrt 63.25, times 0.25 = 15.81 before rounding.
            double cellSize = 1.0;

            // Reads the XY range only when it has not been read yet; if still unset afterwards,
            // the dummy value is returned so callers can tell no default exists.
            if (this.minimumX == 1e+32)
                this.GetDataXYRange();

            if (this.minimumX == 1e+32)
                return -1e+32;

            // A single point location, with both ranges zero, falls back to 1.0; a range on one
            // axis only uses a quarter of that length per point.
            if (minimumX == maximumX && minimumY == maximumY)
                cellSize = 1.0;
            else if (minimumX == maximumX)
                cellSize = 0.25 * (this.maximumY - this.minimumY) / numXY;
            else if (minimumY == maximumY)
                cellSize = 0.25 * (this.maximumX - this.minimumX) / numXY;
            else
                cellSize = 0.25 * Math.Sqrt(((this.maximumX - this.minimumX) * (this.maximumY - this.minimumY)) / numXY);

            // Rounded before being returned, so the same value fills the edit field and feeds the
            // gridding.
            cellSize = CMATH.rRound(cellSize, 2);
            return cellSize;
        }

        /// <summary>
        /// Get the minimum and maximum for X and Y of the input data
        /// </summary>
        private void GetDataXYRange()
        {
            // Skips the query when a range is already cached.
            if (this.minimumX != 1e+32)
                return;

            // Declared outside the try so the finally block can release the data query whichever
            // way the method ends.
            CDAT pDAT = null;
            
            try
            {
                string xChannelName = this.comboBoxControlX.strGetValue();
                string yChannelName = this.comboBoxControlY.strGetValue();
                string dataChannelName = this.comboBoxControlChannel.strGetValue();

                // For type 1 tables only the data field has to be set before the query.
                if (this.tableType != 1)
                {
                    if (String.IsNullOrEmpty(xChannelName) || String.IsNullOrEmpty(yChannelName))
                    {
                        string strCaption = _("Get Data XY Range");
                        string strMsg = _("The X and Y fields must be defined.");

                        MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return; // nothing to do
                    }
                }
                
                if (String.IsNullOrEmpty(dataChannelName))
                {
                    string strCaption = _("Get Data XY Range");
                    string strMsg = _("The data field must be defined.");

                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return; // nothing to do
                }

                // The data field stands in the third slot here only to obtain an XY range and
                // count; its range is ignored.
                pDAT = this.hARCDB.CreateDAT(xChannelName, yChannelName, dataChannelName);
                // Receive the third axis range, which is discarded; only minimumZ stays unset, so
                // a later GetDataXYZRange still reads the full XYZ range.
                double minZ = 0.0;
                double maxZ = 0.0;
                pDAT.RangeXYZ(ref this.minimumX, ref this.minimumY, ref minZ, ref this.maximumX, ref this.maximumY, ref maxZ, ref this.numXY);

            }
            finally
            {
                if (pDAT != null)
                    pDAT.Dispose();
            }
        }

        /// <summary>
        /// Compute the default search radius
        /// </summary>
        /// <returns></returns>
        private double DefaultSearchRadiusInDialog()
        {
            // Reads the XY range only if it is not cached yet; an earlier query is reused.
            this.GetDataXYRange();

            // A typed cell size takes priority; the computed default is used only when the field
            // is empty.
            double cellSize = this.editRealControlCellSize.dGetValue();

            if (cellSize == -1e+32)
                cellSize = this.DefaultCellSize();

            // Returns the dummy value when no cell size could be derived, leaving the field empty.
            if (cellSize == -1e+32)
                return -1e+32;

            // Node counts here use floor plus one and no padding, while CreateVoxelFile uses
            // ceiling plus one; e.g. maximum 290, origin 100, cell 25 gives 8 here and 9 there.
            double originX = cellSize * Math.Floor(this.minimumX / cellSize);
            double originY = cellSize * Math.Floor(this.minimumY / cellSize);
            int width = (int)(Math.Floor((this.maximumX - originX) / cellSize)) + 1;
            int height = (int)(Math.Floor((this.maximumY - originY) / cellSize)) + 1;

            return this.DefaultSearchRadius(width, height, cellSize);
        }

        /// <summary>
        /// Default the blanking distance to 4x the cell size.
        /// </summary>
        /// <returns></returns>
        private double DefaultBlankingDistance()
        {
            // Uses the typed cell size if present, else the computed default; e.g. cell 25 gives a
            // blanking distance of 100.
            double cellSize = this.editRealControlCellSize.dGetValue();

            if (cellSize == -1e+32)
                cellSize = this.DefaultCellSize();

            return 4.0 * cellSize;
        }

        /// <summary>
        /// E.g. channel "Cu" yields "Cu.ixritra_voxel".
        /// </summary>
        internal string GenerateDatabaseName(string channelName)
        {
            return string.Format(TranslateForm._n("{0}{1}"), channelName, TranslateForm._n(".ixritra_voxel"));
        }

        /// <summary>
        /// Enable the calculator buttons only when a data channel is selected
        /// </summary>
        private void EnableDisableButtonsBasedOnDataChannel()
        {
            // The calculator buttons are enabled only when a data field name has been chosen.
            bool channelSelected = channelName.Length > 0;
            // The calculator buttons are shown only while a data field is chosen, since the
            // defaults they compute need it.
            this.editRealControlCellSize.BitmapButton = channelSelected;           
            this.editRealControlSearchRadius.BitmapButton = channelSelected;           
            this.editRealControlBlankingDistance.BitmapButton = channelSelected;           
        }

        /// <summary>
        /// The OK button carries DialogResult OK, so the dialog closes after this handler unless
        /// DialogResult is set to None.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate the dialog with user showing (NOT a scripting situation)
                if (!base.bValidateDialog())
                {
                    // Setting None keeps the dialog open so the user can correct the input.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                    this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // An exception with no message gives no message box but still keeps the dialog
                // open.
                if (ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                }
                // Clears the pending error state so the dialog can stay open after the message.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Fills the cell size field from the data range; this may query the table the first time
        /// it is used.
        /// </summary>
        private void editRealControlCellSize_BtnClick(object sender, EventArgs e)
        {
            this.editRealControlCellSize.SetValue(this.DefaultCellSize());
        }

        /// <summary>
        /// Fills the radius from the typed or default cell size and the XY node counts.
        /// </summary>
        private void editRealControlSearchRadius_BtnClick(object sender, EventArgs e)
        {
            this.editRealControlSearchRadius.SetValue(this.DefaultSearchRadiusInDialog());
        }

        /// <summary>
        /// Fills the blanking distance as four times the typed or default cell size.
        /// </summary>
        private void editRealControlBlankingDistance_BtnClick(object sender, EventArgs e)
        {
            this.editRealControlBlankingDistance.SetValue(this.DefaultBlankingDistance());
        }
       
        /// <summary>
        /// Runs when the data field changes, including when InitializeForm fills the list or
        /// restores its stored value.
        /// </summary>
        private void comboBoxControlChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            channelName = this.comboBoxControlChannel.strGetValue();
            // The output file name follows the data field name, with the voxel extension added.
            string dbName = this.GenerateDatabaseName(channelName);
            if (dbName.Length > 0)
            {
                this.m_FileEdit_OutputVoxelFile.SetFilePath(dbName);
            }
            EnableDisableButtonsBasedOnDataChannel();
        }

        /// <summary>
        /// Event handler for cell size edit control loosing focus. We use it to ensure that 
        /// the cell size in the Z direction has a valid value seeded from X and Y
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">EvenArgs object</param>
        private void editRealControlCellSize_Leave(object sender, EventArgs e)
        {
            // Copies the XY cell size into the Z field whenever the XY field loses focus,
            // replacing any Z value typed before.
            this.editRealControlCellSizeZ.SetValue(this.editRealControlCellSize.dGetValue());
        }

        /// <summary>
        /// Builds and lays out the controls and maps each one to a stored parameter. Real fields
        /// with default -1e+32 read back that value when empty, and CreateVoxelFile replaces it
        /// with a computed default; the stored defaults are 2 for weight power, 1 for weight slope
        /// and log minimum, 0 for cells to extend, and "0" (linear) for the log option.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelIDWGriddingESRI));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            this.editIntControlCellsToExtend = new EditIntControl();
            this.editRealControlCellSize = new EditRealControl();
            this.editRealControlCellSizeZ = new EditRealControl();
            this.editRealControlWeightingPower = new EditRealControl();
            this.editRealControlWeightingSlope = new EditRealControl();
            this.editRealControlSearchRadius = new EditRealControl();
            this.editRealControlBlankingDistance = new EditRealControl();
            this.editRealControlLogMinimum = new EditRealControl();
            this.comboBoxControlX = new ComboBoxControl();
            this.comboBoxControlY = new ComboBoxControl();
            this.comboBoxControlZ = new ComboBoxControl();
            this.comboBoxControlChannel = new ComboBoxControl();
            this.m_FileEdit_OutputVoxelFile = new FileEditControl();
            this.comboBoxControlLogOption = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.advancedButtonControl1 = new AdvancedButtonControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.labelControlZ = new LabelControl();
            this.labelControlY = new LabelControl();
            this.labelControlX = new LabelControl();
            this.labelControlChannel = new LabelControl();
            this.m_Label_CellSizeXY = new LabelControl();
            this.m_Label_OutputVoxelFile = new LabelControl();
            this.m_Label_CellSizeZ = new LabelControl();
            this.ini = new INI(this.components);
            this.labelControlWeightingPower = new LabelControl();
            this.labelControlWeightingSlope = new LabelControl();
            this.labelControlSearchRadius = new LabelControl();
            this.labelControlLogMinimum = new LabelControl();
            this.labelControlBlankingDistance = new LabelControl();
            this.labelControlLogOption = new LabelControl();
            this.labelControlCellsToExtend = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlCellsToExtend
            // 
            resources.ApplyResources(this.editIntControlCellsToExtend, "editIntControlCellsToExtend");
            this.editIntControlCellsToExtend.DefaultValue = -2147483647;
            this.editIntControlCellsToExtend.ErrorProviderBuddy = null;
            this.editIntControlCellsToExtend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editIntControlCellsToExtend.MaximumLength = ((short)(32767));
            this.editIntControlCellsToExtend.MaximumValue = -2147483647;
            this.editIntControlCellsToExtend.MinimumValue = 0;
            this.editIntControlCellsToExtend.Name = "editIntControlCellsToExtend";
            this.editIntControlCellsToExtend.Required = false;
            // 
            // editRealControlCellSize
            // 
            resources.ApplyResources(this.editRealControlCellSize, "editRealControlCellSize");
            this.editRealControlCellSize.BitmapButton = true;
            this.editRealControlCellSize.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSize.DefaultValue = -1E+32;
            this.editRealControlCellSize.ErrorProviderBuddy = null;
            this.editRealControlCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlCellSize.MaximumLength = ((short)(32767));
            this.editRealControlCellSize.MaximumValue = -1E+32;
            this.editRealControlCellSize.MinimumValue = 0D;
            this.editRealControlCellSize.MinimumValueInclusive = false;
            this.editRealControlCellSize.Name = "editRealControlCellSize";
            this.editRealControlCellSize.Required = false;
            this.editRealControlCellSize.BtnClick += new System.EventHandler(this.editRealControlCellSize_BtnClick);
            this.editRealControlCellSize.Leave += new System.EventHandler(this.editRealControlCellSize_Leave);
            // 
            // editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
            this.editRealControlCellSizeZ.DefaultValue = -1E+32;
            this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlCellSizeZ.MaximumLength = ((short)(32767));
            this.editRealControlCellSizeZ.MaximumValue = -1E+32;
            this.editRealControlCellSizeZ.MinimumValue = 0D;
            this.editRealControlCellSizeZ.MinimumValueInclusive = false;
            this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
            this.editRealControlCellSizeZ.Required = false;
            // 
            // editRealControlWeightingPower
            // 
            resources.ApplyResources(this.editRealControlWeightingPower, "editRealControlWeightingPower");
            this.editRealControlWeightingPower.DefaultValue = -1E+32;
            this.editRealControlWeightingPower.ErrorProviderBuddy = null;
            this.editRealControlWeightingPower.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlWeightingPower.MaximumLength = ((short)(32767));
            this.editRealControlWeightingPower.MaximumValue = -1E+32;
            this.editRealControlWeightingPower.MinimumValue = 0D;
            this.editRealControlWeightingPower.Name = "editRealControlWeightingPower";
            // 
            // editRealControlWeightingSlope
            // 
            resources.ApplyResources(this.editRealControlWeightingSlope, "editRealControlWeightingSlope");
            this.editRealControlWeightingSlope.DefaultValue = -1E+32;
            this.editRealControlWeightingSlope.ErrorProviderBuddy = null;
            this.editRealControlWeightingSlope.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlWeightingSlope.MaximumLength = ((short)(32767));
            this.editRealControlWeightingSlope.MaximumValue = -1E+32;
            this.editRealControlWeightingSlope.MinimumValue = 0D;
            this.editRealControlWeightingSlope.MinimumValueInclusive = false;
            this.editRealControlWeightingSlope.Name = "editRealControlWeightingSlope";
            // 
            // editRealControlSearchRadius
            // 
            resources.ApplyResources(this.editRealControlSearchRadius, "editRealControlSearchRadius");
            this.editRealControlSearchRadius.BitmapButton = true;
            this.editRealControlSearchRadius.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlSearchRadius.DefaultValue = -1E+32;
            this.editRealControlSearchRadius.ErrorProviderBuddy = null;
            this.editRealControlSearchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlSearchRadius.MaximumLength = ((short)(32767));
            this.editRealControlSearchRadius.MaximumValue = -1E+32;
            this.editRealControlSearchRadius.MinimumValue = 0D;
            this.editRealControlSearchRadius.MinimumValueInclusive = false;
            this.editRealControlSearchRadius.Name = "editRealControlSearchRadius";
            this.editRealControlSearchRadius.Required = false;
            this.editRealControlSearchRadius.BtnClick += new System.EventHandler(this.editRealControlSearchRadius_BtnClick);
            // 
            // editRealControlBlankingDistance
            // 
            resources.ApplyResources(this.editRealControlBlankingDistance, "editRealControlBlankingDistance");
            this.editRealControlBlankingDistance.BitmapButton = true;
            this.editRealControlBlankingDistance.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlBlankingDistance.DefaultValue = -1E+32;
            this.editRealControlBlankingDistance.ErrorProviderBuddy = null;
            this.editRealControlBlankingDistance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlBlankingDistance.MaximumLength = ((short)(32767));
            this.editRealControlBlankingDistance.MaximumValue = -1E+32;
            this.editRealControlBlankingDistance.MinimumValue = 0D;
            this.editRealControlBlankingDistance.MinimumValueInclusive = false;
            this.editRealControlBlankingDistance.Name = "editRealControlBlankingDistance";
            this.editRealControlBlankingDistance.Required = false;
            this.editRealControlBlankingDistance.BtnClick += new System.EventHandler(this.editRealControlBlankingDistance_BtnClick);
            // 
            // editRealControlLogMinimum
            // 
            resources.ApplyResources(this.editRealControlLogMinimum, "editRealControlLogMinimum");
            this.editRealControlLogMinimum.DefaultValue = -1E+32;
            this.editRealControlLogMinimum.ErrorProviderBuddy = null;
            this.editRealControlLogMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.editRealControlLogMinimum.MaximumLength = ((short)(32767));
            this.editRealControlLogMinimum.MaximumValue = -1E+32;
            this.editRealControlLogMinimum.MinimumValue = 0D;
            this.editRealControlLogMinimum.MinimumValueInclusive = false;
            this.editRealControlLogMinimum.Name = "editRealControlLogMinimum";
            // 
            // comboBoxControlX
            // 
            resources.ApplyResources(this.comboBoxControlX, "comboBoxControlX");
            this.comboBoxControlX.DataSource = null;
            this.comboBoxControlX.DefaultValue = "";
            this.comboBoxControlX.ErrorProviderBuddy = null;
            this.comboBoxControlX.Force = true;
            this.comboBoxControlX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.comboBoxControlX.Name = "comboBoxControlX";
            this.comboBoxControlX.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.comboBoxControlX.Required = true;
            // 
            // comboBoxControlY
            // 
            resources.ApplyResources(this.comboBoxControlY, "comboBoxControlY");
            this.comboBoxControlY.DataSource = null;
            this.comboBoxControlY.DefaultValue = "";
            this.comboBoxControlY.ErrorProviderBuddy = null;
            this.comboBoxControlY.Force = true;
            this.comboBoxControlY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.comboBoxControlY.Name = "comboBoxControlY";
            this.comboBoxControlY.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.comboBoxControlY.Required = true;
            // 
            // comboBoxControlZ
            // 
            resources.ApplyResources(this.comboBoxControlZ, "comboBoxControlZ");
            this.comboBoxControlZ.DataSource = null;
            this.comboBoxControlZ.DefaultValue = "";
            this.comboBoxControlZ.ErrorProviderBuddy = null;
            this.comboBoxControlZ.Force = true;
            this.comboBoxControlZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.comboBoxControlZ.Name = "comboBoxControlZ";
            this.comboBoxControlZ.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.comboBoxControlZ.Required = true;
            // 
            // comboBoxControlChannel
            // 
            resources.ApplyResources(this.comboBoxControlChannel, "comboBoxControlChannel");
            this.comboBoxControlChannel.DataSource = null;
            this.comboBoxControlChannel.DefaultValue = "";
            this.comboBoxControlChannel.ErrorProviderBuddy = null;
            this.comboBoxControlChannel.Force = true;
            this.comboBoxControlChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.comboBoxControlChannel.Name = "comboBoxControlChannel";
            this.comboBoxControlChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.comboBoxControlChannel.Required = true;
            this.comboBoxControlChannel.SelectedValueChanged += new System.EventHandler(this.comboBoxControlChannel_SelectedValueChanged);
            // 
            // m_FileEdit_OutputVoxelFile
            // 
            resources.ApplyResources(this.m_FileEdit_OutputVoxelFile, "m_FileEdit_OutputVoxelFile");
            this.m_FileEdit_OutputVoxelFile.ErrorProviderBuddy = null;
            this.m_FileEdit_OutputVoxelFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.m_FileEdit_OutputVoxelFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.G3DFSOFTVOX};
            this.m_FileEdit_OutputVoxelFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.m_FileEdit_OutputVoxelFile.Name = "m_FileEdit_OutputVoxelFile";
            // 
            // comboBoxControlLogOption
            // 
            resources.ApplyResources(this.comboBoxControlLogOption, "comboBoxControlLogOption");
            this.comboBoxControlLogOption.DataSource = null;
            this.comboBoxControlLogOption.DefaultValue = "";
            this.comboBoxControlLogOption.ErrorProviderBuddy = null;
            this.comboBoxControlLogOption.Force = true;
            this.comboBoxControlLogOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HOLD;
            this.comboBoxControlLogOption.Name = "comboBoxControlLogOption";
            this.comboBoxControlLogOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ALIAS;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // labelControlZ
            // 
            this.labelControlZ.BuddyControl = this.comboBoxControlZ;
            resources.ApplyResources(this.labelControlZ, "labelControlZ");
            this.labelControlZ.Name = "labelControlZ";
            // 
            // labelControlY
            // 
            this.labelControlY.BuddyControl = this.comboBoxControlY;
            resources.ApplyResources(this.labelControlY, "labelControlY");
            this.labelControlY.Name = "labelControlY";
            // 
            // labelControlX
            // 
            this.labelControlX.BuddyControl = this.comboBoxControlX;
            resources.ApplyResources(this.labelControlX, "labelControlX");
            this.labelControlX.Name = "labelControlX";
            // 
            // labelControlChannel
            // 
            this.labelControlChannel.BuddyControl = this.comboBoxControlChannel;
            resources.ApplyResources(this.labelControlChannel, "labelControlChannel");
            this.labelControlChannel.Name = "labelControlChannel";
            // 
            // m_Label_CellSizeXY
            // 
            this.m_Label_CellSizeXY.BuddyControl = this.editRealControlCellSize;
            resources.ApplyResources(this.m_Label_CellSizeXY, "m_Label_CellSizeXY");
            this.m_Label_CellSizeXY.Name = "m_Label_CellSizeXY";
            // 
            // m_Label_OutputVoxelFile
            // 
            this.m_Label_OutputVoxelFile.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            resources.ApplyResources(this.m_Label_OutputVoxelFile, "m_Label_OutputVoxelFile");
            this.m_Label_OutputVoxelFile.Name = "m_Label_OutputVoxelFile";
            // 
            // m_Label_CellSizeZ
            // 
            this.m_Label_CellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
            resources.ApplyResources(this.m_Label_CellSizeZ, "m_Label_CellSizeZ");
            this.m_Label_CellSizeZ.Name = "m_Label_CellSizeZ";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IDW_3D_ESRI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.editIntControlCellsToExtend;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "CELLS_TO_EXTEND";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.editRealControlCellSize;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "XY_CELL_SIZE";
            realParameter2.BuddyControl = this.editRealControlCellSizeZ;
            realParameter2.DefaultValue = -1E+32;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "Z_CELL_SIZE";
            realParameter3.BuddyControl = this.editRealControlWeightingPower;
            realParameter3.DefaultValue = 2;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "WEIGHT_POWER";
            realParameter4.BuddyControl = this.editRealControlWeightingSlope;
            realParameter4.DefaultValue = 1;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "WEIGHT_SLOPE";
            realParameter5.BuddyControl = this.editRealControlSearchRadius;
            realParameter5.DefaultValue = -1E+32;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "SEARCH_RADIUS";
            realParameter6.BuddyControl = this.editRealControlBlankingDistance;
            realParameter6.DefaultValue = -1E+32;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "BLANKING_DISTANCE";
            realParameter7.BuddyControl = this.editRealControlLogMinimum;
            realParameter7.DefaultValue = 1;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "LOG_MINIMUM";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7};
            stringParameter1.BuddyControl = this.comboBoxControlX;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "XCHANNEL";
            stringParameter2.BuddyControl = this.comboBoxControlY;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "YCHANNEL";
            stringParameter3.BuddyControl = this.comboBoxControlZ;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "ZCHANNEL";
            stringParameter4.BuddyControl = this.comboBoxControlChannel;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "DATACHANNEL";
            stringParameter5.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "OUTPUT_VOXEL_FILE";
            stringParameter6.BuddyControl = this.comboBoxControlLogOption;
            stringParameter6.DefaultValue = "0";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "LOG_OPTION";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6};
            // 
            // labelControlWeightingPower
            // 
            this.labelControlWeightingPower.BuddyControl = this.editRealControlWeightingPower;
            resources.ApplyResources(this.labelControlWeightingPower, "labelControlWeightingPower");
            this.labelControlWeightingPower.Name = "labelControlWeightingPower";
            // 
            // labelControlWeightingSlope
            // 
            this.labelControlWeightingSlope.BuddyControl = this.editRealControlWeightingSlope;
            resources.ApplyResources(this.labelControlWeightingSlope, "labelControlWeightingSlope");
            this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
            // 
            // labelControlSearchRadius
            // 
            this.labelControlSearchRadius.BuddyControl = this.editRealControlSearchRadius;
            resources.ApplyResources(this.labelControlSearchRadius, "labelControlSearchRadius");
            this.labelControlSearchRadius.Name = "labelControlSearchRadius";
            // 
            // labelControlLogMinimum
            // 
            this.labelControlLogMinimum.BuddyControl = this.editRealControlLogMinimum;
            resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
            this.labelControlLogMinimum.Name = "labelControlLogMinimum";
            // 
            // labelControlBlankingDistance
            // 
            this.labelControlBlankingDistance.BuddyControl = this.editRealControlBlankingDistance;
            resources.ApplyResources(this.labelControlBlankingDistance, "labelControlBlankingDistance");
            this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
            // 
            // labelControlLogOption
            // 
            this.labelControlLogOption.BuddyControl = this.comboBoxControlLogOption;
            resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
            this.labelControlLogOption.Name = "labelControlLogOption";
            // 
            // labelControlCellsToExtend
            // 
            this.labelControlCellsToExtend.BuddyControl = this.editIntControlCellsToExtend;
            resources.ApplyResources(this.labelControlCellsToExtend, "labelControlCellsToExtend");
            this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
            // 
            // VoxelIDWGriddingESRI
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlWeightingPower);
            this.Controls.Add(this.editRealControlWeightingSlope);
            this.Controls.Add(this.labelControlWeightingSlope);
            this.Controls.Add(this.editRealControlWeightingPower);
            this.Controls.Add(this.editRealControlSearchRadius);
            this.Controls.Add(this.labelControlSearchRadius);
            this.Controls.Add(this.editRealControlBlankingDistance);
            this.Controls.Add(this.editRealControlLogMinimum);
            this.Controls.Add(this.comboBoxControlLogOption);
            this.Controls.Add(this.labelControlLogMinimum);
            this.Controls.Add(this.labelControlBlankingDistance);
            this.Controls.Add(this.labelControlLogOption);
            this.Controls.Add(this.labelControlCellsToExtend);
            this.Controls.Add(this.editIntControlCellsToExtend);
            this.Controls.Add(this.editRealControlCellSizeZ);
            this.Controls.Add(this.m_Label_CellSizeZ);
            this.Controls.Add(this.editRealControlCellSize);
            this.Controls.Add(this.m_Label_CellSizeXY);
            this.Controls.Add(this.m_Label_OutputVoxelFile);
            this.Controls.Add(this.m_FileEdit_OutputVoxelFile);
            this.Controls.Add(this.labelControlZ);
            this.Controls.Add(this.comboBoxControlZ);
            this.Controls.Add(this.labelControlY);
            this.Controls.Add(this.comboBoxControlY);
            this.Controls.Add(this.labelControlX);
            this.Controls.Add(this.comboBoxControlX);
            this.Controls.Add(this.labelControlChannel);
            this.Controls.Add(this.comboBoxControlChannel);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "VoxelIDWGriddingESRI";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
