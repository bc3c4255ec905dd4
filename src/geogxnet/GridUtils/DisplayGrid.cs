/*
 * Shows a dialog, or runs without one, that draws a grid file as a coloured image aggregate in a
 * map view, optionally adding a shaded-relief layer and a colour bar. InitializeForm fills the
 * colour-method list, loads saved parameters into the controls through the ini component, repairs
 * the zone-file path and sets which controls are enabled. Run shows the dialog when the session is
 * interactive and then calls Execute, which validates again, builds a CAGG from the grid, puts it
 * into a view, clips or relocates it, attaches a maker and commits the map. bValidateDialog reads
 * grid statistics into the min, max, mean and stdDev fields, and Execute reuses them. The static
 * DisplayGridToMap runs the same layering steps on a map the caller has already locked, saving and
 * restoring the grid-image parameter group around its maker.
 */
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Properties;
using GeoEngine.Core.GXNet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CHANDLE = GeoEngine.Core.GXNet.CHANDLE;
using CSYSGX = GeoEngine.Core.GXNet.CSYS;
using INI = Ixritra.GX.Controls.INI;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Each dialog field is a buddy of an ini parameter in the "GRIDIMG1" group, declared in
    /// InitializeComponent, so values saved from the controls are restored into them on the next
    /// run.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public class DisplayGrid : BaseForm
    {
        /// <summary>
        /// Real sentinel for "not set". The range and contour controls start at this value,
        /// validation skips any field that holds it, and Execute passes it to LayerIMGEx to leave
        /// the grid's own limit in use.
        /// </summary>
        private const double rDUMMY = -1.0e32;
        /// <summary>
        /// Integer sentinel. defaultToColourShadedGrids starts from it so that an unresolved
        /// setting yields false, and brightnessValue uses it as its default.
        /// </summary>
        private const int iDUMMY = -2147483647;
        private const int GS_TYPE_DEFAULT = -32767;
        private const int IMG_FILE_READONLY = 0;
        private const int FIND_LOCAL_IXRITRA = 0;
        private const int GEO_DIRECTORY_TBL = 5;
        private const int INTRINSIC_COLORBAR = 100;
        /// <summary>
        /// String length used to size the group list and, negated, the string VV when
        /// GenerateAggName searches the view for an aggregate already built from the same grid.
        /// </summary>
        private const int STR_FILE_LENGTH = 1040;

        /// <summary>
        /// Set once in InitializeForm. When true, the new-map button is hidden and Execute skips
        /// both the new-map query and the grid-scaling GX.
        /// </summary>
        private bool isArcGIS;
        /// <summary>
        /// Grid statistics written by GetGridRange during bValidateDialog. Execute uses them to
        /// detect min/max values that only repeat the grid extremes, and recomputes them only while
        /// min still equals rDUMMY.
        /// </summary>
        private double min;
        private double max;
        private double mean;
        private double stdDev;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private AdvancedButtonControl advancedButtonControl1;
        private FileEditControl gridName;
        private LabelControl gridNameLabel;
        private ComboBoxControl colorMethod;
        private LabelControl labelControl1;
        private LabelControl zoneFileLabel;
        private Ixritra.GX.Controls.TrackBar brightnessTrackBar;
        private CheckBoxControl reverse;
        private CheckBoxControl shadow;
        private CheckBoxControl colorBar;
        private ColorZoneEditControl colorZones;
        private INI ini;
        private LabelControl brightnessLabel;
        private TabControl tabControl1;
        private TabPage shadingEffectTab;
        private TabPage dataRangeTab;
        private LabelControl verticalScaleFactorLabel;
        private EditRealControl verticalScaleFactor;
        private LabelControl declinationLabel;
        private EditRealControl declination;
        private LabelControl inclinationLabel;
        private EditRealControl inclination;
        private RadioButtonControl wetLookHSV;
        private RadioButtonControl normalRGB;
        private LabelControl maximumLabel;
        private EditRealControl maximumValue;
        private LabelControl minimumLabel;
        private EditRealControl minimumValue;
        private LabelControl contourLabel;
        private EditRealControl contourInterval;
        private CheckBoxControl pixelView;
        private ButtonControl newMapButton;
        private RadioButtonControl fitToArea;
        private RadioButtonControl defaultRegistration;
        private LabelControl locationLabel;
        private ToolTip toolTip;
        private EditIntControl brightnessValue;
        private LabelControl labelControl2;
        private FileEditControl shadowGridFile;

        /// <summary>
        /// Starts true so that change events raised while InitializeComponent and
        /// ini.RefreshControls fill the controls are ignored. gridName_FileTextChanged returns
        /// early while it is set, which keeps the saved range values from being cleared during
        /// loading.
        /// </summary>
        private bool isConstructing = true;

// Imperative Interface
        public DisplayGrid()
        {
            // Used when the dialog is created from code. The layout is built here, but parameter
            // loading waits for InitializeForm.
            InitializeComponent();
        }

// X Interface
        public DisplayGrid(IntPtr pGeo) : base(pGeo)
        {
            // Builds the same layout as the parameterless constructor; pGeo goes only to the base
            // form.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components, which owns the tooltip and the ini component, is disposed here;
            // controls added to the form are disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters. Translation runs first, then the base initialisation, then the
        /// colour-method items, and only after those ini.RefreshControls, so that the saved ZONE
        /// alias can match an existing item.
        /// </summary>
        protected override void InitializeForm()
        {
            // Growth mode stays on until every post-translation change has been made, so
            // translated text and hidden buttons can still resize the form.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

// Post-translation initialization

            isConstructing = true;

            // In this host the new-map button is both hidden and disabled so it cannot act as a
            // second OK, and the OK button text is set to a plain "&OK".
            isArcGIS = GXUtilities.bIsArcGIS();
            if (isArcGIS)
            {
                newMapButton.Visible = false;
                newMapButton.Enabled = false;
                m_btnOK.Text = _("&OK");
            }

            // Each alias is the numeric zone-method code. Execute converts the selected alias with
            // Int32.Parse, and bValidateDialog gives "5" (Logarithmic) and "2" (Normal
            // distribution) their own checks.
            colorMethod.AddItem(_("As last displayed"), _n("6"));
            colorMethod.AddItem(_("Default"), _n("0"));
            colorMethod.AddItem(_("Histogram equalization"), _n("3"));
            colorMethod.AddItem(_("Normal distribution"), _n("2"));
            colorMethod.AddItem(_("Linear"), _n("1"));
            colorMethod.AddItem(_("Logarithmic"), _n("5"));

            // Copies the stored parameter values into their buddy controls. The fix-ups below then
            // act on those loaded values, not on the designer defaults.
            ini.RefreshControls();

            // An empty zone file becomes the default colour table. A path that no longer exists is
            // searched for again by its file name alone in the colour-table directory, so only the
            // folder part of a stored path may change.
            if (string.IsNullOrEmpty(this.colorZones.ZoneFile))
                this.colorZones.ZoneFile = ColorZoneEditControl.GetDefaultColorTableFileName();
            else if (!File.Exists(this.colorZones.ZoneFile))
            {
                string f = Path.GetFileName(this.colorZones.ZoneFile);
                // f is both the name searched for and the output that receives the resolved path,
                // which is then stored back into the zone-file control.
                CSYSGX.iFindPathEx(f, FIND_LOCAL_IXRITRA, GEO_DIRECTORY_TBL, ref f);
                this.colorZones.ZoneFile = f;
            }

            // offer colorbar only for maps and sections
            if (CSYSGX.iCheckIntrinsic(INTRINSIC_COLORBAR, "OasisMontaj") != 1)
            {
                // Unless the INTRINSIC_COLORBAR check returns exactly 1, the colour-bar option is
                // hidden and disabled, and Execute then never builds a colour bar.
                this.colorBar.Visible = false;
                this.colorBar.Enabled = false;
            }

            // get defaults from IMAGE_SETTINGS if checked
            if (this.defaultToColourShadedGrids())
            {
                // Can only switch shading on. When the setting is false, the SHADOW value loaded
                // by RefreshControls stays as it was.
                shadow.Checked = true;
            };

            // These helpers read the grid path, shadow grid and shadow checkbox, so they must run
            // after the saved values are loaded.
            this.EnableImageImportInside3DViewer();
            this.EnablePixelPlotBasedOnFileType();
            this.EnableDisableMaxMinButtons();
            this.EnableDisableVerticalScaleButton();
            this.EnableDisableShadowControls();

            // From here on, editing the grid name clears the range, contour and vertical-scale
            // fields.
            isConstructing = false;

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Reads the global settings META and returns true only when both the settings class and
        /// the colour-shaded-grids attribute resolve and the attribute equals BOOL.YES. An
        /// unresolved path leaves iDUMMY in place, which gives false.
        /// </summary>
        private bool defaultToColourShadedGrids()
        {
            int iDefault = iDUMMY;

            using (CMETA meta = CMETA.Create())
            {
                CSYSGX.GetSettingsMETA(meta);
                int iGroup = meta.ResolveUMN(Strings.Str_appSettingsMetaClassPath);
                int iAttrib = meta.ResolveUMN(Strings.Str_appColourShadedGridsAttribPath);
                // ResolveUMN returns -1 for a path it cannot find; reading the attribute is
                // skipped in that case instead of using an invalid index.
                if (iGroup != -1 && iAttrib != -1)
                    meta.GetAttribBool(iGroup, iAttrib, ref iDefault);
            }

            return (iDefault == (int)BOOL.YES);
        }

        /// <summary>
        /// Runs the base per-parameter checks first and returns false at once if they fail. Then it
        /// checks the user range against the grid statistics and the rules of the chosen colour
        /// method, and finally the shadow-grid coverage. Every failure is appended to strINIError
        /// and, when bUseErrorProvider is true, flagged on its control.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            try
            {
                // Keeps the grid-name change handler quiet while base validation touches the
                // controls. The finally block clears the flag even when the early return is taken.
                isConstructing = true;

                // take care of individual parameter and cross-parameter limits
                if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                    return false;
            }
            finally
            {
                isConstructing = false;
            }
            
            // test max and min are within data range
            if (minimumValue.dGetValue() != rDUMMY || maximumValue.dGetValue() != rDUMMY || contourInterval.dGetValue() != rDUMMY)
            {
                // Grid statistics are read only when at least one of min, max or contour is set.
                // They stay in the fields so Execute can compare against them later.
                GetGridRange(gridName.strFilePath(), out min, out max, out mean, out stdDev);
                // If the statistics could not be read, min is rDUMMY and the data-range checks are
                // skipped, but the colour-method checks below still run.
                if (min != rDUMMY)
                {
                    double dMinimumValue = minimumValue.dGetValue();
                    // Example: a grid spanning 10 to 50 with a minimum of 60 fails with "Minimum
                    // value is above data range 10 to 50". The bounds are shown rounded to 5
                    // decimals.
                    if (dMinimumValue != rDUMMY && dMinimumValue > max)
                    {
                        bValid = false;
                        string strError = string.Format(_("Minimum value is above data range {0} to {1}"), CMATH.rRound(min, 5), CMATH.rRound(max, 5));
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(minimumValue, strError);
                        strINIError += minimumValue.FormatINIErrorString(strError);
                    }

                    double dMaximumValue = maximumValue.dGetValue();
                    if (dMaximumValue != rDUMMY && dMaximumValue < min)
                    {
                        bValid = false;
                        string strError = string.Format(_("maximum value is below data range {0} to {1}"), CMATH.rRound(min, 5), CMATH.rRound(max, 5));
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(maximumValue, strError);
                        strINIError += maximumValue.FormatINIErrorString(strError);
                    }

                    if (!bValid)
                    {
                        // Opens the advanced section so the controls flagged with errors can be
                        // seen.
                        advancedButtonControl1.ExpandedState = true;
                        tabControl1.SelectTab(1);
                    }
                }

                // Logarithmic method: the minimum and maximum, when set, must be above zero, and a
                // set contour interval must not exceed 1, so 0.5 passes and 2 is rejected.
                if (colorMethod.strGetValue().Equals(_n("5")))
                {
                    // test logarithmic min
                    double dMinimumValue = minimumValue.dGetValue();
                    if (dMinimumValue != rDUMMY && dMinimumValue <= 0.0)
                    {
                        bValid = false;
                        string strError = _("Value must be above zero for the logarithmic colour method");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(minimumValue, strError);
                        strINIError += minimumValue.FormatINIErrorString(strError);
                    }

                    // test logarithmic max
                    double dMaximumValue = maximumValue.dGetValue();
                    if (dMaximumValue != rDUMMY && dMaximumValue <= 0.0)
                    {
                        bValid = false;
                        string strError = _("Value must be above zero for the logarithmic colour method");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(maximumValue, strError);
                        strINIError += maximumValue.FormatINIErrorString(strError);
                    }

                    // test logarithmic contour
                    double dContour = contourInterval.dGetValue();
                    if (dContour != rDUMMY && dContour > 1.0)
                    {
                        bValid = false;
                        string strError = _("Enter a value between 0 and 1 for logarithmic contours");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(contourInterval, strError);
                        strINIError += contourInterval.FormatINIErrorString(strError);
                    }
                }
                else if (colorMethod.strGetValue().Equals(_n("2")))
                {
                    // test normal distribution min
                    if (stdDev == 0)
                    {
                        // A grid with a single value has a standard deviation of zero, so
                        // normal-distribution colouring is refused and the colour-method combo box
                        // is flagged instead of the range fields.
                        bValid = false;
                        string strError = _("Cannot calculate normal distribution - the data is single-valued");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(colorMethod, strError);
                        strINIError += colorMethod.FormatINIErrorString(strError);
                    }

                    if (bValid)
                    {
                        // The limits are mean ± 2.5 standard deviations, rounded to 5 decimals.
                        // Example: mean 100 and deviation 10 give 75 to 125, so a minimum of 70 is
                        // rejected.
                        double dMinLimit = CMATH.rRound(mean - 2.5 * stdDev, 5);
                        double dMaxLimit = CMATH.rRound(mean + 2.5 * stdDev, 5);

                        double dMinimumValue = minimumValue.dGetValue();
                        if (dMinimumValue != rDUMMY && dMinimumValue < dMinLimit)
                        {
                            bValid = false;
                            string strError = string.Format(_("Value must be within 2.5 standard deviations of the mean: {0} to {1}"), dMinLimit, dMaxLimit);
                            if (bUseErrorProvider)
                                ControlErrorProvider.SetError(minimumValue, strError);
                            strINIError += minimumValue.FormatINIErrorString(strError);
                        }

                        // test normal distribution max
                        double dMaximumValue = maximumValue.dGetValue();
                        if (dMaximumValue != rDUMMY && dMaximumValue > mean + 3.0 * stdDev)
                        {
                            bValid = false;
                            string strError = string.Format(_("Value must be within 2.5 standard deviations of the mean: {0} to {1}"), dMinLimit, dMaxLimit);
                            if (bUseErrorProvider)
                                ControlErrorProvider.SetError(maximumValue, strError);
                            strINIError += maximumValue.FormatINIErrorString(strError);
                        }
                    }
                }
            }

            // test shadow grid must cover data range
            if (bValid)
            {
                // Runs only when every earlier check passed and the shadow grid file exists. A
                // failure switches to the shading tab, where the shadow grid control is.
                string strShadowGrid = shadowGridFile.strFilePath();
                if (CSYSGX.iFileExist(strShadowGrid) == 1 && !ValidateShadowGridRange(strShadowGrid))
                {
                    tabControl1.SelectedTab = shadingEffectTab;
                    bValid = false;
                    string strError = _("The shadow grid range must cover the displayed grid range");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(shadowGridFile, strError);
                    strINIError += shadowGridFile.FormatINIErrorString(strError);
                }
            }

            return bValid;
        }

        /// <summary>
        /// Reads both grid extents in the projection of the displayed grid. The shadow grid passes
        /// if it reaches past each edge of the data grid, allowing a tolerance of 1% of the data
        /// extent on that axis. Example: data X from 0 to 1000 gives a tolerance of 10, so the
        /// shadow X minimum must be below 10 and its maximum above 990.
        /// </summary>
        private bool ValidateShadowGridRange(string shadowGridFile)
        {
            using (CIPJ ipj = CIPJ.Create())
			{
                // The displayed grid is opened only to copy its projection into ipj, and it is
                // disposed before either range query runs.
                using (CIMG img = CIMG.CreateFile(GS_TYPE_DEFAULT, gridName.strFilePath(), IMG_FILE_READONLY))
			    {
                    img.GetIPJ(ipj);
                }
                double dataXMin = 0.0, dataXMax = 0.0, dataYMin = 0.0, dataYMax = 0.0;
			    double shadowXMin = 0.0, shadowXMax = 0.0, shadowYMin = 0.0, shadowYMax = 0.0;

			    // Read grid ranges from the files
			    CIMU.RangeGrids(gridName.strFilePath(), ipj, ref dataXMin, ref dataYMin, ref dataXMax, ref dataYMax);
			    // The shadow grid is ranged in the data grid's projection, so grids stored in
			    // different projections are compared in one coordinate system.
			    CIMU.RangeGrids(shadowGridFile, ipj, ref shadowXMin, ref shadowYMin, ref shadowXMax, ref shadowYMax);

			    // Tolerance 1 percent of data grid extent
			    double toleranceWidthPer100 = 0.01 * (dataXMax - dataXMin);
			    // A zero-width data grid gives a zero tolerance, so the strict comparisons then
			    // require the shadow grid to extend beyond it on both sides.
			    double toleranceHeightPer100 = 0.01 * (dataYMax - dataYMin);

			    // Check if the shadow grid range covers the data grid range
			    return (shadowXMin < dataXMin + toleranceWidthPer100) &&
				       (shadowXMax > dataXMax - toleranceWidthPer100) &&
				       (shadowYMin < dataYMin + toleranceHeightPer100) &&
				       (shadowYMax > dataYMax - toleranceHeightPer100);
            }
        }

        /// <summary>
        /// Fills the four statistics from a CST built over the whole grid. min and max are set to
        /// rDUMMY first; because out parameters write straight into the caller's variables, they
        /// already read rDUMMY if the statistics call throws. The exception still reaches the
        /// caller after the CST is disposed.
        /// </summary>
        private static void GetGridRange(string grid, out double min, out double max, out double mean, out double stdDev)
        {
            CST gridStats = null;
            min = max = rDUMMY;

            try
            {
                gridStats = CST.Create();
                CIMU.GridST(grid, gridStats);
                min = gridStats.rGetInfo((int)ST_INFO.ST_MIN_VALUE);
                max = gridStats.rGetInfo((int)ST_INFO.ST_MAX_VALUE);
                mean = gridStats.rGetInfo((int)ST_INFO.ST_MEAN);
                stdDev = gridStats.rGetInfo((int)ST_INFO.ST_STANDARD_DEVIATION);
            }
            finally
            {
                // The CST is released through its CHANDLE base in the finally block, so it is
                // freed whether or not the statistics were read.
                if (gridStats != null) 
				    ((CHANDLE)gridStats).Dispose();
            }
        }

        /// <summary>
        /// Run The Application
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so that a non-interactive run, where no dialog is shown, goes
            // straight on to Execute.
            DialogResult dr = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYSGX.iInteractive() != 0)
				    dr = ShowDialog();
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message means a quiet cancel: nothing is
                // executed and no abort message is raised.
                if (e.Message.Length > 0)
                    CSYSGX.Abort(e.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                // Always abort here
                CSYSGX.Abort(CreateGXFailureMessage(e.Message));
            }

            // do not put inside above try as internal ApplicationExceptions are thrown
            if (dr == DialogResult.OK)
            {
                // Any exception from Execute with a non-empty message aborts with that message;
                // exceptions with empty messages end the run silently.
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // be quiet on empty messages.  These are thrown to shut things down when errors are ignored.
                    if (e.Message.Length > 0)
                        CSYSGX.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Validates again, decides whether a new map is wanted, chooses the colour table, layers
        /// the grid (and the shading) into a CAGG, places it in the target view, commits the map
        /// and then, if requested, runs the colour-bar GX. The map lock and any temporary reversed
        /// zone file are released in the finally block.
        /// </summary>
        private void Execute()
        {
            // properties could have been set from GX or user programming on the X interface
            string strINIError = String.Empty;
            // Repeats validation without the error provider because scripts can set properties
            // without the dialog ever being shown. Any failure aborts with the collected messages.
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYSGX.Abort(strINIError);
            }

            // NEW is written by the OK and new-map buttons. In the isArcGIS host it is never read,
            // and the run always targets the current map.
            bool isNewMap = false;
            if (!isArcGIS)
                isNewMap = CSYSGX.iGetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_NEW) == 1;

            // get grid scaling parameters (colour/brightness table, contours ...)
            if (!isArcGIS && !isNewMap && CSYSGX.iRunGX(Strings.Str_sclgrd_gx) == -1)
                CSYSGX.Cancel();

            // The PIXEL qualifier is added only when the checkbox is both enabled and checked,
            // which EnablePixelPlotBasedOnFileType limits to suitable file types.
            string strGrid = gridName.strFilePath();
            if (pixelView.Enabled && pixelView.Checked)
                strGrid = GridGXUtils.AddPIXELQualifierToGridName(strGrid);

            // Geocode a new map instead if needed and do nothing about map view object
            if (isNewMap)
                SetupNewMap(strGrid);

            // ask user to set view/area if so chosen
            bool fDefault = CSYSGX.iGetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_REG) == 1;

            // See if image should be placed in a specific view (*Base is an alias for the base view)
            string strView = string.Empty;
            // The VIEW parameter is read and then cleared, so a requested view applies to this run
            // only. An empty value falls back to "*Data", which is later turned into the map's
            // data view.
            CSYSGX.GtString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_VIEW, ref strView);
            if (string.IsNullOrEmpty(strView)) strView = _n("*Data");
            CSYSGX.SetString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_VIEW, "");

            double dMinX = 0.0; 
            double dMinY = 0.0; 
            double dMaxX = 0.0; 
            double dMaxY = 0.0;

            // Interactive area registration needs both an interactive session and REG equal to 1.
            // In every other case fDefault is forced to false and the group is clipped instead of
            // relocated.
            if (CSYSGX.iInteractive() == 1 && fDefault)
                GetRegistrationViewAndArea(ref strView, ref dMinX, ref dMinY, ref dMaxX, ref dMaxY);
            else
                fDefault = false;

            CEMAP cd = null;
            CMAP map = null;
            string strUrl = string.Empty;
            // Turns the selected alias into the numeric zone-method code passed to LayerIMGEx and
            // GenerateGroupName.
            int zoneMethod = Int32.Parse(colorMethod.strGetValue());
            double brightness = colorZones.Brightness;
            bool shadeGrid = shadow.Checked;
            bool tempZoneFileCreated = false;
            string aggName;

            double minZone = minimumValue.dGetValue();
            double maxZone = maximumValue.dGetValue();

            //  Get the shading colour table
            try
            {
                // With wet-look shading the colour layer uses the HSV colour table. Otherwise the
                // zone file is used as it is, or a temporary reversed copy is made, which the
                // finally block deletes.
                if (shadeGrid && wetLookHSV.Checked)
                {
                    if (CSYSGX.iFindPathEx(_n(Strings.Str_hsvcTbl), FIND_LOCAL_IXRITRA, GEO_DIRECTORY_TBL, ref strUrl) == (int)BOOL.YES)
                        CSYSGX.Abort(_("Unable to find \"hsvc.tbl\""));
                }
                else
                {
                    if (reverse.Checked)
                    {
                        strUrl = GridGXUtils.GetTemporaryReversedZoneFile(colorZones.ZoneFile);
                        tempZoneFileCreated = true;
                    }
                    else
                        strUrl = colorZones.ZoneFile;
                }

                // Get map
                cd = CEMAP.Current();
                // The current map stays locked until the finally block, which unlocks it only when
                // Lock returned a map.
                map = cd.Lock();

                // Do we have a view ?
                if (strView.Equals(_n("*Data")))
                    map.IGetClassName(_n(Strings.Str_Data), ref strView);

                // Tidy up before aggregate
                if (min == rDUMMY)
                    GetGridRange(strGrid, out min, out max, out mean, out stdDev);

                // previously failed imgrange query to get min/max values, so dragged values from controls
                // avoid false setting of min/max values to off if never determined (-1e32)
                if (minZone == CMATH.rRound(min, 5))
                    minZone = rDUMMY;
                // A min or max equal to the grid extreme rounded to 5 decimals, the value the
                // calculator buttons write, is turned back into rDUMMY so it is not applied as a
                // fixed limit. Example: a grid minimum of 1.234567 and a field value of 1.23457
                // count as not set.
                if (maxZone == CMATH.rRound(max, 5))
                    maxZone = rDUMMY;

                // Grid to layer
                using (CAGG agg = CAGG.Create())
                {
                    // Progress is shown while the colour layer and any shade layer are built, and
                    // it is turned off before the brightness change.
                    CSYSGX.Progress(1);
                    CSYSGX.ProgName(_("Layer"), 1);

                    // The contour value goes straight from its control, so rDUMMY is passed when
                    // the field is empty.
                    agg.LayerIMGEx(strGrid, zoneMethod, strUrl, minZone, maxZone, contourInterval.dGetValue());

                    // shading to layer
                    if (shadeGrid)
                    {
                        // Shading uses the separate shadow grid when one is named and otherwise
                        // the displayed grid itself. The PIXEL qualifier is never added to the
                        // shadow grid path.
                        string shadowGrid = shadowGridFile.strFilePath();
                        if (!string.IsNullOrEmpty(shadowGrid))
                            ApplyShadowing(shadowGrid, agg);
                        else
                            ApplyShadowing(strGrid, agg);
                    }

                    CSYSGX.Progress(0);
                    // A zero brightness leaves the aggregate unchanged; any other value from the
                    // colour-zone control is applied once, after all layers have been added.
                    if (brightness != 0.0)
                        agg.ChangeBrightness(brightness);

                    // put in view
                    using (CMVIEW view = CMVIEW.Create(map, strView, (int)MVIEW.NEW_CAN_FAIL))
                    {
                        // The group name comes from the grid's file name and the zone method.
                        // GenerateAggName may swap it for an existing group built from the same
                        // grid, or for a new unique name.
                        string groupName = GenerateGroupName(strGrid, zoneMethod);
                        aggName = GenerateAggName(view, strGrid, groupName);

                        view.Aggregate(agg, aggName);

                        // rearrange
                        if (fDefault)
                            view.RelocateGroup(aggName, dMinX, dMinY, dMaxX, dMaxY, (int)RELOC.RELOC_ASPECT);
                        else
                        {
                            // Marks only the new group, clips it using REGION_OUTSIDE and clears
                            // every mark again, so later mark-based operations do not also pick up
                            // this group.
                            view.MarkAllGroups((int)MARK.MARK_NO);
                            view.MarkGroup(aggName, (int)MARK.MARK_YES);
                            view.ClipMarkedGroups((int)REGION.REGION_OUTSIDE);
                            view.MarkAllGroups((int)MARK.MARK_NO);
                        }

                        // make maker
                        view.StartGroup(aggName, (int)DO.DO_MAKER_OPS);
                        // Starts the group for maker operations and registers a maker tied to the
                        // grid-image parameter group.
                        view.Maker(0, 1, "gridimg1", 0, _("New image..."), Strings.Str_gridImg_group_name + ";");

                        // Only new maps get the oriented-grid projection here. DisplayGridToMap
                        // applies it to every grid it draws.
                        if (isNewMap)
                            SetUserIPJForOrientedGrids(strGrid, view);
                    }
                }

                // write to GX
                map.Commit();

                // add to project if required
                if (CSYSGX.iScript() == 0)
                {
                    // default this to yes for grd.gx
                    CSYSGX.DefaultInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_ADDTOPROJECT, (int)BOOL.YES);
                    // DefaultInt sets ADDTOPROJECT to YES only when it has no value. The value is
                    // read, then set back to YES, so a NO chosen from a script applies to one run
                    // only. This block runs only when iScript returns 0.
                    int add = CSYSGX.iGetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_ADDTOPROJECT);
                    CSYSGX.SetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_ADDTOPROJECT, (int)BOOL.YES);
                    if (add != (int)BOOL.NO)
                        CPROJ.iAddDocument(strGrid, "Grid", (int)ADD.ADD_APPLY);
                }
            }
            finally
            {
                // unlock
                if (map != null)
                    cd.UnLock();

                // The temporary reversed colour table is deleted even when layering fails or
                // aborts.
                if (tempZoneFileCreated)
                    System.IO.File.Delete(strUrl);
            }

            // add color bar
            if (colorBar.Enabled && colorBar.Checked)
            {
                // Builds the colour-bar target as view\aggregate\grid-name. Example: view "Data",
                // aggregate "AGG_mag" and grid "mag.grd" give "Data\AGG_mag\mag", and with shading
                // the second target becomes "Data\AGG_mag\mag_GRD_s".
                string strAggName = string.Format(_n("{0}\\{1}\\{2}"), strView, aggName, Path.GetFileNameWithoutExtension(strGrid));
                CSYSGX.SetString(Strings.Str_colorbar_group_name, Strings.Str_colorbar_parm_AGG, strAggName);
                string strAggName2 = string.Empty;
                if (shadow.Checked)
                    strAggName2 = string.Format(_n("{0}_GRD_s"), strAggName);
                CSYSGX.SetString(Strings.Str_colorbar_group_name, Strings.Str_colorbar_parm_AGG2, strAggName2);
                CSYSGX.iRunGX(_n(Strings.Str_colorbar_gx));
            }
        }

        /// <summary>
        /// Draws a grid into a map the caller has already locked, with no dialog, no shading and no
        /// commit. It always clips the new group instead of relocating it, and it returns the
        /// aggregate group name it used.
        /// </summary>
        public static string DisplayGridToMap(CMAP map, string grid, string viewName, string zoneFile, int zoneMethod, 
            double minZone, double maxZone, double contour, bool reverseZones, double brightness, bool pixelView,
            string progString, string makerString)
        {
            string aggName = string.Empty;
            bool tempZoneFileCreated = false;

            // Tidy up before aggregate
            if (viewName.Equals(_n("*Data")))
                map.IGetClassName(_n("Data"), ref viewName);

            // Here the PIXEL qualifier depends only on the pixelView argument; no file-type check
            // is made.
            if (pixelView)
                grid = GridGXUtils.AddPIXELQualifierToGridName(grid);

            double min, max, mean, stdDev;
            // Unlike Execute, fresh statistics are read for each call, so the "equal to the grid
            // extreme" test always compares against this grid.
            GetGridRange(grid, out min, out max, out mean, out stdDev);

            // previously failed imgrange query to get min/max values, so dragged values from controls
            // avoid false setting of min/max values to off if never determined (-1e32)
            if (minZone == CMATH.rRound(min, 5))
                minZone = rDUMMY;
            if (maxZone == CMATH.rRound(max, 5))
                maxZone = rDUMMY;

            try
            {
                if (reverseZones)
                {
                    zoneFile = GridGXUtils.GetTemporaryReversedZoneFile(zoneFile);
                    tempZoneFileCreated = true;
                }

                // Grid to layer
                using (CAGG agg = CAGG.Create())
                {
                    CSYSGX.Progress(1);
                    CSYSGX.ProgName(progString, 1);

                    agg.LayerIMGEx(grid, zoneMethod, zoneFile, minZone, maxZone, contour);
                    if (brightness != 0.0)
                        agg.ChangeBrightness(brightness);

                    CSYSGX.Progress(0);

                    // put in view
                    using (CMVIEW view = CMVIEW.Create(map, viewName, (int)MVIEW.NEW_CAN_FAIL))
                    {
                        string groupName = GenerateGroupName(grid, zoneMethod);
                        aggName = GenerateAggName(view, grid, groupName);

                        view.Aggregate(agg, aggName);

                        view.MarkAllGroups((int)MARK.MARK_NO);
                        view.MarkGroup(aggName, (int)MARK.MARK_YES);
                        view.ClipMarkedGroups((int)REGION.REGION_OUTSIDE);
                        view.MarkAllGroups((int)MARK.MARK_NO);

                        // Saves the whole grid-image parameter group, writes the values this grid
                        // was drawn with so they are in place when Maker is called, and restores
                        // the saved group in the finally block so the caller's session settings
                        // are left as they were.
                        using (CREG reg = CREG.Create((int)REG.REG_LEN))
                        {
                            try
                            {
                                CSYSGX.GetREG(reg, Strings.Str_gridImg_group_name);
                                // NEW is set to NO so that the maker's parameters describe drawing
                                // into an existing map.
                                CSYSGX.SetString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_NEW, ((int)BOOL.NO).ToString());
                                CSYSGX.SetString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_GRID, grid);
                                CSYSGX.SetString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_VIEW, viewName);
                                CSYSGX.SetString(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_COLOR, zoneFile);
                                CSYSGX.SetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_ZONE, zoneMethod);
                                CSYSGX.SetReal(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_MINIMUM, minZone);
                                CSYSGX.SetReal(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_MAXIMUM, maxZone);
                                CSYSGX.SetReal(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_CONTOUR, contour);
                                view.StartGroup(aggName, (int)DO.DO_MAKER_OPS);
                                view.Maker(0, 1, "gridimg1", 0, makerString, Strings.Str_gridImg_group_name + ";");
                            }
                            finally
                            {
                                CSYSGX.SetREG(reg);
                            }
                        }

                        // Applied to every grid here, while Execute applies it only when a new map
                        // was created.
                        SetUserIPJForOrientedGrids(grid, view);
                    }
                }
            }
            finally
            {
                if (tempZoneFileCreated)
                    File.Delete(zoneFile);
            }

            return aggName;
        }

        /// <summary>
        /// Adds a shade layer built from grid. Wet-look shading uses the HSV grey table and normal
        /// shading uses the default shade table. The sun inclination, declination and vertical
        /// scale come from the shading tab, and the vertical scale is passed by reference.
        /// </summary>
        private void ApplyShadowing(string grid, CAGG agg)
        {
            string strUrl = string.Empty;
            if (wetLookHSV.Checked)
            {
                if (CSYSGX.iFindPathEx(_n(Strings.Str_hsvgTbl), FIND_LOCAL_IXRITRA, GEO_DIRECTORY_TBL, ref strUrl) == (int)BOOL.YES)
                    CSYSGX.Abort(_("Unable to find \"hsvg.tbl\""));
            }
            else
            {
                strUrl = ColorZoneEditControl.GetDefaultShadeColorTableFileName();
            }

            double dIllumination = inclination.dGetValue();
            double dHorizontal = declination.dGetValue();
            double dVertical = verticalScaleFactor.dGetValue();
            agg.LayerShadeIMG(grid, strUrl, dIllumination, dHorizontal, ref dVertical);
        }

        /// <summary>
        /// Runs the range GX on the grid, prepares section grids, then runs the map-definition GX
        /// with the chosen map file name. A defmap result other than BOOL.NO cancels the run.
        /// </summary>
        private void SetupNewMap(string grid)
        {
            // figure the bounds
            CSYSGX.SetString(Strings.Str_imgrange_group_name, Strings.Str_imgrange_parm_FILE, grid);
            if (CSYSGX.iRunGX(Strings.Str_imgrange_gx) == (int)BOOL.YES)
                CSYSGX.Abort(_("Failed to determine grid range."));

            // determine if grid is a section--have to set units and scale first to get meaningful bounds
            SetupForSectionGrids(grid);

            // setup map properties
            string newMapFile = string.Empty;
            // In a non-interactive run a NEWMAP name set by a script is used once and then
            // cleared. Otherwise the name is the grid file name with the map extension, so
            // "C:\data\mag.grd" gives "mag" with Str_map_ext, in the current folder.
            if (CSYSGX.iInteractive() == (int)BOOL.NO)
            {
                CSYSGX.GtString(Strings.Str_defmap_group_name, Strings.Str_defmap_parm_NEWMAP, ref newMapFile);
                if (string.IsNullOrEmpty(newMapFile))
                   newMapFile = Path.ChangeExtension(Path.GetFileName(grid), Strings.Str_map_ext);
                CSYSGX.SetString(Strings.Str_defmap_group_name, Strings.Str_defmap_parm_NEWMAP, "");
            }
            else
                newMapFile = Path.ChangeExtension(Path.GetFileName(grid), Strings.Str_map_ext);

            CSYSGX.SetString(Strings.Str_defmap_group_name, Strings.Str_defmap_parm_MAP, newMapFile);
            if (CSYSGX.iRunGX(Strings.Str_defmap_gx) != (int)BOOL.NO)
                CSYSGX.Cancel();
        }

        /// <summary>
        /// Does nothing for grids without a section orientation. For a section grid it starts from
        /// the vertical exaggeration stored in the grid header and, when interactive, lets
        /// SectionVerticalExaggeration change it, where cancelling cancels the whole run.
        /// </summary>
        private void SetupForSectionGrids(string grid)
        {
            double verticalExaggeration = 1.0;

            using (CIMG header = CIMG.CreateFile(GS_TYPE_DEFAULT, grid, IMG_FILE_READONLY))
            {
                using (CIPJ ipj = CIPJ.Create())
                {
                    header.GetIPJ(ipj);
                    if (ipj.iHasSectionOrientation() == 0)
                        return;		// it is not a section, do nothing
                    verticalExaggeration = header.rGetRealParameter(_n(Strings.Str_Vertical_Exaggeration));
                }
            }

			if (CSYSGX.iInteractive() == 1)
            {
                //  In interactive ask the user to set the vertical exaggeration and units and scale
                CSYSGX.SetString(Strings.Str_Section_Vertical_Exaggeration_Group_Name, Strings.Str_Section_Vertical_Exaggeration_Grid_Parameter, grid);
                using (SectionVerticalExaggeration f = new SectionVerticalExaggeration())
                {
                    if (!f.Run())
                        CSYSGX.Cancel();

                    verticalExaggeration = f.VerticalExaggeration;
                }
            }

            // Only a set, positive exaggeration is handed to the map-definition settings, so a
            // header without the value leaves them unchanged.
            if (verticalExaggeration != rDUMMY && verticalExaggeration > 0.0)
                CSYSGX.SetReal(Strings.Str_defmap_group_name, Strings.Str_defmap_parm_VERTICAL_EXAGGERATION, verticalExaggeration);
        }

        /// <summary>
        /// Switches to the base view when the map has one, then asks the user to drag a box, whose
        /// corners are returned in view units. The map is locked only for the view check and
        /// unlocked before the interactive box is drawn.
        /// </summary>
        private void GetRegistrationViewAndArea(ref string viewName, ref double minX, ref double minY, ref double maxX, ref double maxY)
        {
            CEMAP ce = CEMAP.Current();

            CMAP map = ce.Lock();
            if (map.iExistView(_n("*Base")) == (int)BOOL.YES)
                viewName = _n("*Base");
            ce.UnLock();
            map = null;

            CSYSGX.DisplayMessage(_("Define Area"), _("Use the mouse to define an area on the map in which to place the image"));
            ce.iSetCurrentView(viewName);

            if (ce.iGetBox(_("Define the area in which to place the image"), ref minX, ref minY, ref maxX, ref maxY) == (int)BOOL.YES)
                CSYSGX.Cancel();
        }

        /// <summary>
        /// Builds an "AGG" group name from the grid file name without extension. The suffix is "s"
        /// only for the gradient method and empty for any other, so "mag.grd" gives a name based on
        /// "mag".
        /// </summary>
        private static string GenerateGroupName(string grid, int zone)
        {
            string groupName = string.Empty;
            string root = Path.GetFileNameWithoutExtension(grid);
            string add = string.Empty;
            if (zone == (int)GRD_METHOD.GRD_GRADIENT)
                add = string.Format(_n("{0}s"), add);
            CSTR.IGenGroupName("AGG", root, add, ref groupName);
            return groupName;
        }

        /// <summary>
        /// Returns groupName when the view has no group of that name. Otherwise it takes a fresh
        /// unique name, then lists the view's groups looking for one built from exactly one file
        /// whose volume, folder and file-name parts match this grid, ignoring case. A match is
        /// reused, so redisplaying the same grid goes into its existing group.
        /// </summary>
        private static string GenerateAggName(CMVIEW view, string grid, string groupName)
        {
            string strAggName = groupName;

            if (view.iExistGroup(strAggName) == (int)BOOL.YES)
            {
                string filePath = string.Empty;
                CSYSGX.IAbsoluteFileName(grid, ref filePath);

                string volume = string.Empty;
                string path = string.Empty;
                string fileName = string.Empty;
                // The same three file-name parts are taken from each candidate's file below, and
                // all three must match.
                CSTR.IFileNamePart(filePath, ref volume, 3);
                CSTR.IFileNamePart(filePath, ref path, 2);
                CSTR.IFileNamePart(filePath, ref fileName, 5);

                // update groupName to allow this file to be rerendered into the same group
                view.IGenNewGroupName(groupName, ref strAggName);

                // see if grid is already in view
                using (CLST aggGroups = CLST.Create(STR_FILE_LENGTH))
                {
                    // cnt is the number of group names listed; each is read back from the base
                    // level of the list.
                    int cnt = view.iListGroups(aggGroups, 0);
                    using (CVV vv = CVV.CreateExt(-STR_FILE_LENGTH, 0))
                    {
                        for (int i = 0; i < cnt; i++)
                        {
                            string aggDocument = string.Empty;
                            aggGroups.GtItem((int)GS_LEVEL.GS_BASE, i, ref aggDocument);
                            if (view.iIsGroup(aggDocument, (int)DEFAULT.DEF_SET_AS_DEFAULT) == (int)BOOL.YES)
                            {
                                view.GetAGGFileNames(aggDocument, vv);
                                // Groups that list more or fewer than one file name are skipped.
                                if (vv.iLength() == 1)
                                {
                                    string tmpFile = string.Empty;
                                    vv.IGetString(0, ref tmpFile);
                                    string tmpFilePath = string.Empty;
                                    CSYSGX.IAbsoluteFileName(tmpFile, ref tmpFilePath);

                                    string tmpVolume = string.Empty;
                                    string tmpPath = string.Empty;
                                    string tmpFileName = string.Empty;
                                    CSTR.IFileNamePart(tmpFilePath, ref tmpVolume, 3);
                                    CSTR.IFileNamePart(tmpFilePath, ref tmpPath, 2);
                                    CSTR.IFileNamePart(tmpFilePath, ref tmpFileName, 5);

                                    if (volume.Equals(tmpVolume, StringComparison.InvariantCultureIgnoreCase) && path.Equals(tmpPath, StringComparison.InvariantCultureIgnoreCase) && fileName.Equals(tmpFileName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        strAggName = aggDocument;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return strAggName;
        }

        /// <summary>
        /// For a grid whose projection reports an orientation, the view gets a user projection
        /// copied from the grid with its plan view reset by SetPlanView(0, 0, 0, 0), and the grid's
        /// own projection as its working projection. Unoriented grids leave the view unchanged.
        /// </summary>
        private static void SetUserIPJForOrientedGrids(string grid, CMVIEW view)
        {
            using (CIMG header = CIMG.CreateFile(GS_TYPE_DEFAULT, grid, IMG_FILE_READONLY))
            using (CIPJ ipj = CIPJ.Create())
            {
                header.GetIPJ(ipj);
                int isOriented = ipj.iGetOrientation();
                if (isOriented != 0)
                {
                    using (CIPJ userIpj = CIPJ.Create())
                    {
                        ipj.Copy(userIpj);
                        userIpj.SetPlanView(0, 0, 0, 0);
                        view.SetUserIPJ(userIpj);
                        view.SetWorkingIPJ(ipj);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the run as "current map" and runs the grid-scaling GX. A result of -1 sets
        /// DialogResult to None, which keeps the form open despite the button's OK result.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            CSYSGX.SetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_NEW, (int)BOOL.NO);
            if (CSYSGX.iRunGX(Strings.Str_sclgrd_gx) != -1)
                NewOrCurrentMap_Click();
            else
                DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Marks the run as "new map" and goes straight to validation. The scaling GX is not run
        /// here, and Execute also skips it when NEW is set.
        /// </summary>
        private void newMapButton_Click(object sender, EventArgs e)
        {
            CSYSGX.SetInt(Strings.Str_gridImg_group_name, Strings.Str_gridImg_parm_NEW, (int)BOOL.YES);
            NewOrCurrentMap_Click();
        }

        /// <summary>
        /// Shows validation errors and keeps the dialog open if any occur. On success, the control
        /// values are written to the parameter store so Execute and later runs see them. Any
        /// exception is shown, the GX error state is cleared and the dialog stays open.
        /// </summary>
        private void NewOrCurrentMap_Click()
        {
            try
            {
                // Check for errors and show error dialog
                if (!this.bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Store dialog values
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYSGX.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The range, contour and vertical-scale values belong to the previous grid, so they are
        /// reset to rDUMMY. The pixel option and the shadow grid are cleared, and the enable state
        /// is worked out again for the new path.
        /// </summary>
        private void gridName_FileTextChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            verticalScaleFactor.SetValue(rDUMMY);
            contourInterval.SetValue(rDUMMY);
            minimumValue.SetValue(rDUMMY);
            maximumValue.SetValue(rDUMMY);

            pixelView.Checked = false;
            shadowGridFile.SetFilePath("");

            EnablePixelPlotBasedOnFileType();
            EnableDisableMaxMinButtons();
            EnableDisableVerticalScaleButton();
        }

        /// <summary>
        /// Inside the 3D viewer the grid picker lists only image files.
        /// </summary>
        private void EnableImageImportInside3DViewer()
        {
            if (GXUtilities.IsInside3DViewer())
                gridName.Filters = new FileFilters[] { FileFilters.ImageFiles };
        }

        /// <summary>
        /// The min/max calculator buttons are shown only when the path, with qualifiers stripped,
        /// names an existing file.
        /// </summary>
        private void EnableDisableMaxMinButtons()
        {
            bool enableButtons = false;
            string gridFile = gridName.strFilePath();
            FileUtil.strStripQualifiers(ref gridFile);
            if (!string.IsNullOrEmpty(gridFile) && File.Exists(gridFile))
                enableButtons = true;

            minimumValue.BitmapButton = enableButtons;
            maximumValue.BitmapButton = enableButtons;
        }

        /// <summary>
        /// Uses the same rule as the range buttons, applied to the grid chosen by
        /// verticalScaleGrid.
        /// </summary>
        private void EnableDisableVerticalScaleButton()
        {
            bool enableButton = false;
            string gridFile = verticalScaleGrid();
            FileUtil.strStripQualifiers(ref gridFile);
            if (!string.IsNullOrEmpty(gridFile) && File.Exists(gridFile))
                enableButton = true;
            verticalScaleFactor.BitmapButton = enableButton;
        }

        /// <summary>
        /// Checks the upper-cased extension and name parts. An extension containing PIXEL enables
        /// and checks the option; an extension containing GRD or ARC, or a name equal to GRD or
        /// ARC, only enables it; anything else, including an empty path, disables it. Example:
        /// "mag.grd" is enabled but left unchecked.
        /// </summary>
        private void EnablePixelPlotBasedOnFileType()
        {
            string gridFile = gridName.strFilePath();
            try
            {
                isConstructing = true;
                if (string.IsNullOrEmpty(gridFile))
                    pixelView.Enabled = false;
                else
                {
                    string extension = string.Empty;
                    string fileName = string.Empty;
                    CSTR.IFileNamePart(gridFile, ref extension, (int)STR.STR_FILE_PART_EXTN);
                    CSTR.IFileNamePart(gridFile, ref fileName, (int)STR.STR_FILE_PART_NAME);
                    extension = extension.ToUpper();
                    fileName = fileName.ToUpper();
                    if (extension.Contains(_n("PIXEL")))
                    {
                        pixelView.Enabled = true;
                        pixelView.Checked = true;
                    }
                    else if (extension.Contains(_n("GRD")) || extension.Contains(_n("ARC")) || fileName.Equals(_n("GRD")) || fileName.Equals(_n("ARC")))
                        pixelView.Enabled = true;
                    else
                        pixelView.Enabled = false;
                }
            }
            finally
            {
                isConstructing = false;
            }
        }

        // display the min value of the specified grid
        private void minimumValue_BtnClick(object sender, EventArgs e)
        {
            // file must exist
            string file = gridName.strFilePath();
            // Existence is tested on the stripped path, but the statistics are read from the full
            // path, qualifiers included.
            FileUtil.strStripQualifiers(ref file);
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return;

            double min = 0.0;
            try
            {
                double max, mean, stdDev;
                GetGridRange(gridName.strFilePath(), out min, out max, out mean, out stdDev);
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(this.Handle, _("Error getting grid stats."), _("Calculate minimum value"), ex);
            }
            // After a failure, min holds rDUMMY, because GetGridRange writes it before the
            // statistics call.
            minimumValue.SetValue(CMATH.rRound(min, 5)); // try to set, if it is not within the range the control/ini will not allow it
        }

        // display the max value of the specified grid
        private void maximumValue_BtnClick(object sender, EventArgs e)
        {
            // file must exist
            string file = gridName.strFilePath();
            FileUtil.strStripQualifiers(ref file);
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return;

            double max = 0.0;
            try
            {
                double min, mean, stdDev;
                GetGridRange(gridName.strFilePath(), out min, out max, out mean, out stdDev);
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(this.Handle, _("Error getting grid stats."), _("Calculate maximum value"), ex);
            }
            maximumValue.SetValue(CMATH.rRound(max, 5)); // try to set, if it is not within the range the control/ini will not allow it
        }

        /// <summary>
        /// Returns the shadow grid when it exists, otherwise the displayed grid, otherwise an empty
        /// string. The qualifiers are stripped only for the existence test; the returned path keeps
        /// them.
        /// </summary>
        private string verticalScaleGrid()
        {
            string sShadowGridFile = shadowGridFile.strFilePath();
            FileUtil.strStripQualifiers(ref sShadowGridFile);
            if (!string.IsNullOrEmpty(sShadowGridFile) && File.Exists(sShadowGridFile))
                return shadowGridFile.strFilePath();

			sShadowGridFile = gridName.strFilePath();
			FileUtil.strStripQualifiers(ref sShadowGridFile);
			if (!string.IsNullOrEmpty(sShadowGridFile) && File.Exists(sShadowGridFile))
				return gridName.strFilePath();

			return string.Empty;		// this would be an error
        }

        // calculate the vertical scale factor from the slope standard deviation
        private void verticalScaleFactor_BtnClick(object sender, EventArgs e)
        {
            CIMG grid = null;
            try
            {
                // The factor is 2.5 divided by the slope standard deviation, rounded to 3
                // decimals, so 0.05 gives 50. The field is left unchanged when the deviation is
                // rDUMMY or zero.
                grid = CIMG.CreateFile(GS_TYPE_DEFAULT, verticalScaleGrid(), IMG_FILE_READONLY);
                double sdSlope = CIMU.rSlopeStandardDeviation(grid);
                if (sdSlope != rDUMMY && sdSlope != 0.0)
                    verticalScaleFactor.SetValue(CMATH.rRound(2.5 / sdSlope, 3));
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(this.Handle, _("Error getting grid stats."), _("Calculate vertical scale factor"), ex);
            }
            finally
            {
                // The grid handle is released through CHANDLE in the finally block, whether or not
                // the calculation succeeded.
                if (grid != null)
                    ((CHANDLE)grid).Dispose();
            }
        }

        private void shadow_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableShadowControls();
        }

        /// <summary>
        /// The shading type, sun angles and vertical scale are editable only while shading is
        /// checked.
        /// </summary>
        private void EnableDisableShadowControls()
        {
            bool enableControls = shadow.Checked;
            normalRGB.Enabled = enableControls;
            wetLookHSV.Enabled = enableControls;
            inclination.Enabled = enableControls;
            declination.Enabled = enableControls;
            verticalScaleFactor.Enabled = enableControls;
        }

        /// <summary>
        /// A new shadow grid can change which grid verticalScaleGrid returns, so the calculator
        /// button is checked again.
        /// </summary>
        private void shadowGridFile_FileTextChanged(object sender, EventArgs e)
        {
            EnableDisableVerticalScaleButton();
        }

        /// <summary>
        /// Builds the layout and binds each control to an ini parameter of the "GRIDIMG1" group.
        /// Inclination and declination default to 45, the range, contour and vertical-scale values
        /// default to rDUMMY, and ZONE defaults to "3", the histogram-equalization alias.
        /// Brightness is limited to -100..100, inclination to -90..90, and declination to strictly
        /// between -360 and 360. Both OK and New map return OK, which their Click handlers replace
        /// with None to keep the form open.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayGrid));
            IntParameter intParameter1 = new IntParameter();
            IntParameter intParameter2 = new IntParameter();
            IntParameter intParameter3 = new IntParameter();
            IntParameter intParameter4 = new IntParameter();
            IntParameter intParameter5 = new IntParameter();
            IntParameter intParameter6 = new IntParameter();
            IntParameter intParameter7 = new IntParameter();
            RealParameter realParameter1 = new RealParameter();
            RealParameter realParameter2 = new RealParameter();
            RealParameter realParameter3 = new RealParameter();
            RealParameter realParameter4 = new RealParameter();
            RealParameter realParameter5 = new RealParameter();
            RealParameter realParameter6 = new RealParameter();
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            StringParameter stringParameter3 = new StringParameter();
            StringParameter stringParameter4 = new StringParameter();
            this.reverse = new CheckBoxControl();
            this.shadow = new CheckBoxControl();
            this.colorBar = new CheckBoxControl();
            this.normalRGB = new RadioButtonControl();
            this.pixelView = new CheckBoxControl();
            this.defaultRegistration = new RadioButtonControl();
            this.brightnessValue = new EditIntControl();
            this.inclination = new EditRealControl();
            this.declination = new EditRealControl();
            this.verticalScaleFactor = new EditRealControl();
            this.contourInterval = new EditRealControl();
            this.minimumValue = new EditRealControl();
            this.maximumValue = new EditRealControl();
            this.gridName = new FileEditControl();
            this.colorZones = new ColorZoneEditControl();
            this.brightnessTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.toolTip = new ToolTip(this.components);
            this.colorMethod = new ComboBoxControl();
            this.shadowGridFile = new FileEditControl();
            this.m_panelButtons = new PanelControl();
            this.newMapButton = new ButtonControl();
            this.advancedButtonControl1 = new AdvancedButtonControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.gridNameLabel = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.zoneFileLabel = new LabelControl();
            this.ini = new INI(this.components);
            this.brightnessLabel = new LabelControl();
            this.tabControl1 = new TabControl();
            this.dataRangeTab = new TabPage();
            this.maximumLabel = new LabelControl();
            this.minimumLabel = new LabelControl();
            this.contourLabel = new LabelControl();
            this.shadingEffectTab = new TabPage();
            this.labelControl2 = new LabelControl();
            this.verticalScaleFactorLabel = new LabelControl();
            this.declinationLabel = new LabelControl();
            this.inclinationLabel = new LabelControl();
            this.wetLookHSV = new RadioButtonControl();
            this.locationLabel = new LabelControl();
            this.fitToArea = new RadioButtonControl();
            this.m_panelButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.dataRangeTab.SuspendLayout();
            this.shadingEffectTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // reverse
            // 
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.reverse.INIComponent = null;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new Size(0, 0);
            this.reverse.RealMinimumSize = new Size(0, 0);
            // 
            // shadow
            // 
            resources.ApplyResources(this.shadow, "shadow");
            this.shadow.ErrorProviderBuddy = null;
            this.shadow.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.shadow.INIComponent = null;
            this.shadow.Name = "shadow";
            this.shadow.RealMaximumSize = new Size(0, 0);
            this.shadow.RealMinimumSize = new Size(0, 0);
            this.shadow.CheckedChanged += new EventHandler(this.shadow_CheckedChanged);
            // 
            // colorBar
            // 
            resources.ApplyResources(this.colorBar, "colorBar");
            this.colorBar.ErrorProviderBuddy = null;
            this.colorBar.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.colorBar.INIComponent = null;
            this.colorBar.Name = "colorBar";
            this.colorBar.RealMaximumSize = new Size(0, 0);
            this.colorBar.RealMinimumSize = new Size(0, 0);
            // 
            // normalRGB
            // 
            resources.ApplyResources(this.normalRGB, "normalRGB");
            this.normalRGB.Checked = true;
            this.normalRGB.EnumValue = 0;
            this.normalRGB.ErrorProviderBuddy = null;
            this.normalRGB.INIComponent = null;
            this.normalRGB.Name = "normalRGB";
            this.normalRGB.RealMaximumSize = new Size(0, 0);
            this.normalRGB.RealMinimumSize = new Size(0, 0);
            // 
            // pixelView
            // 
            resources.ApplyResources(this.pixelView, "pixelView");
            this.pixelView.ErrorProviderBuddy = null;
            this.pixelView.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.pixelView.INIComponent = null;
            this.pixelView.Name = "pixelView";
            this.pixelView.RealMaximumSize = new Size(0, 0);
            this.pixelView.RealMinimumSize = new Size(0, 0);
            // 
            // defaultRegistration
            // 
            resources.ApplyResources(this.defaultRegistration, "defaultRegistration");
            this.defaultRegistration.EnumValue = 0;
            this.defaultRegistration.ErrorProviderBuddy = null;
            this.defaultRegistration.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.defaultRegistration.INIComponent = null;
            this.defaultRegistration.Name = "defaultRegistration";
            this.defaultRegistration.RealMaximumSize = new Size(0, 0);
            this.defaultRegistration.RealMinimumSize = new Size(0, 0);
            // 
            // brightnessValue
            // 
            resources.ApplyResources(this.brightnessValue, "brightnessValue");
            this.brightnessValue.DefaultValue = iDUMMY;
            this.brightnessValue.ErrorProviderBuddy = null;
            this.brightnessValue.INIComponent = null;
            this.brightnessValue.MaximumLength = 32767;
            this.brightnessValue.MaximumValue = 100;
            this.brightnessValue.MinimumValue = -100;
            this.brightnessValue.Name = "brightnessValue";
            this.brightnessValue.Value = 0;
            // 
            // inclination
            // 
            this.inclination.ErrorProviderBuddy = null;
            resources.ApplyResources(this.inclination, "inclination");
            this.inclination.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.inclination.INIComponent = null;
            this.inclination.MaximumLength = 32767;
            this.inclination.MaximumValue = 90D;
            this.inclination.MinimumValue = -90D;
            this.inclination.Name = "inclination";
            this.inclination.Required = false;
            this.inclination.Value = rDUMMY;
            // 
            // declination
            // 
            this.declination.ErrorProviderBuddy = null;
            resources.ApplyResources(this.declination, "declination");
            this.declination.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.declination.INIComponent = null;
            this.declination.MaximumLength = 32767;
            this.declination.MaximumValue = 360D;
            this.declination.MaximumValueInclusive = false;
            this.declination.MinimumValue = -360D;
            this.declination.MinimumValueInclusive = false;
            this.declination.Name = "declination";
            this.declination.Required = false;
            this.declination.Value = rDUMMY;
            // 
            // verticalScaleFactor
            // 
            this.verticalScaleFactor.ButtonImage = Resources.calculator2;
            this.verticalScaleFactor.ErrorProviderBuddy = null;
            resources.ApplyResources(this.verticalScaleFactor, "verticalScaleFactor");
            this.verticalScaleFactor.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.verticalScaleFactor.INIComponent = null;
            this.verticalScaleFactor.MaximumLength = 32767;
            this.verticalScaleFactor.MinimumValue = 0D;
            this.verticalScaleFactor.MinimumValueInclusive = false;
            this.verticalScaleFactor.Name = "verticalScaleFactor";
            this.verticalScaleFactor.Required = false;
            this.verticalScaleFactor.Value = rDUMMY;
            this.verticalScaleFactor.BtnClick += new EventHandler(this.verticalScaleFactor_BtnClick);
            // 
            // contourInterval
            // 
            this.contourInterval.ErrorProviderBuddy = null;
            resources.ApplyResources(this.contourInterval, "contourInterval");
            this.contourInterval.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.contourInterval.INIComponent = null;
            this.contourInterval.MaximumLength = 32767;
            this.contourInterval.Name = "contourInterval";
            this.contourInterval.Required = false;
            this.contourInterval.Value = rDUMMY;
            // 
            // minimumValue
            // 
            this.minimumValue.ButtonImage = Resources.calculator2;
            this.minimumValue.ErrorProviderBuddy = null;
            resources.ApplyResources(this.minimumValue, "minimumValue");
            this.minimumValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.minimumValue.INIComponent = null;
            this.minimumValue.MaximumLength = 32767;
            this.minimumValue.Name = "minimumValue";
            this.minimumValue.Required = false;
            this.minimumValue.Value = rDUMMY;
            this.minimumValue.BtnClick += new EventHandler(this.minimumValue_BtnClick);
            // 
            // maximumValue
            // 
            this.maximumValue.ButtonImage = Resources.calculator2;
            this.maximumValue.ErrorProviderBuddy = null;
            resources.ApplyResources(this.maximumValue, "maximumValue");
            this.maximumValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.maximumValue.INIComponent = null;
            this.maximumValue.MaximumLength = 32767;
            this.maximumValue.Name = "maximumValue";
            this.maximumValue.Required = false;
            this.maximumValue.Value = rDUMMY;
            this.maximumValue.BtnClick += new EventHandler(this.maximumValue_BtnClick);
            // 
            // gridName
            // 
            resources.ApplyResources(this.gridName, "gridName");
            this.gridName.BrowseListItems = null;
            this.gridName.ErrorProviderBuddy = null;
            this.gridName.Filters = new FileFilters[] { FileFilters.GridFiles };
            this.gridName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.gridName.INIComponent = null;
            this.gridName.Name = "gridName";
            this.gridName.RequiredFileExtension = "";
            this.gridName.FileTextChanged += new EventHandler(this.gridName_FileTextChanged);
            // 
            // colorZones
            // 
            resources.ApplyResources(this.colorZones, "colorZones");
            this.colorZones.Brightness = 0D;
            this.colorZones.BrightnessIntEdit = this.brightnessValue;
            this.colorZones.BrightnessTrackBar = this.brightnessTrackBar;
            this.colorZones.ErrorProviderBuddy = null;
            this.colorZones.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.colorZones.INIComponent = null;
            this.colorZones.Name = "colorZones";
            this.colorZones.ReverseCheckbox = this.reverse;
            this.colorZones.Reversed = false;
            this.colorZones.ToolTipControl = this.toolTip;
            this.colorZones.ZoneFile = "";
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Minimum = -100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Value = 0;
            // 
            // colorMethod
            // 
            resources.ApplyResources(this.colorMethod, "colorMethod");
            this.colorMethod.DataSource = null;
            this.colorMethod.DefaultValue = "";
            this.colorMethod.ErrorProviderBuddy = null;
            this.colorMethod.Force = true;
            this.colorMethod.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.colorMethod.INIComponent = null;
            this.colorMethod.Name = "colorMethod";
            this.colorMethod.NameOrAlias = ListItemEnum.Alias;
            this.colorMethod.Required = true;
            // 
            // shadowGridFile
            // 
            resources.ApplyResources(this.shadowGridFile, "shadowGridFile");
            this.shadowGridFile.BrowseListItems = null;
            this.shadowGridFile.ErrorProviderBuddy = null;
            this.shadowGridFile.Filters = new FileFilters[] { FileFilters.GridFiles };
            this.shadowGridFile.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.shadowGridFile.INIComponent = null;
            this.shadowGridFile.Name = "shadowGridFile";
            this.shadowGridFile.Required = false;
            this.shadowGridFile.RequiredFileExtension = "";
            this.shadowGridFile.FileTextChanged += new EventHandler(this.shadowGridFile_FileTextChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.newMapButton);
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // newMapButton
            // 
            resources.ApplyResources(this.newMapButton, "newMapButton");
            this.newMapButton.BackColor = SystemColors.Control;
            this.newMapButton.DialogResult = DialogResult.OK;
            this.newMapButton.Name = "newMapButton";
            this.newMapButton.RealMaximumSize = new Size(1000, 23);
            this.newMapButton.RealMinimumSize = new Size(20, 23);
            this.newMapButton.UseVisualStyleBackColor = true;
            this.newMapButton.Click += new EventHandler(this.newMapButton_Click);
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // gridNameLabel
            // 
            this.gridNameLabel.BuddyControl = this.gridName;
            resources.ApplyResources(this.gridNameLabel, "gridNameLabel");
            this.gridNameLabel.Name = "gridNameLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.colorMethod;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // zoneFileLabel
            // 
            this.zoneFileLabel.BuddyControl = this.colorZones;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRIDIMG1";
            this.ini.GSColorParameters = new GSColorParameter[0];
            intParameter1.BuddyControl = this.reverse;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "REVERSED";
            intParameter2.BuddyControl = this.shadow;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "SHADOW";
            intParameter3.BuddyControl = this.colorBar;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "COLOUR_BAR";
            intParameter4.BuddyControl = this.normalRGB;
            intParameter4.DefaultValue = 0;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "SHADING_TYPE";
            intParameter5.BuddyControl = this.pixelView;
            intParameter5.DefaultValue = 0;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "PIXEL";
            intParameter6.BuddyControl = this.defaultRegistration;
            intParameter6.DefaultValue = 0;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "REG";
            intParameter7.BuddyControl = this.brightnessValue;
            intParameter7.DefaultValue = 0;
            intParameter7.HelpDescription = "(none)";
            intParameter7.Name = "BRIGHT";
            this.ini.IntParameters = new IntParameter[] {
                intParameter1,
                intParameter2,
                intParameter3,
                intParameter4,
                intParameter5,
                intParameter6,
                intParameter7};
            realParameter1.BuddyControl = this.inclination;
            realParameter1.DefaultValue = 45D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "INCLINATION";
            realParameter2.BuddyControl = this.declination;
            realParameter2.DefaultValue = 45D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "DECLINATION";
            realParameter3.BuddyControl = this.verticalScaleFactor;
            realParameter3.DefaultValue = rDUMMY;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "VERTICAL_SCALE";
            realParameter4.BuddyControl = this.contourInterval;
            realParameter4.DefaultValue = rDUMMY;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "CONTOUR";
            realParameter5.BuddyControl = this.minimumValue;
            realParameter5.DefaultValue = rDUMMY;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "MINIMUM";
            realParameter6.BuddyControl = this.maximumValue;
            realParameter6.DefaultValue = rDUMMY;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "MAXIMUM";
            this.ini.RealParameters = new RealParameter[] {
                realParameter1,
                realParameter2,
                realParameter3,
                realParameter4,
                realParameter5,
                realParameter6};
            stringParameter1.BuddyControl = this.gridName;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            stringParameter2.BuddyControl = this.colorZones;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "COLOR";
            stringParameter3.BuddyControl = this.colorMethod;
            stringParameter3.DefaultValue = "3";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "ZONE";
            stringParameter4.BuddyControl = this.shadowGridFile;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "SHADOW_GRID";
            this.ini.StringParameters = new StringParameter[] {
                stringParameter1,
                stringParameter2,
                stringParameter3,
                stringParameter4};
            // 
            // brightnessLabel
            // 
            this.brightnessLabel.BuddyControl = this.brightnessTrackBar;
            resources.ApplyResources(this.brightnessLabel, "brightnessLabel");
            this.brightnessLabel.Name = "brightnessLabel";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.dataRangeTab);
            this.tabControl1.Controls.Add(this.shadingEffectTab);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // dataRangeTab
            // 
            this.dataRangeTab.BackColor = SystemColors.Control;
            this.dataRangeTab.Controls.Add(this.maximumLabel);
            this.dataRangeTab.Controls.Add(this.minimumLabel);
            this.dataRangeTab.Controls.Add(this.contourLabel);
            this.dataRangeTab.Controls.Add(this.maximumValue);
            this.dataRangeTab.Controls.Add(this.minimumValue);
            this.dataRangeTab.Controls.Add(this.contourInterval);
            resources.ApplyResources(this.dataRangeTab, "dataRangeTab");
            this.dataRangeTab.Name = "dataRangeTab";
            // 
            // maximumLabel
            // 
            this.maximumLabel.BuddyControl = this.maximumValue;
            resources.ApplyResources(this.maximumLabel, "maximumLabel");
            this.maximumLabel.Name = "maximumLabel";
            // 
            // minimumLabel
            // 
            this.minimumLabel.BuddyControl = this.minimumValue;
            resources.ApplyResources(this.minimumLabel, "minimumLabel");
            this.minimumLabel.Name = "minimumLabel";
            // 
            // contourLabel
            // 
            this.contourLabel.BuddyControl = this.contourInterval;
            resources.ApplyResources(this.contourLabel, "contourLabel");
            this.contourLabel.Name = "contourLabel";
            // 
            // shadingEffectTab
            // 
            this.shadingEffectTab.BackColor = SystemColors.Control;
            this.shadingEffectTab.Controls.Add(this.labelControl2);
            this.shadingEffectTab.Controls.Add(this.shadowGridFile);
            this.shadingEffectTab.Controls.Add(this.verticalScaleFactorLabel);
            this.shadingEffectTab.Controls.Add(this.declinationLabel);
            this.shadingEffectTab.Controls.Add(this.inclinationLabel);
            this.shadingEffectTab.Controls.Add(this.verticalScaleFactor);
            this.shadingEffectTab.Controls.Add(this.declination);
            this.shadingEffectTab.Controls.Add(this.inclination);
            this.shadingEffectTab.Controls.Add(this.wetLookHSV);
            this.shadingEffectTab.Controls.Add(this.normalRGB);
            resources.ApplyResources(this.shadingEffectTab, "shadingEffectTab");
            this.shadingEffectTab.Name = "shadingEffectTab";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.shadowGridFile;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // verticalScaleFactorLabel
            // 
            this.verticalScaleFactorLabel.BuddyControl = this.verticalScaleFactor;
            resources.ApplyResources(this.verticalScaleFactorLabel, "verticalScaleFactorLabel");
            this.verticalScaleFactorLabel.Name = "verticalScaleFactorLabel";
            // 
            // declinationLabel
            // 
            this.declinationLabel.BuddyControl = this.declination;
            resources.ApplyResources(this.declinationLabel, "declinationLabel");
            this.declinationLabel.Name = "declinationLabel";
            // 
            // inclinationLabel
            // 
            this.inclinationLabel.BuddyControl = this.inclination;
            resources.ApplyResources(this.inclinationLabel, "inclinationLabel");
            this.inclinationLabel.Name = "inclinationLabel";
            // 
            // wetLookHSV
            // 
            resources.ApplyResources(this.wetLookHSV, "wetLookHSV");
            this.wetLookHSV.EnumValue = 1;
            this.wetLookHSV.ErrorProviderBuddy = null;
            this.wetLookHSV.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.wetLookHSV.INIComponent = null;
            this.wetLookHSV.Name = "wetLookHSV";
            this.wetLookHSV.RealMaximumSize = new Size(0, 0);
            this.wetLookHSV.RealMinimumSize = new Size(0, 0);
            // 
            // locationLabel
            // 
            resources.ApplyResources(this.locationLabel, "locationLabel");
            this.locationLabel.Name = "locationLabel";
            // 
            // fitToArea
            // 
            resources.ApplyResources(this.fitToArea, "fitToArea");
            this.fitToArea.EnumValue = 1;
            this.fitToArea.ErrorProviderBuddy = null;
            this.fitToArea.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.fitToArea.INIComponent = null;
            this.fitToArea.Name = "fitToArea";
            this.fitToArea.RealMaximumSize = new Size(0, 0);
            this.fitToArea.RealMinimumSize = new Size(0, 0);
            // 
            // DisplayGrid
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.brightnessValue);
            this.Controls.Add(this.fitToArea);
            this.Controls.Add(this.defaultRegistration);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pixelView);
            this.Controls.Add(this.brightnessLabel);
            this.Controls.Add(this.colorZones);
            this.Controls.Add(this.colorBar);
            this.Controls.Add(this.shadow);
            this.Controls.Add(this.reverse);
            this.Controls.Add(this.brightnessTrackBar);
            this.Controls.Add(this.zoneFileLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.colorMethod);
            this.Controls.Add(this.gridNameLabel);
            this.Controls.Add(this.gridName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DisplayGrid";
            this.Name = "DisplayGrid";
            this.m_panelButtons.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.dataRangeTab.ResumeLayout(false);
            this.dataRangeTab.PerformLayout();
            this.shadingEffectTab.ResumeLayout(false);
            this.shadingEffectTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
