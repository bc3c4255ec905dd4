/*
 * Renders the array-channel data of one database line as a crooked section in a 3D view. It either
 * grids the data into a grid file, by minimum curvature, inverse distance or direct gridding, and
 * posts that file through a separate plot GX, or it draws a pixel plot straight into the view.
 * InitializeForm reads the database, line and view from the editor or from script settings, loads
 * the channel and method lists, and sets the horizontal window from the along-line distance. Run
 * shows the dialog and repeats Execute until it succeeds or the user cancels. Throughout, -1e32 in
 * a field or control means unset.
 */
namespace Ixritra.GX.CrookedSections
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using Ixritra.Desktop.GXNet;
    using GeoEngine.Core.GXNet;
    using Ixritra.GX.GridUtils;

    /// <summary>
    /// Display multi-channel, crooked-section data for a database line.
    /// </summary>
    [Translation("core", "GX/CrookedSection")]
    public class DisplayCrookedSectionData3D : BaseForm
    {
        /// <summary> The current database. </summary>
        protected CEDB hEDB;
        /// <summary> Handle to the current database. </summary>
        protected CDB hDB;
        /// <summary> The current plot window length. </summary>
        protected double windowLength;
        /// <summary> The full line length. </summary>
        protected double sectionFullLength;
        /// <summary> Current window section start position. </summary>
        protected double sectionStart;
        /// <summary> Current window section end position. </summary>
        protected double sectionEnd;
        /// <summary> Top of display area. </summary>
        protected double sectionTop;
        /// <summary> Bottom (base) of display area. </summary>
        protected double sectionBottom;
        /// <summary> Handle to VV for X locations. </summary>
        protected CVV VVx;
        /// <summary> Handle to VV for Y locations. </summary>
        protected CVV VVy;
        /// <summary> Handle to VV for line locations. </summary>
        protected CVV VVxs;
        /// <summary>
        /// Set true only when UpdateDepthInformation finishes with a valid elevation range.
        /// SetElevationLabels rewrites the labels only while this is true, so after a failed
        /// recalculation the labels keep their earlier text.
        /// </summary>
        private bool haveDepthInfo;
        /// <summary>
        /// Names of every line in the database, filled once in InitializeForm.
        /// ModifyGridNameBasedOnMethod uses it to tell whether a grid file's base name is a line
        /// name, so that the name can be moved to the current line.
        /// </summary>
        private CLST lineLST;
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private EditRealControl editRealControlEndPoint;
        private LabelControl labelControl3;
        private EditRealControl editRealControlStartPoint;
        private LabelControl labelControlStartPoint;
        private LabelControl labelControlLineLength;
        private LabelControl labelControl5;
        private GroupBoxControl groupBoxControlData;
        private ComboBoxControl comboBoxControlDepths;
        private LabelControl labelControlDepths;
        private ComboBoxControl comboBoxControlData;
        private LabelControl m_lblData;
        private LabelControl labelControlElevation;
        private ComboBoxControl comboBoxControlElevation;
        /// <summary>
        /// Persists the SECTION group: X and Z cell sizes, window start and end, data channel,
        /// colour table, colour method, display method and grid name. Values are restored through
        /// RefreshControl and written to disk only when OK succeeds.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Persists the CDI group: depth array channel, elevation channel and the
        /// negative-depths-down flag. These are kept apart from the SECTION group, so the same
        /// channel choices are read back from the CDI group rather than stored under SECTION.
        /// </summary>
        private INI iniCDI;
        private CheckBoxControl checkBoxControlDepthsSign;
        private LabelControl labelControlCurrentLine;
        private LabelControl labelControlLine;
        private CollapsePanelButtonControl collapsePanelButtonControlHorizontalExtents;
        private CollapsePanelControl collapsePanelControlHorizontalExtents;
        private GroupBoxControl groupBoxControlHorizontalExtents;
        private LabelControl labelControl4;
        private LabelControl labelControlWindowLength;
        private CollapsePanelButtonControl collapsePanelButtonControlVerticalExtents;
        private CollapsePanelControl collapsePanelControlVerticalExtents;
        private GroupBoxControl groupBoxControlVerticalExtents;
        private LabelControl labelControlExtent;
        private LabelControl labelControlExt;
        private LabelControl labelControlBottomElevation;
        private LabelControl labelControlTopElevation;
        private LabelControl labelControl2;
        private LabelControl labelControlCurrentView;
        private CollapsePanelButtonControl collapsePanelButtonControlDisplayOptions;
        private LabelControl labelControlDisplayMethod;
        private ComboBoxControl comboBoxControlDisplayMethod;
        private GroupBoxControl groupBoxControlDisplay;
        private CollapsePanelControl collapsePanelControlDisplayOptions;
        private GroupBoxControl groupBoxControlDisplayOptions;
        private LabelControl labelControlMethod;
        private ComboBoxControl comboBoxControlColourMethod;
        private FileEditControl fileEditControlColourTable;
        private LabelControl m_lblColourTable;
        private LabelControl labelControlGrid;
        private FileEditControl fileEditControlGrid;
        private LabelControl labelControlCellSizeZ;
        private EditRealControl editRealControlCellSizeZ;
        private LabelControl labelControlCellSizeX;
        private EditRealControl editRealControlCellSizeX;
        private ButtonControl btnAdvanced;

        /// <summary> The current database. </summary>
        protected string currentDatabase = String.Empty;
        /// <summary> The current line. </summary>
        protected string currentLine = String.Empty;
        /// <summary> The symbol for the current line. </summary>
        protected int currentLineSymb = -1;
        /// <summary> The current view. </summary>
        protected string currentView = String.Empty;
        /// <summary> The source database for the grid/section, if a section is made from an existing grid. </summary>
        protected string sourceDB = String.Empty;
        /// <summary> The source line from the existing grid. </summary>
        protected string sourceLine = String.Empty;
        /// <summary> The starting position of the created section in the source data. </summary>
        protected double sourceStart = -1e32;
        /// <summary> The ending position of the created section in the source data. </summary>
        protected double sourceEnd = -1e32;
        /// <summary> Point data range. </summary>
        protected double dataRange = -1e32;
        /// <summary>
        /// Elevation range of the line's depth data, filled by UpdateDepthInformation. All three
        /// fields stay at -1e32 until that method completes, and the min and max are floored and
        /// ceiled to whole units.
        /// </summary>
        private double dataMinElevation = -1e32;
        private double dataMaxElevation = -1e32;
        private double dataElevationExtent = -1e32;
        /// <summary>
        /// Assigned only by the top and bottom elevation button handlers, which copy the data max
        /// and min into them.
        /// </summary>
        private double topElevation = -1e32;
        private double bottomElevation = -1e32;

        /// <summary>
        /// Holds the last non-empty grid path that was cleared when a non-gridding method was
        /// chosen. Switching back to a gridding method restores it instead of generating a new
        /// default name.
        /// </summary>
        private string savedGridName = String.Empty;
        /// <summary>
        /// Stays true until the depth and elevation lists are fully loaded in InitializeForm. This
        /// keeps SelectedValueChanged events fired during Init and RefreshControl from reading the
        /// database while the selections are still changing.
        /// </summary>
        private bool suspendDepthCalculations = true;
        /// <summary>
        /// Stays true until the display-method list is filled and restored. This keeps the change
        /// handler from rewriting the grid name and cell sizes while the saved method is being
        /// applied.
        /// </summary>
        private bool suspendDisplayMethodUpdates = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DisplayCrookedSectionData3D()
        {
            // Required designer variable.
            InitializeComponent();
        }

        /// <summary> The dear-managed constructor. </summary>
        /// <param name="pGeo">GX pointer. </param>
        public DisplayCrookedSectionData3D(System.IntPtr pGeo) : base(pGeo)
        {
            // Required designer variable.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> True if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose( bool disposing )
        {
            // These handles are released whether or not disposing is true, because the designer
            // container does not own them. Any of them may be null if InitializeForm stopped
            // before creating them, hence the checks.
            if (this.VVx != null) this.VVx.Dispose();
            if (this.VVy != null) this.VVy.Dispose();
            if (this.VVxs != null) this.VVxs.Dispose();
            if (this.lineLST != null) this.lineLST.Dispose();

            // Only the designer container's components are tied to the disposing flag.
            if( disposing )
                if (components != null) components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// GX dialog ready to be initialized.
        /// </summary>
        protected override void InitializeForm()
        {
            // The form may grow while controls are translated. EndGrowFormDuringTranslation in the
            // finally block closes this even when initialisation aborts.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            CLST arrayLST = null;
            CLST chanLST = null;

            try
            {
                // get the current database
                hEDB = CEDB.Current();
                // Line name and symbol come from the open editor only in interactive mode. Script
                // mode reads them from the SECTION settings further down, after the database is
                // locked.
                hEDB.IGetName(ref currentDatabase);
                if (CSYS.iInteractive() == CLASSIC.iYES)
                {
                    // and the current line name and symbol
                    hEDB.IGetCurLine(ref currentLine);
                    currentLineSymb = hEDB.GetCurLineSymb();
                }

                // lock the database
                this.hDB = hEDB.Lock();

                // Create a list of lines
                lineLST = CLST.Create(84);
                // Filled before the display-method setup, because ModifyGridNameBasedOnMethod
                // searches this list.
                hDB.LineLST(lineLST);
                
                // if running from a script and the line wasn't specified, that is an error
                if (CSYS.iInteractive() == CLASSIC.iNO)
                {
                    // In scripts the line must come from the SECTION LINE setting. An empty value
                    // aborts, and the symbol is then resolved by name so that later channel reads
                    // use the right line.
                    CSYS.GtString("SECTION", "LINE", ref currentLine);
                    if (String.IsNullOrEmpty(currentLine))
                        CSYS.Abort(_("the SECTIONS.LINE parameter must be defined when running in script mode."));
                    currentLineSymb = hDB.FindSymb(currentLine, 1);
                }

                // get the current view
                CEMAP hMap = CEMAP.Current();
                // The view name shown in the dialog comes from the current map when interactive,
                // or from SECTION VIEW3D in scripts.
                if (CSYS.iInteractive() == CLASSIC.iYES)
                    hMap.IGetCurrentView(ref currentView);
                else
                    CSYS.GtString("SECTION", "VIEW3D", ref currentView);
                
                // Update the line name and view in the dialog
                this.labelControlCurrentLine.Text = currentLine;
                this.labelControlCurrentView.Text = currentView;
                
                // Load arrays and current symbols into the lists
                arrayLST = CLST.Create(128);
                // arrayLST holds the array channels, which feed the data and depth lists. chanLST
                // holds the symbols returned for type 2, which feed the elevation list.
                hDB.ArrayLST(arrayLST);
                chanLST = CLST.Create(128);
                hDB.SymbLST(chanLST, 2);

                // Make sure we have the expected number of array channels in the database
                if (arrayLST.iSize() < 2)
                    CSYS.Abort(_("At least two array channels, one for depths/elevations, and one for data, are required in the database."));
                
                // Add a blank name to the channel lists to allow the user not to choose the channel
                chanLST.InsertItem(0, "", "");

                // Set up the combo boxes
                this.comboBoxControlData.Init(arrayLST, 0);
                this.comboBoxControlDepths.Init(arrayLST, 0);
                this.comboBoxControlElevation.Init(chanLST, 0);
                
                // Refresh the ini settings after loading the combo boxes
                this.ini.RefreshControl(this.comboBoxControlData);
                this.iniCDI.RefreshControl(this.comboBoxControlDepths);
                this.iniCDI.RefreshControl(this.comboBoxControlElevation);

                // get the depth and elevation data channels
                GetDepthAndElevationChannels();

                // and finally update the depth and elevation information
                this.suspendDepthCalculations = false;
                UpdateDepthInformation();
                SetElevationLabels();

                // set up the display method combo box
                this.comboBoxControlDisplayMethod.AddItem(_("minimum curvature gridding"), "MINCURV_GRIDDING");
                this.comboBoxControlDisplayMethod.AddItem(_("inverse distance weighting"), "IDW_GRIDDING");
                this.comboBoxControlDisplayMethod.AddItem(_("direct gridding"), "DIRECT_GRIDDING");
                this.comboBoxControlDisplayMethod.AddItem(_("pixel plot"), "PIXEL_PLOT");

                // refresh ini settings after loading the combo box
                this.ini.RefreshControl(this.comboBoxControlDisplayMethod);
                this.suspendDisplayMethodUpdates = false;

                // enable/disable the grid name & cell size controls as appropriate
                EnableGridControls();
                ModifyGridNameBasedOnMethod();
                // If a pixel plot was restored, this moves any grid path into savedGridName and
                // empties the field.
                HideNonGridDisplayGridFileName();
                
                // The VVs are created empty before ResetWindow, because GetLinePath fills them.
                // VVxs is also read later by DefaultCellSizeX.
                this.VVx = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                this.VVy = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                this.VVxs = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);

                // Determine if the current line is different from the last one; if not use the previous 
                // window settings.
                string prev_line = string.Empty;
                // PREV_LINE is written by the OK handler. If the same line is shown again, the
                // restored window start and end are kept, after ResetWindow checks them. A
                // different line gets the full-line window.
                CSYS.GtString("SECTIONDATA3D", "PREV_LINE", ref prev_line);
                if (!this.currentLine.Equals(prev_line))
                    ResetWindow(true);
                else
                    ResetWindow(false);

                // Initialize the colour-related controls
                InitializeDisplayControls();
            }
            finally
            {
                // Cleanup
                if (arrayLST != null) arrayLST.Dispose();
                if (chanLST != null) chanLST.Dispose();

                EndGrowFormDuringTranslation();
            }
        }

        /// <summary>
        /// Builds the default grid name from the current line plus a method suffix, then sets the
        /// translated grid extension. For example, line L100 with minimum curvature gives "L100_MC"
        /// and then "L100_MC.grd". The pixel plot method adds no suffix.
        /// </summary>
        private string CreateDefaultGridFileName()
        {
            string defaultGridFileName = currentLine;
            string method = this.comboBoxControlDisplayMethod.strGetValue();
            if (method.Equals("MINCURV_GRIDDING"))
                defaultGridFileName = String.Format("{0}_MC", defaultGridFileName);
            else if (method.Equals("IDW_GRIDDING"))
                defaultGridFileName = String.Format("{0}_IDW", defaultGridFileName);
            else if (method.Equals("DIRECT_GRIDDING"))
                defaultGridFileName = String.Format("{0}_DG", defaultGridFileName);
            return System.IO.Path.ChangeExtension(defaultGridFileName, TranslateForm._n("grd"));
        }

        private double RoundUpToNearestTenth(double value)
        {
            // Rounds up to one decimal, for example 123.41 becomes 0.1 * ceil(1234.1) = 0.1 * 1235
            // = 123.5. Values already on a tenth are unchanged apart from floating-point noise.
            return 0.1 * Math.Ceiling(value * 10.0);
        }

        /// <summary>
        /// Recomputes the along-line distance for the current line and sets the window controls.
        /// Passing force = true always selects the whole line. Otherwise restored start and end
        /// values are kept only if they still fit the line.
        /// </summary>
        private void ResetWindow(bool force)
        {
            // Calculate the line length
            GetLinePath();
            // The length is rounded up to a tenth, so the end of a full window never falls short
            // of the last distance.
            sectionFullLength = RoundUpToNearestTenth(GetLineLength());

            // Set the window controls for the ini to update
            sectionStart = this.editRealControlStartPoint.dGetValue();
            // The start resets to 0 when forced, unset, or at or beyond the line end. For example,
            // a saved start of 2000 on a 1234.6-long line becomes 0.
            if (force || sectionStart == -1e32 || sectionStart >= sectionFullLength)
                sectionStart = 0.0;

            sectionEnd = this.editRealControlEndPoint.dGetValue();
            // The end resets to the full length when forced, unset, beyond the line, or not after
            // the start. The WINDOW_END INI default is 0, so with a start of 0 a fresh setup
            // always gets the full length here.
            if (force || sectionEnd == -1e32 || sectionEnd >= sectionFullLength || sectionEnd <= sectionStart)
                sectionEnd = sectionFullLength;

            // And calc the window length. When changing with the window buttons we will recalc that
            // window length here. When just changing the start or end we can just do that.
            windowLength = sectionEnd - sectionStart;
            this.labelControlLineLength.Text = EditRealControl.FormatDouble(sectionFullLength);
            this.editRealControlStartPoint.SetValue(sectionStart);
            this.editRealControlEndPoint.SetValue(sectionEnd);
            this.labelControlWindowLength.Text = EditRealControl.FormatDouble(windowLength);

            // Capping both controls at the line length makes the edit controls themselves reject
            // positions past the end.
            this.editRealControlStartPoint.MaximumValue = sectionFullLength;
            this.editRealControlEndPoint.MaximumValue = sectionFullLength;
        }

        private void InitializeDisplayControls()
        {
            // Setup the color controls
            string strLastSetTbl = this.fileEditControlColourTable.strFilePath();
            // A colour table restored from the INI is kept. Only an empty field receives the
            // default lookup.
            if (strLastSetTbl.Length == 0)
                this.SetColorTableControlDefault();

            // Color transformation options
            this.comboBoxControlColourMethod.AddItem(_("Default"), CLASSIC.iITR_ZONE_DEFAULT.ToString());
            // Each option's value is an ITR zone constant turned into a string. Execute parses it
            // back with Int32.Parse, and SetUpColourTransform branches on it.
            this.comboBoxControlColourMethod.AddItem(_("Histogram equalization"), CLASSIC.iITR_ZONE_EQUALAREA.ToString());
            this.comboBoxControlColourMethod.AddItem(_("Normal distribution"), CLASSIC.iITR_ZONE_NORMAL.ToString());
            this.comboBoxControlColourMethod.AddItem(_("Linear"), CLASSIC.iITR_ZONE_LINEAR.ToString());
            this.comboBoxControlColourMethod.AddItem(_("Log-linear"), CLASSIC.iITR_ZONE_LOGLINEAR.ToString());
        }

        /// <summary>
        /// Reads the current X and Y channels of the current line into VVx and VVy, then fills VVxs
        /// with the distance along the line. ResetWindow and DefaultCellSizeX depend on VVxs being
        /// current.
        /// </summary>
        private void GetLinePath()
        {
            int xisym = -1;
            int yisym = -1;

            // Get the X & Y channels for the current working line
            xisym = hDB.GetXYZChanSymb(0);
            yisym = hDB.GetXYZChanSymb(1);

            // Lock both into memory
            hDB.LockSymb(xisym, 0, -1);
            hDB.LockSymb(yisym, 0, -1);

            // and get the VVs for each channel
            hDB.GetChanVV(this.currentLineSymb, xisym, this.VVx);
            hDB.GetChanVV(this.currentLineSymb, yisym, this.VVy);

            // unlock the symbols and realign the VVs
            hDB.UnLockSymb(xisym);
            hDB.UnLockSymb(yisym);

            // Realigns Y to X's fiducial start and increment, so the distance calculation pairs
            // samples taken at the same fiducial.
            this.VVy.ReFidVV(this.VVx);

            // default the starting fiducial to zero if it isn't defined
            // and default the increment to one of it isn't defined
            double fstart = this.VVx.rGetFidStart();
            double fincr = this.VVx.rGetFidIncr();
            // An undefined fiducial start or increment is replaced by 0 and 1, so Distance always
            // gets numeric spacing.
            if (fstart == -1e32)
                fstart = 0;
            if (fincr == -1e32)
                fincr = 1;

            // Get the distance between the Xs and Ys, the X positions are used to determine positions in the line.
            CVVU.Distance(this.VVx, this.VVy, this.VVxs, fstart, fincr, fstart, fincr);

            int len = this.VVxs.iLength();
            // Fewer than two positions only produces a warning here. GetLineLength, which runs
            // next in ResetWindow, decides whether to abort.
            if (len < 2)
            {
                string msg = _("At least two locations are required in the current line to produce a Crooked section view.");
                System.Windows.Forms.MessageBox.Show(msg, _("Line Path Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns the line length taken from VVxs. It aborts when VVxs is empty, has no usable
        /// index, or gives a length of zero or less, so callers always get a positive value.
        /// </summary>
        private double GetLineLength()
        {
            double lineLength = -1e32;
            int num_points = VVxs.iLength();


            if (num_points > 0)
            {
                // The distance stored at the index iFindDummy returns is taken as the line length,
                // following the inline notes that speak of the distance from start to last point.
                int idx = CVVU.iFindDummy(VVxs, 1, 1, 0, -1);			// start of valid line,
                if (idx == -1)
                    CSYS.Abort(_("The current line does not appear to have any non-dummy (X, Y) locations."));
                lineLength = VVxs.rGetReal(idx);		// get distance from start to last point
                if (lineLength <= 0.0)
                    CSYS.Abort(_("The current line does not appear to have any length."));
            }
            else
                CSYS.Abort(_("There does not appear to be any (X, Y) locations."));

            return lineLength;
        }

        private void SetColorTableControlDefault()
        {
            // Look for the global color table override...
            string sCT = "";
            // A COLOR value in this dialog's INI group takes priority over the global default.
            CSYS.GtString(this.ini.GroupName, "COLOR", ref sCT);
            // ...then get the full path
            sCT = DisplayCrookedSectionData3D.GetDefaultColorTableFileName(sCT);

            // ...finally, set this value as the default
            this.fileEditControlColourTable.SetFilePath(sCT);
        }

        /// <summary>
        /// A non-empty name is returned unchanged. An empty name falls back to the global default
        /// colour setting. When IiGlobal returns 1, the translated colour.tbl name is used instead.
        /// iFindPathEx then turns the name into a full path.
        /// </summary>
        static string GetDefaultColorTableFileName(string strColor)
        {
            if (strColor.Length == 0)
            {
                if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
                    strColor = TranslateForm._n("colour.tbl");
                CSYS.iFindPathEx(strColor, 0, 5, ref strColor);
            }

            return strColor;
        }

        /// <summary>
        /// Validate form
        /// </summary>
        /// <param name="strINIError"> Intialization string settings</param>
        /// <param name="bUseErrorProvider"> True to use error provider for validating State controls</param>
        /// <returns> True if form state validates, else false</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // After the base checks pass, only the X cell size needs extra handling. An unset
            // value is acceptable as long as a default can be computed from the line distances or
            // the depth step.
            bool bReturn = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bReturn = false;

            if (bReturn)
            {
                double xCellSize = this.editRealControlCellSizeX.dGetValue();

                // If a cell size wasn't provided, possibly because one wasn't needed, use the
                // default cell sizes.
                if (xCellSize == -1e32)
                    xCellSize = DefaultCellSize(null);
                
                // If we still don't have a default cell size, abort
                if (xCellSize == -1e32)
                {
                    bReturn = false;
                    string errorMsg = _("Unable to calculate a default cell size for plotting. Please provide a value.");
                    // The error provider is used only when asked for. The INI error string is
                    // always extended so that Execute can abort with it in script mode.
                    if (bUseErrorProvider)
                        this.ControlErrorProvider.SetError(this.editRealControlCellSizeX, errorMsg);
                    strINIError += this.editRealControlCellSizeX.FormatINIErrorString(errorMsg);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Create and show the dialog as a modal dialog.
        /// </summary>
        [CGXAttribute()]
        public void Run()
        {
            // rc starts as OK, so in script mode, where no dialog is shown, control goes straight
            // to Execute.
            DialogResult rc = DialogResult.OK;

            // Show the dialog...
            try
            {
                this.InitializeForm();

                // In interactive mode the current map must exist and be a 3D view. Otherwise the
                // user sees a message and Run returns without executing.
                if (CSYS.iInteractive() == CLASSIC.iYES)
                {
                    if (CEMAP.iHaveCurrent() != CLASSIC.iFALSE)
                    {
                        CEMAP cur_map = CEMAP.Current();
                        if (cur_map.iIs3DView() == CLASSIC.iFALSE)
                        {
                            CSYS.DisplayMessage(this.Text, _("This GX only works from within the 3D viewer"));
                            return;
                        }
                    }
                    else
                    {
                        CSYS.DisplayMessage(this.Text, _("This GX only works from within the 3D viewer"));
                        return;
                    }
                    rc = this.ShowDialog();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a user cancel. Any
                // other message aborts the GX with that text.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);                              // report the error
                else
                    rc = DialogResult.Cancel;                           // user cancelled
            }
            catch (Exception e)
            {
                // unanticipated GX failure
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // ...and execute if OK was pressed...
            if (rc == DialogResult.OK)
            {
                try
                {
                    // Execute returns false when the user declines to grid a backtracking window.
                    // The dialog then reappears with pixel plot selected, and this repeats until
                    // Execute succeeds or the dialog closes without OK.
                    while (true)
                    {
                        if (Execute())
                        {
                            break;
                        }
                        rc = this.ShowDialog();
                        if (rc != DialogResult.OK)
                        {
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Builds the display from the dialog settings. It validates channels and fiducials, adds
        /// elevations, trims rows to the window, then either grids and plots or draws a pixel plot.
        /// It returns false only when the user declines gridding a backtracking section. All locks
        /// and objects are released in the finally block.
        /// </summary>
        private bool Execute()
        {
            bool execute_success = true;

            // check parameters again, but don't use the error provider
            string strINIError = string.Empty;
            // Validation runs again here because script mode never shows the dialog. A failure
            // aborts with the collected INI error text.
            if (!this.bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            // local variables
            string view_name = "";
            string database_name = "";
            string database_string = "";
            string sYChannelName = string.Empty;
            int xisym = -1;
            int yisym = -1;
            int disym = -1;
            int visym = -1;
            int tisym = -1;
            CVV hVVx = null;
            CVV hVVy = null;
            CVV hVVt = null;
            CVA hDataVA = null;
            CVA hElevVA = null;
            CVV hVVnew = null;
            CVV hVVxs = null;
            CVV hVVysbot = null;
            CVV hVVysdata = null;
            CVV hVVhdummy = null;
            CEMAP cur_map = null;
            CMAP hMap = null;
            CMVIEW hView = null;
            CITR dataColourTransform = null;
            CPG hPG = null;
            CIMG hImg = null;
            CIPJ hXYZIPJ = null;
            CIPJ hViewIPJ = null;

            // collect the parameters
            try
            {
                // get grid name, data channel name, z array channel name, and y array length
                string sDepthChannelName = this.comboBoxControlDepths.strGetName();
                string sDataChannelName = this.comboBoxControlData.strGetName();
                string sZChannelName = this.comboBoxControlElevation.strGetName();
                string displayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();
                string sGridName = this.fileEditControlGrid.strFilePath();

                bool depthsDown = this.checkBoxControlDepthsSign.Checked;

                // Find the current map
                cur_map = CEMAP.Current();

                // get the 3D view name
                if (CSYS.iInteractive() != CLASSIC.iNO)
                {
                    cur_map.IGet3DViewName(ref view_name);
                    CSYS.SetString("SECTION", "VIEW3D", view_name);
                }
                else
                {
                    CSYS.GtString("SECTION", "VIEW3D", ref view_name);
                    if (view_name.Length == 0)
                        view_name = "3D";
                }

                // An empty elevation name means no elevation channel. Every elevation step below
                // is skipped.
                bool VchanSelected = true;
                if (sZChannelName.Length == 0)
                    VchanSelected = false;

                // do some basic parameter checking
                disym = this.hDB.FindChan(sDepthChannelName);
                visym = this.hDB.FindChan(sDataChannelName);
                if (disym == -1)
                    CSYS.Abort(String.Format(_("The specified depth channel \"{0}\" was not found in the current database."), sDepthChannelName));
                if (visym == -1)
                    CSYS.Abort(String.Format(_("The specified data channel \"{0}\" was not found in the current database."), sDataChannelName));
                this.hDB.LockSymb(disym, 0, -1);
                this.hDB.LockSymb(visym, 0, -1);
                if (VchanSelected)
                {
                    tisym = this.hDB.FindChan(sZChannelName);
                    if (tisym == -1)
                        CSYS.Abort(_("The specified elevation channel was not found in the current database."));
                    this.hDB.LockSymb(tisym, 0, -1);
                }

                // Depth and data arrays must have the same number of columns, so that each data
                // value has a matching depth.
                int Yarraylength = this.hDB.iGetChanArraySize(disym);
                if (this.hDB.iGetChanArraySize(visym) != Yarraylength)
                    CSYS.Abort(_("The depth and data channels do not have the same number of items (columns) per row."));

                xisym = this.hDB.GetXYZChanSymb(0);
                yisym = this.hDB.GetXYZChanSymb(1);
                if (xisym == -1)
                    CSYS.Abort(_("The current X channel was not found in the current database."));
                if (yisym == -1)
                    CSYS.Abort(_("The current Y channel was not found in the current database."));

                // check lock
                this.hDB.LockSymb(xisym, 0, -1);
                this.hDB.LockSymb(yisym, 0, -1);

                this.hDB.IGetName(0, ref database_name);
                CSTR.IFileNamePart(database_name, ref database_string, 0);

                // The coordinate system comes from the X channel. hViewIPJ is copied before
                // SetCrookedSectionView changes hXYZIPJ, so the pixel plot gets the unmodified
                // projection.
                hXYZIPJ = CIPJ.Create();
                this.hDB.GetIPJ(xisym, hXYZIPJ);  	// XYZ ipj is the same for x and y

                hViewIPJ = CIPJ.Create();
                hXYZIPJ.Copy(hViewIPJ);

                hVVx = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVy = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVt = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hDataVA = CVA.CreateExt(CLASSIC.iTYPE_DOUBLE, 0, Yarraylength);
                hElevVA = CVA.CreateExt(CLASSIC.iTYPE_DOUBLE, 0, Yarraylength);

                hVVnew = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVxs = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVysbot = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVysdata = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVhdummy = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);

                // get VV's for the location data and the array data
                CSYS.Progress(1);
                string prog_message;
                if (displayMethod.Contains("GRIDDING"))
                    prog_message = String.Format(_("Gridding line {0}"), this.currentLine);
                else
                    prog_message = String.Format(_("Displaying line {0}"), this.currentLine);
                CSYS.ProgName(prog_message, 0);

                this.hDB.GetChanVV(this.currentLineSymb, xisym, hVVx);
                this.hDB.GetChanVV(this.currentLineSymb, yisym, hVVy);
                this.hDB.GetChanVA(this.currentLineSymb, disym, hElevVA);
                this.hDB.GetChanVA(this.currentLineSymb, visym, hDataVA);
                if (VchanSelected)
                    this.hDB.GetChanVV(this.currentLineSymb, tisym, hVVt);

                // Verify that the X & Y lengths are the same as the array lengths
                int xlen = hVVx.iLength();
                // X, Y, depth, data and, if chosen, elevation must all have the same number of
                // rows, so that row i refers to the same station everywhere.
                if (hVVy.iLength() != xlen || hDataVA.iLen() != xlen || hElevVA.iLen() != xlen)
                    CSYS.Abort(_("Error: Different data lengths found for X, Y, Depth or Data."));
                if (VchanSelected && hVVt.iLength() != xlen)
                    CSYS.Abort(_("Error: Different data lengths found for Data and Elevation."));

                // Check the Fiducials ($XFID, $XINC, etc.)
                double x_fid_start = this.hDB.rGetFidStart(this.currentLineSymb, xisym);
                double x_fid_incr = this.hDB.rGetFidIncr(this.currentLineSymb, xisym);
                if (x_fid_start == -1e32)
                    x_fid_start = 0.0;
                if (x_fid_incr == -1e32)
                    x_fid_incr = 1.0;

                double y_fid_start = this.hDB.rGetFidStart(this.currentLineSymb, yisym);
                double y_fid_incr = this.hDB.rGetFidIncr(this.currentLineSymb, yisym);
                if (y_fid_start == -1e32)
                    y_fid_start = 0.0;
                if (y_fid_incr == -1e32)
                    y_fid_incr = 1.0;

                double d_fid_start = this.hDB.rGetFidStart(this.currentLineSymb, disym);
                double d_fid_incr = this.hDB.rGetFidIncr(this.currentLineSymb, disym);
                if (d_fid_start == -1e32)
                    d_fid_start = 0.0;
                if (d_fid_incr == -1e32)
                    d_fid_incr = 1.0;

                double v_fid_start = this.hDB.rGetFidStart(this.currentLineSymb, visym);
                double v_fid_incr = this.hDB.rGetFidIncr(this.currentLineSymb, visym);
                if (v_fid_start == -1e32)
                    v_fid_start = 0.0;
                if (v_fid_incr == -1e32)
                    v_fid_incr = 1.0;

                if (x_fid_start != y_fid_start || x_fid_start != d_fid_start || x_fid_start != v_fid_start)
                    CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));
                if (x_fid_incr != y_fid_incr || x_fid_incr != d_fid_incr || x_fid_incr != v_fid_incr)
                    CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));

                if (VchanSelected)
                {
                    double t_fid_start = this.hDB.rGetFidStart(this.currentLineSymb, tisym);
                    double t_fid_incr = this.hDB.rGetFidIncr(this.currentLineSymb, tisym);
                    if (t_fid_start == -1e32)
                        t_fid_start = 0.0;
                    if (t_fid_incr == -1e32)
                        t_fid_incr = 1.0;
                    if (x_fid_start != t_fid_start || x_fid_incr != t_fid_incr)
                        CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));
                }
                
                // add the ys to the depths for the locations with valid ys
                if (VchanSelected)
                    hElevVA.AddElevationsVVToDepths(hVVt, depthsDown ? 1 : 0);
                else if (!depthsDown)
                    hElevVA.Trans(0.0, -1.0);

                // calculate the distance from the line start
                CVVU.Distance(hVVx, hVVy, hVVxs, x_fid_start, x_fid_incr, x_fid_start, x_fid_incr);
                
                ////////////////////////////////////////////////
                // Now trim the arrays to match the user's region
                // of interest, if provided
                ////////////////////////////////////////////////
                
                sectionStart = editRealControlStartPoint.dGetValue();
                sectionEnd = editRealControlEndPoint.dGetValue();
                // Unset window bounds are replaced by values far outside any real distance, which
                // leaves that side of the window open.
                if (sectionStart == -1e+32)
                    sectionStart = -9e+31;
                if (sectionEnd == -1e+32)
                    sectionEnd = 1E+32;
                
                
                // DummyRange is applied to the distances with the window bounds. The first and
                // last indices iFindDummy then reports define the block of rows that is kept.
                CVVU.DummyRange(hVVxs, sectionStart, sectionEnd, 0, 1);
                
                int iSavePoint = CVVU.iFindDummy(hVVxs, 0, 1, 0, -1);
                int iSectionEnd = CVVU.iFindDummy(hVVxs, 1, 1, 0, -1);
                
                // If *not* using an entire line, we can trim
                // all the variables based on the dummies along hVVxs
                if (iSavePoint != 0 || iSectionEnd != hVVxs.iLength() - 1)
                {		// Copy and balance VAs
                    int iLen = iSectionEnd - iSavePoint + 1;
                    hElevVA.Copy2(0, 0, hElevVA, iSavePoint, 0, iLen, hElevVA.iCol());
                    hDataVA.Copy2(0, 0, hDataVA, iSavePoint, 0, iLen, hElevVA.iCol());
                    hElevVA.SetLn(iLen);
                    hDataVA.SetLn(iLen);
                    // Copy and balance VVs
                    hVVx.Copy2(0, hVVx, iSavePoint, iLen);
                    hVVy.Copy2(0, hVVy, iSavePoint, iLen);
                    hVVxs.Copy2(0, hVVxs, iSavePoint, iLen);
                    hVVx.SetLen(iLen);
                    hVVy.SetLen(iLen);
                    hVVxs.SetLen(iLen);
                }
                
                // And remove any lingering dummy depth values
                CVVU.DummyRepeat(hVVxs, 0);
                
                // Prune removes the same rows from the data, elevation, X and Y using hVVxs as the
                // mask, and only then are dummies removed from hVVxs. Removing them from hVVxs
                // first would break the row alignment.
                if (hVVxs.iCountDummies(0, -1) > 0)
                {
                    // Cut out dummy points (ie. ones making up distance dummies) ... and then get rid of the dummies
                    CVAU.Prune(hDataVA, hVVxs, 0);
                    CVAU.Prune(hElevVA, hVVxs, 0);
                    CVVU.Prune(hVVx, hVVxs, 0);
                    CVVU.Prune(hVVy, hVVxs, 0);
                    CVVU.RemoveDummy(hVVxs);
                }

                // set the IPJ for the section view
                hXYZIPJ.SetCrookedSectionView(hVVxs, hVVx, hVVy, 0);

                // set the y channel for the pixels
                hVVt.SetLen(0);
                hVVnew.SetLen(Yarraylength);
                int length = hElevVA.iLen();
                // For each row, one block of Yarraylength copies of that row's distance is
                // appended. For example, 3 rows with 4 columns give 12 entries: d0 four times, d1
                // four times, d2 four times.
                for (int i = 0; i < length; i++)
                {
                    hVVnew.FillReal(hVVxs.rGetReal(i));
                    hVVt.Append(hVVnew);                     // build up Y
                }

                // All three gridding methods need a non-backtracking path, because the result is a
                // rectangular grid in distance and depth.
                if (displayMethod.Equals("MINCURV_GRIDDING") || displayMethod.Equals("IDW_GRIDDING") || displayMethod.Equals("DIRECT_GRIDDING"))
                {
                    // Check for backtacks for those grids that require a rectangular
                    // grid
                    if (this.CheckForBackTracks(hVVx, hVVy))
                    {
                        string msg = _("The grid created from the selected section\r\nwindow either backtracks or curves back on itself.\r\nCurrently, these grids can only be displayed as a pixel plot.\r\n\r\nDo you wish to create the grid and proceed?");
                        if (System.Windows.Forms.MessageBox.Show(msg, _("Plot Crooked Section Grid"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // We don't want to plot at this point.
                            this.comboBoxControlDisplayMethod.SetValue( "PIXEL_PLOT" );
                            execute_success = false;                    // tell the Run method to show the dialog again
                        }
                    }
                    
                    // if we still want to plot...
                    if (execute_success)
                    {
                        // Copy into VVs for Y.  AND remove any associated dummies
                        CVV hVVdepth = hElevVA.GetFullVV();
                        CVV hVVvalue = hDataVA.GetFullVV();

                        // An all-dummy depth or data set aborts before gridding, as does having no
                        // point left where both are valid after RemoveDummy3.
                        if (hVVdepth.iCountDummies(0, -1) == hVVdepth.iLength())
                            CSYS.Abort(_("The depth data are all dummies"));
                        if (hVVvalue.iCountDummies(0, -1) == hVVvalue.iLength())
                            CSYS.Abort(_("The data are all dummies"));
                        
                        CVVU.RemoveDummy3(hVVt, hVVdepth, hVVvalue);

                        if (hVVdepth.iLength() == 0)
                            CSYS.Abort(_("There is no data where either the depth or data is not dummy."));

                        // Direct and IDW gridding take separate X and Z cell sizes. An unset X
                        // uses the line-spacing default, and an unset Z uses the depth-step
                        // default and then the X size.
                        if (displayMethod.Equals("DIRECT_GRIDDING") || displayMethod.Equals("IDW_GRIDDING"))
                        {
                            double x_cell_size = this.editRealControlCellSizeX.dGetValue();
                            if (x_cell_size == -1e+32)
                                x_cell_size = DefaultCellSizeX();
                            if (x_cell_size == -1e+32)
                                CSYS.Abort(_("Unable to calculate a default cell size for the gridding process."));

                            double z_cell_size = this.editRealControlCellSizeZ.dGetValue();
                            if (z_cell_size == -1e+32)
                                z_cell_size = DefaultCellSizeZ(null);
                            if (z_cell_size == -1e+32)
                                z_cell_size = x_cell_size;

                            // Calculate the grid dimensions
                            double x1 = -1e+32;
                            double x2 = -1e+32;
                            double y1 = -1e+32;
                            double y2 = -1e+32;
                            hVVt.RangeDouble(ref x1, ref x2);
                            hVVdepth.RangeDouble(ref y1, ref y2);
                            // Grid size from the point extents, with 0.5 added before flooring.
                            // For example, x from 0 to 100 with cell 10 gives floor(100.5 / 10) +
                            // 1 = 11 columns. Rows are worked out the same way from the depth
                            // range.
                            int cols = (int)Math.Floor(((x2 - x1) + 0.5) / x_cell_size) + 1;
                            int rows = (int)Math.Floor(((y2 - y1) + 0.5) / z_cell_size) + 1;

                            // Create the target pg
                            hPG = CPG.Create(rows, cols, CLASSIC.iTYPE_DOUBLE);

                            // gridding function
                            if (displayMethod.Equals("IDW_GRIDDING"))
                            {
                                // IDW weighting settings come from the saved advanced options. The
                                // grid origin is the minimum distance and minimum depth, with DX
                                // and DY as the two cell sizes.
                                using (CREG options = CREG.Create(32))
                                {
                                    double powerParameter, slope, searchRadius, blankingRadius;
                                    IDWGriddingAdvancedOptions advancedOpts = new IDWGriddingAdvancedOptions();
                                    advancedOpts.GetWeightingParameters(out powerParameter, out slope, out searchRadius, out blankingRadius);

                                    // x, y, dx, dy
                                    options.SetReal("X0", x1);
                                    options.SetReal("Y0", y1);
                                    options.SetReal("DX", x_cell_size);
                                    options.SetReal("DY", z_cell_size);

                                    // IDW parameters
                                    options.SetReal("WT_POWER", powerParameter);
                                    options.SetReal("WT_SLOPE", slope);
                                    options.SetReal("SEARCH_RADIUS", searchRadius);
                                    options.SetReal("BLANKING_DISTANCE", blankingRadius);
                                    options.SetInt("LOG", 0);

                                    CPGU.IDWGriddingVV(hPG, hVVt, hVVdepth, hVVvalue, options);
                                }
                            }
                            else
                            {
                                CPGU.DirectGriddingVV(hPG, x1, y1, x_cell_size, z_cell_size, 0.0, hVVt, hVVdepth, hVVvalue, 2);
                            }

                            // create the new image file
                            hImg = CIMG.CreateNewFile(CLASSIC.iTYPE_DOUBLE, 1, cols, rows, sGridName);

                            // fill the image file with the gridded data
                            hImg.SetPG(hPG);

                            // set the ipj
                            hImg.SetIPJ(hXYZIPJ);

                            // set the information in the image
                            hImg.SetInfo(x_cell_size, z_cell_size, x1, y1, 0.0);

                            // cleanup
                            hImg.Dispose();
                            hImg = null;
                        }
                        else
                        {
                            // Minimum curvature takes a single cell size. If unset, the default
                            // combines line spacing with the depth step of the trimmed elevations.
                            double cell_size = this.editRealControlCellSizeX.dGetValue();
                            if (cell_size == -1e32)
                                cell_size = DefaultCellSize(hElevVA);
                            if (cell_size == -1e+32)
                                CSYS.Abort(_("Unable to calculate a default cell size for the gridding process."));

                            // The cell size goes into the MINIMUM_CURVATURE settings and XY and
                            // DSF are cleared. The advanced options then write the control file
                            // that RunVV reads.
                            CSYS.SetReal("MINIMUM_CURVATURE", "CS", cell_size);
                            CSYS.SetString("MINIMUM_CURVATURE", "XY", "");
                            CSYS.SetString("MINIMUM_CURVATURE", "DSF", "");

                            MinimumCurvatureAdvancedOptions mincurvOpts = new MinimumCurvatureAdvancedOptions();
                            mincurvOpts.CellSize = this.editRealControlCellSizeX.dGetValue();
                            mincurvOpts.WriteControlFile("CrookedGridCDI_Rangrid.ctl");

                            CSYS.Progress(1);
                            CSYS.ProgName(String.Format(_("Gridding {0}"), sGridName), 1);
                            CRGRD.RunVV(hVVt, hVVdepth, hVVvalue, hXYZIPJ, "CrookedGridCDI_Rangrid.ctl", sGridName);
                        }

                        // load and post the image
                        int iInteractive = CSYS.iInteractive();
                        CSYS.SetString("SECTIONPLOT3D", "GRID", sGridName);
                        CSYS.SetString("SECTIONPLOT3D", "TABLE", this.fileEditControlColourTable.strFilePath());
                        CSYS.SetString("SECTIONPLOT3D", "METHOD", this.comboBoxControlColourMethod.strGetValue());
                        CSYS.SetString("SECTIONPLOT3D", "VIEW", view_name);
                        CSYS.SetInteractive(CLASSIC.iNO);

                        PlotCrookedSectionGrid3D plot3d = new PlotCrookedSectionGrid3D();
                        plot3d.Run();
                        CSYS.SetInteractive(iInteractive);

                        // add the grid to the project - only when not running a script
                        if (CSYS.iScript() == CLASSIC.iNO)
                            CPROJ.iAddDocument(sGridName, "Grid", 0);
                    }
                }
                else if (displayMethod.Equals("PIXEL_PLOT"))
                {
                    // create the colour transform from the table file
                    string ct = this.fileEditControlColourTable.strFilePath();
                    dataColourTransform = CITR.CreateFile(this.fileEditControlColourTable.strFilePath());
                    int colourMethod = Int32.Parse(this.comboBoxControlColourMethod.strGetValue());
                    // The colour table is loaded from its file. A transform is fitted to the data
                    // range only when the table has no zone model of its own.
                    DisplayCrookedSectionData3D.SetUpColourTransform(dataColourTransform, hDataVA, colourMethod);

                    // get the current map
                    hMap = cur_map.Lock();

                    // find the 3D (potentially)
                    hView = CMVIEW.Create(hMap, view_name, 2);

                    // Name of the plot group, for example line L100 with data channel Cond gives
                    // "PIX_L100_Cond".
                    string sChanName = String.Format("PIX_{0}_{1}", this.currentLine, sDataChannelName);
                    hView.SetUserIPJ(hViewIPJ);
                    CMVU.CDIPixelPlot3D(hView, sChanName, hDataVA, hElevVA, hVVx, hVVy, dataColourTransform);
                }

            // And return
            cur_map.MakeCurrent();
            CSYS.Progress(0);
            }

            finally // cleanup
            {
                if (hMap != null)
                {
                    if (hView != null)
                        hView.Dispose();
                    hMap.Commit();
                    cur_map.UnLock();
                }
                if (xisym != -1)
                    this.hDB.UnLockSymb(xisym);

                if (yisym != -1)
                    this.hDB.UnLockSymb(yisym);

                if (disym != -1)
                    this.hDB.UnLockSymb(disym);

                if (visym != -1)
                    this.hDB.UnLockSymb(visym);

                if (tisym != -1)
                    this.hDB.UnLockSymb(tisym);

                if (hVVx != null)
                    hVVx.Dispose();

                if (hVVy != null)
                    hVVy.Dispose();

                if (hVVt != null)
                    hVVt.Dispose();

                if (hDataVA != null)
                    hDataVA.Dispose();

                if (hElevVA != null)
                    hElevVA.Dispose();

                if (hVVnew != null)
                    hVVnew.Dispose();

                if (hVVxs != null)
                    hVVxs.Dispose();

                if (hVVysbot != null)
                    hVVysbot.Dispose();

                if (hVVysdata != null)
                    hVVysdata.Dispose();

                if (hVVhdummy != null)
                    hVVhdummy.Dispose();

                if (dataColourTransform != null)
                    dataColourTransform.Dispose();

                if (hPG != null)
                    hPG.Dispose();

                if (hImg != null)
                    hImg.Dispose();

                if (hXYZIPJ != null) 
                    hXYZIPJ.Dispose();

                if (hViewIPJ != null)
                    hViewIPJ.Dispose();
            }
            return execute_success;
        }

        /// <summary>
        /// Rotates copies of the points into a straight section through the midpoint of the first
        /// and last points, then checks the order of the rotated X values. The path counts as not
        /// backtracking only when iOrder returns 1 and leaves pos at 0. The input VVs are not
        /// changed.
        /// </summary>
        private bool CheckForBackTracks(CVV VVx, CVV VVy)
        {
            bool backTracked = false;
            CVV VVxTemp = null;
            CVV VVyTemp = null;
            CVV VVzTemp = null;
            CIPJ IPJ = null;

            try
            {
                int length = VVx.iLength();
                double x1 = VVx.rGetReal(0);
                double x2 = VVx.rGetReal(length - 1);
                double y1 = VVy.rGetReal(0);
                double y2 = VVy.rGetReal(length - 1);

                double midPointX = 0.5 * (x1 + x2);
                double midPointY = 0.5 * (y1 + y2);
                // Converts the arctangent of the end-to-end offsets to degrees; rArcCos(-1) is pi.
                double angle = (CMATH.rArcTan2(x2-x1, y2-y1) * 180.0) / CMATH.rArcCos(-1);
                IPJ = CIPJ.Create();
                IPJ.SetSectionView(midPointX, midPointY, 0.0, angle, 0.0);

                // The temporary copies take the conversion in place, and Z is all zeros because
                // only horizontal order matters here.
                VVxTemp = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, length);
                VVyTemp = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, length);
                VVzTemp = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, length);
                VVxTemp.Copy(VVx);
                VVyTemp.Copy(VVy);
                VVzTemp.SetRealN(0, length, 0.0);

                IPJ.ConvertOrientationWarpVV(VVxTemp, VVyTemp, VVzTemp, 0);
                int pos = 0;
                bool ret = VVxTemp.iOrder(ref pos) == 1;
                if (pos != 0)
                    ret = false;
                if (!ret)
                    backTracked = true;
            }
            finally
            {
                if (VVxTemp != null)
                    VVxTemp.Dispose();
                if (VVyTemp != null)
                    VVyTemp.Dispose();
                if (VVzTemp != null)
                    VVzTemp.Dispose();
                if (IPJ != null)
                    IPJ.Dispose();
            }

            return backTracked;
        }

        /// <summary>
        /// Sets up the colour transformation table reflecting the currently selected view
        /// </summary>
        static public void SetUpColourTransform(CITR hITR, CVA hDataVA, int colourMethod)
        {
            // create the colour transform
            CST hST = null;
            CVV hVVdata = null;

            // The transform is built only when the loaded table has no zone model, signalled by
            // type -1. A table that already carries one is used as it is.
            try
            {
                // if there is no model type, make one
                if (hITR.iGetZoneModelType() == -1)
                {
                    // calculate the data min, max and dummy
                    double min = 0.0;
                    double max = 0.0;
                    // The min and max come from every element of the data array.
                    hVVdata = hDataVA.GetFullVV();
                    hVVdata.RangeDouble(ref min, ref max);

                    // create the stats object
                    hST = CST.Create();
                    double dummy = -1e32;

                    // linear colours
                    if (colourMethod == CLASSIC.iITR_ZONE_LINEAR)
                    {
                        hITR.Linear(min, max, dummy);
                    }
                    else if (colourMethod == CLASSIC.iITR_ZONE_LOGLINEAR)
                    {
                        hITR.LogLinear(min, max, dummy);
                    }
                    else if (colourMethod == CLASSIC.iITR_ZONE_NORMAL)
                    {
                        // The stats object is fed the data, and the two info values read into mean
                        // and stdev set a normal-distribution transform.
                        hST.DataVV(hVVdata);
                        double mean = hST.rGetInfo(11);
                        double stdev = hST.rGetInfo(6);
                        hITR.Normal(mean, stdev, 1.0, dummy);
                    }
                    else
                    {
                        // use the histogram, and set the info
                        hST.Histogram2(1024, min, max);
                        hST.DataVV(hVVdata);
                        hITR.EqualArea(hST, dummy);
                    }
                }
            }
            finally
            {
                if (hST != null)
                    hST.Dispose();

                if (hVVdata != null)
                    hVVdata.Dispose();
            }
        }

        /// <summary>
        /// On OK, the handler validates, records this run's database, line, depth and elevation
        /// channels and depth sign, and writes both INI groups to disk. Setting DialogResult to
        /// None keeps the dialog open after any failure.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None; // Stay on same tab since there are field validation errors.
                    return;
                }

                // PREV_LINE is what InitializeForm compares against next time to decide whether
                // the saved window is kept.
                CSYS.SetString("SECTIONDATA3D", "PREV_DATABASE", this.currentDatabase);
                CSYS.SetString("SECTIONDATA3D", "PREV_LINE", this.currentLine);
                CSYS.SetString("SECTIONDATA3D", "PREV_DEPTHCHAN", this.comboBoxControlDepths.strGetName());
                CSYS.SetString("SECTIONDATA3D", "PREV_TOPOCHAN", this.comboBoxControlElevation.strGetName());
                CSYS.SetInt("SECTIONDATA3D", "PREV_DEPTHSIGN", this.checkBoxControlDepthsSign.Checked ? 1 : 0);
                
                // Save the control settings
                this.ini.SyncDiskToMatchCurrentControls();
                this.iniCDI.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After showing the message, pending errors are cleared and the dialog stays open
                // for correction.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// The start must be at least 0 and below the end. An invalid entry reverts to the last
        /// accepted start. A valid one updates sectionStart and the shown window length.
        /// </summary>
        private void editRealControlStartPoint_Leave(object sender, System.EventArgs e)
        {
            double s = this.editRealControlStartPoint.dGetValue();
            double fe = this.editRealControlEndPoint.dGetValue();
            if (s < 0.0 || s >= fe)
            {
                string msg = _("The window start value must be greater than or equal to zero and less than the end position");
                MessageBox.Show(msg, _("Invalid window start value"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.editRealControlStartPoint.SetValue(this.sectionStart);
            }
            else
            {
                this.sectionStart = s;
                this.windowLength = this.sectionEnd - this.sectionStart;
                this.labelControlWindowLength.Text = EditRealControl.FormatDouble(this.windowLength);
            }
        }

        /// <summary>
        /// The end must be above the start and no more than the line length, so the full length
        /// itself is allowed. An invalid entry reverts to the last accepted end.
        /// </summary>
        private void editRealControlEndPoint_Leave(object sender, System.EventArgs e)
        {
            double s = this.editRealControlStartPoint.dGetValue();
            double e2 = this.editRealControlEndPoint.dGetValue();
            if (e2 <= s || e2 > this.sectionFullLength)
            {
                string msg = _("The window end value must be greater than the start position and less than or equal to the line length");
                MessageBox.Show(msg, _("Invalid window end value"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.editRealControlEndPoint.SetValue(this.sectionEnd );
            }
            else
            {
                this.sectionEnd = e2;
                this.windowLength = this.sectionEnd - this.sectionStart;
                this.labelControlWindowLength.Text = EditRealControl.FormatDouble(this.windowLength);
            }
        }

        /// <summary>
        /// Only minimum curvature and IDW have advanced option dialogs. Any other method just gets
        /// a message.
        /// </summary>
        private void btnAdvanced_Click(object sender, System.EventArgs e)
        {
            string method = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();
            if (method.Equals("MINCURV_GRIDDING"))
                this.MinimumCurvatureAdvancedOptionsDialog();
            else if (method.Equals("IDW_GRIDDING"))
                this.IDWGriddingAdvancedOptionsDialog();
            else
                System.Windows.Forms.MessageBox.Show(_("No advanced options for this display method."));
        }

        private void MinimumCurvatureAdvancedOptionsDialog()
        {
            // The data range is recomputed from the selected data channel each time, so the
            // options dialog sees the current choice.
            GetDataRange();

            MinimumCurvatureAdvancedOptions mincurvOpts = new MinimumCurvatureAdvancedOptions();
            mincurvOpts.DataRange = this.dataRange;
            mincurvOpts.CellSize = this.editRealControlCellSizeX.dGetValue();
            mincurvOpts.Run();
        }

        private void IDWGriddingAdvancedOptionsDialog()
        {
            IDWGriddingAdvancedOptions idwOpts = new IDWGriddingAdvancedOptions();
            idwOpts.Run();
        }

        /// <summary>
        /// Estimates the along-line spacing as the line length divided by the number of gaps,
        /// rounded to 3 decimals. For example, 500 over 101 positions gives 5.0. The result is
        /// -1e32 when iFindDum returns -1.
        /// </summary>
        private double DefaultCellSizeX()
        {
            double default_cell_size = -1e+32;
            int length = this.VVxs.iLength();
            int index = this.VVxs.iFindDum(0, length - 1, 1, 1);
            if (index != -1)
            {
                double linelength = this.VVxs.rGetReal(index);
                default_cell_size = linelength / (double)(length - 1);
            }

            // round off to some number of decimal places.
            if (default_cell_size != -1e+32)
                default_cell_size = CMATH.rRound(default_cell_size, 3);

            return default_cell_size;

        }

        /// <summary>
        /// Estimates the depth step from the first row of the selected depth array. The array is
        /// read from the database when ElevVA is null; otherwise ElevVA is used. Only a VA created
        /// here is disposed, and -1e32 means no estimate.
        /// </summary>
        private double DefaultCellSizeZ(CVA ElevVA)
        {
            double default_cell_size = -1e+32;
            CVV hElevVV = null;
            CVA hArrayVA = null;
            int zisym = -1;

            try
            {
                string sZChannelName = this.comboBoxControlDepths.strGetName();
                if (sZChannelName.Length > 0)		// default to zero if blank
                {
                    int Zarraylength;

                    if (ElevVA == null)
                    {
                        zisym = this.hDB.FindChan(sZChannelName);
                        if (zisym == -1)
                            return -1e+32;
                        this.hDB.LockSymb(zisym, 0, -1);
                        Zarraylength = this.hDB.iGetChanArraySize(zisym);
                        hArrayVA = CVA.CreateExt(CLASSIC.iTYPE_DOUBLE, 0, Zarraylength);
                        this.hDB.GetChanVA(this.currentLineSymb, zisym, hArrayVA);
                    }
                    else
                    {
                        hArrayVA = ElevVA;
                        Zarraylength = hArrayVA.iCol();
                    }

                    hElevVV = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                    hArrayVA.GetVV(0, 0, hElevVV);

                    // Uses the first and last indices that iFindDummy reports and averages the
                    // step between them. For example, depths 0 and 45 at indices 0 and 9 give |0 -
                    // 45| / 9 = 5.
                    int idx1 = CVVU.iFindDummy(hElevVV, 0, 1, 0, -1);
                    int idx2 = CVVU.iFindDummy(hElevVV, 1, 1, 0, -1);
                    if (idx1 != -1)
                    {
                        if (idx2 - idx1 > 0)
                        {
                            double depth1 = hElevVV.rGetReal(idx1);
                            double depth2 = hElevVV.rGetReal(idx2);

                            if (depth1 != -1e+32 && depth2 != -1e+32)
                            {
                                default_cell_size = Math.Abs(depth1 - depth2) / (double)(idx2 - idx1);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (zisym != -1)
                    this.hDB.UnLockSymb(zisym);
                if (hElevVV != null)
                    hElevVV.Dispose();
                if (ElevVA == null && hArrayVA != null)
                    hArrayVA.Dispose();
            }

            // round off to some number of decimal places.
            if (default_cell_size != -1e+32)
                default_cell_size = CMATH.rRound(default_cell_size, 3);

            return default_cell_size;
        }

        /// <summary>
        /// When Z is enabled, as with direct or IDW gridding, X gets its own line-spacing default.
        /// Otherwise one combined default fills both fields, even though Z is disabled.
        /// </summary>
        private void editRealControlCellSizeX_BtnClick(object sender, System.EventArgs e)
        {
            double default_cell_size;
            if (this.editRealControlCellSizeZ.Enabled)
            {
                default_cell_size = DefaultCellSizeX();
                if (default_cell_size == -1e+32)
                {
                    MessageBox.Show(_("Unable to calculate default cell size in X - unable to calculate distances along the line"), _("Default cell size - X"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    this.editRealControlCellSizeX.SetValue(default_cell_size);
            }
            else
            {
                default_cell_size = DefaultCellSize(null);
                if (default_cell_size == -1e+32)
                {
                    string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                    MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    this.editRealControlCellSizeX.SetValue(default_cell_size);

                this.editRealControlCellSizeZ.SetValue(default_cell_size);
            }
        }

        /// <summary>
        /// Fills the Z field with the depth-step estimate, or reports that none could be computed.
        /// </summary>
        private void editRealControlCellSizeZ_BtnClick(object sender, System.EventArgs e)
        {
            double default_cell_size = DefaultCellSizeZ(null);
            if (default_cell_size == -1e+32)
            {
                string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
                this.editRealControlCellSizeZ.SetValue(default_cell_size);
        }

        /// <summary>
        /// Combines the two estimates. With both present it takes the geometric mean, for example x
        /// = 4 and z = 9 give sqrt(36) = 6. With only one, that value is rounded to one decimal.
        /// With neither, the result stays -1e32.
        /// </summary>
        private double DefaultCellSize(CVA hElevVA)
        {
            double x = DefaultCellSizeX();
            double z = DefaultCellSizeZ(hElevVA);
            double default_cell_size;
            if (x == -1e+32 && z == -1e+32)
                default_cell_size = -1e+32;
            else if (x == -1e+32)
            {
                default_cell_size = Math.Round(z, 1);
            }
            else if (z == -1e+32)
            {
                default_cell_size = Math.Round(x, 1);
            }
            else
                default_cell_size = Math.Sqrt((double)(x * z));

            // round off to some number of decimal places.
            if (default_cell_size != -1e+32)
                default_cell_size = CMATH.rRound(default_cell_size, 3);

            return default_cell_size;
        }

        /// <summary>
        /// Ignored until InitializeForm has restored the saved method. After that, any method
        /// change updates the grid controls and the grid file name.
        /// </summary>
        private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (this.suspendDisplayMethodUpdates)
                return;

            EnableGridControls();
            ModifyGridNameBasedOnMethod();
        }

        /// <summary>
        /// Keeps the grid file name in step with the current line and method. It restores or
        /// creates a name when the field is empty, moves names based on another line to this line,
        /// and swaps the _MC, _IDW or _DG suffix to match the method.
        /// </summary>
        private void ModifyGridNameBasedOnMethod()
        {
            string gridName = this.fileEditControlGrid.strFilePath();
            string dp_method = this.comboBoxControlDisplayMethod.strGetValue();

            if (HideNonGridDisplayGridFileName())
                return;
            
            // An empty field first takes the name stashed by HideNonGridDisplayGridFileName. If
            // none was stashed, a new default name is set and the method returns.
            if (String.IsNullOrEmpty(gridName))
            {
                if (String.IsNullOrEmpty(this.savedGridName))
                {
                    gridName = this.CreateDefaultGridFileName();
                    this.fileEditControlGrid.SetFilePath(gridName);
                    return;
                }
                
                gridName = this.savedGridName;
            }
                
            // Grabe the file name (without extension part) to check for the extensions that could've been
            // removed by the line name search.
            string fileName = System.IO.Path.GetFileNameWithoutExtension(gridName);
            // When the file name minus its suffix is the name of a line in this database, that
            // part is replaced by the current line. For example, L200_MC becomes L100_MC when L100
            // is current.
            if (fileName.EndsWith("_MC") || fileName.EndsWith("_IDW") || fileName.EndsWith("_DG"))
            {
                string extensionToRemove = String.Empty;
                if (fileName.EndsWith("_MC"))
                    extensionToRemove = "_MC";
                else if (fileName.EndsWith("_IDW"))
                    extensionToRemove = "_IDW";
                else if (fileName.EndsWith("_DG"))
                    extensionToRemove = "_DG";

                string basename = fileName.Replace(extensionToRemove, "");
                if (this.lineLST.iFindItem(0, basename) != -1)
                {
                    basename = currentLine + extensionToRemove;
                    gridName = gridName.Replace(fileName, basename);
                }
            }

            // The first suffix found anywhere in the path is replaced by the one for the current
            // method. For example, L100_MC.grd becomes L100_IDW.grd under IDW gridding. Any other
            // method value just removes the suffix.
            string extension = String.Empty;
            if (gridName.Contains("_MC"))
                extension = "_MC";
            else if (gridName.Contains("_IDW"))
                extension = "_IDW";
            else if (gridName.Contains("_DG"))
                extension = "_DG";

            if (!String.IsNullOrEmpty(extension))
            {
                if (dp_method.Equals("MINCURV_GRIDDING"))
                    gridName = gridName.Replace(extension, "_MC");
                else if (dp_method.Equals("IDW_GRIDDING"))
                    gridName = gridName.Replace(extension, "_IDW");
                else if (dp_method.Equals("DIRECT_GRIDDING"))
                    gridName = gridName.Replace(extension, "_DG");
                else
                    gridName = gridName.Replace(extension, "");
            }

            this.fileEditControlGrid.SetFilePath(gridName);
        }

        /// <summary>
        /// For pixel plot or NONE, a non-empty grid path is moved into savedGridName and the field
        /// is cleared. It returns true so that callers skip renaming.
        /// </summary>
        private bool HideNonGridDisplayGridFileName()
        {
            string gridName = this.fileEditControlGrid.strFilePath();
            string dp_method = this.comboBoxControlDisplayMethod.strGetValue();
            if (dp_method.Equals("PIXEL_PLOT") || dp_method.Equals("NONE"))
            {
                if (!String.IsNullOrEmpty(gridName))
                    this.savedGridName = gridName;
                this.fileEditControlGrid.SetFilePath("");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enables the grid file and cell sizes only for gridding methods, and makes the grid file
        /// required in exactly those cases. A pixel plot resets both cell sizes to unset.
        /// </summary>
        private void EnableGridControls()
        {
            string dp_method = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();
            bool show_grid_controls = !dp_method.Equals("PIXEL_PLOT");
            bool is_mincurv = dp_method.Equals("MINCURV_GRIDDING");
            bool is_direct = dp_method.Equals("DIRECT_GRIDDING");
            bool is_idw = dp_method.Equals("IDW_GRIDDING");

            // if we're not producing grids, set cell size to default
            if (!show_grid_controls)
            {
                this.editRealControlCellSizeX.SetValue(-1e32);
                this.editRealControlCellSizeZ.SetValue(-1e32);
            }

            // enable/disable the appropriate grid controls, note, minimum curvature gridding
            // can't accept separate X and Z cell sizes
            this.fileEditControlGrid.Enabled = show_grid_controls;
            this.fileEditControlGrid.Required = show_grid_controls;
            this.editRealControlCellSizeX.Enabled = show_grid_controls;
            // The Z cell size stays disabled for minimum curvature, which uses one cell size. Its
            // value mirrors X below.
            this.editRealControlCellSizeZ.Enabled = show_grid_controls && !is_mincurv;

            // the advanced options button is available only for an MINCURV or IDW method
            this.btnAdvanced.Enabled = is_mincurv ? true : is_idw;

            // update the Z cell size control if needed
            if (is_mincurv)
                this.editRealControlCellSizeZ.SetValue(this.editRealControlCellSizeX.dGetValue());
        }

        /// <summary>
        /// Sets dataRange to max minus min of the selected data array on the current line. It
        /// leaves -1e32 when no channel is chosen, the channel is missing, or the range is
        /// undefined.
        /// </summary>
        private void GetDataRange()
        {
            int array_symb = -1;
            CVA hvaData = null;
            
            this.dataRange = -1e32;

            try
            {
                // Get the channels and arrays arrays
                string data_array = this.comboBoxControlData.strGetName();
                if (!String.IsNullOrEmpty(data_array))
                {
                    array_symb = hDB.FindChan(data_array);
                    if (array_symb != -1)
                    {
                        hDB.LockSymb(array_symb, 0, -1);

                        // Read the data array for the current line
                        int len = hDB.iGetChanArraySize(array_symb);
                        hvaData = CVA.CreateExt(CLASSIC.iTYPE_DOUBLE, 0, len);
                        hDB.GetChanVA(this.currentLineSymb, array_symb, hvaData);

                        double minData = -1e32;
                        double maxData = -1e32;
                        hvaData.RangeDouble(ref minData, ref maxData);
                        if (minData != -1e32)
                            this.dataRange = maxData - minData;
                    }
                }
            }
             finally // cleanup
            {
                // The channel is unlocked only if it was found, and the VA is always released.
                if (hDB != null)
                {
                    if (array_symb != -1)
                        hDB.UnLockSymb(array_symb);
                }
                if (hvaData != null)
                    hvaData.Dispose();
            }
        }

        /// <summary>
        /// Resets the start control to 0 and recomputes the shown window length from the two
        /// controls.
        /// </summary>
        private void editRealControlStartPoint_BtnClick(object sender, System.EventArgs e)
        {
            // Default to start of line
            this.editRealControlStartPoint.SetValue(0.0);
            
            // ...and recalc window length
            double s = this.editRealControlStartPoint.dGetValue();
            double fe = this.editRealControlEndPoint.dGetValue();
            this.windowLength = fe - s;
            this.labelControlWindowLength.Text = EditRealControl.FormatDouble(this.windowLength);
        }

        /// <summary>
        /// Sets the end control to the full line length and recomputes the shown window length from
        /// the controls.
        /// </summary>
        private void editRealControlEndPoint_BtnClick(object sender, System.EventArgs e)
        {
            // Default to end of line
            this.editRealControlEndPoint.SetValue(this.sectionFullLength);
            
            // ...and recalc window length
            double s = this.editRealControlStartPoint.dGetValue();
            double fe = this.editRealControlEndPoint.dGetValue();
            this.windowLength = fe - s;
            this.labelControlWindowLength.Text = EditRealControl.FormatDouble(this.windowLength);
        }

        /// <summary>
        /// While Z is disabled, any X value the user types is copied into Z, so the two stay equal.
        /// </summary>
        private void editRealControlCellSizeX_Leave(object sender, System.EventArgs e)
        {
            if (!this.editRealControlCellSizeZ.Enabled)
            {
                double cs_val = this.editRealControlCellSizeX.dGetValue();
                this.editRealControlCellSizeZ.SetValue(cs_val);
            }
        }

        /// <summary>
        /// A change to the depth channel, the elevation channel or the depth sign recomputes the
        /// elevation range and refreshes the labels.
        /// </summary>
        private void comboBoxControlDepths_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateDepthInformation();
            SetElevationLabels();
        }

        private void comboBoxControlElevation_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateDepthInformation();
            SetElevationLabels();
        }

        private void checkBoxControlDepthsSign_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateDepthInformation();
            SetElevationLabels();
        }

        /// <summary>
        /// Copies the computed data maximum or minimum into the matching elevation field, then
        /// refreshes the labels.
        /// </summary>
        private void editRealControlTopElevation_BtnClick(object sender, System.EventArgs e)
        {
            this.topElevation = this.dataMaxElevation;
            SetElevationLabels();
        }

        private void editRealControlBottomElevation_BtnClick(object sender, System.EventArgs e)
        {
            this.bottomElevation = this.dataMinElevation;
            SetElevationLabels();
        }

        /// <summary>
        /// Reloads the depth and elevation lists, with a blank elevation entry, and restores their
        /// CDI values. If the database has no array channels, the depth, elevation and sign
        /// controls are disabled instead.
        /// </summary>
        private void GetDepthAndElevationChannels()
        {
            CLST arrayLST = null;
            CLST symbLST = null;

            try
            {
                // Create lists
                arrayLST = CLST.Create(128);
                hDB.ArrayLST(arrayLST);
                symbLST = CLST.Create(128);
                hDB.SymbLST(symbLST, 2);

                // Add a blank name to the channel list to allow the user not to choose Z
                symbLST.InsertItem(0, "", "");

                if (arrayLST.iSize() == 0)
                {
                    // If the database had no arrays, there is no depth/elevation channel to display
                    this.comboBoxControlDepths.Enabled = false;
                    this.comboBoxControlElevation.Enabled = false;
                    this.checkBoxControlDepthsSign.Enabled = false;
                    this.labelControlDepths.Enabled = false;
                    this.labelControlElevation.Enabled = false;
                }
                else
                {
                    // Set up the combo boxes
                    this.comboBoxControlDepths.Init(arrayLST, 0);
                    this.comboBoxControlElevation.Init(symbLST, 0);

                    // Refresh the ini settings after loading the combo boxes
                    this.iniCDI.RefreshControl(this.comboBoxControlDepths);
                    this.iniCDI.RefreshControl(this.comboBoxControlElevation);
                }
            }
            finally
            {
                // Cleanup
                if (arrayLST != null)
                    arrayLST.Dispose();
                if (symbLST != null)
                    symbLST.Dispose();
            }
        }

        /// <summary>
        /// Computes the vertical range of the current line's depth data for the labels. Only the
        /// first and last depth columns are used, adjusted for elevation and sign. Half the outer
        /// cell sizes are added as a buffer, then floored and ceiled. Every early return leaves
        /// haveDepthInfo false.
        /// </summary>
        private void UpdateDepthInformation()
        {
            if (this.suspendDepthCalculations)
                return;

            string sZChannelName = this.comboBoxControlDepths.strGetName();
            string sTChannelName = this.comboBoxControlElevation.strGetName();
            bool depthsDown = this.checkBoxControlDepthsSign.Checked;

            int zisym = -1;
            int tisym = -1;
            CVA hElevVA = null;
            CVV hElevVV = null;
            CVV hVVt = null;
            CVV hVVnew = null;

            // Everything is reset before any early return, so a failed calculation never leaves an
            // earlier range looking valid.
            this.dataMinElevation = -1e32;
            this.dataMaxElevation = -1e32;
            this.dataElevationExtent = -1e32;
            this.haveDepthInfo = false;

            try
            {
                // Return, if no depth/elevation channel chosen
                if (sZChannelName.Length == 0)
                    return;

                // Open the depth/elevation channel
                zisym = hDB.FindChan(sZChannelName);
                if (zisym == -1)
                    return;

                // Optionally open the topo channel
                bool VchanSelected = false;
                if (sTChannelName.Length > 0)
                {
                    tisym = hDB.FindChan(sTChannelName);
                    if (tisym != -1)
                        VchanSelected = true;
                }

                hDB.LockSymb(zisym, 0, -1);
                if (VchanSelected)
                    hDB.LockSymb(tisym, 0, -1);

                int Zarraylength = hDB.iGetChanArraySize(zisym);
                hElevVA = CVA.CreateExt(CLASSIC.iTYPE_DOUBLE, 0, Zarraylength);
                hElevVV = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hVVt = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                if (VchanSelected)
                {
                    hVVnew = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                }

                hDB.GetChanVA(this.currentLineSymb, zisym, hElevVA);
                if (VchanSelected)
                    hDB.GetChanVV(this.currentLineSymb, tisym, hVVt);

                int xlen = hElevVA.iLen();
                if (xlen == 0)
                    return;

                if (VchanSelected)
                {
                    if (hVVt.iLength() != xlen)
                    {
                        string msg = _("Different data lengths found for Data and Elevations.");
                        MessageBox.Show(msg, _("Calculating elevation range of data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                double elevBot;
                double elevTop;
                // Outer cell sizes are measured before any elevation or sign change to the array.
                GetTopAndBottomCellSizes(hElevVA, out elevTop, out elevBot);

                // Only when an elevation is chosen or depths are not down do the first and last
                // columns change: negated if not down, then summed with the elevation if one is
                // present.
                if (VchanSelected || !depthsDown)
                {
                    // Add the ys to the depths of the first and last columns for the locations with valid ys.
                    CSYS.ProgName(_("Calculating depth range"), 1);
                    int maxPoints = Zarraylength - 1;
                    // The step is the last column index, so only the first and last columns are
                    // visited. With 10 columns, i takes 0 and then 9. With one column the step is
                    // forced to 1, so column 0 is handled once.
                    for (int i = 0; i <= maxPoints; i += Math.Max(maxPoints, 1))
                    {
                        hElevVA.GetVV(i, 1, hElevVV);
                        if (!depthsDown)
                            hElevVV.Trans(0.0, -1.0);

                        if (VchanSelected)
                        {
                            hElevVV.Add(hVVt, hVVnew);
                            hElevVA.SetVV(i, 1, hVVnew);
                        }
                        else
                            hElevVA.SetVV(i, 1, hElevVV);
                    }
                }

                // Get the range for the two locations plus some buffered depth for the 
                // surface elevation cell size
                hElevVA.GetVV(0, 1, hElevVV);
                hVVt.Copy(hElevVV);
                hElevVA.GetVV(Zarraylength - 1, 1, hElevVV);
                hVVt.Append(hElevVV);
                hVVt.RangeDouble(ref this.dataMinElevation, ref this.dataMaxElevation);
                if (this.dataMinElevation == -1e32)
                    return;

                // The range is widened by half a cell at each end and then floored and ceiled. For
                // example, a minimum of -123.4 with a bottom cell of 2 becomes -124.4 and then
                // -125.
                this.dataMinElevation -= 0.5 * elevBot;
                this.dataMaxElevation += 0.5 * elevTop;

                this.dataMinElevation = Math.Floor(this.dataMinElevation);
                this.dataMaxElevation = Math.Ceiling(this.dataMaxElevation);

                this.dataElevationExtent = this.dataMaxElevation - this.dataMinElevation;
                this.haveDepthInfo = true;
            }
            finally
            {
                if (zisym != -1)
                   hDB.UnLockSymb(zisym);
                if (tisym != -1)
                   hDB.UnLockSymb(tisym);
                if (hElevVA != null)
                    hElevVA.Dispose();
                if (hElevVV != null)
                    hElevVV.Dispose();
                if (hVVt != null)
                    hVVt.Dispose();
                if (hVVnew != null)
                    hVVnew.Dispose();
            }
        }

        /// <summary>
        /// Measures the first and last depth steps in the first row. A decreasing step is stored as
        /// the top cell size and an increasing one as the bottom size. For depths 0, 5, ... 50, the
        /// first pair sets bottom = 5 and the last pair, read backwards, sets top = 5. Both sizes
        /// default to 0.
        /// </summary>
        private void GetTopAndBottomCellSizes(CVA hDepthVA, out double topCellSize, out double botCellSize)
        {
            CVV hElevVV = null;

            topCellSize = 0.0;
            botCellSize = 0.0;

            try
            {
                // Get the topmost array
                hElevVV = CVV.CreateExt(CLASSIC.iTYPE_DOUBLE, 0);
                hDepthVA.GetVV(0, 0, hElevVV);

                // Get the cell size of the top cell
                int col = hDepthVA.iCol();
                int len = hElevVV.iLength();
                // The search covers every column of the array. If no index is found, or the first
                // valid value is the last element, no pair exists and both sizes stay 0.
                int idx1 = hElevVV.iFindDum(0, col - 1, 1, 0);
                if (idx1 != -1 && idx1 < len - 1)
                {
                    double depthA = hElevVV.rGetReal(idx1);
                    double depthB = hElevVV.rGetReal(idx1 + 1);
                    if (depthA != -1e32 && depthB != -1e32)
                    {
                        if (depthA > depthB)
                            topCellSize = depthA - depthB;
                        else
                            botCellSize = depthB - depthA;
                    }

                    // We'll redo the test for the bottom cell size, as it could differ. If it's the 
                    // same step size as the top cell size, that value won't get changed.
                    int idx2 = hElevVV.iFindDum(0, col - 1, 1, 1);
                    depthA = hElevVV.rGetReal(idx2);
                    depthB = hElevVV.rGetReal(idx2 - 1);
                    if (depthA != -1e32 && depthB != -1e32)
                    {
                        if (depthA > depthB)
                            topCellSize = depthA - depthB;
                        else
                            botCellSize = depthB - depthA;
                    }
                }
            }
            finally
            {
                if (hElevVV != null)
                    hElevVV.Dispose();
            }
        }

        /// <summary>
        /// Labels show the range rounded to one decimal, with the extent worked out from the
        /// rounded values. Nothing changes when no valid depth information exists.
        /// </summary>
        private void SetElevationLabels()
        {
            if (this.haveDepthInfo)
            {
                double min = Math.Round(dataMinElevation, 1);
                double max = Math.Round(dataMaxElevation, 1);
                double extent = max - min;
                this.labelControlBottomElevation.Text = EditRealControl.FormatDouble(min);
                this.labelControlTopElevation.Text = EditRealControl.FormatDouble(max);
                this.labelControlExtent.Text = EditRealControl.FormatDouble(extent);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Ixritra.GX.Controls.LabelControl label9;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayCrookedSectionData3D));
            Ixritra.GX.Controls.LabelControl label8;
            Ixritra.GX.Controls.RealParameter pCellSizeXParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter pCellSizeZParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter pWindowStartParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter pWindowEndParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter pDataParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter pTableParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter pColourParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter pDisplayMethodParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter pGridParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.IntParameter pDepthSignParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter pDepthChannelParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter pElevationChannelParameter = new Ixritra.GX.Controls.StringParameter();
            this.editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlStartPoint = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlEndPoint = new Ixritra.GX.Controls.EditRealControl();
            this.comboBoxControlData = new Ixritra.GX.Controls.ComboBoxControl();
            this.fileEditControlColourTable = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlColourMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            this.checkBoxControlDepthsSign = new Ixritra.GX.Controls.CheckBoxControl();
            this.comboBoxControlDepths = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlElevation = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlStartPoint = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLineLength = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlData = new Ixritra.GX.Controls.GroupBoxControl();
            this.collapsePanelButtonControlVerticalExtents = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControlVerticalExtents = new Ixritra.GX.Controls.CollapsePanelControl();
            this.groupBoxControlVerticalExtents = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlBottomElevation = new Ixritra.GX.Controls.LabelControl();
            this.labelControlTopElevation = new Ixritra.GX.Controls.LabelControl();
            this.labelControlExtent = new Ixritra.GX.Controls.LabelControl();
            this.labelControlExt = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDepths = new Ixritra.GX.Controls.LabelControl();
            this.m_lblData = new Ixritra.GX.Controls.LabelControl();
            this.labelControlElevation = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.labelControlCurrentLine = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLine = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControlHorizontalExtents = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControlHorizontalExtents = new Ixritra.GX.Controls.CollapsePanelControl();
            this.groupBoxControlHorizontalExtents = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWindowLength = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCurrentView = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControlDisplayOptions = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControlDisplayOptions = new Ixritra.GX.Controls.CollapsePanelControl();
            this.groupBoxControlDisplayOptions = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_lblColourTable = new Ixritra.GX.Controls.LabelControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.btnAdvanced = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlDisplayMethod = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlDisplay = new Ixritra.GX.Controls.GroupBoxControl();
            label9 = new Ixritra.GX.Controls.LabelControl();
            label8 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControlData.SuspendLayout();
            this.collapsePanelControlVerticalExtents.SuspendLayout();
            this.groupBoxControlVerticalExtents.SuspendLayout();
            this.collapsePanelControlHorizontalExtents.SuspendLayout();
            this.groupBoxControlHorizontalExtents.SuspendLayout();
            this.collapsePanelControlDisplayOptions.SuspendLayout();
            this.groupBoxControlDisplayOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // editRealControlCellSizeX
            // 
            resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
            this.editRealControlCellSizeX.BitmapButton = true;
            this.editRealControlCellSizeX.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeX.ErrorProviderBuddy = null;
            this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.editRealControlCellSizeX.MaximumLength = 32767;
            this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
            this.editRealControlCellSizeX.Required = false;
            this.editRealControlCellSizeX.Value = -1E+32D;
            this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
            this.editRealControlCellSizeX.Leave += new System.EventHandler(this.editRealControlCellSizeX_Leave);
            // 
            // editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
            this.editRealControlCellSizeZ.BitmapButton = true;
            this.editRealControlCellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.editRealControlCellSizeZ.MaximumLength = 32767;
            this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
            this.editRealControlCellSizeZ.Required = false;
            this.editRealControlCellSizeZ.Value = -1E+32D;
            this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
            // 
            // editRealControlStartPoint
            // 
            resources.ApplyResources(this.editRealControlStartPoint, "editRealControlStartPoint");
            this.editRealControlStartPoint.BitmapButton = true;
            this.editRealControlStartPoint.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlStartPoint.DefaultValue = 0D;
            this.editRealControlStartPoint.ErrorProviderBuddy = null;
            this.editRealControlStartPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.editRealControlStartPoint.MaximumLength = 32767;
            this.editRealControlStartPoint.MaximumValueInclusive = false;
            this.editRealControlStartPoint.MinimumValue = 0D;
            this.editRealControlStartPoint.Name = "editRealControlStartPoint";
            this.editRealControlStartPoint.Required = false;
            this.editRealControlStartPoint.Value = 0D;
            this.editRealControlStartPoint.BtnClick += new System.EventHandler(this.editRealControlStartPoint_BtnClick);
            this.editRealControlStartPoint.Leave += new System.EventHandler(this.editRealControlStartPoint_Leave);
            // 
            // editRealControlEndPoint
            // 
            resources.ApplyResources(this.editRealControlEndPoint, "editRealControlEndPoint");
            this.editRealControlEndPoint.BitmapButton = true;
            this.editRealControlEndPoint.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlEndPoint.ErrorProviderBuddy = null;
            this.editRealControlEndPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.editRealControlEndPoint.MaximumLength = 32767;
            this.editRealControlEndPoint.MinimumValue = 0D;
            this.editRealControlEndPoint.MinimumValueInclusive = false;
            this.editRealControlEndPoint.Name = "editRealControlEndPoint";
            this.editRealControlEndPoint.Required = false;
            this.editRealControlEndPoint.Value = -1E+32D;
            this.editRealControlEndPoint.BtnClick += new System.EventHandler(this.editRealControlEndPoint_BtnClick);
            this.editRealControlEndPoint.Leave += new System.EventHandler(this.editRealControlEndPoint_Leave);
            // 
            // comboBoxControlData
            // 
            resources.ApplyResources(this.comboBoxControlData, "comboBoxControlData");
            this.comboBoxControlData.DataSource = null;
            this.comboBoxControlData.DefaultValue = "";
            this.comboBoxControlData.ErrorProviderBuddy = null;
            this.comboBoxControlData.Force = true;
            this.comboBoxControlData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.comboBoxControlData.Name = "comboBoxControlData";
            this.comboBoxControlData.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.comboBoxControlData.Required = true;
            // 
            // fileEditControlColourTable
            // 
            resources.ApplyResources(this.fileEditControlColourTable, "fileEditControlColourTable");
            this.fileEditControlColourTable.BrowseListItems = null;
            this.fileEditControlColourTable.ErrorProviderBuddy = null;
            this.fileEditControlColourTable.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Tabular_color_table_file_tbl,
        Ixritra.GX.Controls.Helpers.FileFilters.Ribbon_colour_file_rib,
        Ixritra.GX.Controls.Helpers.FileFilters.Photo_gte};
            this.fileEditControlColourTable.Name = "fileEditControlColourTable";
            this.fileEditControlColourTable.RequiredFileExtension = "";
            // 
            // comboBoxControlColourMethod
            // 
            resources.ApplyResources(this.comboBoxControlColourMethod, "comboBoxControlColourMethod");
            this.comboBoxControlColourMethod.DataSource = null;
            this.comboBoxControlColourMethod.DefaultValue = "";
            this.comboBoxControlColourMethod.ErrorProviderBuddy = null;
            this.comboBoxControlColourMethod.Force = true;
            this.comboBoxControlColourMethod.Name = "comboBoxControlColourMethod";
            this.comboBoxControlColourMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.AliasOnly;
            // 
            // comboBoxControlDisplayMethod
            // 
            resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
            this.comboBoxControlDisplayMethod.DataSource = null;
            this.comboBoxControlDisplayMethod.DefaultValue = "";
            this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
            this.comboBoxControlDisplayMethod.Force = true;
            this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
            this.comboBoxControlDisplayMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.AliasOnly;
            this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
            this.fileEditControlGrid.BrowseListItems = null;
            this.fileEditControlGrid.ErrorProviderBuddy = null;
            this.fileEditControlGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Undefined;
            this.fileEditControlGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.None};
            this.fileEditControlGrid.Name = "fileEditControlGrid";
            this.fileEditControlGrid.RequiredFileExtension = "";
            // 
            // checkBoxControlDepthsSign
            // 
            resources.ApplyResources(this.checkBoxControlDepthsSign, "checkBoxControlDepthsSign");
            this.checkBoxControlDepthsSign.ErrorProviderBuddy = null;
            this.checkBoxControlDepthsSign.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowVertical;
            this.checkBoxControlDepthsSign.Name = "checkBoxControlDepthsSign";
            this.checkBoxControlDepthsSign.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.CheckedChanged += new System.EventHandler(this.checkBoxControlDepthsSign_CheckedChanged);
            // 
            // comboBoxControlDepths
            // 
            resources.ApplyResources(this.comboBoxControlDepths, "comboBoxControlDepths");
            this.comboBoxControlDepths.DataSource = null;
            this.comboBoxControlDepths.DefaultValue = "Elevation";
            this.comboBoxControlDepths.ErrorProviderBuddy = null;
            this.comboBoxControlDepths.Force = true;
            this.comboBoxControlDepths.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.comboBoxControlDepths.Name = "comboBoxControlDepths";
            this.comboBoxControlDepths.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.comboBoxControlDepths.Required = true;
            this.comboBoxControlDepths.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDepths_SelectedValueChanged);
            // 
            // comboBoxControlElevation
            // 
            resources.ApplyResources(this.comboBoxControlElevation, "comboBoxControlElevation");
            this.comboBoxControlElevation.DataSource = null;
            this.comboBoxControlElevation.DefaultValue = "";
            this.comboBoxControlElevation.ErrorProviderBuddy = null;
            this.comboBoxControlElevation.Force = true;
            this.comboBoxControlElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontal;
            this.comboBoxControlElevation.Name = "comboBoxControlElevation";
            this.comboBoxControlElevation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.AliasOnly;
            this.comboBoxControlElevation.SelectedValueChanged += new System.EventHandler(this.comboBoxControlElevation_SelectedValueChanged);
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
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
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
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.editRealControlEndPoint;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControlStartPoint
            // 
            this.labelControlStartPoint.BuddyControl = this.editRealControlStartPoint;
            resources.ApplyResources(this.labelControlStartPoint, "labelControlStartPoint");
            this.labelControlStartPoint.Name = "labelControlStartPoint";
            // 
            // labelControlLineLength
            // 
            resources.ApplyResources(this.labelControlLineLength, "labelControlLineLength");
            this.labelControlLineLength.Name = "labelControlLineLength";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // groupBoxControlData
            // 
            resources.ApplyResources(this.groupBoxControlData, "groupBoxControlData");
            this.groupBoxControlData.Controls.Add(this.collapsePanelButtonControlVerticalExtents);
            this.groupBoxControlData.Controls.Add(this.comboBoxControlDepths);
            this.groupBoxControlData.Controls.Add(this.labelControlDepths);
            this.groupBoxControlData.Controls.Add(this.comboBoxControlData);
            this.groupBoxControlData.Controls.Add(this.m_lblData);
            this.groupBoxControlData.Controls.Add(this.comboBoxControlElevation);
            this.groupBoxControlData.Controls.Add(this.checkBoxControlDepthsSign);
            this.groupBoxControlData.Controls.Add(this.labelControlElevation);
            this.groupBoxControlData.Name = "groupBoxControlData";
            this.groupBoxControlData.SeparatorLook = true;
            this.groupBoxControlData.TabStop = false;
            // 
            // collapsePanelButtonControlVerticalExtents
            // 
            resources.ApplyResources(this.collapsePanelButtonControlVerticalExtents, "collapsePanelButtonControlVerticalExtents");
            this.collapsePanelButtonControlVerticalExtents.CollapsePanel = this.collapsePanelControlVerticalExtents;
            this.collapsePanelButtonControlVerticalExtents.Name = "collapsePanelButtonControlVerticalExtents";
            // 
            // collapsePanelControlVerticalExtents
            // 
            resources.ApplyResources(this.collapsePanelControlVerticalExtents, "collapsePanelControlVerticalExtents");
            this.collapsePanelControlVerticalExtents.Controls.Add(this.groupBoxControlVerticalExtents);
            this.collapsePanelControlVerticalExtents.Name = "collapsePanelControlVerticalExtents";
            // 
            // groupBoxControlVerticalExtents
            // 
            resources.ApplyResources(this.groupBoxControlVerticalExtents, "groupBoxControlVerticalExtents");
            this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlBottomElevation);
            this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlTopElevation);
            this.groupBoxControlVerticalExtents.Controls.Add(label9);
            this.groupBoxControlVerticalExtents.Controls.Add(label8);
            this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlExtent);
            this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlExt);
            this.groupBoxControlVerticalExtents.Name = "groupBoxControlVerticalExtents";
            this.groupBoxControlVerticalExtents.TabStop = false;
            // 
            // labelControlBottomElevation
            // 
            resources.ApplyResources(this.labelControlBottomElevation, "labelControlBottomElevation");
            this.labelControlBottomElevation.Name = "labelControlBottomElevation";
            // 
            // labelControlTopElevation
            // 
            resources.ApplyResources(this.labelControlTopElevation, "labelControlTopElevation");
            this.labelControlTopElevation.Name = "labelControlTopElevation";
            // 
            // labelControlExtent
            // 
            resources.ApplyResources(this.labelControlExtent, "labelControlExtent");
            this.labelControlExtent.Name = "labelControlExtent";
            // 
            // labelControlExt
            // 
            resources.ApplyResources(this.labelControlExt, "labelControlExt");
            this.labelControlExt.Name = "labelControlExt";
            // 
            // labelControlDepths
            // 
            this.labelControlDepths.BuddyControl = this.comboBoxControlDepths;
            resources.ApplyResources(this.labelControlDepths, "labelControlDepths");
            this.labelControlDepths.Name = "labelControlDepths";
            // 
            // m_lblData
            // 
            this.m_lblData.BuddyControl = this.comboBoxControlData;
            resources.ApplyResources(this.m_lblData, "m_lblData");
            this.m_lblData.Name = "m_lblData";
            // 
            // labelControlElevation
            // 
            this.labelControlElevation.BuddyControl = this.comboBoxControlElevation;
            resources.ApplyResources(this.labelControlElevation, "labelControlElevation");
            this.labelControlElevation.Name = "labelControlElevation";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SECTION";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            pCellSizeXParameter.BuddyControl = this.editRealControlCellSizeX;
            pCellSizeXParameter.DefaultValue = -1.0E+32D;
            pCellSizeXParameter.HelpDescription = "(none)";
            pCellSizeXParameter.Name = "CELLSIZE_X";
            pCellSizeZParameter.BuddyControl = this.editRealControlCellSizeZ;
            pCellSizeZParameter.DefaultValue = -1.0E+32D;
            pCellSizeZParameter.HelpDescription = "(none)";
            pCellSizeZParameter.Name = "CELLSIZE_Z";
            pWindowStartParameter.BuddyControl = this.editRealControlStartPoint;
            pWindowStartParameter.DefaultValue = 0D;
            pWindowStartParameter.HelpDescription = "(none)";
            pWindowStartParameter.Name = "WINDOW_START";
            pWindowEndParameter.BuddyControl = this.editRealControlEndPoint;
            pWindowEndParameter.DefaultValue = 0D;
            pWindowEndParameter.HelpDescription = "(none)";
            pWindowEndParameter.Name = "WINDOW_END";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        pCellSizeXParameter,
        pCellSizeZParameter,
        pWindowStartParameter,
        pWindowEndParameter};
            pDataParameter.BuddyControl = this.comboBoxControlData;
            pDataParameter.DefaultValue = "";
            pDataParameter.HelpDescription = "(none)";
            pDataParameter.Name = "DATA";
            pTableParameter.BuddyControl = this.fileEditControlColourTable;
            pTableParameter.DefaultValue = "";
            pTableParameter.HelpDescription = "(none)";
            pTableParameter.Name = "TABLE";
            pColourParameter.BuddyControl = this.comboBoxControlColourMethod;
            pColourParameter.DefaultValue = "3";
            pColourParameter.HelpDescription = "(none)";
            pColourParameter.Name = "METHOD";
            pDisplayMethodParameter.BuddyControl = this.comboBoxControlDisplayMethod;
            pDisplayMethodParameter.DefaultValue = "MINCURV_GRIDDING";
            pDisplayMethodParameter.HelpDescription = "(none)";
            pDisplayMethodParameter.Name = "DISPLAY_METHOD";
            pGridParameter.BuddyControl = this.fileEditControlGrid;
            pGridParameter.DefaultValue = "";
            pGridParameter.HelpDescription = "(none)";
            pGridParameter.Name = "GRID";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        pDataParameter,
        pTableParameter,
        pColourParameter,
        pDisplayMethodParameter,
        pGridParameter};
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            pDepthSignParameter.BuddyControl = this.checkBoxControlDepthsSign;
            pDepthSignParameter.DefaultValue = 0;
            pDepthSignParameter.HelpDescription = "(none)";
            pDepthSignParameter.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        pDepthSignParameter};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            pDepthChannelParameter.BuddyControl = this.comboBoxControlDepths;
            pDepthChannelParameter.DefaultValue = "Depth";
            pDepthChannelParameter.HelpDescription = "(none)";
            pDepthChannelParameter.Name = "DEPTH_ARRAY_CHAN";
            pElevationChannelParameter.BuddyControl = this.comboBoxControlElevation;
            pElevationChannelParameter.DefaultValue = "Elevation";
            pElevationChannelParameter.HelpDescription = "(none)";
            pElevationChannelParameter.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        pDepthChannelParameter,
        pElevationChannelParameter};
            // 
            // labelControlCurrentLine
            // 
            resources.ApplyResources(this.labelControlCurrentLine, "labelControlCurrentLine");
            this.labelControlCurrentLine.Name = "labelControlCurrentLine";
            // 
            // labelControlLine
            // 
            resources.ApplyResources(this.labelControlLine, "labelControlLine");
            this.labelControlLine.Name = "labelControlLine";
            // 
            // collapsePanelButtonControlHorizontalExtents
            // 
            resources.ApplyResources(this.collapsePanelButtonControlHorizontalExtents, "collapsePanelButtonControlHorizontalExtents");
            this.collapsePanelButtonControlHorizontalExtents.CollapsePanel = this.collapsePanelControlHorizontalExtents;
            this.collapsePanelButtonControlHorizontalExtents.Name = "collapsePanelButtonControlHorizontalExtents";
            // 
            // collapsePanelControlHorizontalExtents
            // 
            resources.ApplyResources(this.collapsePanelControlHorizontalExtents, "collapsePanelControlHorizontalExtents");
            this.collapsePanelControlHorizontalExtents.Controls.Add(this.groupBoxControlHorizontalExtents);
            this.collapsePanelControlHorizontalExtents.Name = "collapsePanelControlHorizontalExtents";
            // 
            // groupBoxControlHorizontalExtents
            // 
            resources.ApplyResources(this.groupBoxControlHorizontalExtents, "groupBoxControlHorizontalExtents");
            this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControl4);
            this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlWindowLength);
            this.groupBoxControlHorizontalExtents.Controls.Add(this.editRealControlEndPoint);
            this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControl3);
            this.groupBoxControlHorizontalExtents.Controls.Add(this.editRealControlStartPoint);
            this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlStartPoint);
            this.groupBoxControlHorizontalExtents.Name = "groupBoxControlHorizontalExtents";
            this.groupBoxControlHorizontalExtents.TabStop = false;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControlWindowLength
            // 
            resources.ApplyResources(this.labelControlWindowLength, "labelControlWindowLength");
            this.labelControlWindowLength.Name = "labelControlWindowLength";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControlCurrentView
            // 
            resources.ApplyResources(this.labelControlCurrentView, "labelControlCurrentView");
            this.labelControlCurrentView.Name = "labelControlCurrentView";
            // 
            // collapsePanelButtonControlDisplayOptions
            // 
            resources.ApplyResources(this.collapsePanelButtonControlDisplayOptions, "collapsePanelButtonControlDisplayOptions");
            this.collapsePanelButtonControlDisplayOptions.CollapsePanel = this.collapsePanelControlDisplayOptions;
            this.collapsePanelButtonControlDisplayOptions.Name = "collapsePanelButtonControlDisplayOptions";
            // 
            // collapsePanelControlDisplayOptions
            // 
            resources.ApplyResources(this.collapsePanelControlDisplayOptions, "collapsePanelControlDisplayOptions");
            this.collapsePanelControlDisplayOptions.Controls.Add(this.groupBoxControlDisplayOptions);
            this.collapsePanelControlDisplayOptions.Name = "collapsePanelControlDisplayOptions";
            // 
            // groupBoxControlDisplayOptions
            // 
            resources.ApplyResources(this.groupBoxControlDisplayOptions, "groupBoxControlDisplayOptions");
            this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlMethod);
            this.groupBoxControlDisplayOptions.Controls.Add(this.comboBoxControlColourMethod);
            this.groupBoxControlDisplayOptions.Controls.Add(this.fileEditControlColourTable);
            this.groupBoxControlDisplayOptions.Controls.Add(this.m_lblColourTable);
            this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlGrid);
            this.groupBoxControlDisplayOptions.Controls.Add(this.fileEditControlGrid);
            this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlCellSizeZ);
            this.groupBoxControlDisplayOptions.Controls.Add(this.editRealControlCellSizeZ);
            this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlCellSizeX);
            this.groupBoxControlDisplayOptions.Controls.Add(this.editRealControlCellSizeX);
            this.groupBoxControlDisplayOptions.Controls.Add(this.btnAdvanced);
            this.groupBoxControlDisplayOptions.Name = "groupBoxControlDisplayOptions";
            this.groupBoxControlDisplayOptions.TabStop = false;
            // 
            // labelControlMethod
            // 
            this.labelControlMethod.BuddyControl = this.comboBoxControlColourMethod;
            resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
            this.labelControlMethod.Name = "labelControlMethod";
            // 
            // m_lblColourTable
            // 
            this.m_lblColourTable.BuddyControl = this.fileEditControlColourTable;
            resources.ApplyResources(this.m_lblColourTable, "m_lblColourTable");
            this.m_lblColourTable.Name = "m_lblColourTable";
            // 
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // labelControlCellSizeZ
            // 
            this.labelControlCellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
            resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
            this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
            // 
            // labelControlCellSizeX
            // 
            this.labelControlCellSizeX.BuddyControl = this.editRealControlCellSizeX;
            resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
            this.labelControlCellSizeX.Name = "labelControlCellSizeX";
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnAdvanced.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // labelControlDisplayMethod
            // 
            this.labelControlDisplayMethod.BuddyControl = this.comboBoxControlDisplayMethod;
            resources.ApplyResources(this.labelControlDisplayMethod, "labelControlDisplayMethod");
            this.labelControlDisplayMethod.Name = "labelControlDisplayMethod";
            // 
            // groupBoxControlDisplay
            // 
            resources.ApplyResources(this.groupBoxControlDisplay, "groupBoxControlDisplay");
            this.groupBoxControlDisplay.Name = "groupBoxControlDisplay";
            this.groupBoxControlDisplay.SeparatorLook = true;
            this.groupBoxControlDisplay.TabStop = false;
            // 
            // DisplayCrookedSectionData3D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.collapsePanelControlDisplayOptions);
            this.Controls.Add(this.collapsePanelButtonControlDisplayOptions);
            this.Controls.Add(this.labelControlDisplayMethod);
            this.Controls.Add(this.comboBoxControlDisplayMethod);
            this.Controls.Add(this.groupBoxControlDisplay);
            this.Controls.Add(this.labelControlCurrentView);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.collapsePanelControlVerticalExtents);
            this.Controls.Add(this.collapsePanelControlHorizontalExtents);
            this.Controls.Add(this.collapsePanelButtonControlHorizontalExtents);
            this.Controls.Add(this.groupBoxControlData);
            this.Controls.Add(this.labelControlCurrentLine);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.labelControlLineLength);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControlLine);
            this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_DisplayCrookedSectionData3D";
            this.Name = "DisplayCrookedSectionData3D";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControlData.ResumeLayout(false);
            this.groupBoxControlData.PerformLayout();
            this.collapsePanelControlVerticalExtents.ResumeLayout(false);
            this.groupBoxControlVerticalExtents.ResumeLayout(false);
            this.groupBoxControlVerticalExtents.PerformLayout();
            this.collapsePanelControlHorizontalExtents.ResumeLayout(false);
            this.groupBoxControlHorizontalExtents.ResumeLayout(false);
            this.groupBoxControlHorizontalExtents.PerformLayout();
            this.collapsePanelControlDisplayOptions.ResumeLayout(false);
            this.groupBoxControlDisplayOptions.ResumeLayout(false);
            this.groupBoxControlDisplayOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
