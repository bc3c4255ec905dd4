/*
 * Collects the fields and inverse-distance gridding settings for a table the user picks, grids the
 * table's points into a new grid file, and loads that file as a raster. Run drives the flow.
 * InitializeForm picks the table and fills the combos. Then either the dialog is shown or, in a
 * scripted run, the controls are filled from the INI. Execute then validates the settings, fills
 * in defaults, passes the parameters to the gridder through a registry, applies any log conversion
 * row by row, and writes the image. The cached XY extents and point count are shared by Execute,
 * the calculator buttons and the default helpers, and GetDataXYRange loads them lazily behind the
 * 1.0e32 sentinel. The table handle opened in InitializeForm serves validation, range loading and
 * Execute, and Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GridUtils
{
    /// <remarks>
    /// This command invokes the Inverse Weighted Distance(IDW) gridding algorithm and grids the selected point or
    /// XYZ trace data.  At minimum, the data fields to be gridded and the file name of the output grid must be defined.  The input
    /// X and Y fields are not needed if the active database table is a trace data table (data type = Xyz).<br></br><br></br>
    /// MORE INFO: WEIGHTED AVERAGE: The closer the data point is to the grid node, the more weight it is assigned.  The calculation
    /// of the weight involves two factors: the weighting power and the weighting slope, adjusting weightings can change the shape of the
    /// fit.  Lower power values will use more data from distant cells.  Higher slope values will give a steeper weighting drop off.<br></br><br></br>
    /// SEARCH RADIUS: The radius of the circle that contains all the data points used to calculate the value of the grid.<br></br><br></br>
    /// BLANKING DISTANCE: If no data is found within a distance specified by the BLANKING_DISTANCE parameter, then the output
    /// value is assigned a null.<br></br><br></br>
    /// LOG OPTION: Linear algorithm will grid using linear space.  Log algorithm preforms its calculations in log space.  The
    /// resulting grid can then be saved as linear or log.<br></br><br></br>
    /// LOG MINIMUM: The minimum value allowed by the log transform.<br></br><br></br>
    /// EXAMPLE: gridding.idw {id, TITLE="Gridding"}
    /// </remarks>
    [Translation("core", "GX/Grid")]
    public class IDWGriddingESRI : BaseForm
    {
        /// <summary>
        /// minimumX keeps 1.0e32 until GetDataXYRange loads the extents, so this value also marks
        /// "range not loaded yet". The max fields start very low so that any real range replaces
        /// them.
        /// </summary>
        private double minimumX = 1.0e32;
        /// <summary>
        /// One RangeXYZ call fills this field together with the max fields and numXY, so these
        /// values only mean something once minimumX has left its sentinel.
        /// </summary>
        private double minimumY = 1.0e32;
        private double maximumX = -9.0e31;
        private double maximumY = -9.0e31;
        /// <summary>
        /// Point count from RangeXYZ, used as the divisor when DefaultCellSize spreads the data
        /// extent over the points.
        /// </summary>
        private int numXY;
        /// <summary>
        /// Stays -1 unless the user picks a table. Type 1 is handled as a table without its own X
        /// and Y fields.
        /// </summary>
        private int tableType = -1;
        /// <summary>
        /// Table handle set in InitializeForm and used by bValidateDialog, GetDataXYRange and
        /// Execute.
        /// </summary>
        private CARCDB hARCDB;
        /// <summary>
        /// The INI component is constructed with this container, so it belongs to it.
        /// </summary>
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControlY;
        private ComboBoxControl comboBoxControlY;
        private LabelControl labelControlX;
        private ComboBoxControl comboBoxControlX;
        private ComboBoxControl comboBoxControlChannel;
        private LabelControl labelControlChannel;
        private FileEditControl fileEditControlGrid;
        private LabelControl labelControlGrid;
        private EditRealControl editRealControlWeightingPower;
        private LabelControl labelControlWeightingSlope;
        private EditRealControl editRealControlWeightingSlope;
        private LabelControl labelControlWeightingPower;
        private LabelControl labelControlSearchRadius;
        private EditRealControl editRealControlSearchRadius;
        private LabelControl labelControlBlankingDistance;
        private EditRealControl editRealControlBlankingDistance;
        private EditRealControl editRealControlCellSize;
        private LabelControl labelControlCellSize;
        private LabelControl labelControlCellsToExtend;
        private EditIntControl editIntControlCellsToExtend;
        private EditRealControl editRealControlLogMinimum;
        private ComboBoxControl comboBoxControlLogOption;
        private LabelControl labelControlLogMinimum;
        private LabelControl labelControlLogOption;
        /// <summary>
        /// Binds each control to a named parameter in the IDW_GRIDDING group. RefreshControl
        /// restores one control, RefreshControls restores all of them, and
        /// SyncDiskToMatchCurrentControls saves them.
        /// </summary>
        private INI ini;

        /// <summary>
        /// Only builds the controls. The other constructor also passes pGeo on to BaseForm.
        /// </summary>
        public IDWGriddingESRI()
        {
            this.InitializeComponent();
        }

        public IDWGriddingESRI(System.IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// hARCDB is disposed on both the disposing and the finalizer path, not only when disposing
        /// is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.hARCDB != null)
                this.hARCDB.Dispose();

            // Managed components are released only on the disposing path, unlike hARCDB above.
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the table and field lists before the dialog shows. Any abort thrown here reaches
        /// the catch blocks in Run.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            CLST hARCDBFLD = null;
            // The finally must run so the field list is freed and EndGrowFormDuringTranslation
            // always pairs with StartGrowFormDuringTranslation.
            try
            {
                // The returned handle is stored in the field so that later validation and gridding
                // work against the same table.
                this.hARCDB = CARCDB.SelTblExGUI(ref this.tableType);

                // -1 means the table selection was cancelled. A real type with a null handle means
                // no table can be gridded.
                if (this.tableType == -1)
                {
                    // No return follows Cancel or Abort. The code below therefore depends on these
                    // calls leaving the method, as the summary notes for aborts.
                    CSYS.Cancel();
                }
                else if (this.hARCDB == null)
                {
                    CSYS.Abort(_("there is no table available that can be gridded."));
                }

                // The same sorted field list fills the X, Y and data combos. It is freed in the
                // finally once the combos are filled.
                hARCDBFLD = CLST.Create(128);
                // Fills the list with the table's field names, which are then offered in every
                // field combo.
                this.hARCDB.FieldLST(hARCDBFLD);
                // Sorting once here gives all three combos the same order.
                hARCDBFLD.Sort(0, 0);

                // Type 1 tables take their X and Y from the table itself, so those combos are not
                // filled or restored from the INI.
                if (this.tableType != 1)
                {
                    this.comboBoxControlX.Init(hARCDBFLD, 0);
                    this.comboBoxControlY.Init(hARCDBFLD, 0);

                    // Restoring after Init lets the saved field name be matched against the list
                    // that was just filled.
                    this.ini.RefreshControl(this.comboBoxControlX);
                    this.ini.RefreshControl(this.comboBoxControlY);
                }

                this.comboBoxControlChannel.Init(hARCDBFLD, 0);

                // The data field is restored for every table type, because it is needed whether or
                // not X and Y come from the table.
                this.ini.RefreshControl(this.comboBoxControlChannel);
                
                
                // Hiding the X and Y rows alone would leave a gap, so the block below also shifts
                // the controls beneath them.
                if (this.tableType == 1)
                {
                    //Hide all references to the X and Y fields
                    this.comboBoxControlX.Enabled = false;
                    // Each control is disabled as well as hidden, so it cannot take focus or
                    // input.
                    this.comboBoxControlX.Hide();
                    this.comboBoxControlY.Enabled = false;
                    this.comboBoxControlY.Hide();
                    this.labelControlX.Enabled = false;
                    this.labelControlX.Hide();
                    this.labelControlY.Enabled = false;
                    this.labelControlY.Hide();

                    //Move the rest of the interface up to fill the gap
                    int deltaTop = this.labelControlChannel.Top - this.labelControlX.Top;

                    // deltaTop is the distance from the X label down to the data label, so the
                    // data row lands where the X row was. For example, with the X label at 10 and
                    // the data label at 60, every control below moves up 50 and their spacing is
                    // kept.
                    this.labelControlChannel.Top -= deltaTop;
                    this.labelControlGrid.Top -= deltaTop;
                    this.labelControlCellSize.Top -= deltaTop;
                    this.labelControlWeightingPower.Top -= deltaTop;
                    this.labelControlWeightingSlope.Top -= deltaTop;
                    this.labelControlSearchRadius.Top -= deltaTop;
                    this.labelControlBlankingDistance.Top -= deltaTop;
                    this.labelControlCellsToExtend.Top -= deltaTop;
                    this.labelControlLogOption.Top -= deltaTop;
                    this.labelControlLogMinimum.Top -= deltaTop;

                    this.comboBoxControlChannel.Top -= deltaTop;
                    this.fileEditControlGrid.Top -= deltaTop;
                    this.editRealControlCellSize.Top -= deltaTop;
                    this.editRealControlWeightingPower.Top -= deltaTop;
                    this.editRealControlWeightingSlope.Top -= deltaTop;
                    this.editRealControlSearchRadius.Top -= deltaTop;
                    this.editRealControlBlankingDistance.Top -= deltaTop;
                    this.editIntControlCellsToExtend.Top -= deltaTop;
                    this.comboBoxControlLogOption.Top -= deltaTop;
                    this.editRealControlLogMinimum.Top -= deltaTop;

                    // The form shrinks by the same amount so no empty band remains at the bottom.
                    // The width is unchanged.
                    this.Size = new System.Drawing.Size(this.Width, this.Height - deltaTop);
                }

                // The alias is the option code that Execute parses as an int. 0 is linear,
                // negative codes save as linear, positive codes save as log, and ±2 are the
                // log-linear variants.
                this.comboBoxControlLogOption.AddItem(_("linear"), TranslateForm._n("0"));
                this.comboBoxControlLogOption.AddItem(_("log, save as linear"), TranslateForm._n("-1"));
                this.comboBoxControlLogOption.AddItem(_("log-linear, save as linear"), TranslateForm._n("-2"));
                this.comboBoxControlLogOption.AddItem(_("log, save as log"), TranslateForm._n("1"));
                this.comboBoxControlLogOption.AddItem(_("log-linear, save as log"), TranslateForm._n("2"));

                // Restored only after the five items exist. The INI default "0" selects linear.
                this.ini.RefreshControl(this.comboBoxControlLogOption);
            }
            finally
            {
                // The list is still null if an exception came before CLST.Create, so the null
                // check is needed.
                if (hARCDBFLD != null)
                    hARCDBFLD.Dispose();

                this.EndGrowFormDuringTranslation();
            }
        }

        /// <summary>
        /// Just a hook to allow the override of the bValidateDialog from BaseForm
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Checks run only after the base checks pass. Every failure is still added to
            // strINIError, so the scripted path gets every message at once.
            bool valid = true;

            // A base failure marks the dialog invalid and skips every check below.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                valid = false;

            if (valid)
            {
                // X and Y are only checked for tables that need them, matching the hidden combos
                // for type 1.
                if (this.tableType != 1)
                {
                    // Any result other than 1 counts as a missing field.
                    if (this.hARCDB.iExistField(this.comboBoxControlX.strGetValue()) != 1)
                    {
                        valid = false;
                        string message = _("The selected X field does not exist in the table");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.comboBoxControlX, message);
                        }
                        // The message is appended whether or not the error provider is used, so
                        // Execute still receives the text.
                        strINIError = strINIError + this.comboBoxControlX.FormatINIErrorString(message);
                    }
                    if (this.hARCDB.iExistField(this.comboBoxControlY.strGetValue()) != 1)
                    {
                        valid = false;
                        string message = _("The selected Y field does not exist in the table");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.comboBoxControlY, message);
                        }
                        strINIError = strINIError + this.comboBoxControlY.FormatINIErrorString(message);
                    }
                }

                // A blank control reads as DEF.rDUMMY, which the check below tests for.
                double searchRadius = this.editRealControlSearchRadius.dGetValue();
                double blankingDistance = this.editRealControlBlankingDistance.dGetValue();

                // The blanking check is skipped when either value is left as DEF.rDUMMY, because
                // Execute computes those defaults later.
                if ((searchRadius != DEF.rDUMMY) && (blankingDistance != DEF.rDUMMY) && (blankingDistance > searchRadius))
                {
                    valid = false;
                    string message = _("The blanking distance should be set smaller than the search radius or it will have no effect.");
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlBlankingDistance, message);
                    }
                    strINIError = strINIError + this.editRealControlBlankingDistance.FormatINIErrorString(message);
                }
            }

            return valid;
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts at OK so the scripted path, which never shows the dialog, still reaches
            // Execute.
            DialogResult dialogResult = DialogResult.OK;

            // InitializeForm or ShowDialog may throw an ApplicationException with an empty message
            // to mean cancel. Any other message aborts.
            try
            {
                this.InitializeForm();

                // With no interactive session the dialog never shows, and the settings come from
                // the INI alone.
                if (CSYS.iInteractive() != 0)
                    dialogResult = this.ShowDialog();
                else
                    this.ini.RefreshControls();
            }
            catch (ApplicationException e)
            {
                // A non-empty message aborts the command. An empty one is treated as cancel, and
                // Execute is then skipped.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    dialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ge)
            {
                // Any other exception has its message wrapped by CreateGXFailureMessage before the
                // abort.
                CSYS.Abort(this.CreateGXFailureMessage(ge.Message));
            }

            // Execute runs only on OK. Its exceptions turn into CSYS.Abort unless the message is
            // empty.
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception e)
                {
                    // An exception with an empty message ends the command quietly, with no abort.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs in this order: validate, read the controls, load the range, fill in defaults, size
        /// the grid, grid, convert, delete any old file, write the new one, then load it.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            // The error provider is off here because the dialog may never have been shown in a
            // scripted run.
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            string sX = this.comboBoxControlX.strGetName();
            string sY = this.comboBoxControlY.strGetName();
            string sZ = this.comboBoxControlChannel.strGetName();
            double cellSize = this.editRealControlCellSize.dGetValue();
            double weightingPower = this.editRealControlWeightingPower.dGetValue();
            double weightingSlope = this.editRealControlWeightingSlope.dGetValue();
            double searchRadius = this.editRealControlSearchRadius.dGetValue();
            double blankingDistance = this.editRealControlBlankingDistance.dGetValue();
            int cellsToExtend = this.editIntControlCellsToExtend.iGetValue();
            // sGridName keeps its qualifiers for CIMG.CreateNewFile and LoadRaster. The stripped
            // copy is used only for the File.Exists and File.Delete calls.
            string sGridName = this.fileEditControlGrid.strFilePath();
            string sGridNameStripped = sGridName;
            // The alias is one of "0", "-1", "-2", "1" or "2". A value that int.Parse cannot read
            // throws, and Run's catch turns that into an abort.
            int logOption = int.Parse(this.comboBoxControlLogOption.strGetValue());
            double logMinimum = this.editRealControlLogMinimum.dGetValue();

            FileUtil.strStripQualifiers(ref sGridNameStripped);

            //Get the default X-Y extents of the data
            this.minimumX = 1.0e32;
            // Resetting minimumX on the line above makes GetDataXYRange reload, so field choices
            // changed after a calculator button press are used.
            this.GetDataXYRange();

            // The sentinel survives when GetDataXYRange found a missing field and returned after
            // showing its message box.
            if (this.minimumX == 1.0e32)
            {
                CSYS.Abort(_("Unable to determine the XY range of the data."));
            }

            // An empty cell size falls back to DefaultCellSize, which uses the same cached
            // extents.
            if (cellSize == DEF.rDUMMY)
            {
                // The range is known to be loaded at this point, so DefaultCellSize will not
                // return DEF.rDUMMY for a missing range.
                cellSize = this.DefaultCellSize();
            }

            // The origin snaps down to a whole number of cells. With minimumX 103.7 and cell 10,
            // originX is 100. A maximum of 187 then gives floor(87/10)+1 = 9 nodes.
            double originX = cellSize * Math.Floor((this.minimumX / cellSize));
            double originY = cellSize * Math.Floor((this.minimumY / cellSize));

            // nRows counts nodes along X and nCols counts nodes along Y. Later calls pass them as
            // CPG.Create(nCols, nRows) and CIMG.CreateNewFile(..., nRows, nCols).
            int nRows = (int)Math.Floor((this.maximumX - originX) / cellSize) + 1;
            int nCols = (int)Math.Floor((this.maximumY - originY) / cellSize) + 1;

            // The default search radius is based on the grid before it is extended.
            if (searchRadius == DEF.rDUMMY)
                searchRadius = this.DefaultSearchRadius(nRows, nCols, cellSize);

            // A blank cells-to-extend value means no padding.
            if (cellsToExtend == DEF.iDUMMY)
                cellsToExtend = 0;

            // Padding goes on both sides. With 2 cells to extend, each count grows by 4 and the
            // origin moves back 2 cells.
            nRows += (2 * cellsToExtend);
            nCols += (2 * cellsToExtend);
            originX -= (cellSize * cellsToExtend);
            originY -= (cellSize * cellsToExtend);
            
            // Every handle starts as null so the finally disposes only what was actually created.
            CPG gridIDW = null;
            CIPJ ipj = null;
            CIMG cImgOut = null;
            CREG registry = null;
            CDAT dat = null;
            CVV vv = null;

            try
            {
                CSYS.Progress(1);
                // This is the same field-name triple that the extent was read from, now turned
                // into the input for the gridder.
                dat = this.hARCDB.CreateDAT(
                    sX,
                    sY,
                    sZ);

                ipj = CIPJ.Create();
                // The table's projection is copied here and later attached to the output image.
                this.hARCDB.GetIPJ(ipj);

                // LOG is on for every non-zero option. LOG_NEGATIVE is on only for the log-linear
                // options ±2.
                int logArg = (logOption == 0) ? 0 : 1;
                int logNegative = ((logOption == -2) || (logOption == 2)) ? 1 : 0;
                registry = CREG.Create(32);

                // The same cellSize is used for both axes, so the cells are square.
                registry.SetReal("X0", originX);
                registry.SetReal("Y0", originY);
                registry.SetReal("DX", cellSize);
                registry.SetReal("DY", cellSize);

                registry.SetReal("WT_POWER", weightingPower);
                registry.SetReal("WT_SLOPE", weightingSlope);
                registry.SetReal("SEARCH_RADIUS", searchRadius);
                // The search radius has had its default filled in. The blanking distance is passed
                // on exactly as read, DEF.rDUMMY included.
                registry.SetReal("BLANKING_DISTANCE", blankingDistance);

                registry.SetInt("LOG", logArg);
                registry.SetInt("LOG_BASE", 0);
                registry.SetInt("LOG_NEGATIVE", logNegative);
                // LOG_MINIMUM is set for every option, including linear.
                registry.SetReal("LOG_MINIMUM", logMinimum);

                gridIDW = CPG.Create(nCols, nRows, 5);

                // The gridder fills gridIDW in place, and that buffer is then converted and
                // written out.
                CPGU.IDWGriddingDAT(gridIDW, dat, registry);

                // Options 0 and 1 keep the gridder output as it is. The others are converted row
                // by row before the write.
                if ((logOption != 0) && (logOption != 1))
                {
                    // One buffer is reused for every row.
                    vv = CVV.CreateExt(5, 0);

                    // Each of the nCols rows holds nRows values, so each row runs along X at one Y
                    // position.
                    for (int i = 0; i < nCols; i++)
                    {
                        gridIDW.ReadRow(i, 0, nRows, vv);

                        // Option 2 inverts with the log-linear flag and then logs again in plain
                        // log form.
                        if (logOption == 2)
                        {
                            vv.InvLog(0, 1, logMinimum);
                            vv.Log(0, 0, logMinimum);
                        }
                        else if (logOption == -1)
                        {
                            // Option -1 applies the plain inverse log, so log-space results are
                            // saved as linear values, as its combo label says.
                            vv.InvLog(0, 0, logMinimum);
                        }
                        else if (logOption == -2)
                        {
                            // Option -2 applies the inverse with the log-linear flag set, matching
                            // LOG_NEGATIVE = 1 in the registry.
                            vv.InvLog(0, 1, logMinimum);
                        }

                        // Each converted row is written back to the same row index it was read
                        // from.
                        gridIDW.WriteRow(i, 0, nRows, vv);
                    }
                }

                // An existing grid file at the path is deleted before the new one is created.
                if (File.Exists(sGridNameStripped))
                {
                    // The delete uses the stripped path, because the qualified name may not be a
                    // plain file path.
                    File.Delete(sGridNameStripped);
                }

                CSYS.Progress(0);

                /* Write out the result. */
                cImgOut = CIMG.CreateNewFile(5,
                    1,
                    nRows,
                    nCols,
                    sGridName);

                // The image is disposed and nulled right away so the grid is written before
                // LoadRaster, and so the finally does not dispose it twice.
                cImgOut.SetPG(gridIDW);
                cImgOut.SetIPJ(ipj);
                cImgOut.SetInfo(cellSize, cellSize, originX, originY, 0.0);
                cImgOut.Dispose();
                cImgOut = null;

                // Loads the raster from the qualified name it was written to, and only after the
                // image above has been disposed.
                CARCMAP.LoadRaster(sGridName);
            }
            finally
            {
                // Runs on both success and failure, and skips any handle that was never created.
                if (vv != null)
                    vv.Dispose();
                if (gridIDW != null)
                    gridIDW.Dispose();
                if (ipj != null)
                    ipj.Dispose();
                if (cImgOut != null)
                    cImgOut.Dispose();
                if (registry != null)
                    registry.Dispose();
                if (dat != null)
                    dat.Dispose();
            }
        }

        /// <summary>
        /// Because m_btnOK has DialogResult OK, the form would close after this handler runs.
        /// Setting None here cancels that close.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult None keeps the dialog open after a failed check. The INI is saved
                // only after the checks pass.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Values are saved only after the checks pass, so invalid settings never reach the
                // INI.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ge)
            {
                if (ge.Message.Length > 0)
                {
                    // An exception with an empty message shows no box, but the dialog still stays
                    // open.
                    MessageBox.Show(ge.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The error state is cleared so a later OK press starts fresh.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void editRealControlCellSize_BtnClick(object sender, EventArgs e)
        {
            // This can insert DEF.rDUMMY when the range cannot be loaded, for example after the
            // missing-field message box.
            this.editRealControlCellSize.SetValue(this.DefaultCellSize());
        }

        private void editRealControlSearchRadius_BtnClick(object sender, EventArgs e)
        {
            // Gives the radius Execute would compute before padding, for the cell size currently
            // in the dialog.
            this.editRealControlSearchRadius.SetValue(this.DefaultSearchRadiusInDialog());
        }

        private void editRealControlBlankingDistance_BtnClick(object sender, EventArgs e)
        {
            // Fills in four times the current or default cell size.
            this.editRealControlBlankingDistance.SetValue(this.DefaultBlankingDistance());
        }

        /// <summary>
        /// shift ends as the tempShift paired with the first node count that is at least the
        /// smaller dimension. For example, a 20-node minimum with cell 25 returns 4 * 4 * 25 = 400.
        /// </summary>
        private double DefaultSearchRadius(int nX, int nY, double cellSize)
        {
            // Starting at int.MaxValue guarantees that the first qualifying tempShift replaces it.
            // Later, larger tempShift values fail the shift > tempShift test.
            int shift = int.MaxValue;
            int tempShift = 1;
            int nodes = 8;
            int minimumDimension;

            minimumDimension = Math.Min(nX, nY);

            while (true)
            {
                // For a minimum dimension of 16: the pass at nodes 8 sets nothing, nodes 16 sets
                // shift to 2, nodes 32 leaves it at 2 and breaks, so the result is 8 × cellSize.
                // Any dimension of 8 or less gives shift 1, or 4 cells.
                if (minimumDimension <= nodes && shift > tempShift)
                {
                    shift = tempShift;
                }
                // The loop ends as soon as nodes exceeds the dimension. By then shift has always
                // been set, because that same pass met nodes >= dimension.
                if (nodes > minimumDimension)
                {
                    break;
                }
                nodes *= 2;
                tempShift *= 2;
            }

            return 4.0 * shift * cellSize;
        }

        /// <summary>
        /// Returns DEF.rDUMMY when no range can be loaded. Callers must check for it before doing
        /// any division.
        /// </summary>
        private double DefaultCellSize()
        {
            double cellSize = 1.0;

            // Loads the extent only if no earlier call has loaded it.
            if (this.minimumX == 1.0e32)
            {
                this.GetDataXYRange();
            }

            if (this.minimumX == 1.0e32)
            {
                return DEF.rDUMMY;
            }

            // Single-point data gets cell 1. A line of data uses a quarter of its length per
            // point.
            if ((this.minimumX == this.maximumX) && (this.minimumY == this.maximumY))
            {
                cellSize = 1.0;
            }
            else if (this.minimumX == this.maximumX)
            {
                // For a vertical line from Y 0 to 100 with 50 points, the cell size is 0.25 × 100
                // / 50 = 0.5.
                cellSize = 0.25 * (this.maximumY - this.minimumY) / this.numXY;
            }
            else if (this.minimumY == this.maximumY)
            {
                // Same rule as the vertical case, using the X span for a horizontal line.
                cellSize = 0.25 * (this.maximumX - this.minimumX) / this.numXY;
            }
            else
            {
                // For example, a 1000 by 400 extent with 100 points gives 0.25 * sqrt(400000/100)
                // ≈ 15.81 before CMATH.rRound.
                cellSize = 0.25 * Math.Sqrt((this.maximumX - this.minimumX) * (this.maximumY - this.minimumY) / this.numXY);
            }

            cellSize = CMATH.rRound(cellSize, 2);

            return cellSize;
        }

        //Load the XY range of the data
        private void GetDataXYRange()
        {
            // Loads only once. Field changes made after the first load do not refresh the cached
            // extents.
            if (this.minimumX != 1.0e32)
                return;

            CDAT dat = null;

            try
            {
                string sX = this.comboBoxControlX.strGetValue();
                string sY = this.comboBoxControlY.strGetValue();
                string sZ = this.comboBoxControlChannel.strGetValue();

                // The message box returns without throwing, so the extents keep the sentinel and
                // callers detect that case.
                if (this.tableType != 1)
                {
                    // Type 1 tables are exempt because their X and Y come from the table itself.
                    if (string.IsNullOrEmpty(sX) || string.IsNullOrEmpty(sY))
                    {
                        string sMessageTitle = _("Get Data XY Range");
                        string sMessageText = _("The X and Y fields must be defined.");
                        MessageBox.Show(sMessageText, sMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                
                if (string.IsNullOrEmpty(sZ))
                {
                    string sMessageTitle = _("Get Data XY Range");
                    string sMessageText = _("The data field must be defined.");
                    MessageBox.Show(sMessageText, sMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The Z field is passed as well, so the data object matches the one Execute
                // builds.
                dat = this.hARCDB.CreateDAT(
                    sX,
                    sY,
                    sZ);

                double minZ = 0.0;
                double maxZ = 0.0;
                // The Z range is read only to satisfy the call. Only the XY extents and the point
                // count are kept.
                dat.RangeXYZ(ref this.minimumX,
                    ref this.minimumY,
                    ref minZ,
                    ref this.maximumX,
                    ref this.maximumY,
                    ref maxZ,
                    ref this.numXY);
            }
            finally
            {
                // Released whether RangeXYZ succeeded or threw.
                if (dat != null)
                    dat.Dispose();
            }
        }

        //This function computes the default SearchRadius from within the dialog
        private double DefaultSearchRadiusInDialog()
        {
            // Repeats Execute's grid sizing without the padding, because Execute also computes its
            // default radius before it extends the grid.
            double cellSize = 0;
            double originX = 0;
            double originY = 0;
            int nRows = 0;
            int nCols = 0;

            //Get the X-Y extents of the data
            this.GetDataXYRange();

            //If set to default use optimal algorithm
            cellSize = this.editRealControlCellSize.dGetValue();
            // A blank cell size is replaced by the computed default for this calculation only, and
            // the control is left unchanged.
            if (cellSize == DEF.rDUMMY)
            {
                cellSize = this.DefaultCellSize();
            }

            // Stops before the divisions below when no cell size could be found.
            if (cellSize == DEF.rDUMMY)
            {
                return DEF.rDUMMY;
            }

            originX = cellSize * Math.Floor((this.minimumX / cellSize));
            originY = cellSize * Math.Floor((this.minimumY / cellSize));

            nRows = (int)Math.Floor((this.maximumX - originX) / cellSize) + 1;
            nCols = (int)Math.Floor((this.maximumY - originY) / cellSize) + 1;

            return this.DefaultSearchRadius(nRows, nCols, cellSize);
        }

        private double DefaultBlankingDistance()
        {
            // For example, a cell of 25 gives a blanking distance of 100. That equals 4 ×
            // cellSize, the smallest value DefaultSearchRadius can return for the same cell, so
            // this default never exceeds the default radius and passes validation.
            double cellSize = this.editRealControlCellSize.dGetValue();
            if (cellSize == DEF.rDUMMY)
            {
                cellSize = this.DefaultCellSize();
            }

            // When no range can be loaded, DefaultCellSize returns DEF.rDUMMY, and this product
            // then scales that sentinel rather than a real cell size.
            return 4.0 * cellSize;
        }

        /// <summary>
        /// Builds every control and binds each one to its INI parameter. It also wires the three
        /// calculator buttons and the OK click handler. Cell size, search radius and blanking
        /// distance default to -1.0E+32 in both the control and the INI parameter, LOG_OPTION
        /// defaults to "0", and LOG_MINIMUM defaults to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDWGriddingESRI));
            Ixritra.GX.Controls.IntParameter intPar_CELLS_TO_EXTEND = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realPar_CELL_SIZE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realPar_WEIGHT_POWER = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realPar_WEIGHT_SLOPE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realPar_SEARCH_RADIUS = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realPar_BLANKING_DISTANCE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realPar_LOG_MINIMUM = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter strPar_GRID = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strPar_CHANNEL = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strPar_LOG_OPTION = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strPar_XCHAN = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strPar_YCHAN = new Ixritra.GX.Controls.StringParameter();
            this.editIntControlCellsToExtend = new Ixritra.GX.Controls.EditIntControl();
            this.editRealControlCellSize = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlWeightingPower = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlWeightingSlope = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlSearchRadius = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlBlankingDistance = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlLogMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlLogOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlX = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlY = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControlChannel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWeightingSlope = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWeightingPower = new Ixritra.GX.Controls.LabelControl();
            this.labelControlSearchRadius = new Ixritra.GX.Controls.LabelControl();
            this.labelControlBlankingDistance = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSize = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlCellsToExtend
            // 
            resources.ApplyResources(this.editIntControlCellsToExtend, "editIntControlCellsToExtend");
            this.editIntControlCellsToExtend.DefaultValue = -2147483647;
            this.editIntControlCellsToExtend.ErrorProviderBuddy = null;
            this.editIntControlCellsToExtend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editIntControlCellsToExtend.MaximumLength = 32767;
            this.editIntControlCellsToExtend.MaximumValue = -2147483647;
            this.editIntControlCellsToExtend.MaximumValueInclusive = true;
            this.editIntControlCellsToExtend.MinimumValue = 0;
            this.editIntControlCellsToExtend.MinimumValueInclusive = true;
            this.editIntControlCellsToExtend.Name = "editIntControlCellsToExtend";
            this.editIntControlCellsToExtend.Required = false;
            // 
            // editRealControlCellSize
            // 
            resources.ApplyResources(this.editRealControlCellSize, "editRealControlCellSize");
            this.editRealControlCellSize.BitmapButton = true;
            this.editRealControlCellSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSize.DefaultValue = -1.0E+32D;
            this.editRealControlCellSize.ErrorProviderBuddy = null;
            this.editRealControlCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlCellSize.MaximumLength = 32767;
            this.editRealControlCellSize.MaximumValue = -1.0E+32D;
            this.editRealControlCellSize.MinimumValue = 0D;
            this.editRealControlCellSize.MinimumValueInclusive = false;
            this.editRealControlCellSize.Name = "editRealControlCellSize";
            this.editRealControlCellSize.Required = false;
            this.editRealControlCellSize.BtnClick += new System.EventHandler(this.editRealControlCellSize_BtnClick);
            // 
            // editRealControlWeightingPower
            // 
            resources.ApplyResources(this.editRealControlWeightingPower, "editRealControlWeightingPower");
            this.editRealControlWeightingPower.ButtonImage = null;
            this.editRealControlWeightingPower.DefaultValue = 2D;
            this.editRealControlWeightingPower.ErrorProviderBuddy = null;
            this.editRealControlWeightingPower.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlWeightingPower.MaximumLength = 32767;
            this.editRealControlWeightingPower.MaximumValue = -1.0E+32D;
            this.editRealControlWeightingPower.MinimumValue = 0D;
            this.editRealControlWeightingPower.Name = "editRealControlWeightingPower";
            // 
            // editRealControlWeightingSlope
            // 
            resources.ApplyResources(this.editRealControlWeightingSlope, "editRealControlWeightingSlope");
            this.editRealControlWeightingSlope.ButtonImage = null;
            this.editRealControlWeightingSlope.DefaultValue = 1D;
            this.editRealControlWeightingSlope.ErrorProviderBuddy = null;
            this.editRealControlWeightingSlope.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlWeightingSlope.MaximumLength = 32767;
            this.editRealControlWeightingSlope.MaximumValue = -1.0E+32D;
            this.editRealControlWeightingSlope.MinimumValue = 0D;
            this.editRealControlWeightingSlope.MinimumValueInclusive = false;
            this.editRealControlWeightingSlope.Name = "editRealControlWeightingSlope";
            // 
            // editRealControlSearchRadius
            // 
            resources.ApplyResources(this.editRealControlSearchRadius, "editRealControlSearchRadius");
            this.editRealControlSearchRadius.BitmapButton = true;
            this.editRealControlSearchRadius.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlSearchRadius.DefaultValue = -1.0E+32D;
            this.editRealControlSearchRadius.ErrorProviderBuddy = null;
            this.editRealControlSearchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlSearchRadius.MaximumLength = 32767;
            this.editRealControlSearchRadius.MaximumValue = -1.0E+32D;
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
            this.editRealControlBlankingDistance.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlBlankingDistance.DefaultValue = -1.0E+32D;
            this.editRealControlBlankingDistance.ErrorProviderBuddy = null;
            this.editRealControlBlankingDistance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlBlankingDistance.MaximumLength = 32767;
            this.editRealControlBlankingDistance.MaximumValue = -1.0E+32D;
            this.editRealControlBlankingDistance.MinimumValue = 0D;
            this.editRealControlBlankingDistance.MinimumValueInclusive = false;
            this.editRealControlBlankingDistance.Name = "editRealControlBlankingDistance";
            this.editRealControlBlankingDistance.Required = false;
            this.editRealControlBlankingDistance.BtnClick += new System.EventHandler(this.editRealControlBlankingDistance_BtnClick);
            // 
            // editRealControlLogMinimum
            // 
            resources.ApplyResources(this.editRealControlLogMinimum, "editRealControlLogMinimum");
            this.editRealControlLogMinimum.ButtonImage = null;
            this.editRealControlLogMinimum.DefaultValue = -1.0E+32D;
            this.editRealControlLogMinimum.ErrorProviderBuddy = null;
            this.editRealControlLogMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editRealControlLogMinimum.MaximumLength = 32767;
            this.editRealControlLogMinimum.MaximumValue = -1.0E+32D;
            this.editRealControlLogMinimum.MinimumValue = 0D;
            this.editRealControlLogMinimum.MinimumValueInclusive = false;
            this.editRealControlLogMinimum.Name = "editRealControlLogMinimum";
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
            this.fileEditControlGrid.ErrorProviderBuddy = null;
            this.fileEditControlGrid.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.IfItExists;
            this.fileEditControlGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid_Files};
            this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.fileEditControlGrid.Name = "fileEditControlGrid";
            // 
            // comboBoxControlChannel
            // 
            resources.ApplyResources(this.comboBoxControlChannel, "comboBoxControlChannel");
            this.comboBoxControlChannel.DataSource = null;
            this.comboBoxControlChannel.DefaultValue = "";
            this.comboBoxControlChannel.ErrorProviderBuddy = null;
            this.comboBoxControlChannel.Force = true;
            this.comboBoxControlChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.comboBoxControlChannel.Name = "comboBoxControlChannel";
            this.comboBoxControlChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlChannel.Required = true;
            // 
            // comboBoxControlLogOption
            // 
            resources.ApplyResources(this.comboBoxControlLogOption, "comboBoxControlLogOption");
            this.comboBoxControlLogOption.DataSource = null;
            this.comboBoxControlLogOption.DefaultValue = "";
            this.comboBoxControlLogOption.ErrorProviderBuddy = null;
            this.comboBoxControlLogOption.Force = true;
            this.comboBoxControlLogOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.comboBoxControlLogOption.Name = "comboBoxControlLogOption";
            this.comboBoxControlLogOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // comboBoxControlX
            // 
            resources.ApplyResources(this.comboBoxControlX, "comboBoxControlX");
            this.comboBoxControlX.DataSource = null;
            this.comboBoxControlX.DefaultValue = "";
            this.comboBoxControlX.ErrorProviderBuddy = null;
            this.comboBoxControlX.Force = true;
            this.comboBoxControlX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.comboBoxControlX.Name = "comboBoxControlX";
            this.comboBoxControlX.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlX.Required = true;
            // 
            // comboBoxControlY
            // 
            resources.ApplyResources(this.comboBoxControlY, "comboBoxControlY");
            this.comboBoxControlY.DataSource = null;
            this.comboBoxControlY.DefaultValue = "";
            this.comboBoxControlY.ErrorProviderBuddy = null;
            this.comboBoxControlY.Force = true;
            this.comboBoxControlY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.comboBoxControlY.Name = "comboBoxControlY";
            this.comboBoxControlY.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlY.Required = true;
            // 
            // labelControlChannel
            // 
            this.labelControlChannel.BuddyControl = this.comboBoxControlChannel;
            resources.ApplyResources(this.labelControlChannel, "labelControlChannel");
            this.labelControlChannel.Name = "labelControlChannel";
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
            this.m_btnOK.BuddyControl = null;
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlX
            // 
            this.labelControlX.BuddyControl = this.comboBoxControlX;
            resources.ApplyResources(this.labelControlX, "labelControlX");
            this.labelControlX.Name = "labelControlX";
            // 
            // labelControlY
            // 
            this.labelControlY.BuddyControl = this.comboBoxControlY;
            resources.ApplyResources(this.labelControlY, "labelControlY");
            this.labelControlY.Name = "labelControlY";
            // 
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // labelControlWeightingSlope
            // 
            this.labelControlWeightingSlope.BuddyControl = this.editRealControlWeightingSlope;
            resources.ApplyResources(this.labelControlWeightingSlope, "labelControlWeightingSlope");
            this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
            // 
            // labelControlWeightingPower
            // 
            this.labelControlWeightingPower.BuddyControl = this.editRealControlWeightingPower;
            resources.ApplyResources(this.labelControlWeightingPower, "labelControlWeightingPower");
            this.labelControlWeightingPower.Name = "labelControlWeightingPower";
            // 
            // labelControlSearchRadius
            // 
            this.labelControlSearchRadius.BuddyControl = this.editRealControlSearchRadius;
            resources.ApplyResources(this.labelControlSearchRadius, "labelControlSearchRadius");
            this.labelControlSearchRadius.Name = "labelControlSearchRadius";
            // 
            // labelControlBlankingDistance
            // 
            this.labelControlBlankingDistance.BuddyControl = this.editRealControlBlankingDistance;
            resources.ApplyResources(this.labelControlBlankingDistance, "labelControlBlankingDistance");
            this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
            // 
            // labelControlCellSize
            // 
            this.labelControlCellSize.BuddyControl = this.editRealControlCellSize;
            resources.ApplyResources(this.labelControlCellSize, "labelControlCellSize");
            this.labelControlCellSize.Name = "labelControlCellSize";
            // 
            // labelControlCellsToExtend
            // 
            this.labelControlCellsToExtend.BuddyControl = this.editIntControlCellsToExtend;
            resources.ApplyResources(this.labelControlCellsToExtend, "labelControlCellsToExtend");
            this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
            // 
            // labelControlLogOption
            // 
            this.labelControlLogOption.BuddyControl = this.comboBoxControlLogOption;
            resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
            this.labelControlLogOption.Name = "labelControlLogOption";
            // 
            // labelControlLogMinimum
            // 
            this.labelControlLogMinimum.BuddyControl = this.editRealControlLogMinimum;
            resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
            this.labelControlLogMinimum.Name = "labelControlLogMinimum";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IDW_GRIDDING";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intPar_CELLS_TO_EXTEND.BuddyControl = this.editIntControlCellsToExtend;
            intPar_CELLS_TO_EXTEND.DefaultValue = 0;
            intPar_CELLS_TO_EXTEND.HelpDescription = "(none)";
            intPar_CELLS_TO_EXTEND.Name = "CELLS_TO_EXTEND";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intPar_CELLS_TO_EXTEND};
            realPar_CELL_SIZE.BuddyControl = this.editRealControlCellSize;
            realPar_CELL_SIZE.DefaultValue = -1.0E+32D;
            realPar_CELL_SIZE.HelpDescription = "(none)";
            realPar_CELL_SIZE.Name = "CELL_SIZE";
            realPar_WEIGHT_POWER.BuddyControl = this.editRealControlWeightingPower;
            realPar_WEIGHT_POWER.DefaultValue = 2D;
            realPar_WEIGHT_POWER.HelpDescription = "(none)";
            realPar_WEIGHT_POWER.Name = "WEIGHT_POWER";
            realPar_WEIGHT_SLOPE.BuddyControl = this.editRealControlWeightingSlope;
            realPar_WEIGHT_SLOPE.DefaultValue = 1D;
            realPar_WEIGHT_SLOPE.HelpDescription = "(none)";
            realPar_WEIGHT_SLOPE.Name = "WEIGHT_SLOPE";
            realPar_SEARCH_RADIUS.BuddyControl = this.editRealControlSearchRadius;
            realPar_SEARCH_RADIUS.DefaultValue = -1.0E+32D;
            realPar_SEARCH_RADIUS.HelpDescription = "(none)";
            realPar_SEARCH_RADIUS.Name = "SEARCH_RADIUS";
            realPar_BLANKING_DISTANCE.BuddyControl = this.editRealControlBlankingDistance;
            realPar_BLANKING_DISTANCE.DefaultValue = -1.0E+32D;
            realPar_BLANKING_DISTANCE.HelpDescription = "(none)";
            realPar_BLANKING_DISTANCE.Name = "BLANKING_DISTANCE";
            realPar_LOG_MINIMUM.BuddyControl = this.editRealControlLogMinimum;
            realPar_LOG_MINIMUM.DefaultValue = 1D;
            realPar_LOG_MINIMUM.HelpDescription = "(none)";
            realPar_LOG_MINIMUM.Name = "LOG_MINIMUM";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realPar_CELL_SIZE,
        realPar_WEIGHT_POWER,
        realPar_WEIGHT_SLOPE,
        realPar_SEARCH_RADIUS,
        realPar_BLANKING_DISTANCE,
        realPar_LOG_MINIMUM};
            strPar_GRID.BuddyControl = this.fileEditControlGrid;
            strPar_GRID.DefaultValue = "";
            strPar_GRID.HelpDescription = "(none)";
            strPar_GRID.Name = "GRID";
            strPar_CHANNEL.BuddyControl = this.comboBoxControlChannel;
            strPar_CHANNEL.DefaultValue = "";
            strPar_CHANNEL.HelpDescription = "(none)";
            strPar_CHANNEL.Name = "CHANNEL";
            strPar_LOG_OPTION.BuddyControl = this.comboBoxControlLogOption;
            strPar_LOG_OPTION.DefaultValue = "0";
            strPar_LOG_OPTION.HelpDescription = "(none)";
            strPar_LOG_OPTION.Name = "LOG_OPTION";
            strPar_XCHAN.BuddyControl = this.comboBoxControlX;
            strPar_XCHAN.DefaultValue = "";
            strPar_XCHAN.HelpDescription = "(none)";
            strPar_XCHAN.Name = "XCHAN";
            strPar_YCHAN.BuddyControl = this.comboBoxControlY;
            strPar_YCHAN.DefaultValue = "";
            strPar_YCHAN.HelpDescription = "(none)";
            strPar_YCHAN.Name = "YCHAN";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strPar_GRID,
        strPar_CHANNEL,
        strPar_LOG_OPTION,
        strPar_XCHAN,
        strPar_YCHAN};
            // 
            // IDWGriddingESRI
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlY);
            this.Controls.Add(this.comboBoxControlY);
            this.Controls.Add(this.labelControlX);
            this.Controls.Add(this.comboBoxControlX);
            this.Controls.Add(this.editRealControlLogMinimum);
            this.Controls.Add(this.comboBoxControlLogOption);
            this.Controls.Add(this.labelControlLogMinimum);
            this.Controls.Add(this.labelControlLogOption);
            this.Controls.Add(this.labelControlCellsToExtend);
            this.Controls.Add(this.editIntControlCellsToExtend);
            this.Controls.Add(this.labelControlChannel);
            this.Controls.Add(this.comboBoxControlChannel);
            this.Controls.Add(this.editRealControlCellSize);
            this.Controls.Add(this.labelControlCellSize);
            this.Controls.Add(this.labelControlBlankingDistance);
            this.Controls.Add(this.editRealControlBlankingDistance);
            this.Controls.Add(this.labelControlSearchRadius);
            this.Controls.Add(this.editRealControlSearchRadius);
            this.Controls.Add(this.editRealControlWeightingPower);
            this.Controls.Add(this.labelControlWeightingSlope);
            this.Controls.Add(this.labelControlWeightingPower);
            this.Controls.Add(this.editRealControlWeightingSlope);
            this.Controls.Add(this.labelControlGrid);
            this.Controls.Add(this.fileEditControlGrid);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_GridUtils_IDWGridding";
            this.Name = "IDWGriddingESRI";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
