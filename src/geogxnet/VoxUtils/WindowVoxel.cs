/*
 * Shows a dialog that writes a windowed copy of an input voxel, limited horizontally by a polygon
 * file or an X/Y extent and vertically by a Z range, and then displays the result. InitializeForm
 * loads settings through the INI component and calls GetVoxelInfo, which stores the input voxel's
 * data limits and cell sizes in fields. bValidateDialog checks the entered bounds against those
 * fields, so GetVoxelInfo must run before validation for the range checks to take effect. Run
 * shows the dialog when interactive, then Execute validates again, calls WindowPLY or WindowXYZ,
 * copies the thematic table, logs performance and displays the output. Dummy marks an empty bound
 * in the controls, the INI defaults and the windowing calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// User interface class for the windowing of a voxel in either a polygon, x/y extent and/or z.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class WindowVoxel : BaseForm
    {
        /// <summary>
        /// Empty-value marker: it equals the -1E+32 that the designer gives the edit controls and
        /// the INI real defaults. Validators skip any bound equal to it, and Execute sets bounds to
        /// it for a disabled axis.
        /// </summary>
        private const double Dummy = -1E32;

        /// <summary>
        /// Set once by ChangeGuiForTarget; when true, polygons are loaded through CGIS instead of
        /// CPLY.LoadTable, both in GetPolygonExtentsAndArea and in Execute.
        /// </summary>
        private bool bArcGIS;
        /// <summary>
        /// Set by GetVoxelInfo from the input voxel and read by SetOutputFileFilters to choose the
        /// output file filter.
        /// </summary>
        private bool isVectorVoxel;
        #region Form variables ...................................................................
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private GroupBoxControl groupBoxControlHoriztontal;
        private RadioButtonControl radioButtonControlPLY;
        private RadioButtonControl radioButtonControlXY;
        private LabelControl labelControlMask;
        private ComboBoxControl comboBoxControlMask;
        private LabelControl labelControlMaxY;
        private EditRealControl editRealControlMaxY;
        private LabelControl labelControlMinY;
        private EditRealControl editRealControlMinY;
        private FileEditControl fileEditControlPLY;
        private LabelControl labelControlMaxX;
        private EditRealControl editRealControlMaxX;
        private EditRealControl editRealControlMinX;
        private LabelControl labelControlMinX;
        private LabelControl labelControlPLY;
        private GroupBoxControl groupBoxControlVertical;
        private LabelControl labelControlMaxZ;
        private EditRealControl editRealControlMaxZ;
        private EditRealControl editRealControlMinZ;
        private LabelControl labelControlMinZ;
        private LabelControl labelControlOutputVoxel;
        private FileEditControl fileEditControlOutputVoxel;
        private LabelControl labelControlInputVoxel;
        private FileEditControl fileEditControlInputVoxel;
        private CheckBoxControl checkBoxControlClip;
        private CheckBoxControl checkBoxControlHorizontalWindowing;
        private CheckBoxControl checkBoxControlVerticalWindowing;
        /// <summary>
        /// Binds the form's controls to parameters in the WINDOW_VOXEL group; see
        /// InitializeComponent for names and defaults.
        /// </summary>
        private INI ini;
        #endregion

        // Class members
        private double xo = -1E32, yo = -1E32, zo = -1E32;
        /// <summary>
        /// Filled by GetSimpleLocation in GetVoxelInfo. If any of dx, dy or dz comes back as Dummy,
        /// GetVoxelInfo reads the per-cell sizes instead.
        /// </summary>
        private double dx = -1E32, dy = -1E32, dz = -1E32;
        /// <summary>
        /// Smallest and largest cell size per axis, set by GetVoxelInfo. Validation uses only the
        /// minimums: a window must be at least one minimum cell wide. While still Dummy, the width
        /// test always passes, because any difference is greater than -1E32.
        /// </summary>
        private double minDx = -1E32;
        private double maxDx = -1E32;
        private double minDy = -1E32;
        private double maxDy = -1E32;
        private double minDz = -1E32;
        private double maxDz = -1E32;
        /// <summary>
        /// Data limits of the input voxel. The minimums start at 1E32 and the maximums at -9E31,
        /// and the validators treat those exact starting values as "not read yet" and skip the
        /// matching range check.
        /// </summary>
        private double minXV = 1E32;
        private double minYV = 1E32, minZV = 1E32;
        private double maxXV = -9E31, maxYV = -9E31, maxZV = -9E31;
        /// <summary>
        /// Path of the voxel whose information was last read. It lets the change and leave handlers
        /// skip reading the same voxel again.
        /// </summary>
        private string curVoxel = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public WindowVoxel()
        {
            // InitializeComponent must come first because ChangeGuiForTarget edits controls that
            // it creates.
            InitializeComponent();
            ChangeGuiForTarget();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public WindowVoxel(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
            ChangeGuiForTarget();
        }

        /// <summary>
        /// When the host check reports true, retitles the polygon option and label, and replaces
        /// the first filter of the polygon file control with the shapefile filter. The stored flag
        /// also steers how polygons are loaded later.
        /// </summary>
        private void ChangeGuiForTarget()
        {
            this.bArcGIS = GXUtilities.bIsArcGIS();
            if (this.bArcGIS)
            {
                this.radioButtonControlPLY.Text = _("To a shapefile");
                this.labelControlPLY.Text = _("Shapefile (*.shp):");
                this.fileEditControlPLY.Filters[0] = FileFilters.shp;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // Paired with EndGrowFormDuringTranslation at the end of this method; all translation
            // and control filling happens between the two calls.
            base.StartGrowFormDuringTranslation();

            TranslateControls();
            base.InitializeForm();

            // The displayed items map to the values "0" and "1", which Execute parses with
            // int.Parse and passes as the mask to WindowPLY. The INI default for MASK is "1".
            this.comboBoxControlMask.AddItem(this._("inside"), TranslateForm._n("0"));
            this.comboBoxControlMask.AddItem(this._("outside"), TranslateForm._n("1"));

            // HORIZONTAL_MODE is read straight from the INI to pick the radio button. A value of 1
            // matches radioButtonControlXY.EnumValue; any other value, including a missing entry,
            // selects polygon mode.
            if (CSYS.iGetInt(this.ini.GroupName, "HORIZONTAL_MODE") == 1)
            {
                this.radioButtonControlXY.Checked = true;
            }
            else
            {
                this.radioButtonControlPLY.Checked = true;
            }

            // If it's a re-run, and there's an input voxel, then we should pre-populate the output with something and
            // fill in parameters automatically.
            String inputVoxelPath = this.fileEditControlInputVoxel.strFilePath();
            // Reads limits only for an existing file, so a stale path in the INI leaves the limit
            // fields at their starting values.
            if (!string.IsNullOrEmpty(inputVoxelPath) && System.IO.File.Exists(inputVoxelPath))
            {
                GetVoxelInfo(inputVoxelPath); // Set semi-globals
            }

            // Pushes INI values into the controls before the enable states are derived from the
            // two checkboxes.
            this.ini.RefreshControls();
            EnabledDisableHorizontalWindows();
            EnabledDisableVerticalWindows();
            // EnabledDisableHorizontalWindows enables both the polygon and the X/Y controls. The
            // radio state then disables the unused half, which applies only while horizontal
            // windowing is on.
            if (this.checkBoxControlHorizontalWindowing.Checked)
            {
                SetRadioButtonControlsState();
            }

            String input = this.fileEditControlInputVoxel.strFilePath();
            // The output name is generated only when OUTPUT is empty, so a saved output path
            // survives a re-run. The second GetVoxelInfo call returns at once when the path equals
            // curVoxel.
            if (!string.IsNullOrEmpty(input))
            {
                if (string.IsNullOrEmpty(this.fileEditControlOutputVoxel.strFilePath()))
                {
                    SetOutputVoxelName(input);
                }

                GetVoxelInfo(input); // Set semi-globals
                SetOutputFileFilters();
            }

            base.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validates the INI file and all the control on the form.
        /// </summary>
        /// <param name="strINIError">The INI error.</param>
        /// <param name="bUseErrorProvider">if set to <c>true</c> [b use error provider].</param>
        /// <returns></returns>
        public override bool bValidateDialog(ref String strINIError, Boolean bUseErrorProvider)
        {
            // Custom checks run only after the base validation passes. Each check receives the
            // running result and returns it updated, and messages accumulate in strINIError.
            // Execute passes false for bUseErrorProvider, so no control is marked then.
            Boolean bValid = true;
            
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            if (bValid)
            {
                if (this.checkBoxControlHorizontalWindowing.Checked)
                {
                    bValid = ValidateHorizontalWindowing(bValid, ref strINIError, bUseErrorProvider);
                }

                if (this.checkBoxControlVerticalWindowing.Checked)
                {
                    bValid = ValidateVerticalWindowing(bValid, ref strINIError, bUseErrorProvider);
                }
            }

            return bValid;
        }

        /// <summary>
        /// A Dummy bound is an open end and is skipped. Example with voxel Z limits 0 to 100: a
        /// minZ of 120 fails the range check, and a minZ of 10 with a maxZ of 10.5 fails the width
        /// check when minDz is 1.
        /// </summary>
        private bool ValidateVerticalWindowing(bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            // No empty string case here because then we would window on nothing.

            double minZ = this.editRealControlMinZ.dGetValue();
            double maxZ = this.editRealControlMaxZ.dGetValue();

            // Check MinZ.
            if(minZ != Dummy)
            {
                // Check against MaxZ value if it is defined.
                if (maxZ != Dummy && minZ >= maxZ)
                {
                    bValid = false;
                    String message = this._("The minimum Z value must be less than the maximum Z value if both are defined.");
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinZ, message);
                    }
                    strINIError += this.editRealControlMinZ.FormatINIErrorString(message);
                }
                // Check MinZ against its valid range.
                else if (minZ != Dummy && this.maxZV != -9E31 && minZ >= this.maxZV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The minimum Z value is greater than the valid range of data for the input voxel. The valid data range in Z is {0} to {1}."), this.minZV, this.maxZV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinZ, message);
                    }
                    strINIError += this.editRealControlMinZ.FormatINIErrorString(message);
                }
            }

            // Check MaxZ.
            if (maxZ != Dummy)
            {
                // Validate against the voxel limits.
                if (maxZ != Dummy && this.minZV != 1E32 && maxZ <= this.minZV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The maximum Z value is less than the valid range of data for the input voxel. The valid data range in Z is {0} to {1}."), this.minZV, this.maxZV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMaxZ, message);
                    }
                    strINIError += this.editRealControlMaxZ.FormatINIErrorString(message);
                }
            }

            // Check both minZ and maxZ.
            if (bValid)
            {
                if(minZ != Dummy && maxZ != Dummy)
                {
                    if (maxZ - minZ < this.minDz)
                    {
                        bValid = false;
                        String message = String.Format(CultureInfo.InvariantCulture, this._("The Z range is less than the cell size in Z: {0}"), this.minDz);
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.editRealControlMinZ, message);
                        }
                        strINIError += this.editRealControlMinZ.FormatINIErrorString(message);
                    }
                }
            }

            return bValid;
        }

        /// <summary>
        /// Dispatches on the radio button; only one of the polygon or X/Y checks runs per
        /// validation.
        /// </summary>
        private bool ValidateHorizontalWindowing(bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            Boolean poly = this.radioButtonControlPLY.Checked;
            if (poly)
            {
                bValid = ValidatePolygonFileWindowing(bValid, ref strINIError, bUseErrorProvider);
            }
            else
            {
                bValid = ValidateXYExtentsWindowing(bValid, ref strINIError, bUseErrorProvider);
            }

            return bValid;
        }

        /// <summary>
        /// Each axis is checked the same way: min against max, then each bound against the voxel
        /// limits, then the width against the minimum cell size. Example with voxel X limits 1000
        /// to 2000: a minX of 2000 fails (&gt;=), while a maxX of 1000 passes (strict &lt;).
        /// </summary>
        private bool ValidateXYExtentsWindowing(bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            // No empty string case here because then we would window on nothing.

            double minX = this.editRealControlMinX.dGetValue();
            double maxX = this.editRealControlMaxX.dGetValue();
            double minY = this.editRealControlMinY.dGetValue();
            double maxY = this.editRealControlMaxY.dGetValue();

            // Check minX.
            if(minX != Dummy)
            {
                // Check against maxX value if it is defined.
                if (maxX != Dummy && minX >= maxX)
                {
                    bValid = false;
                    String message = this._("The minimum X value must be less than the maximum X value if both are defined.");
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinX, message);
                    }
                    strINIError += this.editRealControlMinX.FormatINIErrorString(message);
                }
                // Check minX against its valid range.
                else if (minX != Dummy && this.maxXV != -9E31 && minX >= this.maxXV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The minimum X value is greater than the valid range of data for the input voxel. The valid data range in X is {0} to {1}."), this.minXV, this.maxXV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinX, message);
                    }
                    strINIError += this.editRealControlMinX.FormatINIErrorString(message);
                }
            }

            // Check maxX.
            if(maxX != Dummy)
            {
                // Validate against the voxel limits.
                if (maxX != Dummy && this.minXV != 1E32 && maxX < this.minXV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The maximum X value is less than the valid range of data for the input voxel. The valid data range in X is {0} to {1}."), this.minXV, this.maxXV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMaxX, message);
                    }
                    strINIError += this.editRealControlMaxX.FormatINIErrorString(message);
                }
            }

            // Check minY.
            if (minY != Dummy)
            {
                // Check against maxY value if it is defined.
                if (maxY != Dummy && minY >= maxY)
                {
                    bValid = false;
                    String message = this._("The minimum Y value must be less than the maximum Y value if both are defined.");
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinY, message);
                    }
                    strINIError += this.editRealControlMinY.FormatINIErrorString(message);
                }
                // Check minY against its valid range.
                else if (minY != Dummy && this.maxYV != -9E31 && minY >= this.maxYV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The minimum Y value is greater than the valid range of data for the input voxel. The valid data range in Y is {0} to {1}."), this.minYV, this.maxYV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMinY, message);
                    }
                    strINIError += this.editRealControlMinY.FormatINIErrorString(message);
                }
            }

            // Check maxY.
            if (maxY != Dummy)
            {
                // Validate against the voxel limits.
                if (maxY != Dummy && this.minYV != 1E32 && maxY < this.minYV)
                {
                    bValid = false;
                    String message = String.Format(CultureInfo.InvariantCulture, this._("The maximum Y value is less than the valid range of data for the input voxel. The valid data range in Y is {0} to {1}."), this.minYV, this.maxYV);
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.editRealControlMaxY, message);
                    }
                    strINIError += this.editRealControlMaxY.FormatINIErrorString(message);
                }
            }

            // Check both minX and maxX, and minY and maxY.
            if (bValid)
            {
                if (minX != Dummy && maxX != Dummy)
                {
                    if (maxX - minX < this.minDx)
                    {
                        bValid = false;
                        String message = String.Format(CultureInfo.InvariantCulture, this._("The X range is less than the cell size in X: {0}"), this.minDx);
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.editRealControlMaxX, message);
                        }
                        strINIError += this.editRealControlMaxX.FormatINIErrorString(message);
                    }
                }

                if (minY != Dummy && maxY != Dummy)
                {
                    if (maxY - minY < this.minDy)
                    {
                        bValid = false;
                        String message = String.Format(CultureInfo.InvariantCulture, this._("The Y range is less than the cell size in Y: {0}"), this.minDy);
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.editRealControlMaxY, message);
                        }
                        strINIError += this.editRealControlMaxY.FormatINIErrorString(message);
                    }
                }
            }

            return bValid;
        }

        /// <summary>
        /// The polygon is read in the voxel's projection, so its extent can be compared directly
        /// with the voxel limits. A Dummy or non-positive area fails before the overlap test.
        /// </summary>
        private bool ValidatePolygonFileWindowing(bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            // No empty string case here because then we would window on nothing.

            // Read polygon file.
            double minX, minY, maxX, maxY, area;
            GetPolygonExtentsAndArea(out minX, out minY, out maxX, out maxY, out area);

            if (area == Dummy || area <= 0)
            {
                bValid = false;
                String message = this._("The polygon appears to have no area; this may happen if the polygon file has fewer than 3 points.");
                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(this.fileEditControlPLY, message);
                }
                strINIError += this.fileEditControlPLY.FormatINIErrorString(message);
            }

            // Check that polygon is on the voxel.
            if (bValid)
            {
                if (minX >= this.maxXV || maxX <= this.minXV || minY >= this.maxYV || maxY <= this.minYV)
                {
                    bValid = false;
                    String message = this._("The polygon does not intersect the voxel.");
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.fileEditControlPLY, message);
                    }
                    strINIError += this.fileEditControlPLY.FormatINIErrorString(message);
                }
            }

            return bValid;
        }

        /// <summary>
        /// Loads the polygon from the chosen file, either as a table or through CGIS when bArcGIS
        /// is set. It reprojects the polygon into the input voxel's IPJ after clearing that IPJ's
        /// orientation, then reads the extent and area. The finally block disposes each object that
        /// was created, and exceptions from the loads propagate to the caller.
        /// </summary>
        private void GetPolygonExtentsAndArea(out double minX, out double minY, out double maxX, out double maxY, out double area)
        {
            CPLY polygon = null;
            CIPJ ipj = null;
            CVOX voxel = null;
            CGIS gis = null;

            minX = 0;
            maxX = 0;
            minY = 0;
            maxY = 0;
            try
            {
                polygon = CPLY.Create();
                if (!this.bArcGIS)
                {
                    polygon.LoadTable(this.fileEditControlPLY.strFilePath());
                }
                else
                {
                    gis = CGIS.Create(this.fileEditControlPLY.strFilePath(), "", 2);
                    gis.LoadPLY(polygon);
                }
                ipj = CIPJ.Create();
                String inputVoxel = this.fileEditControlInputVoxel.strFilePath();
                voxel = CVOX.Create(inputVoxel);
                voxel.GetIPJ(ipj);
                ipj.ClearOrientation();
                polygon.ChangeIPJ(ipj);
                polygon.Extent(ref minX, ref minY, ref maxX, ref maxY);
                area = polygon.rArea();
                // Clears any GX error left by the calls above so it is not reported later.
                CSYS.iClearErrAP();
            }
            finally
            {
                if (gis != null)
                {
                    gis.Dispose();
                }
                if (polygon != null)
                {
                    polygon.Dispose();
                }
                if (ipj != null)
                {
                    ipj.Dispose();
                }
                if (voxel != null)
                {
                    voxel.Dispose();
                }
            }
        }

        /// <summary>
        /// Run the user interface.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run, which never shows the dialog, goes on to
            // Execute.
            var result = DialogResult.OK;

            try
            {
                // Initialize the form once before the user sees it
                InitializeForm();

                // if batch is interactive then show dialog
                if (CSYS.iInteractive() != 0)
                {
                    // put up dialog, get result, return "OK,Cancel"
                    result = ShowDialog();
                }
                else
                {
                    // Just set controls to reflect INI values
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException appException)
            {
                // if message has length then abort(-> error label on home tab)
                if (appException.Message.Length > 0)
                {
                    // An ApplicationException with a message aborts with that message; one with an
                    // empty message just cancels without running Execute.
                    CSYS.Abort(appException.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                // Convert exception to gx failure message and abort with msg
                CSYS.Abort(CreateGXFailureMessage(exception.Message));
            }

            // execute is called outside the try, because we want the GX handlers to handle the possible abort exception here
            if (result == DialogResult.OK)
            {
                // Exceptions from Execute with an empty message are dropped, so that run ends
                // silently.
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // if message has length then abort(-> error label on home tab)
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Validates again without marking controls, because this path also runs without a dialog.
        /// It then windows the voxel and copies the thematic table. The INI settings are read
        /// through the controls, which RefreshControls or the dialog has filled.
        /// </summary>
        private void Execute()
        {
            // Ensure everything is fine on INI
            String strINIError = string.Empty;
            
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            // Get control values.
            String inputPath = this.fileEditControlInputVoxel.strFilePath();
            String outputPath = this.fileEditControlOutputVoxel.strFilePath();
            String polygonPath = this.fileEditControlPLY.strFilePath();
            double minX = this.editRealControlMinX.dGetValue();
            double maxX = this.editRealControlMaxX.dGetValue();
            double minY = this.editRealControlMinY.dGetValue();
            double maxY = this.editRealControlMaxY.dGetValue();
            double minZ = this.editRealControlMinZ.dGetValue();
            double maxZ = this.editRealControlMaxZ.dGetValue();
            int horizontalMode = this.radioButtonControlPLY.CurrentValue(); // 0 for poly mode, 1 for xy mode.
            int mask = int.Parse(this.comboBoxControlMask.strGetValue()); // 1 for outside, 0 for inside.
            int clip = this.checkBoxControlClip.Checked ? 1 : 0; // 1 for clipped, 0 for window contents only.

            bool horizontalWindowing = this.checkBoxControlHorizontalWindowing.Checked;
            bool verticalWindowing = this.checkBoxControlVerticalWindowing.Checked;

            // Starting value for the 3D view parameters below, taken from the library's dummy
            // rather than from this form's Dummy constant.
            double viewDummy = Ixritra.Core.Data.DoubleDummy;

            CVOX voxel = null;
            CPLY ply = null;
            CVOX vox = null;
            CTPAT tpat = null;
            CGIS gis = null;
            CIPJ ipj = null;
            // The previous progress state is restored only after a normal finish, at the end of
            // this method.
            int previousStatus = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(this._("Windowing a voxel"), 1);
            int originalHandedness = 0;
            Stopwatch stopwatch = null;
            Boolean operationSuccessful = false;
            try
            {
                // Unload only outputPath from all maps.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(outputPath);

                // Set any values we don't want back to dummies.

                if (!horizontalWindowing)
                {
                    minX = Dummy;
                    maxX = Dummy;
                    minY = Dummy;
                    maxY = Dummy;
                }

                if (!verticalWindowing)
                {
                    minZ = Dummy;
                    maxZ = Dummy;
                }

                // Progress reporting is approximate, but weighted to consider main algorithm longest.
                CSYS.Progress(1);
                voxel = CVOX.Create(inputPath);
                ipj = CIPJ.Create();
                voxel.GetIPJ(ipj);
                // A non-zero result means the IPJ is 3D-inverted. Only the spin is negated; the
                // other view values are written back unchanged, and the IPJ is set on the open
                // voxel before windowing.
                originalHandedness = ipj.iIs3DInverted();
                //
                // If the original voxel is left handed, change the IPJ to 'Cut' before passing it into the windowing library
                //
                if (originalHandedness != 0)
                {
                    double dipDirection = viewDummy, dipAngle = viewDummy, spin = viewDummy, xCenter = viewDummy, yCenter = viewDummy, zCenter = viewDummy, xScale = viewDummy, yScale = viewDummy, zScale = viewDummy;
                    ipj.Get3DView(ref dipDirection, ref dipAngle, ref spin,
                                  ref xCenter, ref yCenter, ref zCenter,
                                  ref xScale, ref yScale, ref zScale);
                    ipj.Set3DView(dipDirection, dipAngle, -spin, xCenter, yCenter, zCenter, xScale, yScale, zScale);
                    voxel.SetIPJ(ipj);
                }

                // The thematic table is read before windowing and written to the output voxel
                // afterwards, so the output keeps the same thematic table.
                if (voxel.iIsThematic() == 1)
                {
                    tpat = CTPAT.Create();
                    voxel.GetTPAT(tpat);
                }

                // Times only the windowing call; the stopwatch is passed to LogMemoryUsage in the
                // finally block.
                stopwatch = Stopwatch.StartNew();

                // Determine which method to call to window.
                if (horizontalWindowing && horizontalMode == 0)
                {
                    ply = CPLY.Create();
                    if (!this.bArcGIS)
                    {
                        ply.LoadTable(polygonPath);
                    }
                    else
                    {
                        gis = CGIS.Create(polygonPath, "", 2);
                        gis.LoadPLY(ply);
                    }
                    voxel.WindowPLY(ply, mask, minZ, maxZ, outputPath, clip);
                }
                else
                {
                    voxel.WindowXYZ(minX, minY, minZ, maxX, maxY, maxZ, outputPath, clip);
                }
                stopwatch.Stop();
                // Set only after the windowing call returns; the output file's existence is
                // checked separately just below.
                operationSuccessful = true;

                if (!File.Exists(outputPath))
                {
                    CSYS.Abort(this._("No output voxel file created."));
                }

                // Propagatate TPAT to resulting voxel
                if (tpat != null)
                {
                    vox = CVOX.Create(outputPath);
                    if (vox != null)
                    {
                        vox.SetTPAT(tpat);
                        vox.Dispose();
                    }
                }
            }
            finally
            {
                // dispose of voxel
                if (voxel != null)
                {
                    voxel.Dispose();
                }

                if (ply != null)
                {
                    ply.Dispose();
                }

                if (tpat != null)
                {
                    tpat.Dispose();
                }

                if (vox != null && !vox.bIsNull())
                {
                    vox.Dispose();
                }

                if (gis != null)
                {
                    gis.Dispose();
                }

                // Pairs with LockLoadedMaps and runs in finally, so maps are unlocked even after
                // an abort. LogMemoryUsage also runs on failure, with success false and a
                // stopwatch that is still null if the failure came before timing started.
                Utils.UnLockLoadedMaps();

                LogMemoryUsage(inputPath, stopwatch, operationSuccessful);
            }

            // Display the new voxel.
            Utils.DisplayNewVoxel(outputPath);

            CSYS.Progress(previousStatus);
        }

        /// <summary>
        /// Reopens the input voxel and treats it as right handed unless its 3D view centre has a
        /// non-zero X or Y. Right handed: columns are rounded up to a multiple of 16, and the
        /// optimum is 256 × columns × sections / 1024; for example, 100 columns and 50 sections
        /// give 112 columns and 1400. Otherwise the optimum is 4096 × sections / 1024, which is 200
        /// for 50 sections. The rounded column count is what gets logged.
        /// </summary>
        private void LogMemoryUsage(String inputVoxel, Stopwatch stopwatch, Boolean success)
        {
            long zSize, cellSize, cellCount, columns, rows, sections, memoryUsed, memoryUsedKB, optimumMemory;
            Boolean isRightHandedVoxel = true;
            // Check the left or right has handedness of input voxel.
            using (CVOX original = CVOX.Create(inputVoxel))
            using (CIPJ ipj = CIPJ.Create())
            {
                original.GetIPJ(ipj);
                double dipDirection = 0, dipAngle = 0, spin = 0, xCenter = 0, yCenter = 0, zCenter = 0, xScale = 0, yScale = 0, zScale = 0;
                ipj.Get3DView(ref dipDirection, ref dipAngle, ref spin,
                                ref xCenter, ref yCenter, ref zCenter,
                                ref xScale, ref yScale, ref zScale);
                if(xCenter != 0 || yCenter != 0)
                {
                    isRightHandedVoxel = false;
                }
            }

            // Get voxel size information from the input voxel.
            Utils.GetVoxelSizeInfo(inputVoxel, out zSize, out cellSize, out columns, out cellCount, out rows, out sections, out memoryUsed);
            // Long division truncates; for example, a memoryUsed of 1500 gives 1.
            memoryUsedKB = memoryUsed / (1024);

            // Calculate the optimum memory usage based on the recommended class.
            // Right handed voxels.
            if (isRightHandedVoxel == true)
            {
                columns = 16 * (long)Math.Ceiling((double)columns / 16);
                optimumMemory = 16 * 16 * columns * sections / (1024);
            }

            else // Cut voxels scale by 1/16.
            {
                optimumMemory = (16 * 16 * 16) * sections / (1024);
            }


            // Create dictionary of additional parameters to output to log file.
            Dictionary<String, String> details = Utils.GetPerformanceParameters(stopwatch, success, cellCount, zSize, cellSize, columns, memoryUsedKB, optimumMemory);
            Utils.LogPerformance(TranslateForm._n("WindowVoxel"), memoryUsedKB, details);
        }

        #region Event Handlers ....................................................................

        /// <summary>
        /// m_btnOK has DialogResult OK, so the form would close after this handler. Setting
        /// DialogResult to None keeps it open when validation fails or an exception occurs. On
        /// success the INI on disk is synced to the controls, so the settings are stored for the
        /// next run.
        /// </summary>
        private void ButtonOKClickHandler(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Makes sure the ini file is fully in line with the GUI state
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exception)
            {
                // if message has length then abort(-> error label on home tab)
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears any pending GX error so the reopened dialog does not carry it forward.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void radioButtonControlPLY_CheckedChanged(object sender, EventArgs e)
        {
            // Change GUI to account for the selected setting.
            SetRadioButtonControlsState();
        }

        /// <summary>
        /// Polygon mode enables and requires the polygon file and enables the mask; X/Y mode
        /// enables the four extent edits. Labels keep the state that
        /// EnabledDisableHorizontalWindows gave them.
        /// </summary>
        private void SetRadioButtonControlsState()
        {
            Boolean polygonMode = this.radioButtonControlPLY.Checked;
            this.fileEditControlPLY.Required = polygonMode;
            this.fileEditControlPLY.Enabled = polygonMode;
            this.comboBoxControlMask.Enabled = polygonMode;

            // Enable true (not labels) based on polygon mode property.
            this.editRealControlMinX.Enabled = !polygonMode;
            this.editRealControlMinY.Enabled = !polygonMode;
            this.editRealControlMaxX.Enabled = !polygonMode;
            this.editRealControlMaxY.Enabled = !polygonMode;
        }

        /// <summary>
        /// Skips work when the path equals curVoxel; otherwise it regenerates the output name,
        /// reads the voxel information and updates the output filter, in that order, so the filter
        /// reflects the new voxel.
        /// </summary>
        private void fileEditControlInputVoxel_FileTextChanged(object sender, EventArgs e)
        {
            String input = this.fileEditControlInputVoxel.strFilePath();
            if (input.Equals(this.curVoxel))
            {
                return;
            }

            // Change the output file name to something that is probably unique.
            SetOutputVoxelName(this.fileEditControlInputVoxel.CurrentValue());
            GetVoxelInfo(this.fileEditControlInputVoxel.CurrentValue());
            SetOutputFileFilters();
        }

        /// <summary>
        /// Reads only when the file exists and differs from curVoxel. curVoxel is set before
        /// reading, so a failed read is not retried for the same path. Limits are reset to the
        /// starting values before GetLimitsXYZ. When any simple cell size is Dummy, the per-cell
        /// sizes are read into three VVs and their range becomes the minimum and maximum; for
        /// example, X sizes 10, 20 and 40 give minDx 10 and maxDx 40.
        /// </summary>
        private void GetVoxelInfo(String voxelFilePath)
        {
            if (File.Exists(voxelFilePath) && this.curVoxel != voxelFilePath)
            {
                this.curVoxel = voxelFilePath; // A changed event fires almost whenever the text box leaves focus, so read each voxel only once.

                CVOX voxel = null;
                CVV xVV = null, yVV = null, zVV = null;

                try
                {
                    CSYS.Progress(1);
                    CSYS.ProgName(this._("get voxel information"), 2);

                    voxel = CVOX.Create(voxelFilePath);

                    // Get the extents and location.
                    this.minXV = this.minYV = this.minZV = 1E32;
                    this.maxXV = this.maxYV = this.maxZV = -9E31;
                    voxel.GetLimitsXYZ(ref this.minXV, ref this.minYV, ref this.minZV, ref this.maxXV, ref this.maxYV, ref this.maxZV);

                    // Get location and cell size information.
                    voxel.GetSimpleLocation(ref xo, ref yo, ref zo, ref dx, ref dy, ref dz);
                    this.minDx = this.maxDx = dx;
                    this.minDy = this.maxDy = dy;
                    this.minDz = this.maxDz = dz;

                    if (dx == Dummy || dy == Dummy || dz == Dummy)
                    {
                        xVV = CVV.CreateExt(5, 0);
                        yVV = CVV.CreateExt(5, 0);
                        zVV = CVV.CreateExt(5, 0);

                        voxel.GetLocation(ref xo, ref yo, ref zo, xVV, yVV, zVV);
                        xVV.RangeDouble(ref minDx, ref maxDx);
                        yVV.RangeDouble(ref minDy, ref maxDy);
                        zVV.RangeDouble(ref minDz, ref maxDz);
                    }

                    this.isVectorVoxel = (voxel.iIsVectorVoxel() == 1);
                }
                finally
                {
                    // Runs in finally so that the progress display is turned off even when reading
                    // the voxel throws.
                    CSYS.Progress(0);

                    if (xVV != null)
                    {
                        xVV.Dispose();
                    }

                    if (yVV != null)
                    {
                        yVV.Dispose();
                    }

                    if (zVV != null)
                    {
                        zVV.Dispose();
                    }

                    if (voxel != null)
                    {
                        voxel.Dispose();
                    }
                }
            }
        }

        // Catch when user manually edits the file name path.
        private void fileEditControlInputVoxel_TextBoxLeave(object sender, EventArgs e)
        {
            String input = this.fileEditControlInputVoxel.strFilePath();
            if(string.IsNullOrEmpty(input))
            {
                return;
            }

            if (input.Equals(this.curVoxel)) // Don't re-get info if voxel disk path hasn't changed.
            {
                return;
            }

            SetOutputVoxelName(input);
            GetVoxelInfo(input);
            SetOutputFileFilters();
        }

        private void SetOutputVoxelName(String inputFilePath)
        {
            String outputFileName = GenerateOutPutVoxelName(inputFilePath);
            this.fileEditControlOutputVoxel.SetCurrentValue(outputFileName);
        }

        /// <summary>
        /// Keeps only the file name, with the directory dropped, and inserts the value returned by
        /// _("_win") before the extension. For example, models/rock.vox gives rock plus that suffix
        /// plus .vox.
        /// </summary>
        private String GenerateOutPutVoxelName(String inputFilePath)
        {
            String newFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilePath) + this._("_win");
            String extension = System.IO.Path.GetExtension(inputFilePath);
            return newFileName + extension;
        }

        private void checkBoxControlHorizontalWindowing_CheckedChanged(object sender, EventArgs e)
        {
            // Change GUI to account for the selected setting.
            EnabledDisableHorizontalWindows();

            if (this.checkBoxControlHorizontalWindowing.Checked)
            {
                SetRadioButtonControlsState();
            }
        }

        /// <summary>
        /// Enables all horizontal controls, polygon and X/Y alike, and makes the polygon file
        /// required whenever the checkbox is on. Callers then use SetRadioButtonControlsState to
        /// disable the unused half.
        /// </summary>
        private void EnabledDisableHorizontalWindows()
        {
            Boolean polygonMode = this.checkBoxControlHorizontalWindowing.Checked;
            this.radioButtonControlPLY.Enabled = polygonMode;
            this.labelControlPLY.Enabled = polygonMode;
            this.fileEditControlPLY.Enabled = polygonMode;
            this.fileEditControlPLY.Required = polygonMode;
            this.labelControlMask.Enabled = polygonMode;
            this.comboBoxControlMask.Enabled = polygonMode;
            this.radioButtonControlXY.Enabled = polygonMode;
            this.labelControlMinX.Enabled = polygonMode;
            this.editRealControlMinX.Enabled = polygonMode;
            this.labelControlMinY.Enabled = polygonMode;
            this.editRealControlMinY.Enabled = polygonMode;
            this.labelControlMaxX.Enabled = polygonMode;
            this.editRealControlMaxX.Enabled = polygonMode;
            this.labelControlMaxY.Enabled = polygonMode;
            this.editRealControlMaxY.Enabled = polygonMode;
        }

        private void checkBoxControlVerticalWindowing_CheckedChanged(object sender, EventArgs e)
        {
            EnabledDisableVerticalWindows();
        }

        /// <summary>
        /// Enables or disables the Z labels and edits with the vertical checkbox; the values stay
        /// in place and Execute replaces them with Dummy when the checkbox is off.
        /// </summary>
        private void EnabledDisableVerticalWindows()
        {
            // Change GUI to account for the selected setting.
            Boolean handleDepth = this.checkBoxControlVerticalWindowing.Checked;
            this.labelControlMinZ.Enabled = handleDepth;
            this.editRealControlMinZ.Enabled = handleDepth;
            this.labelControlMaxZ.Enabled = handleDepth;
            this.editRealControlMaxZ.Enabled = handleDepth;
        }

        /// <summary>
        /// Replaces the whole filter array, so the output accepts only the type that matches the
        /// input voxel.
        /// </summary>
        private void SetOutputFileFilters()
        {
            if (this.isVectorVoxel)
            {
                this.fileEditControlOutputVoxel.Filters = new FileFilters[] { FileFilters.Vox_Vector };
            }
            else
            {
                this.fileEditControlOutputVoxel.Filters = new FileFilters[] { FileFilters.Voxel };
            }
        }
        #endregion

        #region Windows Form Designer generated code .............................................

        /// <summary>
        /// Besides the layout, this binds the INI parameters. HORIZONTAL_MODE defaults to 0
        /// (polygon), CLIP to 1, HORIZONTAL_WINDOWING to 1 and VERTICAL_WINDOWING to 0. All six
        /// real bounds default to -1E+32, equal to Dummy, and MASK defaults to "1".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowVoxel));
            Ixritra.GX.Controls.IntParameter intParameterMode = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameterClip = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameterHorizontal = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameterVertical = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameterMinX = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterMaxX = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterMinY = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterMaxY = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterMinZ = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterMaxZ = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameterPoly = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterInput = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutput = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterMask = new Ixritra.GX.Controls.StringParameter();
            this.radioButtonControlPLY = new Ixritra.GX.Controls.RadioButtonControl();
            this.checkBoxControlClip = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlHorizontalWindowing = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlVerticalWindowing = new Ixritra.GX.Controls.CheckBoxControl();
            this.editRealControlMinX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlMaxX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlMinY = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlMaxY = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlMinZ = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlMaxZ = new Ixritra.GX.Controls.EditRealControl();
            this.fileEditControlPLY = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlMask = new Ixritra.GX.Controls.ComboBoxControl();
            this.radioButtonControlXY = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlPLY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMinX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMaxX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMinY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMaxY = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlHoriztontal = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlMask = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlVertical = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlMaxZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMinZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlInputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlOutputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControlHoriztontal.SuspendLayout();
            this.groupBoxControlVertical.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonControlPLY
            // 
            resources.ApplyResources(this.radioButtonControlPLY, "radioButtonControlPLY");
            this.radioButtonControlPLY.EnumValue = 0;
            this.radioButtonControlPLY.ErrorProviderBuddy = null;
            this.radioButtonControlPLY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.radioButtonControlPLY.Name = "radioButtonControlPLY";
            this.radioButtonControlPLY.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlPLY.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlPLY.CheckedChanged += new System.EventHandler(this.radioButtonControlPLY_CheckedChanged);
            // 
            // checkBoxControlClip
            // 
            resources.ApplyResources(this.checkBoxControlClip, "checkBoxControlClip");
            this.checkBoxControlClip.ErrorProviderBuddy = null;
            this.checkBoxControlClip.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.checkBoxControlClip.Name = "checkBoxControlClip";
            this.checkBoxControlClip.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlClip.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlHorizontalWindowing
            // 
            resources.ApplyResources(this.checkBoxControlHorizontalWindowing, "checkBoxControlHorizontalWindowing");
            this.checkBoxControlHorizontalWindowing.ErrorProviderBuddy = null;
            this.checkBoxControlHorizontalWindowing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.checkBoxControlHorizontalWindowing.Name = "checkBoxControlHorizontalWindowing";
            this.checkBoxControlHorizontalWindowing.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlHorizontalWindowing.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlHorizontalWindowing.CheckedChanged += new System.EventHandler(this.checkBoxControlHorizontalWindowing_CheckedChanged);
            // 
            // checkBoxControlVerticalWindowing
            // 
            resources.ApplyResources(this.checkBoxControlVerticalWindowing, "checkBoxControlVerticalWindowing");
            this.checkBoxControlVerticalWindowing.ErrorProviderBuddy = null;
            this.checkBoxControlVerticalWindowing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.checkBoxControlVerticalWindowing.Name = "checkBoxControlVerticalWindowing";
            this.checkBoxControlVerticalWindowing.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlVerticalWindowing.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlVerticalWindowing.CheckedChanged += new System.EventHandler(this.checkBoxControlVerticalWindowing_CheckedChanged);
            // 
            // editRealControlMinX
            // 
            resources.ApplyResources(this.editRealControlMinX, "editRealControlMinX");
            this.editRealControlMinX.ErrorProviderBuddy = null;
            this.editRealControlMinX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMinX.MaximumLength = 32767;
            this.editRealControlMinX.Name = "editRealControlMinX";
            this.editRealControlMinX.Required = false;
            this.editRealControlMinX.Value = -1E+32;
            // 
            // editRealControlMaxX
            // 
            resources.ApplyResources(this.editRealControlMaxX, "editRealControlMaxX");
            this.editRealControlMaxX.ErrorProviderBuddy = null;
            this.editRealControlMaxX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMaxX.MaximumLength = 32767;
            this.editRealControlMaxX.Name = "editRealControlMaxX";
            this.editRealControlMaxX.Required = false;
            this.editRealControlMaxX.Value = -1E+32;
            // 
            // editRealControlMinY
            // 
            resources.ApplyResources(this.editRealControlMinY, "editRealControlMinY");
            this.editRealControlMinY.ErrorProviderBuddy = null;
            this.editRealControlMinY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMinY.MaximumLength = 32767;
            this.editRealControlMinY.Name = "editRealControlMinY";
            this.editRealControlMinY.Required = false;
            this.editRealControlMinY.Value = -1E+32;
            // 
            // editRealControlMaxY
            // 
            resources.ApplyResources(this.editRealControlMaxY, "editRealControlMaxY");
            this.editRealControlMaxY.ErrorProviderBuddy = null;
            this.editRealControlMaxY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMaxY.MaximumLength = 32767;
            this.editRealControlMaxY.Name = "editRealControlMaxY";
            this.editRealControlMaxY.Required = false;
            this.editRealControlMaxY.Value = -1E+32;
            // 
            // editRealControlMinZ
            // 
            resources.ApplyResources(this.editRealControlMinZ, "editRealControlMinZ");
            this.editRealControlMinZ.ErrorProviderBuddy = null;
            this.editRealControlMinZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMinZ.MaximumLength = 32767;
            this.editRealControlMinZ.Name = "editRealControlMinZ";
            this.editRealControlMinZ.Required = false;
            this.editRealControlMinZ.Value = -1E+32;
            // 
            // editRealControlMaxZ
            // 
            resources.ApplyResources(this.editRealControlMaxZ, "editRealControlMaxZ");
            this.editRealControlMaxZ.ErrorProviderBuddy = null;
            this.editRealControlMaxZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.editRealControlMaxZ.MaximumLength = 32767;
            this.editRealControlMaxZ.Name = "editRealControlMaxZ";
            this.editRealControlMaxZ.Required = false;
            this.editRealControlMaxZ.Value = -1E+32;
            // 
            // fileEditControlPLY
            // 
            resources.ApplyResources(this.fileEditControlPLY, "fileEditControlPLY");
            this.fileEditControlPLY.ErrorProviderBuddy = null;
            this.fileEditControlPLY.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ply};
            this.fileEditControlPLY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.fileEditControlPLY.Name = "fileEditControlPLY";
            this.fileEditControlPLY.Required = false;
            // 
            // fileEditControlInputVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileMustExist;
            this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel,
        Ixritra.GX.Controls.Helpers.FileFilters.Vox_Vector};
            this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            this.fileEditControlInputVoxel.TextBoxLeave += new System.EventHandler(this.fileEditControlInputVoxel_TextBoxLeave);
            this.fileEditControlInputVoxel.FileTextChanged += new System.EventHandler(this.fileEditControlInputVoxel_FileTextChanged);
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SaveFile;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
            // 
            // comboBoxControlMask
            // 
            resources.ApplyResources(this.comboBoxControlMask, "comboBoxControlMask");
            this.comboBoxControlMask.DataSource = null;
            this.comboBoxControlMask.DefaultValue = "";
            this.comboBoxControlMask.ErrorProviderBuddy = null;
            this.comboBoxControlMask.Force = true;
            this.comboBoxControlMask.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GeoheightRetainHeight;
            this.comboBoxControlMask.Name = "comboBoxControlMask";
            this.comboBoxControlMask.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // radioButtonControlXY
            // 
            resources.ApplyResources(this.radioButtonControlXY, "radioButtonControlXY");
            this.radioButtonControlXY.EnumValue = 1;
            this.radioButtonControlXY.ErrorProviderBuddy = null;
            this.radioButtonControlXY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.radioButtonControlXY.Name = "radioButtonControlXY";
            this.radioButtonControlXY.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlXY.RealMinimumSize = new System.Drawing.Size(0, 0);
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
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.ButtonOKClickHandler);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlPLY
            // 
            this.labelControlPLY.BuddyControl = this.fileEditControlPLY;
            resources.ApplyResources(this.labelControlPLY, "labelControlPLY");
            this.labelControlPLY.Name = "labelControlPLY";
            // 
            // labelControlMinX
            // 
            this.labelControlMinX.BuddyControl = this.editRealControlMinX;
            resources.ApplyResources(this.labelControlMinX, "labelControlMinX");
            this.labelControlMinX.Name = "labelControlMinX";
            // 
            // labelControlMaxX
            // 
            this.labelControlMaxX.BuddyControl = this.editRealControlMaxX;
            resources.ApplyResources(this.labelControlMaxX, "labelControlMaxX");
            this.labelControlMaxX.Name = "labelControlMaxX";
            // 
            // labelControlMinY
            // 
            this.labelControlMinY.BuddyControl = this.editRealControlMinY;
            resources.ApplyResources(this.labelControlMinY, "labelControlMinY");
            this.labelControlMinY.Name = "labelControlMinY";
            // 
            // labelControlMaxY
            // 
            this.labelControlMaxY.BuddyControl = this.editRealControlMaxY;
            resources.ApplyResources(this.labelControlMaxY, "labelControlMaxY");
            this.labelControlMaxY.Name = "labelControlMaxY";
            // 
            // groupBoxControlHoriztontal
            // 
            resources.ApplyResources(this.groupBoxControlHoriztontal, "groupBoxControlHoriztontal");
            this.groupBoxControlHoriztontal.Controls.Add(this.checkBoxControlHorizontalWindowing);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlMask);
            this.groupBoxControlHoriztontal.Controls.Add(this.comboBoxControlMask);
            this.groupBoxControlHoriztontal.Controls.Add(this.radioButtonControlXY);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlMaxY);
            this.groupBoxControlHoriztontal.Controls.Add(this.radioButtonControlPLY);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlMinY);
            this.groupBoxControlHoriztontal.Controls.Add(this.fileEditControlPLY);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlMaxX);
            this.groupBoxControlHoriztontal.Controls.Add(this.editRealControlMinX);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlMinX);
            this.groupBoxControlHoriztontal.Controls.Add(this.editRealControlMaxX);
            this.groupBoxControlHoriztontal.Controls.Add(this.labelControlPLY);
            this.groupBoxControlHoriztontal.Controls.Add(this.editRealControlMinY);
            this.groupBoxControlHoriztontal.Controls.Add(this.editRealControlMaxY);
            this.groupBoxControlHoriztontal.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.groupBoxControlHoriztontal.Name = "groupBoxControlHoriztontal";
            this.groupBoxControlHoriztontal.TabStop = false;
            // 
            // labelControlMask
            // 
            this.labelControlMask.BuddyControl = this.comboBoxControlMask;
            resources.ApplyResources(this.labelControlMask, "labelControlMask");
            this.labelControlMask.Name = "labelControlMask";
            // 
            // groupBoxControlVertical
            // 
            resources.ApplyResources(this.groupBoxControlVertical, "groupBoxControlVertical");
            this.groupBoxControlVertical.Controls.Add(this.checkBoxControlVerticalWindowing);
            this.groupBoxControlVertical.Controls.Add(this.labelControlMaxZ);
            this.groupBoxControlVertical.Controls.Add(this.editRealControlMinZ);
            this.groupBoxControlVertical.Controls.Add(this.labelControlMinZ);
            this.groupBoxControlVertical.Controls.Add(this.editRealControlMaxZ);
            this.groupBoxControlVertical.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Geogrowth;
            this.groupBoxControlVertical.Name = "groupBoxControlVertical";
            this.groupBoxControlVertical.TabStop = false;
            // 
            // labelControlMaxZ
            // 
            this.labelControlMaxZ.BuddyControl = this.editRealControlMaxZ;
            resources.ApplyResources(this.labelControlMaxZ, "labelControlMaxZ");
            this.labelControlMaxZ.Name = "labelControlMaxZ";
            // 
            // labelControlMinZ
            // 
            this.labelControlMinZ.BuddyControl = this.editRealControlMinZ;
            resources.ApplyResources(this.labelControlMinZ, "labelControlMinZ");
            this.labelControlMinZ.Name = "labelControlMinZ";
            // 
            // labelControlInputVoxel
            // 
            this.labelControlInputVoxel.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.labelControlInputVoxel, "labelControlInputVoxel");
            this.labelControlInputVoxel.Name = "labelControlInputVoxel";
            // 
            // labelControlOutputVoxel
            // 
            this.labelControlOutputVoxel.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControlOutputVoxel, "labelControlOutputVoxel");
            this.labelControlOutputVoxel.Name = "labelControlOutputVoxel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "WINDOW_VOXEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameterMode.BuddyControl = this.radioButtonControlPLY;
            intParameterMode.DefaultValue = 0;
            intParameterMode.HelpDescription = "(none)";
            intParameterMode.Name = "HORIZONTAL_MODE";
            intParameterClip.BuddyControl = this.checkBoxControlClip;
            intParameterClip.DefaultValue = 1;
            intParameterClip.HelpDescription = "(none)";
            intParameterClip.Name = "CLIP";
            intParameterHorizontal.BuddyControl = this.checkBoxControlHorizontalWindowing;
            intParameterHorizontal.DefaultValue = 1;
            intParameterHorizontal.HelpDescription = "(none)";
            intParameterHorizontal.Name = "HORIZONTAL_WINDOWING";
            intParameterVertical.BuddyControl = this.checkBoxControlVerticalWindowing;
            intParameterVertical.DefaultValue = 0;
            intParameterVertical.HelpDescription = "(none)";
            intParameterVertical.Name = "VERTICAL_WINDOWING";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameterMode,
        intParameterClip,
        intParameterHorizontal,
        intParameterVertical};
            realParameterMinX.BuddyControl = this.editRealControlMinX;
            realParameterMinX.DefaultValue = -1E+32;
            realParameterMinX.HelpDescription = "(none)";
            realParameterMinX.Name = "MINX";
            realParameterMaxX.BuddyControl = this.editRealControlMaxX;
            realParameterMaxX.DefaultValue = -1E+32;
            realParameterMaxX.HelpDescription = "(none)";
            realParameterMaxX.Name = "MAXX";
            realParameterMinY.BuddyControl = this.editRealControlMinY;
            realParameterMinY.DefaultValue = -1E+32;
            realParameterMinY.HelpDescription = "(none)";
            realParameterMinY.Name = "MINY";
            realParameterMaxY.BuddyControl = this.editRealControlMaxY;
            realParameterMaxY.DefaultValue = -1E+32;
            realParameterMaxY.HelpDescription = "(none)";
            realParameterMaxY.Name = "MAXY";
            realParameterMinZ.BuddyControl = this.editRealControlMinZ;
            realParameterMinZ.DefaultValue = -1E+32;
            realParameterMinZ.HelpDescription = "(none)";
            realParameterMinZ.Name = "MINZ";
            realParameterMaxZ.BuddyControl = this.editRealControlMaxZ;
            realParameterMaxZ.DefaultValue = -1E+32;
            realParameterMaxZ.HelpDescription = "(none)";
            realParameterMaxZ.Name = "MAXZ";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameterMinX,
        realParameterMaxX,
        realParameterMinY,
        realParameterMaxY,
        realParameterMinZ,
        realParameterMaxZ};
            stringParameterPoly.BuddyControl = this.fileEditControlPLY;
            stringParameterPoly.DefaultValue = "";
            stringParameterPoly.HelpDescription = "(none)";
            stringParameterPoly.Name = "PLY";
            stringParameterInput.BuddyControl = this.fileEditControlInputVoxel;
            stringParameterInput.DefaultValue = "";
            stringParameterInput.HelpDescription = "(none)";
            stringParameterInput.Name = "INPUT";
            stringParameterOutput.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameterOutput.DefaultValue = "";
            stringParameterOutput.HelpDescription = "(none)";
            stringParameterOutput.Name = "OUTPUT";
            stringParameterMask.BuddyControl = this.comboBoxControlMask;
            stringParameterMask.DefaultValue = "1";
            stringParameterMask.HelpDescription = "(none)";
            stringParameterMask.Name = "MASK";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterPoly,
        stringParameterInput,
        stringParameterOutput,
        stringParameterMask};
            // 
            // WindowVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.checkBoxControlClip);
            this.Controls.Add(this.labelControlOutputVoxel);
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.labelControlInputVoxel);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.groupBoxControlVertical);
            this.Controls.Add(this.groupBoxControlHoriztontal);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_WindowVoxel";
            this.Name = "WindowVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControlHoriztontal.ResumeLayout(false);
            this.groupBoxControlHoriztontal.PerformLayout();
            this.groupBoxControlVertical.ResumeLayout(false);
            this.groupBoxControlVertical.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
