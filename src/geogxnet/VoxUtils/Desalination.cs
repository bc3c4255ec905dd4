/*
 * Interactive dialog that reads a whole density voxel into an in-memory pager, shows one vertical
 * slice at a time as a grid in a map, and lets the user digitize two bounding horizons on that
 * slice. It then applies Horizon.Process with the salt density and fill method to the slice.
 * Slices run at constant X or constant Y. The chosen slice is copied into slicePG, drawn through a
 * grid file rewritten for each display, and written back into voxPG whenever processing changes
 * it, which marks the pager dirty. Horizons are kept in a dictionary keyed by slice index, and
 * volume processing walks between neighbouring keyed slices, interpolating horizons for the slices
 * in between. Run must call InitializeForm before any handler uses the horizon vectors or the
 * voxel; the modified pager reaches disk only through SaveOutputVoxel, from the Save button or
 * from Execute after OK.
 */
namespace Ixritra.GX.VoxUtils
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GeoEngine.Core.GXNet;
    using Ixritra.Core;
    using Ixritra.Desktop.GXNet;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;

    /// <summary>
    /// Remove the density attributable to salt from a density voxel.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class Desalination : BaseForm
    {
        private CIPJ voxIPJ;                    // Coordinate IPJ for density voxel
        private CPG voxPG;                      // All density data in voxel
        private CVV voxVVx;                     // Vector containing the X-axis voxel label values
        private CVV voxVVy;                     // Vector containing the Y-axis voxel label values
        private CVV voxVVz;                     // Vector containing the Z-axis voxel label values
        private double voxDX, voxDY, voxDZ;     // X,Y,Z increments
        private double voxX0, voxY0, voxZ0;     // X,Y,Z origins

        private CPG slicePG;                    // Slice being processed
        private CEMAP eMap;                     // Map containing the displayed slice grid
        private CMAP map;                       // The loaded agg_slice map
        private double gridX0, gridY0;          // X,Y origins of the displayed grid
        private double gridDX, gridDY;          // X,Y increments of the displayed grid
        private int nXV, nYV, nZV;              // Number of X,Y,Z samples in the density voxel
        private int nXS, nYS;                   // Number of X,Y samples in the displayed slice grid
        /// <summary>
        /// Kept apart per direction so that switching between X and Y slicing returns to the index
        /// last used in that direction; LoadPagerInformationBasedOnSliceDirection clamps each one
        /// to the new maxSlice.
        /// </summary>
        private int xSlice, ySlice;             // Saved off displayed slice index for each direction
        private int maxSlice;                   // Maximum allowable slice index in the current direction
        /// <summary>
        /// A value of -1 never matches a real index, so it forces
        /// LoadCurrentSliceIntoPagerIfNotAlreadyLoaded to read the slice from voxPG again even when
        /// direction and index look unchanged.
        /// </summary>
        private int pagerSlice = -1;            // The slice index currently in slicePG
        private Direction pagerDirection = Direction.None; // The direction of the slice currently in slicePG

        /// <summary>
        /// Plain file names, so they resolve against the working directory; the map is removed from
        /// the project and deleted on Dispose, and the grid file is deleted and recreated on every
        /// display.
        /// </summary>
        private string mapName = _n("Desalinate.map");
        private string gridName = _n("Slice.grd");
        private string gridGroupName = _n("AGG_Slice");

        /// <summary>
        /// vvX1/vvY1 receive the first digitized line of a slice (when the "Horizon" group is new)
        /// and vvX2/vvY2 the second; after digitizing they hold grid indices, not map coordinates,
        /// and are the vectors handed to each new Horizon.
        /// </summary>
        private CVV vvX1;                   // Vector containing the X-axis of the first horizon
        private CVV vvX2;                   // Vector containing the X-axis of the second horizon
        private CVV vvY1;                   // Vector containing the Y-axis of the first horizon
        private CVV vvY2;                   // Vector containing the Y-axis of the second horizon
        /// <summary>
        /// Keyed by slice index in the current direction only, which is why both direction handlers
        /// clear it when the direction changes.
        /// </summary>
        private Dictionary<int, Horizon> Horizons = new Dictionary<int, Horizon>(); // List of horizons

        private string lastOutputVoxel = string.Empty;
        private int horizonIndex = -1;  // The index of the slice (in the current direction) that we're editing
        /// <summary>
        /// Stays at FillMethod.Interp, the enum's zero value, until fillMethod_SelectedValueChanged
        /// parses a value from the combo box.
        /// </summary>
        private FillMethod fill;        // How to fill-in/draw the top and bottom horizons

        /// <summary>
        /// Set by SetSliceIntoVoxelPager and cleared by SaveOutputVoxel; Execute writes the output
        /// voxel only while it is set, so a Save followed by OK with no further edits does not
        /// write twice.
        /// </summary>
        bool voxelPagerIsDirty;
        /// <summary>
        /// Stays true until InitializeForm has restored the INI values and created the horizon
        /// vectors, so that inputVoxel_FileTextChanged does not reload the voxel while the controls
        /// are still being filled in.
        /// </summary>
        bool isConstructing = true;

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl inputVoxel;
        private Ixritra.GX.Controls.LabelControl inputVoxelLabel;
        private Ixritra.GX.Controls.LabelControl outputVoxelLabel;
        private Ixritra.GX.Controls.FileEditControl outputVoxel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl saltDensity;
        private Ixritra.GX.Controls.ButtonControl processCurrentSliceButton;
        private Ixritra.GX.Controls.ButtonControl digitizeButton;
        private Ixritra.GX.Controls.ButtonControl displaySliceButton;
        private Ixritra.GX.Controls.LabelControl sliceIndexLabel;
        private Ixritra.GX.Controls.EditIntControl sliceIndex;
        private Ixritra.GX.Controls.TrackBar sliceTrackBar;
        private Ixritra.GX.Controls.LabelControl sliceDirectionLabel;
        private Ixritra.GX.Controls.RadioButtonControl yDirection;
        private Ixritra.GX.Controls.RadioButtonControl xDirection;
        private Ixritra.GX.Controls.INI ini1;
        private Ixritra.GX.Controls.ButtonControl clearHorizonsButton;
        private Ixritra.GX.Controls.LabelControl fillMethodLabel;
        private Ixritra.GX.Controls.ComboBoxControl fillMethod;
        private Ixritra.GX.Controls.LabelControl sliceIncrementLabel;
        private Ixritra.GX.Controls.EditIntControl sliceIncrementControl;
        private Ixritra.GX.Controls.ButtonControl nextIncrementButton;
        private Ixritra.GX.Controls.ButtonControl nextSliceButton;
        private Ixritra.GX.Controls.ButtonControl previousSliceButton;
        private Ixritra.GX.Controls.ButtonControl previousIncrementButton;
        private Ixritra.GX.Controls.CheckBoxControl processLastSlice;
        private Ixritra.GX.Controls.ButtonControl processCurrentVolumeButton;
        private Ixritra.GX.Controls.CheckBoxControl gotoLastSliceAfterProcessing;
        private Ixritra.GX.Controls.CheckBoxControl eraseHorizonsAfterProcessing;
        private Ixritra.GX.Controls.ButtonControl saveButton;

        /// <summary>
        /// Initialize the form
        /// </summary>
        public Desalination()
        {
            // Only builds the controls; voxel loading and slice display happen in InitializeForm,
            // which Run calls.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize form
        /// </summary>
        /// <param name="pGeo"></param>
        public Desalination(IntPtr pGeo)
            : base(pGeo)
        {
            // Same as the default constructor apart from passing pGeo to the base form.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Native objects are released only on an explicit dispose; the components container
            // exists whenever InitializeComponent has run.
            if (disposing && (components != null))
            {
                // A non-null map means eMap is still locked, so the lock is released before the
                // map document is touched.
                if (map != null)
                {
                    eMap.UnLock();
                }

                if (voxPG != null) voxPG.Dispose();
                if (slicePG != null) slicePG.Dispose();
                if (vvX1 != null) vvX1.Dispose();
                if (vvX2 != null) vvX2.Dispose();
                if (vvY1 != null) vvY1.Dispose();
                if (vvY2 != null) vvY2.Dispose();
                if (voxVVx != null) voxVVx.Dispose();
                if (voxVVy != null) voxVVy.Dispose();
                if (voxVVz != null) voxVVz.Dispose();
                if (voxIPJ != null) voxIPJ.Dispose();

                // The slice map is removed from the project before its file is deleted, so the
                // project is left without a reference to the deleted file.
                if (System.IO.File.Exists(mapName))
                {
                    CPROJ.iRemoveDocument(mapName);
                    System.IO.File.Delete(mapName);
                }
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form controls and state.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation runs between the grow calls so the form can widen for longer translated
            // captions before the base initialization lays it out.
            this.StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            this.EndGrowFormDuringTranslation();

            // The item values match the FillMethod enum, so the FILL_METHOD INI default of "0"
            // selects Interpolate.
            fillMethod.AddItem(_("Interpolate"), (int)FillMethod.Interp);
            fillMethod.AddItem(_("Use left side"), (int)FillMethod.Left);
            fillMethod.AddItem(_("Use right side"), (int)FillMethod.Right);

            // Recall GX state (any .INI parameters)
            this.ini1.RefreshControls();

            // These must exist before isConstructing is cleared and before any digitize, process
            // or Dispose call, because those paths copy into them or pass them to Horizon without
            // null checks.
            vvX1 = CVV.Create(1, 0);
            vvX2 = CVV.Create(1, 0);
            vvY1 = CVV.Create(1, 0);
            vvY2 = CVV.Create(1, 0);
            this.isConstructing = false;

            // Runs after RefreshControls so it sees the input file restored from the INI; it also
            // sets the slice range and the track bar maximum used just below.
            this.LoadInputVoxel();

            // Only a value that differs from the control's configured DefaultValue and lies within
            // 0..Maximum is copied to the track bar; for example, 40 is ignored when the voxel has
            // 31 slices in the current direction, so Maximum is 30.
            int sliceIndexValue = sliceIndex.iGetValue();
            if ((sliceIndexValue != -2147483647) &&
                (sliceIndexValue >= 0) &&
                (sliceIndexValue <= sliceTrackBar.Maximum))
            {
                sliceTrackBar.Value = sliceIndexValue;
            }

            // Check if there's a slice grid that we can load from existing/previous processing
            if (CEMAP.iHaveCurrent() == 1)
            {
                this.eMap = CEMAP.Current();
                string thisMapName = string.Empty;
                this.eMap.IGetName(ref thisMapName);
                if (!this.mapName.Equals(System.IO.Path.GetFileName(thisMapName)))
                {
                    this.eMap = null;
                }
            }

            // Load the current slice into the pager
            this.DisplayCurrentSlice();
        }

        /// <summary>
        /// Validate the dialog.
        /// </summary>
        /// <param name="strINIError">
        /// If a failure, this may contain the common core ini name of the control that failed
        /// </param>
        /// <param name="bUseErrorProvider">
        /// true to set errors in the error providers;
        /// false to use messageboxes
        /// </param>
        /// <returns>
        /// true on success, false on falure
        /// </returns>
        public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
        {
            // No checks beyond the base form's control validation.
            bool bValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            return bValid;
        }

        /// <summary>
        /// The entry point to to create this form.
        /// See Developer file <GXNET.chm>, topic "The [CGXAttribute] class" for more information
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which shows no dialog, still goes on to
            // Execute.
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                this.InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
            }
            catch (ApplicationException appExc)
            {
                // An ApplicationException with an empty message is treated as a silent cancel
                // rather than an error.
                if (appExc.Message.Length > 0)
                {
                    CSYS.Abort(appExc.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception exc)
            {
                // Any other failure during setup or while the dialog is shown aborts with the form
                // name and the exception text.
                CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + exc.Message + ")");
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exc)
                {
                    // Errors with an empty message are swallowed here, so Execute can exit quietly
                    // by throwing one.
                    if (exc.Message.Length > 0)
                    {
                        CSYS.Abort(exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the dialog has closed with OK: it validates, saves the pager if edits are
        /// pending, and releases any map lock still held.
        /// </summary>
        private void Execute()
        {
            string strError = String.Empty;

            // Abort does not return control here, so nothing below runs when validation fails.
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            if (this.voxelPagerIsDirty)
            {
                this.SaveOutputVoxel();
            }

            // map is only non-null while eMap is locked, so the unlock is paired with clearing the
            // field.
            if (this.map != null)
            {
                this.eMap.UnLock();
                this.map = null;
            }
        }

        /// <summary>
        /// Writes the whole in-memory pager, edits included, to the output file; nothing is read
        /// back from the input voxel at this point.
        /// </summary>
        private void SaveOutputVoxel()
        {
            CSYS.Progress(1);
            CSYS.ProgName(_("Saving output voxel."), 2);

            using (CMETA voxMeta = CMETA.Create())
            {
                // GeneratePG takes the simple origin and increments, then SetLocation applies the
                // per-axis label vectors read from the input, so the output has the same locations
                // as the input voxel.
                using (CVOX outVox = CVOX.GeneratePG(this.outputVoxel.strFilePath(), this.voxPG, this.voxX0,
                    this.voxY0, this.voxZ0, this.voxDX, this.voxDY, this.voxDZ, this.voxIPJ, voxMeta))
                {
                    outVox.SetLocation(this.voxX0, this.voxY0, this.voxZ0, this.voxVVx, this.voxVVy, this.voxVVz);
                }
            }

            this.voxelPagerIsDirty = false;
            CSYS.Progress(0);
        }

        /// <summary>
        /// m_btnOK carries DialogResult.OK, so every path here that must keep the dialog open
        /// resets DialogResult to None.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Clicking OK saves any changes and quits (with no processing done)
            try
            {
                // Horizons exist only in the dictionary and are not written to the INI, so closing
                // with any defined asks for confirmation first.
                if (Horizons.Count > 0)
                {
                    string prompt;
                    if (voxelPagerIsDirty)
                    {
                        prompt = "There are horizons defined - are you sure you want to save the current changes and exit?";
                    }
                    else
                    {

                        prompt = "There are horizons defined - are you sure you want to exit?";
                    }

                    if (DialogResult.No == MessageBox.Show(prompt, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        DialogResult = DialogResult.None;
                        return;

                    }
                }
                // Validate dialog - do not allow exit if inputs are invalid
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Save the control states to the ini file on disk
                this.ini1.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exc)
            {
                // The GX error state is cleared after showing the message so that a later GX call
                // does not report this failure again.
                if (exc.Message.Length > 0)
                    MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void inputVoxel_FileTextChanged(object sender, EventArgs e)
        {
            // Set while InitializeForm restores the INI values; InitializeForm loads and displays
            // the voxel itself once the controls are filled.
            if (this.isConstructing)
            {
                return;
            }

            this.LoadInputVoxel();
            this.DisplayCurrentSlice();
        }

        /// <summary>
        /// Reads the whole input voxel into voxPG along with its size, location and projection,
        /// then resets the slice geometry for the current direction.
        /// </summary>
        private void LoadInputVoxel()
        {
            string filename = this.inputVoxel.strFilePath();

            // A missing or empty file name disables all slice controls; voxPG keeps whatever was
            // loaded before.
            if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
            {
                if (this.voxPG != null)
                {
                    this.voxPG.Dispose();
                }

                // The projection object is created once and refilled by each later load.
                if (voxIPJ == null)
                {
                    voxIPJ = CIPJ.Create();
                }
               
                CSYS.Progress(1);
                CSYS.ProgName(_("Loading voxel"), 2);
                using (CVOX curVox = CVOX.Create(filename))
                {
                    // The entire voxel is read into memory: columns are X samples, rows Y samples
                    // and slices Z samples, giving nXV, nYV and nZV.
                    this.voxPG = curVox.CreateTypePG(4);
                    this.nXV = (int)this.voxPG.iNCols();
                    this.nYV = (int)this.voxPG.iNRows();
                    this.nZV = (int)this.voxPG.iNSlices();
                    // GetLocation below overwrites the origins from GetSimpleLocation and also
                    // fills the label vectors; the increments come only from this call.
                    curVox.GetSimpleLocation(ref this.voxX0, ref this.voxY0, ref this.voxZ0,
                        ref this.voxDX, ref this.voxDY, ref this.voxDZ);
                    curVox.GetIPJ(this.voxIPJ);

                    // All three label vectors are created together on the first load and reused
                    // afterwards.
                    if (voxVVx == null)
                    {
                        voxVVx = CVV.CreateExt(5, 0);
                        voxVVy = CVV.CreateExt(5, 0);
                        voxVVz = CVV.CreateExt(5, 0);
                    }
                    curVox.GetLocation(ref this.voxX0, ref this.voxY0, ref this.voxZ0, this.voxVVx, this.voxVVy, this.voxVVz);

                    // A newly loaded voxel can have a different size, so the slice range, the
                    // slice pager and the displayed map are rebuilt.
                    this.LoadPagerInformationBasedOnSliceDirection();
                }
                CSYS.Progress(0);

                groupBoxControl.Enabled = true;
            }
            else
            {
                // With no voxel the index resets to 0 and the group box is disabled, so no handler
                // can reach voxPG.
                this.sliceIndexLabel.Text = string.Format(_("Slice index:"));
                this.sliceIndex.SetValue(0);
                groupBoxControl.Enabled = false;
            }
        }

        /// <summary>
        /// Derives the slice size and index range for the checked direction, resizes slicePG when
        /// needed, and reloads the current slice into it.
        /// </summary>
        private void LoadPagerInformationBasedOnSliceDirection()
        {
            // Without a voxel there is no range to compute, so only the index controls are reset.
            if (this.voxPG == null)
            {
                this.sliceIndexLabel.Text = string.Format(_("Slice index:"));
                this.sliceIndex.SetValue(0);
                this.sliceTrackBar.Value = 0;
                return;
            }

            // Only hold a single slice grid at a time.
            if (this.eMap != null)
            {
                if (this.map != null)
                {
                    this.eMap.UnLock();
                    this.map = null;
                }

                CEMAP.UnLoad(mapName);
                this.eMap = null;
            }

            // Load the slice and determine its size
            if (this.xDirection.Checked)
            {
                this.nXS = this.nYV;
                this.nYS = this.nZV;

                this.maxSlice = this.nXV - 1;
                this.sliceTrackBar.Maximum = this.maxSlice;
                // A saved index can exceed a smaller voxel's range, so it is clamped before use;
                // horizonIndex then follows it.
                this.xSlice = Math.Min(this.xSlice, this.maxSlice);
                this.sliceIndex.SetValue(this.xSlice);
                horizonIndex = xSlice;
            }
            else
            {
                this.nXS = this.nXV;
                this.nYS = this.nZV;

                this.maxSlice = this.nYV - 1;
                this.sliceTrackBar.Maximum = this.maxSlice;
                this.ySlice = Math.Min(this.ySlice, this.maxSlice);
                this.sliceIndex.SetValue(this.ySlice);
                horizonIndex = ySlice;
            }
            this.sliceIndexLabel.Text = string.Format(_("Slice index (0 - {0})"), this.maxSlice);

            // Create a new slice pager if there was no previous one or its the wrong size
            if ((this.slicePG == null) ||
                (this.slicePG.iNRows() != this.nYS) || (this.slicePG.iNCols() != this.nXS))
            {
                if (this.slicePG != null)
                {
                    this.slicePG.Dispose();
                }
                this.slicePG = CPG.Create(this.nYS, this.nXS, 4);
            }

            // Indicate the pager slice is no longer valid, since we're changing sizes/direction
            // Reload the correct slice into the pager
            this.pagerSlice = -1;
            this.LoadCurrentSliceIntoPagerIfNotAlreadyLoaded();
        }

        /// <summary>
        /// Skips the read when slicePG already holds the slice for the checked direction and that
        /// direction's saved index.
        /// </summary>
        private void LoadCurrentSliceIntoPagerIfNotAlreadyLoaded()
        {
            if (this.xDirection.Checked && (this.pagerDirection == Direction.X) && (xSlice == pagerSlice))
            {
                return;
            }
            else if (this.yDirection.Checked && (this.pagerDirection == Direction.Y) && (ySlice == pagerSlice))
            {
                return;
            }

            // The saved per-direction index is used here, not horizonIndex; SetCurrentSliceIndex
            // keeps the two equal.
            Int32 slice = (this.xDirection.Checked) ? xSlice : ySlice;
            Direction dir = (this.xDirection.Checked) ? Direction.X : Direction.Y;

            this.LoadSliceIntoSlicePager(slicePG, slice, dir);

            // The cache is updated only after the read succeeds, so a failed read leaves the next
            // call free to retry.
            this.pagerDirection = dir;
            this.pagerSlice = slice;
        }

        /// <summary>
        /// Copies one vertical section of voxPG into pg, one Z level per row; pg must have nZV rows
        /// and nXS columns.
        /// </summary>
        private void LoadSliceIntoSlicePager(CPG pg, int slice, Direction dir)
        {
            // Load the slice into the pager
            using (CVV temp = CVV.CreateExt(4, 0))
            {
                // For X slices nXS equals the Y sample count, so each read at Z level row and
                // column slice returns a run along Y; for Y slices it returns a run along X at row
                // slice.
                if (dir == Direction.X)
                {
                    for (int row = 0; row < this.nZV; row++)
                    {
                        this.voxPG.ReadCol3D(row, slice, 0, this.nXS, temp);
                        pg.WriteRow(row, 0, this.nXS, temp);
                    }
                }
                else
                {
                    for (int row = 0; row < this.nZV; row++)
                    {
                        this.voxPG.ReadRow3D(row, slice, 0, this.nXS, temp);
                        pg.WriteRow(row, 0, this.nXS, temp);
                    }
                }
            }
        }

        /// <summary>
        /// Writes at horizonIndex, so the caller must make sure slicePG still holds that slice.
        /// </summary>
        private void SetCurrentSliceBackIntoVoxelPager()
        {
            Direction dir = (this.xDirection.Checked) ? Direction.X : Direction.Y;
            SetSliceIntoVoxelPager(slicePG, horizonIndex, dir);
        }

        /// <summary>
        /// Mirror of LoadSliceIntoSlicePager: each row of pg goes back into voxPG at the same Z
        /// level and slice position.
        /// </summary>
        private void SetSliceIntoVoxelPager(CPG pg, int slice, Direction dir)
        {
            // Write the slice back into the voxel pager
            using (CVV temp = CVV.CreateExt(4, 0))
            {
                if (dir == Direction.X)
                {
                    for (int row = 0; row < this.nZV; row++)
                    {
                        pg.ReadRow(row, 0, this.nXS, temp);
                        this.voxPG.WriteCol3D(row, slice, 0, this.nXS, temp);
                    }
                }
                else
                {
                    for (int row = 0; row < this.nZV; row++)
                    {
                        pg.ReadRow(row, 0, this.nXS, temp);
                        this.voxPG.WriteRow3D(row, slice, 0, this.nXS, temp);
                    }
                }

                // Every write-back marks the pager as unsaved and enables Save, even when pg holds
                // the same values as before.
                this.voxelPagerIsDirty = true;
                this.saveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Horizons are stored as indices and grid positions in the current direction, so they are
        /// meaningless after a switch and must be discarded.
        /// </summary>
        private void xDirection_Click(object sender, EventArgs e)
        {
            if (Horizons.Count > 0)
            {
                string prompt = "Changing slice directions will discard saved horizons. Do you wish to continue?";

                if (DialogResult.No == MessageBox.Show(prompt, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // Answering No restores the other radio button, so the checked direction still
                    // matches the stored horizons.
                    this.yDirection.Checked = true;
                    return;
                }
                Horizons.Clear();
            }

            // Recomputes the slice shape for the new direction and redraws, which also replaces
            // the map.
            this.LoadPagerInformationBasedOnSliceDirection();
            this.DisplayCurrentSlice();
        }

        private void yDirection_Click(object sender, EventArgs e)
        {
            if (Horizons.Count > 0)
            {
                string prompt = "Changing slice directions will discard saved horizons. Do you wish to continue?";

                if (DialogResult.No == MessageBox.Show(prompt, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    this.xDirection.Checked = true;
                    return;
                }
                Horizons.Clear();
            }

            this.LoadPagerInformationBasedOnSliceDirection();
            this.DisplayCurrentSlice();
        }

        private void sliceTrackBar_Scroll(object sender, EventArgs e)
        {
            // Only moves the index; the slice is not redisplayed until Display slice or a
            // navigation button runs DisplayCurrentSlice.
            this.SetCurrentSliceIndex(sliceTrackBar.Value);
        }

        /// <summary>
        /// Ties the salt density button and digitizing to the existence of a slice map, and
        /// processing to a loaded voxel.
        /// </summary>
        private void EnableDisableControlsBasedOnExistingSliceMap()
        {
            bool haveSliceGrid = (this.eMap != null);

            // Enable/disable unit selection control based on existence of slice grid
            this.saltDensity.BitmapButton = haveSliceGrid;
            this.digitizeButton.Enabled = haveSliceGrid;
            this.processCurrentSliceButton.Enabled = (this.voxPG != null);
        }

        private void sliceIndex_Leave(object sender, EventArgs e)
        {
            int index;
            // Text that does not parse or lies outside 0..maxSlice is ignored, leaving the
            // previous index in effect.
            if (int.TryParse(this.sliceIndex.strCurrentValue(), out index) &&
                (index >= 0) && (index <= this.maxSlice))
            {
                this.SetCurrentSliceIndex(index);
            }
        }

        private void displaySliceButton_Click(object sender, EventArgs e)
        {
            this.DisplayCurrentSlice();
        }

        /// <summary>
        /// Display the current slice in the vector in an MVIEW window.
        /// </summary>
        private void DisplayCurrentSlice()
        {
            // Digitizing stays disabled on every early return and is enabled at the end only when
            // the slice has no stored horizons.
            this.digitizeButton.Enabled = false;

            // Nothing to do if there's no voxel loaded
            if (this.voxPG == null)
            {
                // There's no voxel loaded to use as a basis for the slice
                return;
            }

            if (this.slicePG == null)
            {
                return; // there's no slice to display
            }
            
            // When the map is already open, the previous slice grid group is deleted from the
            // *Data view so the new slice replaces it instead of being drawn over it.
            if (CEMAP.iLoaded(this.mapName) == 1)
            {
                this.eMap = CEMAP.Load(this.mapName);
                if (this.map == null)
                {
                    this.map = this.eMap.Lock();
                }

                if (this.map.iExistView(_n("*Data")) == 1)
                {
                    using (CMVIEW curView = CMVIEW.Create(map, _n("*Data"), 2))
                    {
                        Int32 groupIndex = curView.iFindGroup(this.gridGroupName);
                        if (groupIndex != -1) curView.DeleteGroup(this.gridGroupName);
                    }
                }
                this.eMap.UnLock();
                this.map = null;
            }

            // The old grid file is deleted so LoadCurrentSliceGridIntoMap can create it anew.
            if (System.IO.File.Exists(this.gridName)) System.IO.File.Delete(this.gridName);

            // Load the current slice into the pager, to see the current slice
            this.LoadCurrentSliceIntoPagerIfNotAlreadyLoaded();
            this.LoadCurrentSliceGridIntoMap();

            bool horizonPlotted;
            // Horizons are drawn after the grid so they lie on top of it; PlotCurrentHorizonsOnMap
            // needs the eMap set by the grid load.
            this.PlotCurrentHorizonsOnMap(out horizonPlotted);
            this.eMap = CEMAP.Load(this.mapName);
            this.eMap.Redraw();
            // A slice with stored horizons can be processed or cleared but not digitized again
            // until it is cleared.
            this.digitizeButton.Enabled = !horizonPlotted;

            this.clearHorizonsButton.Enabled = horizonPlotted;
            this.processCurrentSliceButton.Enabled = horizonPlotted;
        }


        /// <summary>
        /// Removes any horizon lines from the map, then draws the stored horizons for the current
        /// slice; plotted reports whether there were any.
        /// </summary>
        private void PlotCurrentHorizonsOnMap(out bool plotted)
        {
            plotted = false;
            this.DeletePlottedHorizonsFromMap();

            if (!Horizons.ContainsKey(this.horizonIndex))
            {
                return;
            }

            // Stored horizons are in grid index units, so the grid origin and increments are
            // passed to turn them back into map positions.
            Horizons[horizonIndex].Plot(this.eMap, this.gridX0, this.gridY0, this.gridDX, this.gridDY);
            plotted = true;
            this.clearHorizonsButton.Enabled = true;
        }

        /// <summary>
        /// Writes slicePG to the grid file with the slice's real-world axes and shows it in the
        /// slice map, creating the map on first use.
        /// </summary>
        private void LoadCurrentSliceGridIntoMap()
        {
            // The grid is nXS columns by nYS rows, the same shape as slicePG.
            using (CIMG gridImg = CIMG.CreateNewFile(4, -1, this.nXS, this.nYS, this.gridName))
            {
                gridImg.SetPG(this.slicePG);

                // The horizontal axis is Y for X slices and X for Y slices; the vertical axis is
                // always Z.
                if (this.xDirection.Checked)
                {
                    this.gridDX = this.voxDY; this.gridX0 = this.voxY0;
                }
                else
                {
                    this.gridDX = this.voxDX; this.gridX0 = this.voxX0;
                }
                this.gridDY = this.voxDZ; this.gridY0 = this.voxZ0;

                // When any of these equals -1e+32, the grid is left without origin and increment
                // information.
                if ((this.gridDX != -1e+32) && (this.gridDY != -1e+32) &&
                    (this.gridX0 != -1e+32) && (this.gridY0 != -1e+32))
                {
                    gridImg.SetInfo(this.gridDX, this.gridDY, this.gridX0, this.gridY0, 0.0);
                }
            }

            // The GRIDIMG1 settings are saved and restored around the call, and interactive mode
            // is turned off, so the display GX runs with these parameters without prompting and
            // leaves the user's settings unchanged.
            using (CREG saveREG = CREG.Create(256))
            {
                int prevInteractive = CSYS.iInteractive();
                try
                {
                    CSYS.GetREG(saveREG, "GRIDIMG1");
                    string loadCmd = string.Format("{0}(GRD;PIXEL=1)", this.gridName);
                    CSYS.SetInteractive(0);
                    CSYS.SetString("GRIDIMG1", "GRID", loadCmd);
                    // NEW is 1 only when the slice map is not yet loaded, so later displays add to
                    // the existing map instead of opening another.
                    CSYS.SetInt("GRIDIMG1", "NEW", (CEMAP.iLoaded(this.mapName) == 1) ? 0 : 1);
                    CSYS.SetString("DEFMAP", "NEWMAP", this.mapName);
                    CSYS.iRunGX("selrivan.dll(Ixritra.GX.GridUtils.DisplayGrid;Run)");
                }
                finally
                {
                    CSYS.SetInteractive(prevInteractive);
                    CSYS.SetREG(saveREG);
                }
            }

            this.eMap = CEMAP.Load(this.mapName);
        }

        /// <summary>
        /// Each click captures one line; the first line of a slice starts the "Horizon" group, and
        /// the second completes a Horizon stored for the current slice.
        /// </summary>
        private void digitizeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Processing stays disabled until the second line completes a horizon pair.
                this.processCurrentSliceButton.Enabled = false;
                using (CVV vvX = CVV.Create(1, 0))
                {
                    using (CVV vvY = CVV.Create(1, 0))
                    {
                        using (CVV vvZ = CVV.Create(1, 0))
                        {
                            using (CIMG clrImg = CIMG.CreateFile(-32767, this.gridName, 0))
                            {
                                // The dialog is hidden so the user can digitize in the map window;
                                // the outer finally shows it again on every path.
                                Hide();

                                eMap.iSetCurrentView("*Data");
                                // Only a zero return, a finished digitize, leads on to validation
                                // and storage; any other result leaves the stored horizons
                                // untouched.
                                if (0 == eMap.iDigitize2(vvX, vvY, vvZ, clrImg, 
                                    "Enter top or bottom horizon, \"Done\" when finished", 
                                    0))
                                {
                                    string errMsg;
                                    if (!this.ValidateDigitizedHorizon(vvX, vvY, out errMsg))
                                    {
                                        MessageBox.Show(errMsg, "Error Digitizing Horizon", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    // This local lock is separate from the map field; it is
                                    // released in the finally below only if Lock succeeded.
                                    CMAP map = null;
                                    try
                                    {
                                        map = eMap.Lock();
                                        string groupName = _n("Horizon");
                                        // If the "Horizon" group already exists, this is the
                                        // second line: it is appended to that group and stored as
                                        // the second horizon.
                                        int newGroup = 1;

                                        using (CMVIEW mapView = CMVIEW.Create(map, "*Data", 2))
                                        {
                                            if (mapView.iExistGroup(groupName) == 1)
                                            {
                                                newGroup = 0;
                                            }

                                            mapView.StartGroup(groupName, newGroup);
                                            mapView.LineSmooth(2);
                                            // The line and symbols are drawn in map coordinates
                                            // before the vectors are converted to grid indices
                                            // below.
                                            mapView.PolyLine(0, vvX, vvY);
                                            mapView.SymbFont("Symbols", 1, 3, 0);
                                            mapView.SymbNumber(4);
                                            mapView.SymbSize(1.0 * mapView.rScaleMM());
                                            mapView.SymbFillColor(CMVIEW.iColor("K"));
                                            mapView.Symbols(vvX, vvY);

                                            // Converts vvX and vvY in place to column indices and
                                            // fractional row indices; the stored copies below hold
                                            // these converted values.
                                            this.InterpolateAndSampleHorizonLocationsToGridIndices(vvX, vvY,
                                                this.gridX0, this.gridY0, this.gridDX, this.gridDY, this.nXS, this.nYS);


                                            if (1 == newGroup)
                                            {
                                                this.vvX1.Copy(vvX);
                                                this.vvY1.Copy(vvY);
                                            }
                                            else
                                            {
                                                this.vvX2.Copy(vvX);
                                                this.vvY2.Copy(vvY);
                                                // A second pair on a slice that already has a
                                                // horizon replaces it.
                                                if (Horizons.ContainsKey(horizonIndex))
                                                {
                                                    Horizons[horizonIndex] = new Horizon(horizonIndex, vvX1, vvY1,
                                                        vvX2, vvY2);
                                                }
                                                else
                                                {

                                                    Horizons.Add(horizonIndex, new Horizon(horizonIndex, vvX1, vvY1,
                                                        vvX2, vvY2));
                                                }
                                                // Volume processing becomes available once at least
                                                // two slices have horizons.
                                                SetProcessCurrentVolumeEnableState();
                                                processCurrentSliceButton.Enabled = true;
                                            }
                                            this.clearHorizonsButton.Enabled = true;
                                        }
                                    }
                                    finally
                                    {
                                        if (map != null)
                                            eMap.UnLock();
                                        eMap.Redraw();
                                    }
                                }

                            }
                        }
                    }
                }
            }
            finally
            {
                Show();
            }
        }

        private void SetProcessCurrentVolumeEnableState()
        {
            processCurrentVolumeButton.Enabled = (Horizons.Count > 1);
        }
        /// <summary>
        /// Snaps the digitized line's ends to grid columns, resamples it at every column between
        /// them, and returns column indices in vvX and fractional row indices in vvY.
        /// </summary>
        private void InterpolateAndSampleHorizonLocationsToGridIndices(CVV vvX, CVV vvY, 
            double gridX0, double gridY0, double gridDX, double gridDY, long nXS, long nYS)
        {
            int count = vvX.iLength();

            // Ends are rounded to the nearest column: with gridX0 1000 and gridDX 25, x 1037 gives
            // floor(1.48 + 0.5) = 1 and x 1190 gives floor(7.6 + 0.5) = 8, moving the ends to 1025
            // and 1200.
            int startMajor = (int)(Math.Floor(((vvX.rGetReal(0) - gridX0) / gridDX)+0.5));
            int stopMajor = (int)(Math.Floor(((vvX.rGetReal(count - 1) - gridX0) / gridDX)+0.5));
            vvX.SetReal(0, gridX0 + startMajor * gridDX);
            vvX.SetReal(count - 1, gridX0 + stopMajor * gridDX);

            // The same rounding is applied to the Y values of the end points against the grid's
            // row origin and increment.
            int startMinor = (int)(Math.Floor(((vvY.rGetReal(0) - gridY0) / gridDY)+0.5));
            int stopMinor = (int)(Math.Floor(((vvY.rGetReal(count - 1) - gridY0) / gridDY)+0.5));
            vvY.SetReal(0, gridY0 + startMinor * gridDY);
            vvY.SetReal(count - 1, gridY0 + stopMinor * gridDY);

            using (CVV t1 = CVV.Create(1, 0))
            {
                using (CVV t2 = CVV.Create(1, 0))
                {
                    using (CVV seg = CVV.Create(1, 2))
                    {
                        // With these two coefficients t1 becomes startMajor, startMajor + 1, and
                        // so on; in the example that is 1 to 8, eight values.
                        seg.SetReal(0, startMajor);
                        seg.SetReal(1, 1.0);
                        int newCount = stopMajor - startMajor + 1;
                        t1.SetLen(newCount);
                        CVVU.PolyFill(t1, 1, seg);
                        // The spline samples the line at one point per column starting at the
                        // snapped first X, so t2 lines up with t1 point for point.
                        CVVU.Spline(vvX, vvY, t2, newCount, gridX0 + startMajor * gridDX, gridDX, 0.0,
                            0, 2);
                        // Turns each Y into a fractional row index: with gridY0 -500 and gridDY
                        // 10, y -320 becomes 18.
                        t2.Trans(-gridY0, 1.0 / gridDY);

                        // make sure that nothing is left undefined
                        if ((0 != t1.iCountDummies(0, -1)) || (0 != t2.iCountDummies(0, -1)))
                        {
                            throw new ApplicationException("Error interpolating horizon points.");
                        }

                        // remove points that are out of the slice range
                        CVVU.DummyRangeEx(t1, 0.0, (double)(nXS - 1), 0, 1, 1);
                        CVVU.RemoveDummy2(t1, t2);
                        vvX.Copy(t1);
                        vvY.Copy(t2);
                    }
                }
            }
        }

        /*===========================================================
          
          ValidateDigitizedHorizon
          ------------------------
          Check digitized horizon to make sure it's a valid source,
          and reverse it if it was digitized from right to left.

         ===========================================================*/
        private bool ValidateDigitizedHorizon(CVV vvX, CVV vvY, out string errMsg)
        {
            errMsg = string.Empty;

            int count = vvX.iLength();

            // A single point cannot be resampled by
            // InterpolateAndSampleHorizonLocationsToGridIndices, which needs distinct first and
            // last points.
            if (count < 2)
            {
                errMsg = _("Digitized horizons must have at least two points");
                return false;
            }

            // Ensure that the X locations are in an increasing or decreasing order,
            // To validate that we don't backtrack (e.g. 1 2 3 2 1)
            int diffCount = 0;
            int order = vvX.iOrder(ref diffCount);

            // After the reversal the X values increase, which the resampling step relies on.
            if (order == 2)
            {
                vvX.Reverse();
                vvY.Reverse();
            }
            else if ((order != 1) || (diffCount > 0))
            {
                errMsg = _("Digitized horizons must be defined from left to right or right to left, "
                    + "with no backtracks and no repeating \"X\" coordinate values");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works on slicePG, the displayed slice, building a horizon from the last digitized
        /// vectors when none is stored for it.
        /// </summary>
        private void processButton_Click(object sender, EventArgs e)
        {
            try
            {
                CreateHorizonIfNecessary();
                this.ProcessHorizon(Horizons[horizonIndex], slicePG);
            }
            catch (Exception exc)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Error processing section."),
                    _("Process section"), exc);
            }
        }

        /// <summary>
        /// Process updates pg in place and reports whether anything changed; the slice is written
        /// back and redrawn only when it did.
        /// </summary>
        private void ProcessHorizon(Horizon horizon, CPG pg)
        {
            bool changed = false;
            horizon.Process(pg, saltDensity.dGetValue(), fill, out changed);
            // The horizon is removed by the current slice index, which callers make equal to
            // horizon.Index.
            if (eraseHorizonsAfterProcessing.Checked)
            {
                Horizons.Remove(horizonIndex);
            }

            if (changed)
            {
                SetCurrentSliceBackIntoVoxelPager();
                DisplayCurrentSlice();
            }
        }

        /// <summary>
        /// Builds the horizon from whatever the shared vectors hold at this moment, so it reflects
        /// the last lines digitized in any slice.
        /// </summary>
        private void CreateHorizonIfNecessary()
        {
            if (Horizons.ContainsKey(horizonIndex))
            {
                return;
            }

            Horizons.Add(horizonIndex, new Horizon(horizonIndex, vvX1, vvY1, vvX2, vvY2));
            SetProcessCurrentVolumeEnableState();
        }

        /// <summary>
        /// Removes the lines from the map and drops the stored horizon for this slice, which lets
        /// the slice be digitized again.
        /// </summary>
        private void clearHorizonsButton_Click(object sender, EventArgs e)
        {
            if (this.eMap == null)
            {
                return;
            }

            this.DeletePlottedHorizonsFromMap();
            if (Horizons.ContainsKey(horizonIndex))
            {
                Horizons.Remove(horizonIndex);
            }
        }

        /// <summary>
        /// Both group names are removed when present, so the map is free of horizon lines whichever
        /// names Horizon.Plot used; this needs a non-null eMap.
        /// </summary>
        private void DeletePlottedHorizonsFromMap()
        {
            CMAP map = null;
            try
            {
                map = this.eMap.Lock();

                // The slice map exists, a holdover from previous session or this one.
                // Make sure that there is not "Horizon" in the selected and loaded slice map.
                using (CMVIEW curView = CMVIEW.Create(map, "*Data", 2))
                {
                    if (curView.iExistGroup(_n("Horizon")) == 1)
                    {
                        curView.DeleteGroup(_n("Horizon"));
                    }
                    if (curView.iExistGroup(_n("Horizon2")) == 1)
                    {
                        curView.DeleteGroup(_n("Horizon2"));
                    }

                    // With the lines gone, processing stays off until a horizon is drawn again.
                    processCurrentSliceButton.Enabled = false;

                }
            }
            finally
            {
                if (map != null)
                    eMap.UnLock();
                // Redraw runs even when locking or deleting failed, so the window shows the map's
                // actual state.
                eMap.Redraw();
            }
        }

        /// <summary>
        /// Can only enable the clear button; it never disables it when no horizon groups are found.
        /// </summary>
        private void SetClearHorizonsButtonState()
        {
            if (this.eMap == null)
            {
                return;
            }

            CMAP map = null;
            try
            {
                map = this.eMap.Lock();

                using (CMVIEW curView = CMVIEW.Create(map, "*Data", 2))
                {
                    if (curView.iExistGroup(_n("Horizon")) == 1)
                    {
                        this.clearHorizonsButton.Enabled = true;
                    }
                    else if (curView.iExistGroup(_n("Horizon2")) == 1)
                    {
                        this.clearHorizonsButton.Enabled = true;
                    }
                }
            }
            finally
            {
                if (map != null)
                    eMap.UnLock();
            }
        }

        private void fillMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            int intValue;
            // A value that does not parse leaves the previous fill method in place.
            if (int.TryParse(this.fillMethod.strGetValue(), out intValue))
            {
                this.fill = (FillMethod)intValue;
            }
        }

        private void previousIncrementButton_Click(object sender, EventArgs e)
        {
            // Steps back one increment and stops at 0: from 7 with an increment of 10 it goes to
            // 0; when already at 0 nothing is redrawn.
            int index = this.horizonIndex - this.SliceIncrement;
            if (index < 0)
            {
                index = 0;
            }

            if (index != this.horizonIndex)
            {
                this.SetCurrentSliceIndex(index);
                this.DisplayCurrentSlice();
            }
        }

        private void previousSliceButton_Click(object sender, EventArgs e)
        {
            // Single steps past either end are ignored, not clamped.
            int index = this.horizonIndex - 1;
            if (index >= 0)
            {
                this.SetCurrentSliceIndex(index);
                this.DisplayCurrentSlice();
            }
        }

        private void nextSliceButton_Click(object sender, EventArgs e)
        {
            int index = this.horizonIndex + 1;
            if (index <= this.maxSlice)
            {
                this.SetCurrentSliceIndex(index);
                this.DisplayCurrentSlice();
            }
        }

        private void nextIncrementButton_Click(object sender, EventArgs e)
        {
            // Steps forward one increment and stops at maxSlice; when already there nothing is
            // redrawn.
            int index = this.horizonIndex + this.SliceIncrement;
            if (index > this.maxSlice)
            {
                index = this.maxSlice;
            }

            if (index != this.horizonIndex)
            {
                this.SetCurrentSliceIndex(index);
                this.DisplayCurrentSlice();
            }
        }

        /// <summary>
        /// Keeps horizonIndex, the saved index for the checked direction, the edit box and the
        /// track bar in step; it does not reload or redraw the slice.
        /// </summary>
        private void SetCurrentSliceIndex(int index)
        {
            this.horizonIndex = index;
            if (this.xDirection.Checked)
            {
                this.xSlice = index;
            }
            else
            {
                this.ySlice = index;
            }

            this.sliceIndex.SetValue(index);
            this.sliceTrackBar.Value = index;
        }

        private void processCurrentVolumeButton_Click(object sender, EventArgs e)
        {
            // The volume is built around the current slice, so that slice must have a horizon.
            if (!Horizons.ContainsKey(horizonIndex))
            {
                MessageBox.Show("You must select a slice with a defined volume to process the volume",
                    "Process Current Volume", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                int firstSlice;
                int lastSlice;
                // Equal bounds mean no other horizon lies within one increment, leaving nothing to
                // interpolate between.
                this.GetRangeOfSlicesInCurrentVolume(out firstSlice, out lastSlice);

                if (firstSlice == lastSlice)
                {
                    MessageBox.Show("There are no other defined horizons within a single increment "
                        + "of the current slice; cannot process.",
                        "Process Current Volume", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string prompt;
                if (this.processLastSlice.Checked)
                {
                    prompt = string.Format("Do you wish to process slices {0} to {1}, including the last slice in this volume?",
                        firstSlice, lastSlice);
                }
                else
                {
                    prompt = string.Format("Do you wish to process slices {0} to {1}, excluding the last slice in this volume?",
                        firstSlice, lastSlice);
                }

                if (DialogResult.No == MessageBox.Show(prompt, "Process Current Volume", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                // Horizons[firstSlice] exists because GetRangeOfSlicesInCurrentVolume only returns
                // the current slice or slices it found in the dictionary.
                CSYS.Progress(1);

                int slice = firstSlice;
                Horizon topHorizon = Horizons[slice];
                Horizon bottomHorizon = this.GetNextHorizon(topHorizon.Index, lastSlice);
                int i;
                bool changed;
                Direction dir = (this.xDirection.Checked) ? Direction.X : Direction.Y;
                // A separate pager is used so slicePG, the displayed slice, is not overwritten
                // while the volume is processed.
                using (CPG tempPG = CPG.Create(this.nYS, this.nXS, 4))
                {
                    // Each pass handles one pair of neighbouring horizons; with horizons at 5, 12
                    // and 20 and lastSlice 20, the passes cover 5 to 11 and then 12 to 20.
                    while (bottomHorizon != null)
                    {
                        for(i = topHorizon.Index; i <= bottomHorizon.Index; i++)
                        {
                            string progressMessage = string.Format("Processing slice #{0}", i);
                            CSYS.ProgName(progressMessage, 0);
                            CSYS.ProgUpdateL(i - firstSlice, (lastSlice - firstSlice) + 1);
                            // Check if we're on last horizon and its the last slice in volume, and we don't want to process it,
                            if ((((i == bottomHorizon.Index) && (bottomHorizon.Index != lastSlice)) || ((i == lastSlice) && !this.processLastSlice.Checked)))
                            {
                                break; // Don't process the bottom horizon that we don't want to process
                            }

                            this.LoadSliceIntoSlicePager(tempPG, i, dir);

                            // Slices with their own horizon use it; the others get a horizon
                            // interpolated for index i between the pair's top and bottom.
                            if (Horizons.ContainsKey(i))
                            {
                                Horizons[i].Process(tempPG, saltDensity.dGetValue(), fill, out changed);
                            }
                            else
                            {
                                Horizon.GetInterpolatedHorizon(topHorizon, topHorizon.Index, bottomHorizon,
                                    bottomHorizon.Index, i).Process(tempPG, saltDensity.dGetValue(), fill, out changed);
                            }

                            if (changed)
                            {
                                SetSliceIntoVoxelPager(tempPG, i, dir);
                            }

                            // The local topHorizon and bottomHorizon keep working after removal,
                            // and GetNextHorizon only searches forward, so erasing does not
                            // disturb the walk.
                            if (eraseHorizonsAfterProcessing.Checked)
                            {
                                Horizons.Remove(i);
                            }
                        }

                        // When the loop stopped at lastSlice, the volume is done; otherwise the
                        // bottom becomes the next top, and a missing next horizon ends the outer
                        // loop.
                        if (i == lastSlice)
                        {
                            break;
                        }

                        topHorizon = bottomHorizon;
                        bottomHorizon = this.GetNextHorizon(topHorizon.Index, lastSlice);
                    }
                }

                if (gotoLastSliceAfterProcessing.Checked)
                {
                    // Loads into slicePG directly because pagerSlice is reset next anyway.
                    this.SetCurrentSliceIndex(lastSlice);
                    this.LoadSliceIntoSlicePager(slicePG, lastSlice, dir);
                }

                // The voxel may have changed under the current slice, so the pager is reloaded.
                this.pagerSlice = -1;
                this.DisplayCurrentSlice();
            }
            catch (Exception exc)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Error processing volume."),
                    _("Process current volume"), exc);
            }
            finally
            {
                CSYS.Progress(0);
            }
        }

        /// <summary>
        /// Returns the first stored horizon after slice p up to lastSlice inclusive, or null when
        /// there is none.
        /// </summary>
        private Horizon GetNextHorizon(int p, int lastSlice)
        {
            p++;
            for (; p <= lastSlice; p++)
            {
                if (Horizons.ContainsKey(p))
                {
                    return Horizons[p];
                }
            }
            return null;
        }

        /// <summary>
        /// Extends from the current slice to stored horizons in both directions, measuring each gap
        /// from the last horizon found, and stops once a gap exceeds SliceIncrement.
        /// </summary>
        private void GetRangeOfSlicesInCurrentVolume(out int firstSlice, out int lastSlice)
        {
            int p = horizonIndex;

            firstSlice = horizonIndex;
            lastSlice = horizonIndex;

            // Back up to the first defined slice, or that whose distance exceeds a single increment
            while (p > 0)
            {
                p--;
                // With increment 10, horizons at 5, 12, 20 and 35 and the current slice 12, the
                // backward scan reaches 5 and the forward scan reaches 20, then stops at 31 before
                // reaching 35, giving 5 to 20.
                if ((firstSlice - p) > this.SliceIncrement)
                {
                    break;
                }
                if (Horizons.ContainsKey(p))
                {
                    firstSlice = p;
                }
            }

            // Move to the last defined slice, or that whose distance exceeds a single increment
            p = horizonIndex;
            while (p < maxSlice)
            {
                p++;
                if ((p - lastSlice) > this.SliceIncrement)
                {
                    break;
                }
                if (Horizons.ContainsKey(p))
                {
                    lastSlice = p;
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
            }
            catch (Exception exc)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Error saving voxel."), _("Saving voxel"), exc);
            }
        }

        /// <summary>
        /// Unlike Execute, a validation failure here shows a message and keeps the dialog open.
        /// </summary>
        private void Save()
        {
            string strError = String.Empty;

            if (!this.bValidateDialog(ref strError, false))
            {
                MessageBox.Show(strError, "Save output voxel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.SaveOutputVoxel();

            // Save stays disabled until the next write-back into the voxel pager re-enables it.
            this.saveButton.Enabled = false;
        }

        /// <summary>
        /// This method is required by the Windows Forms designer.
        /// It can be modified using the form editor.  Do not modify
        /// it using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.xDirection = new Ixritra.GX.Controls.RadioButtonControl();
            this.sliceIndex = new Ixritra.GX.Controls.EditIntControl();
            this.sliceIncrementControl = new Ixritra.GX.Controls.EditIntControl();
            this.processLastSlice = new Ixritra.GX.Controls.CheckBoxControl();
            this.gotoLastSliceAfterProcessing = new Ixritra.GX.Controls.CheckBoxControl();
            this.eraseHorizonsAfterProcessing = new Ixritra.GX.Controls.CheckBoxControl();
            this.saltDensity = new Ixritra.GX.Controls.EditRealControl();
            this.inputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.outputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fillMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.saveButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.inputVoxelLabel = new Ixritra.GX.Controls.LabelControl();
            this.outputVoxelLabel = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl = new Ixritra.GX.Controls.GroupBoxControl();
            this.processCurrentVolumeButton = new Ixritra.GX.Controls.ButtonControl();
            this.sliceIncrementLabel = new Ixritra.GX.Controls.LabelControl();
            this.nextIncrementButton = new Ixritra.GX.Controls.ButtonControl();
            this.nextSliceButton = new Ixritra.GX.Controls.ButtonControl();
            this.previousSliceButton = new Ixritra.GX.Controls.ButtonControl();
            this.previousIncrementButton = new Ixritra.GX.Controls.ButtonControl();
            this.fillMethodLabel = new Ixritra.GX.Controls.LabelControl();
            this.clearHorizonsButton = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.processCurrentSliceButton = new Ixritra.GX.Controls.ButtonControl();
            this.digitizeButton = new Ixritra.GX.Controls.ButtonControl();
            this.displaySliceButton = new Ixritra.GX.Controls.ButtonControl();
            this.sliceIndexLabel = new Ixritra.GX.Controls.LabelControl();
            this.sliceTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.sliceDirectionLabel = new Ixritra.GX.Controls.LabelControl();
            this.yDirection = new Ixritra.GX.Controls.RadioButtonControl();
            this.ini1 = new Ixritra.GX.Controls.INI(components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // xDirection
            // 
            this.xDirection.AutoSize = true;
            this.xDirection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xDirection.EnumValue = 0;
            this.xDirection.ErrorProviderBuddy = null;
            this.xDirection.Location = new System.Drawing.Point(150, 22);
            this.xDirection.MaximumSize = new System.Drawing.Size(0, 0);
            this.xDirection.MinimumSize = new System.Drawing.Size(0, 0);
            this.xDirection.Name = "xDirection";
            this.xDirection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.xDirection.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.xDirection.Size = new System.Drawing.Size(31, 17);
            this.xDirection.TabIndex = 36;
            this.xDirection.Text = "X";
            this.xDirection.Click += new System.EventHandler(this.xDirection_Click);
            // 
            // sliceIndex
            // 
            this.sliceIndex.DefaultValue = -2147483647;
            this.sliceIndex.ErrorProviderBuddy = null;
            this.sliceIndex.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliceIndex.Location = new System.Drawing.Point(150, 75);
            this.sliceIndex.MaximumLength = 32767;
            this.sliceIndex.MaximumValue = -2147483647;
            this.sliceIndex.MinimumValue = 0;
            this.sliceIndex.Name = "sliceIndex";
            this.sliceIndex.Size = new System.Drawing.Size(46, 21);
            this.sliceIndex.TabIndex = 40;
            this.sliceIndex.Leave += new System.EventHandler(this.sliceIndex_Leave);
            // 
            // sliceIncrementControl
            // 
            this.sliceIncrementControl.DefaultValue = -2147483647;
            this.sliceIncrementControl.ErrorProviderBuddy = null;
            this.sliceIncrementControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliceIncrementControl.Location = new System.Drawing.Point(150, 50);
            this.sliceIncrementControl.MaximumLength = 32767;
            this.sliceIncrementControl.MaximumValue = -2147483647;
            this.sliceIncrementControl.MinimumValue = 1;
            this.sliceIncrementControl.Name = "sliceIncrementControl";
            this.sliceIncrementControl.Size = new System.Drawing.Size(45, 21);
            this.sliceIncrementControl.TabIndex = 66;
            // 
            // processLastSlice
            // 
            this.processLastSlice.AutoSize = true;
            this.processLastSlice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.processLastSlice.ErrorProviderBuddy = null;
            this.processLastSlice.Location = new System.Drawing.Point(150, 335);
            this.processLastSlice.MaximumSize = new System.Drawing.Size(0, 0);
            this.processLastSlice.MinimumSize = new System.Drawing.Size(0, 0);
            this.processLastSlice.Name = "processLastSlice";
            this.processLastSlice.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.processLastSlice.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.processLastSlice.Size = new System.Drawing.Size(154, 17);
            this.processLastSlice.TabIndex = 75;
            this.processLastSlice.Text = "Process last slice in volume";
            // 
            // gotoLastSliceAfterProcessing
            // 
            this.gotoLastSliceAfterProcessing.AutoSize = true;
            this.gotoLastSliceAfterProcessing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gotoLastSliceAfterProcessing.ErrorProviderBuddy = null;
            this.gotoLastSliceAfterProcessing.Location = new System.Drawing.Point(150, 356);
            this.gotoLastSliceAfterProcessing.MaximumSize = new System.Drawing.Size(0, 0);
            this.gotoLastSliceAfterProcessing.MinimumSize = new System.Drawing.Size(0, 0);
            this.gotoLastSliceAfterProcessing.Name = "gotoLastSliceAfterProcessing";
            this.gotoLastSliceAfterProcessing.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.gotoLastSliceAfterProcessing.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.gotoLastSliceAfterProcessing.Size = new System.Drawing.Size(176, 17);
            this.gotoLastSliceAfterProcessing.TabIndex = 81;
            this.gotoLastSliceAfterProcessing.Text = "Go to last slice after processing";
            // 
            // eraseHorizonsAfterProcessing
            // 
            this.eraseHorizonsAfterProcessing.AutoSize = true;
            this.eraseHorizonsAfterProcessing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.eraseHorizonsAfterProcessing.Checked = true;
            this.eraseHorizonsAfterProcessing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eraseHorizonsAfterProcessing.ErrorProviderBuddy = null;
            this.eraseHorizonsAfterProcessing.Location = new System.Drawing.Point(150, 377);
            this.eraseHorizonsAfterProcessing.MaximumSize = new System.Drawing.Size(0, 0);
            this.eraseHorizonsAfterProcessing.MinimumSize = new System.Drawing.Size(0, 0);
            this.eraseHorizonsAfterProcessing.Name = "eraseHorizonsAfterProcessing";
            this.eraseHorizonsAfterProcessing.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.eraseHorizonsAfterProcessing.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.eraseHorizonsAfterProcessing.Size = new System.Drawing.Size(177, 17);
            this.eraseHorizonsAfterProcessing.TabIndex = 87;
            this.eraseHorizonsAfterProcessing.Text = "Erase horizons after processing";
            // 
            // saltDensity
            // 
            this.saltDensity.BitmapButton = true;
            this.saltDensity.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.saltDensity.ErrorProviderBuddy = null;
            this.saltDensity.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.saltDensity.Location = new System.Drawing.Point(150, 159);
            this.saltDensity.MaximumLength = 32767;
            this.saltDensity.Name = "saltDensity";
            this.saltDensity.Size = new System.Drawing.Size(211, 21);
            this.saltDensity.TabIndex = 46;
            this.saltDensity.Value = -1E+32;
            // 
            // inputVoxel
            // 
            this.inputVoxel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputVoxel.BrowseQuery = "Select File(s)";
            this.inputVoxel.ErrorProviderBuddy = null;
            this.inputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxels};
            this.inputVoxel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.inputVoxel.Location = new System.Drawing.Point(148, 14);
            this.inputVoxel.Name = "inputVoxel";
            this.inputVoxel.Size = new System.Drawing.Size(229, 21);
            this.inputVoxel.TabIndex = 13;
            this.inputVoxel.FileTextChanged += new System.EventHandler(this.inputVoxel_FileTextChanged);
            // 
            // outputVoxel
            // 
            this.outputVoxel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputVoxel.BrowseQuery = "Select File(s)";
            this.outputVoxel.ErrorProviderBuddy = null;
            this.outputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxels};
            this.outputVoxel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.outputVoxel.Location = new System.Drawing.Point(148, 41);
            this.outputVoxel.Name = "outputVoxel";
            this.outputVoxel.Size = new System.Drawing.Size(229, 21);
            this.outputVoxel.TabIndex = 33;
            // 
            // fillMethod
            // 
            this.fillMethod.DataSource = null;
            this.fillMethod.DefaultValue = "";
            this.fillMethod.ErrorProviderBuddy = null;
            this.fillMethod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fillMethod.Force = true;
            this.fillMethod.Location = new System.Drawing.Point(150, 247);
            this.fillMethod.Name = "fillMethod";
            this.fillMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.fillMethod.Size = new System.Drawing.Size(209, 21);
            this.fillMethod.TabIndex = 55;
            this.fillMethod.SelectedValueChanged += new System.EventHandler(this.fillMethod_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.saveButton);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 501);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(397, 47);
            this.m_panelButtons.TabIndex = 12;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.BackColor = System.Drawing.SystemColors.Control;
            this.saveButton.Enabled = false;
            this.saveButton.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.saveButton.Location = new System.Drawing.Point(223, 12);
            this.saveButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.saveButton.MaximumSize = new System.Drawing.Size(1000, 23);
            this.saveButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.saveButton.Name = "saveButton";
            this.saveButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.saveButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "&Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(144, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 8;
            this.m_btnOK.Text = "&OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(302, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 9;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // inputVoxelLabel
            // 
            this.inputVoxelLabel.BuddyControl = this.inputVoxel;
            this.inputVoxelLabel.Location = new System.Drawing.Point(14, 17);
            this.inputVoxelLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.inputVoxelLabel.Name = "inputVoxelLabel";
            this.inputVoxelLabel.Size = new System.Drawing.Size(95, 13);
            this.inputVoxelLabel.TabIndex = 14;
            this.inputVoxelLabel.Text = "Input voxel name:";
            // 
            // outputVoxelLabel
            // 
            this.outputVoxelLabel.BuddyControl = this.outputVoxel;
            this.outputVoxelLabel.Location = new System.Drawing.Point(14, 44);
            this.outputVoxelLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.outputVoxelLabel.Name = "outputVoxelLabel";
            this.outputVoxelLabel.Size = new System.Drawing.Size(103, 13);
            this.outputVoxelLabel.TabIndex = 34;
            this.outputVoxelLabel.Text = "Output voxel name:";
            // 
            // groupBoxControl
            // 
            this.groupBoxControl.Controls.Add(this.eraseHorizonsAfterProcessing);
            this.groupBoxControl.Controls.Add(this.gotoLastSliceAfterProcessing);
            this.groupBoxControl.Controls.Add(this.processLastSlice);
            this.groupBoxControl.Controls.Add(this.processCurrentVolumeButton);
            this.groupBoxControl.Controls.Add(this.sliceIncrementLabel);
            this.groupBoxControl.Controls.Add(this.sliceIncrementControl);
            this.groupBoxControl.Controls.Add(this.nextIncrementButton);
            this.groupBoxControl.Controls.Add(this.nextSliceButton);
            this.groupBoxControl.Controls.Add(this.previousSliceButton);
            this.groupBoxControl.Controls.Add(this.previousIncrementButton);
            this.groupBoxControl.Controls.Add(this.fillMethodLabel);
            this.groupBoxControl.Controls.Add(this.fillMethod);
            this.groupBoxControl.Controls.Add(this.clearHorizonsButton);
            this.groupBoxControl.Controls.Add(this.labelControl1);
            this.groupBoxControl.Controls.Add(this.saltDensity);
            this.groupBoxControl.Controls.Add(this.processCurrentSliceButton);
            this.groupBoxControl.Controls.Add(this.digitizeButton);
            this.groupBoxControl.Controls.Add(this.displaySliceButton);
            this.groupBoxControl.Controls.Add(this.sliceIndexLabel);
            this.groupBoxControl.Controls.Add(this.sliceIndex);
            this.groupBoxControl.Controls.Add(this.sliceTrackBar);
            this.groupBoxControl.Controls.Add(this.sliceDirectionLabel);
            this.groupBoxControl.Controls.Add(this.yDirection);
            this.groupBoxControl.Controls.Add(this.xDirection);
            this.groupBoxControl.Location = new System.Drawing.Point(0, 71);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(397, 417);
            this.groupBoxControl.TabIndex = 35;
            this.groupBoxControl.TabStop = false;
            // 
            // processCurrentVolumeButton
            // 
            this.processCurrentVolumeButton.BackColor = System.Drawing.SystemColors.Control;
            this.processCurrentVolumeButton.Enabled = false;
            this.processCurrentVolumeButton.Location = new System.Drawing.Point(150, 305);
            this.processCurrentVolumeButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.processCurrentVolumeButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.processCurrentVolumeButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.processCurrentVolumeButton.Name = "processCurrentVolumeButton";
            this.processCurrentVolumeButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.processCurrentVolumeButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.processCurrentVolumeButton.Size = new System.Drawing.Size(209, 23);
            this.processCurrentVolumeButton.TabIndex = 74;
            this.processCurrentVolumeButton.Text = "Process current volume";
            this.processCurrentVolumeButton.UseVisualStyleBackColor = true;
            this.processCurrentVolumeButton.Click += new System.EventHandler(this.processCurrentVolumeButton_Click);
            // 
            // sliceIncrementLabel
            // 
            this.sliceIncrementLabel.BuddyControl = this.sliceIncrementControl;
            this.sliceIncrementLabel.Location = new System.Drawing.Point(15, 53);
            this.sliceIncrementLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.sliceIncrementLabel.Name = "sliceIncrementLabel";
            this.sliceIncrementLabel.Size = new System.Drawing.Size(82, 13);
            this.sliceIncrementLabel.TabIndex = 68;
            this.sliceIncrementLabel.Text = "Slice increment:";
            // 
            // nextIncrementButton
            // 
            this.nextIncrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.nextIncrementButton.Location = new System.Drawing.Point(325, 73);
            this.nextIncrementButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.nextIncrementButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.nextIncrementButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.nextIncrementButton.Name = "nextIncrementButton";
            this.nextIncrementButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.nextIncrementButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.nextIncrementButton.Size = new System.Drawing.Size(33, 23);
            this.nextIncrementButton.TabIndex = 65;
            this.nextIncrementButton.Text = ">>";
            this.nextIncrementButton.UseVisualStyleBackColor = true;
            this.nextIncrementButton.Click += new System.EventHandler(this.nextIncrementButton_Click);
            // 
            // nextSliceButton
            // 
            this.nextSliceButton.BackColor = System.Drawing.SystemColors.Control;
            this.nextSliceButton.Location = new System.Drawing.Point(290, 73);
            this.nextSliceButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.nextSliceButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.nextSliceButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.nextSliceButton.Name = "nextSliceButton";
            this.nextSliceButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.nextSliceButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.nextSliceButton.Size = new System.Drawing.Size(29, 23);
            this.nextSliceButton.TabIndex = 64;
            this.nextSliceButton.Text = ">";
            this.nextSliceButton.UseVisualStyleBackColor = true;
            this.nextSliceButton.Click += new System.EventHandler(this.nextSliceButton_Click);
            // 
            // previousSliceButton
            // 
            this.previousSliceButton.BackColor = System.Drawing.SystemColors.Control;
            this.previousSliceButton.Location = new System.Drawing.Point(255, 73);
            this.previousSliceButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.previousSliceButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.previousSliceButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.previousSliceButton.Name = "previousSliceButton";
            this.previousSliceButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.previousSliceButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.previousSliceButton.Size = new System.Drawing.Size(29, 23);
            this.previousSliceButton.TabIndex = 63;
            this.previousSliceButton.Text = "<";
            this.previousSliceButton.UseVisualStyleBackColor = true;
            this.previousSliceButton.Click += new System.EventHandler(this.previousSliceButton_Click);
            // 
            // previousIncrementButton
            // 
            this.previousIncrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.previousIncrementButton.Location = new System.Drawing.Point(216, 73);
            this.previousIncrementButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.previousIncrementButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.previousIncrementButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.previousIncrementButton.Name = "previousIncrementButton";
            this.previousIncrementButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.previousIncrementButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.previousIncrementButton.Size = new System.Drawing.Size(33, 23);
            this.previousIncrementButton.TabIndex = 62;
            this.previousIncrementButton.Text = "<<";
            this.previousIncrementButton.UseVisualStyleBackColor = true;
            this.previousIncrementButton.Click += new System.EventHandler(this.previousIncrementButton_Click);
            // 
            // fillMethodLabel
            // 
            this.fillMethodLabel.Location = new System.Drawing.Point(16, 255);
            this.fillMethodLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fillMethodLabel.Name = "fillMethodLabel";
            this.fillMethodLabel.Size = new System.Drawing.Size(62, 13);
            this.fillMethodLabel.TabIndex = 57;
            this.fillMethodLabel.Text = "Fill method:";
            // 
            // clearHorizonsButton
            // 
            this.clearHorizonsButton.BackColor = System.Drawing.SystemColors.Control;
            this.clearHorizonsButton.Enabled = false;
            this.clearHorizonsButton.Location = new System.Drawing.Point(150, 217);
            this.clearHorizonsButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.clearHorizonsButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.clearHorizonsButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.clearHorizonsButton.Name = "clearHorizonsButton";
            this.clearHorizonsButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.clearHorizonsButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.clearHorizonsButton.Size = new System.Drawing.Size(209, 23);
            this.clearHorizonsButton.TabIndex = 51;
            this.clearHorizonsButton.Text = "Clear existing horizons";
            this.clearHorizonsButton.UseVisualStyleBackColor = true;
            this.clearHorizonsButton.Click += new System.EventHandler(this.clearHorizonsButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 162);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 13);
            this.labelControl1.TabIndex = 47;
            this.labelControl1.Text = "Salt density:";
            // 
            // processCurrentSliceButton
            // 
            this.processCurrentSliceButton.BackColor = System.Drawing.SystemColors.Control;
            this.processCurrentSliceButton.Enabled = false;
            this.processCurrentSliceButton.Location = new System.Drawing.Point(150, 275);
            this.processCurrentSliceButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.processCurrentSliceButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.processCurrentSliceButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.processCurrentSliceButton.Name = "processCurrentSliceButton";
            this.processCurrentSliceButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.processCurrentSliceButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.processCurrentSliceButton.Size = new System.Drawing.Size(209, 23);
            this.processCurrentSliceButton.TabIndex = 45;
            this.processCurrentSliceButton.Text = "Process current slice";
            this.processCurrentSliceButton.UseVisualStyleBackColor = true;
            this.processCurrentSliceButton.Click += new System.EventHandler(this.processButton_Click);
            // 
            // digitizeButton
            // 
            this.digitizeButton.BackColor = System.Drawing.SystemColors.Control;
            this.digitizeButton.Enabled = false;
            this.digitizeButton.Location = new System.Drawing.Point(150, 188);
            this.digitizeButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.digitizeButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.digitizeButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.digitizeButton.Name = "digitizeButton";
            this.digitizeButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.digitizeButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.digitizeButton.Size = new System.Drawing.Size(209, 23);
            this.digitizeButton.TabIndex = 44;
            this.digitizeButton.Text = "Digitize bounding horizons";
            this.digitizeButton.UseVisualStyleBackColor = true;
            this.digitizeButton.Click += new System.EventHandler(this.digitizeButton_Click);
            // 
            // displaySliceButton
            // 
            this.displaySliceButton.BackColor = System.Drawing.SystemColors.Control;
            this.displaySliceButton.Location = new System.Drawing.Point(150, 129);
            this.displaySliceButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.displaySliceButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.displaySliceButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.displaySliceButton.Name = "displaySliceButton";
            this.displaySliceButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.displaySliceButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.displaySliceButton.Size = new System.Drawing.Size(209, 23);
            this.displaySliceButton.TabIndex = 43;
            this.displaySliceButton.Text = "Display slice";
            this.displaySliceButton.UseVisualStyleBackColor = true;
            this.displaySliceButton.Click += new System.EventHandler(this.displaySliceButton_Click);
            // 
            // sliceIndexLabel
            // 
            this.sliceIndexLabel.Location = new System.Drawing.Point(17, 83);
            this.sliceIndexLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.sliceIndexLabel.Name = "sliceIndexLabel";
            this.sliceIndexLabel.Size = new System.Drawing.Size(61, 13);
            this.sliceIndexLabel.TabIndex = 42;
            this.sliceIndexLabel.Text = "Slice index:";
            // 
            // sliceTrackBar
            // 
            this.sliceTrackBar.Location = new System.Drawing.Point(150, 101);
            this.sliceTrackBar.Maximum = 100;
            this.sliceTrackBar.Minimum = 0;
            this.sliceTrackBar.Name = "sliceTrackBar";
            this.sliceTrackBar.Size = new System.Drawing.Size(209, 15);
            this.sliceTrackBar.TabIndex = 39;
            this.sliceTrackBar.Value = 25;
            this.sliceTrackBar.Scroll += new System.EventHandler(this.sliceTrackBar_Scroll);
            // 
            // sliceDirectionLabel
            // 
            this.sliceDirectionLabel.Location = new System.Drawing.Point(13, 24);
            this.sliceDirectionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.sliceDirectionLabel.Name = "sliceDirectionLabel";
            this.sliceDirectionLabel.Size = new System.Drawing.Size(76, 13);
            this.sliceDirectionLabel.TabIndex = 38;
            this.sliceDirectionLabel.Text = "Slice direction:";
            // 
            // yDirection
            // 
            this.yDirection.AutoSize = true;
            this.yDirection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.yDirection.EnumValue = 1;
            this.yDirection.ErrorProviderBuddy = null;
            this.yDirection.Location = new System.Drawing.Point(196, 22);
            this.yDirection.MaximumSize = new System.Drawing.Size(0, 0);
            this.yDirection.MinimumSize = new System.Drawing.Size(0, 0);
            this.yDirection.Name = "yDirection";
            this.yDirection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.yDirection.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.yDirection.Size = new System.Drawing.Size(31, 17);
            this.yDirection.TabIndex = 37;
            this.yDirection.Text = "Y";
            this.yDirection.Click += new System.EventHandler(this.yDirection_Click);
            // 
            // ini1
            // 
            this.ini1.ContainerControl = this;
            this.ini1.GroupName = "DESALINATION";
            this.ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.xDirection;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "DIRECTION";
            intParameter2.BuddyControl = this.sliceIndex;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "INDEX";
            intParameter3.BuddyControl = sliceIncrementControl;
            intParameter3.DefaultValue = 10;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "INCREMENT";
            intParameter4.BuddyControl = this.processLastSlice;
            intParameter4.DefaultValue = 0;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "PROCESS_LAST_SLICE";
            intParameter5.BuddyControl = this.gotoLastSliceAfterProcessing;
            intParameter5.DefaultValue = 0;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "GOTO_LAST_SLICE";
            intParameter6.BuddyControl = this.eraseHorizonsAfterProcessing;
            intParameter6.DefaultValue = 1;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "ERASE_AFTER_PROCESSING";
            this.ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5,
        intParameter6};
            realParameter1.BuddyControl = this.saltDensity;
            realParameter1.DefaultValue = 2.165;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SALT_DENSITY";
            this.ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.inputVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUT";
            stringParameter2.BuddyControl = this.outputVoxel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUT";
            stringParameter3.BuddyControl = this.fillMethod;
            stringParameter3.DefaultValue = "0";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "FILL_METHOD";
            this.ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // Desalination
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(397, 548);
            this.Controls.Add(this.groupBoxControl);
            this.Controls.Add(this.outputVoxelLabel);
            this.Controls.Add(this.outputVoxel);
            this.Controls.Add(this.inputVoxelLabel);
            this.Controls.Add(this.inputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "Desalination";
            this.Text = "Remove Salt From Density Voxel";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl.ResumeLayout(false);
            this.groupBoxControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Direction and Index Properties
        /// <summary>
        /// Slices moved by the increment buttons, and the largest gap between horizons that still
        /// joins them into one volume.
        /// </summary>
        private int SliceIncrement
        {
            get
            {
                var retval = this.sliceIncrementControl.iGetValue();
                // The control's configured default value means nothing was entered, so 10 is used,
                // the same as the INI default for INCREMENT.
                return (retval == -2147483647) ? 10 : retval;
            }
            set
            {
                this.sliceIncrementControl.SetValue(value);
            }
        }
        #endregion

        /// <summary>
        /// Represents the direction in which the voxel is sliced
        /// </summary>
        public enum Direction : int
        {
            /// <summary>
            /// Slices at constant X
            /// </summary>
            X = 0,
            /// <summary>
            /// Slices at constant Y
            /// </summary>
            Y = 1,
            /// <summary>
            /// No slice
            /// </summary>
            None = 2
        }

        /// <summary>
        /// Represents how to add "fill" data to make
        /// a full normalized voxel for processing
        /// </summary>
        public enum FillMethod : int
        {
            /// <summary>
            /// Interpolate data from the boundaries defined
            /// by the horizons
            /// </summary>
            Interp = 0,
            /// <summary>
            /// Use data from the left side of the horizons to fill
            /// the area left of the left of the two bounding horizons
            /// </summary>
            Left = 1,
            /// <summary>
            /// Use data from the right side of the horizons to fill
            /// the area right of the right of the two bounding horizons
            /// </summary>
            Right = 2
        }
    }
}
