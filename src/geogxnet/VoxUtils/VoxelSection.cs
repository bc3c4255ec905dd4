/*
 * Builds section grids by slicing a voxel model and drives the whole run from a single dialog. In
 * the first mode, one vertical section is cut along a line. The line is picked on a plan map,
 * picked with the drill project slice tool, or read from stored settings in script mode. In the
 * second mode, one section is cut along each chosen database line, and each result is staged in a
 * temporary folder before being moved beside the output grid. Both modes share the colour table
 * built from the voxel and the optional hand-off to 3D display, and report back through the
 * VOXLINESECTIONGRID settings group. Run must call InitializeForm before Execute, because the
 * combo items and INI-bound values are set there.
 */
namespace Ixritra.GX.VoxUtils
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Ixritra.GX;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;

    [Translation("core", "GX/Voxel")]
    public class VoxelSection : BaseForm
    {
        /// <summary>
        /// Set in InitializeForm; when true, the interactive map line-selection item is left out of
        /// the lines combo.
        /// </summary>
        bool isArcGIS;
        /// <summary>
        /// True when the one-shot SUPPRESS_LOAD_TO_PROJECT setting was 1 at start-up; it stops new
        /// grids from being added to the project.
        /// </summary>
        bool suppressLoadToProject;
        private IContainer components;
        private FileEditControl m_FEditVoxel;
        private FileEditControl m_FEditGrid;
        private ComboBoxControl m_cmbEditLines;
        private ComboBoxControl m_cmbEditInterp;
        private EditRealControl m_EditCellSize;
        private LabelControl m_lblInterp;
        private LabelControl m_lblCellSize;
        private LabelControl m_lblGrid;
        private LabelControl m_lblVoxel;
        private LabelControl m_lblLineSelection;
        private PanelControl panelControl1;
        private ButtonControl btnOk;
        private ButtonControl btnCancel;
        /// <summary>
        /// Binds the dialog controls to the VOXLINESECTIONGRID settings group, so interactive and
        /// script runs read the same stored values.
        /// </summary>
        private INI ini;
        private LabelControl colorZonesLabel;
        private LabelControl m_lblMethod;
        private ComboBoxControl m_cmbMethod;
        private ColorZoneEditControl colorZones;
        private ToolTip toolTip;

        public VoxelSection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the native handle through to the base form; the controls are built exactly as in
        /// the parameterless constructor.
        /// </summary>
        public VoxelSection(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container, which owns the tooltip and INI component,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>Initializes the form with its initial settings.</summary>
        protected override void InitializeForm()
        {
            // Translation is bracketed by the grow calls so the form can widen while text is being
            // replaced; the matching end call is the last step of this method.
            this.StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            // suppress load to project setting
            //
            int suppressLoadToProjectSetting = GeoEngine.Core.GXNet.CSYS.iGetInt(this.ini.GroupName, "SUPPRESS_LOAD_TO_PROJECT");
            // Any value other than this one is taken as a real setting. It is applied once and
            // then overwritten with an empty string, so the suppression does not carry over to
            // later runs.
            if (suppressLoadToProjectSetting != -2147483647)
            {
                suppressLoadToProject = (suppressLoadToProjectSetting == 1);
                CSYS.SetString(this.ini.GroupName, "SUPPRESS_LOAD_TO_PROJECT", "");
            }

            // m_cmbMethod
            //
            m_cmbMethod.AddItem(this._("As last displayed"), TranslateForm._n("6"));
            // The stored item values are the codes that CreateVoxelZoneFile later parses as the
            // colour stretch method.
            m_cmbMethod.AddItem(this._("Default"), TranslateForm._n("0"));
            m_cmbMethod.AddItem(this._("Histogram equalization"), TranslateForm._n("3"));
            m_cmbMethod.AddItem(this._("Normal distribution"), TranslateForm._n("2"));
            m_cmbMethod.AddItem(this._("Linear"), TranslateForm._n("1"));
            m_cmbMethod.AddItem(this._("Log-linear"), TranslateForm._n("5"));

            // The ArcGIS check decides whether the map-picking item is offered. The drill item
            // depends on a drill project being loaded now, so the list can differ between runs.
            isArcGIS = GXUtilities.bIsArcGIS();

            // m_cmbEditLines
            //
            // ArcGIS doesn't support interactive line selection from a map
            if (!isArcGIS)
                m_cmbEditLines.AddItem(this._("Interactive - from map"), TranslateForm._n("I"));

            // only show drill project option if a project is loaded
            if (CDH.iHaveCurrent() != 0)
                m_cmbEditLines.AddItem(this._("Interactive - from drill project"), TranslateForm._n("H"));

            // other options
            //
            m_cmbEditLines.AddItem(this._("All lines - from current database"), TranslateForm._n("A"));
            // Execute tests only the first letter of the chosen value (I, H, A, S or D), so the
            // codes must stay distinct in their first character.
            m_cmbEditLines.AddItem(this._("Selected lines - from current database"), TranslateForm._n("S"));
            m_cmbEditLines.AddItem(this._("Displayed line - from current database"), TranslateForm._n("D"));

            // m_cmbEditInterp
            //
            m_cmbEditInterp.AddItem(this._("Linear"), TranslateForm._n("L"));
            // Execute maps N to interpolation mode 0 and every other value, L included, to 1.
            m_cmbEditInterp.AddItem(this._("Nearest"), TranslateForm._n("N"));

            // set control values as per the INI file
            ini.RefreshControls();

            // RefreshControls runs just above this, after every combo item exists, so the stored
            // INI codes can select matching items.
            this.EndGrowFormDuringTranslation();
        }

        
        /// <summary>Validates the dialogs content.</summary>
        /// <returns>true if the dialog is valid.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // No checks of its own are added; the result is whatever the base form's validation
            // returns.
            bool bSuccess = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bSuccess = false;

            return bSuccess;
        }


        /// <summary>Runs the dialog code.</summary>
        [CGX("")]
        public void Run()
        {
            // Starts as OK so that script runs, which never show the dialog, still reach Execute.
            DialogResult dr = System.Windows.Forms.DialogResult.OK;
            try
            {
                // Any failure while building the form aborts with the localized title before
                // Execute can run.
                InitializeForm();
                // when running interactive, show the dialog
                //
                if (1 == CSYS.iInteractive())
                    dr = this.ShowDialog();
                // when running as a script, control values are taken from the INI file
                else
                    ini.RefreshControls();
            }
            catch (Exception ex)
            {
                CSYS.Abort(string.Format(this._("Failed to initialize the \"Extract section grids from voxel along lines\" GX ({0})"), ex.Message));
            }

            // Cancel in the dialog skips Execute. Exceptions from Execute with an empty message
            // end the run without calling Abort.
            if (dr == DialogResult.OK)
            {
                try
                {
                    // Run the code
                    //
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }


        /// <summary>Run the GX code</summary>
        private void Execute()
        {
            // Validation runs again here without the error provider, because script runs never go
            // through the OK button.
            string strINIError = string.Empty;
            if (!bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            string strLineSymb = "";
            string strSlice = "";
            string strVolume = "";
            string strDir = "";
            string strBase = "";
            string strExt = "";
            string strMask = "";

            string strITR = "";
            string strView = "";

            double rXMin = 0.0, rYMin = 0.0;
            double rXMax = 0.0, rYMax = 0.0;
            int iDummy = 0, iUsed = 0;
            int iSlice = 0;

            // get the dialog box results
            //
            string strVoxel = this.m_FEditVoxel.strFilePath();
            string strGrid = m_FEditGrid.strFilePath();
            string strSelectedLines = m_cmbEditLines.strGetValue();            
            double rCellSize = m_EditCellSize.dGetValue();
            string strEditInterp = m_cmbEditInterp.strGetValue();
            // Only a case-insensitive N selects mode 0; an empty or unknown value falls to 1.
            int iEditInterp = (0 == String.Compare(strEditInterp, "N", true)) ? 0 : 1;

            // prep strSelectedLines so we don't have to re-test
            if (strSelectedLines.Length > 0)
                strSelectedLines = strSelectedLines.ToUpper();

            // The voxel handle opened here is used by both slicing modes and by
            // CreateVoxelZoneFile.
            CVOX hVox = CVOX.Create(strVoxel); 

            // check if this is a lithology model, or a color model
            //
            if (hVox.iIsThematic() == 1)
            {
                // Thematic voxels override the user's interpolation choice and are always sliced
                // with mode 0.
                string strMessage = this._("Extracting grids from lithology voxels is not recommended.\r\nGrid values correspond to indices in the properties table.\r\nUsing nearest-neighbour interpolation.");
                CSYS.DisplayMessage(this._("Section Grids from Voxel"), strMessage);
                iEditInterp = 0;
            }

            // Only the first letter of the line selection picks the single-section branch; H also
            // needs a drill project, which is checked again later.
            bool bInteractiveMapLineSelection = false;
            bool bInteractiveDrillLineSelection = false;
            if (strSelectedLines.Length > 0)
            {
                if (strSelectedLines.Substring(0, 1) == "I")
                    bInteractiveMapLineSelection = true;
                else if (strSelectedLines.Substring(0, 1) == "H")
                    bInteractiveDrillLineSelection = true;
            }

            // Grids go to 3D display only when a named view exists in the current map and that
            // view opens as 3D.
            bool bDisplayGridsIn3D = false;

            // are we displaying 3D?
            if (CEMAP.iHaveCurrent() == 1)
            {
                CEMAP hMap = CEMAP.Current();

                CMAP hMapMem = null;
                try
                {
                    hMapMem = hMap.Lock();

                    // Interactive runs save the current 3D view name for later script runs. Script
                    // runs use the saved name first, then fall back to the current map's 3D view.
                    if (CSYS.iInteractive() != 0)
                    {
                        // set this as part of the defaults
                        if (1 == hMap.iIs3DView())
                        {
                            // get 3d 
                            hMap.IGet3DViewName(ref strView);
                            CSYS.SetString("VOXLINESECTIONGRID", "VIEW", strView);
                        }
                    }
                    else
                    {
                        CSYS.GtString("VOXLINESECTIONGRID", "VIEW", ref strView);
                        if (strView.Length == 0 && hMap.iIs3DView() == 1)
                        {
                            hMap.IGet3DViewName(ref strView);
                        }
                    }

                    if (strView.Length > 0 && hMapMem.iExistView(strView) == 1)
                    {
                        CMVIEW hMapView = CMVIEW.Create(hMapMem, strView, 2);
                        if (hMapView.iIsView3D() == 1)
                            bDisplayGridsIn3D = true;

                        hMapView.Dispose();
                    }
                }
                finally
                {
                    // The map is unlocked in the finally block, so a failing view lookup cannot
                    // leave it locked.
                    if (hMapMem != null)
                        hMap.UnLock();
                }
            }

            // the IPJ of the voxel
            //
            CIPJ hTargetIPJ = CIPJ.Create();
            // The voxel's coordinate system is the target for every conversion below and the
            // source for the section projection.
            hVox.GetIPJ(hTargetIPJ);

            // create the colour zone file for the grids
            string strVoxelITRFile = CreateVoxelZoneFile(hVox, strGrid); 

            // The output path is split once here. The per-line branch rebuilds names from these
            // parts, so every grid keeps the output folder, extension and qualifiers.
            CSTR.IFileNamePart(strGrid, ref strVolume, (int)CSTR_FILE_PART.VOLUME);
            CSTR.IFileNamePart(strGrid, ref strDir, (int)CSTR_FILE_PART.DIRECTORY);
            CSTR.IFileNamePart(strGrid, ref strBase, (int)CSTR_FILE_PART.NAME);
            CSTR.IFileNamePart(strGrid, ref strExt, (int)CSTR_FILE_PART.EXTENSION);
            CSTR.IFileNamePart(strGrid, ref strMask, (int)CSTR_FILE_PART.QUALIFIERS);
            // The GI extension is the grid extension with .gi appended, for example grd becomes
            // grd.gi.
            string strExtGI = string.Format("{0}.gi", strExt);

            // if we are in a single section along map lines...
            //
            if (bInteractiveMapLineSelection || bInteractiveDrillLineSelection)
            {
                // These end points are first filled in the picking or stored coordinate system and
                // then converted to voxel coordinates before any use.
                double rX0 = 0.0;
                double rY0 = 0.0;
                double rX1 = 0.0;
                double rY1 = 0.0;

                double rCellSizeX = 0.0;
                double rCellSizeY = 0.0;

                double rNativeX0 = 0.0;
                double rNativeY0 = 0.0;
                double rNativeZ0 = 0.0;

                double rNativeX1 = 0.0;
                double rNativeY1 = 0.0;

                double rMaxDepth = 0.0;
                
                // The voxel call below overwrites these placeholders with its full XYZ extent.
                // Only Z is used as-is; in the drill case X and Y are reprojected.
                double rMinXLimit = - (double)1e32;
                double rMinYLimit = - (double)1e32;
                double rMinZLimit = - (double)1e32;

                double rMaxXLimit = - (double)1e32;
                double rMaxYLimit = - (double)1e32;
                double rMaxZLimit = - (double)1e32;

                // The native origin from GetSimpleLocation anchors the cell snapping below, and
                // rMaxDepth supplies the default vertical cell size.
                hVox.GetLimitsXYZ(ref rMinXLimit, ref rMinYLimit, ref rMinZLimit, ref rMaxXLimit, ref rMaxYLimit, ref rMaxZLimit);
                hVox.GetSimpleLocation(ref rNativeX0, ref rNativeY0, ref rNativeZ0, ref rNativeX1, ref rNativeY1, ref rMaxDepth);

                // Script runs skip both pickers and read the end points from stored settings
                // instead.
                if (CSYS.iInteractive() != 0)
                {
                    if (bInteractiveMapLineSelection)
                    {
                        string strPlanMap = "";
                        CSYS.GtString("VOXLINESECTIONGRID", "PLAN_MAP", ref strPlanMap);
                        
                        // The last plan map path is offered as the default and saved again after
                        // use. Closing the file chooser cancels the run.
                        if (PathUI.bFileOpen(null, this._("Choose Plan Map to Define Profile"), FileFilters.CMAP, strPlanMap, ref strPlanMap))
                        {
                            CEMAP hDefineLocMap = null;
                            // The map that was current before loading the plan map is remembered
                            // so it can be made current again after the pick.
                            bool bMapFoundCurrent = (CEMAP.iHaveCurrent() == 1);
                            if (bMapFoundCurrent)
                                hDefineLocMap = CEMAP.Current();

                            CSYS.SetString("VOXLINESECTIONGRID", "PLAN_MAP", strPlanMap);
                            CEMAP hMap = CEMAP.Load(strPlanMap);
                            hMap.iSetCurrentView("*Data");
                            // A return of 1 from the line pick makes the earlier map current again
                            // and cancels the run.
                            if (hMap.iGetLine(this._("Define Where to Extract the Slice Through the Voxel."), ref rX0, ref rY0, ref rX1, ref rY1) == 1)
                            {
                                if (bMapFoundCurrent)
                                    hDefineLocMap.MakeCurrent();
                                CSYS.Cancel();
                            }
                            CMAP hMapMem = hMap.Lock();
                            // The picked points are in the Data view's user projection, which is
                            // read here and then used to convert them into the voxel's system.
                            CMVIEW hView = CMVIEW.Create(hMapMem, "*Data", (int)CMVIEW_OPEN.READ);
                            CIPJ hMapIPJ = CIPJ.Create();
                            hView.GetUserIPJ(hMapIPJ);
                            hView.Dispose();
                            hMap.SetRedrawFlag(0);
                            hMap.UnLock();

                            CPJ hVoxToMapPJ = CPJ.CreateIPJ(hMapIPJ, hTargetIPJ);

                            hVoxToMapPJ.ConvertXY(ref rX0, ref rY0);
                            hVoxToMapPJ.ConvertXY(ref rX1, ref rY1);

                            if (bMapFoundCurrent)
                                hDefineLocMap.MakeCurrent();
                        }
                        else
                        {
                            CSYS.Cancel();
                        }
                    }
                    else // interactive drill selection
                    {
                        if (CDH.iHaveCurrent() == 0)
                            CSYS.Abort(this._("You must have a drill project loaded to use this method."));

                        CDH hDrill = CDH.Current();

                        // get the IPJ for the drill project
                        //
                        CIPJ hDrillIPJ = CIPJ.Create();
                        hDrill.GetIPJ(hDrillIPJ);
                        CPJ hVoxToDrillPJ = CPJ.CreateIPJ(hDrillIPJ, hTargetIPJ);
                        // Two conversions are set up, one for each direction: voxel limits go into
                        // drill coordinates for the tool, and the picked ends come back into voxel
                        // coordinates.
                        CPJ hLimitsToDrillPJ = CPJ.CreateIPJ(hTargetIPJ, hDrillIPJ);

                        // convert the voxel limits to the drill proj coordinates
                        hLimitsToDrillPJ.ProjectBoundingRectangle(ref rMinXLimit, ref rMinYLimit,
                                                                ref rMaxXLimit, ref rMaxYLimit);
                        
                        // define the slice locations in drill proj coordinates
                        //
                        int iResult = hDrill.iSliceSelectionToolGUI(rMinXLimit, rMinYLimit,
                                            rMinXLimit, rMaxYLimit, rMaxXLimit, rMaxYLimit,
                                            rMaxXLimit, rMinYLimit, ref rX0, ref rY0, ref rX1, ref rY1);

                        // The slice tool gets the four corners of the reprojected voxel rectangle
                        // in order: min X/min Y, min X/max Y, max X/max Y, max X/min Y. A result
                        // of -1 cancels the run.
                        if (iResult == -1)
                            CSYS.Cancel();

                        // convert the line ends to the voxel CS
                        hVoxToDrillPJ.ConvertXY(ref rX0, ref rY0);
                        hVoxToDrillPJ.ConvertXY(ref rX1, ref rY1);
                    }
                }
                else // non-interactive selection
                {
                    // If any of the four stored coordinates still holds -1e32, the script run
                    // aborts instead of slicing along an undefined line.
                    rX0 = CSYS.rGetReal("VOXLINESECTIONGRID", "X0");
                    rY0 = CSYS.rGetReal("VOXLINESECTIONGRID", "Y0");
                    rX1 = CSYS.rGetReal("VOXLINESECTIONGRID", "X1");
                    rY1 = CSYS.rGetReal("VOXLINESECTIONGRID", "Y1");
                    if (rX0 == -1e32 || rY0 == -1e32 || rX1 == -1e32 || rY1 == -1e32)
                        CSYS.Abort(this._("The line end locations must be defined when running this method as a script."));
                }

                // mid way through section (for origin)
                double rSliceX = (rX0 + rX1) / 2.0;
                // The midpoint becomes the section origin. Axis-aligned strikes later zero one of
                // its coordinates.
                double rSliceY = (rY0 + rY1) / 2.0;

                // calculate the strike angle
                bool bNonZeroSliceDims = false;
                // Strike is measured clockwise from north in degrees. For example, (0,0) to (0,10)
                // gives 90 - 90 = 0, and (0,0) to (10,0) gives 90 - 0 = 90.
                double rStrike = 90.0 - (180.0 / Math.PI) * Math.Atan2(rY1 - rY0, rX1 - rX0);

                // calculate estimated cell sizes to use on the output grid
                hVox.GetGridSectionCellSizes(rStrike, ref rCellSizeX, ref rCellSizeY);

                // if editing a cell size, use the editted value
                if (rCellSize != -1e+32)
                {
                    // A typed cell size replaces both estimated sizes and turns off the rMaxDepth
                    // vertical default below.
                    rCellSizeX = rCellSize;
                    rCellSizeY = rCellSize;
                    bNonZeroSliceDims = true;
                }
                double rStrikeAngleInRadians = rStrike * Math.PI / 180.0;
                bool bNonZeroStrikeExtents = false;

                // When the strike is close to east-west, the X ends snap outward to the voxel's
                // native cell grid. For example, origin 100, cell 25, X from 160 to 240 gives
                // floor(2.4)=2 → 150 and ceil(5.6)=6 → 250.
                if (Math.Abs(Math.Cos(rStrikeAngleInRadians)) < 0.001)
                {
                    // rounds the section length down/up to the nearest cell size
                    rX0 = rNativeX0 + rCellSizeX * Math.Floor((rX0 - rNativeX0) / rCellSizeX);
                    rX1 = rNativeX0 + rCellSizeX * Math.Ceiling((rX1 - rNativeX0) / rCellSizeX);
                }
                else if (Math.Abs(Math.Sin(rStrikeAngleInRadians)) < 0.001)
                {
                    // rounds the section length down/up to the nearest cell size
                    rX0 = rNativeY0 + rCellSizeY * Math.Floor((rY0 - rNativeY0) / rCellSizeY);
                    // Near north-south, the Y ends are snapped the same way but stored in rX0 and
                    // rX1, which the slice uses as its horizontal range. The horizontal cell size
                    // then follows the Y size.
                    rX1 = rNativeY0 + rCellSizeY * Math.Ceiling((rY1 - rNativeY0) / rCellSizeY);
                    rCellSizeX = rCellSizeY;
                }
                else
                    bNonZeroStrikeExtents = true;


                // if using a default cell size, use the maximum sample interval in Z of the voxel
                if (!bNonZeroSliceDims && rMaxDepth != -1e32)
                    rCellSizeY = rMaxDepth;

                // make a copy of the voxel IPJ... we're going to make this a section
                CIPJ hSectionIPJ = CIPJ.Create();
                // The section projection starts as a copy of the voxel's and is then turned into a
                // vertical section through the line's midpoint.
                hTargetIPJ.Copy(hSectionIPJ);

                // calculate the length of the grid
                double rHorzDist = Math.Abs((rX1 - rX0));

                // Exactly 90 or 0 keeps the snapped axis length and zeroes one origin coordinate.
                // Any other strike uses the full Euclidean length of the picked line.
                if (rStrike == 90.0)
                    rSliceX = 0.0;
                else if (rStrike == 0.0)
                    rSliceY = 0.0;
                else
                    rHorzDist = Math.Sqrt((rX1 - rX0) * (rX1 - rX0) + (rY1 - rY0) * (rY1 - rY0));

                // define the section IPJ
                hSectionIPJ.SetSectionView(rSliceX, rSliceY, 0.0, rStrike, 0.0);

                // the column height; we're taking a vertical slice of the voxel
                rY0 = rMinZLimit;
                // From here on, rY0 and rY1 hold the voxel's Z range, which becomes the vertical
                // extent of the section.
                rY1 = rMaxZLimit;

                // calculate the number of columns and rows to output
                int iCols = ((int)Math.Ceiling(rHorzDist / rCellSizeX + 1));
                // Both counts include the end node. For example, a 100-unit length with cell 25
                // gives ceil(4+1)=5 columns, and Z from -500 to 0 with cell 50 gives ceil(10+1)=11
                // rows.
                int iRows = ((int)Math.Ceiling((rY1 - rY0) / rCellSizeY + 1));

                // For oblique lines the grid starts half its length left of the midpoint origin,
                // rounded up. For example, a 141.4 length starts at -71.
                if (bNonZeroStrikeExtents)
                    rX0 = -Math.Ceiling(rHorzDist / 2.0);

                hVox.SliceIPJ(strGrid, hSectionIPJ, iEditInterp,
                                    rX0, rY0,
                                    rCellSizeX, rCellSizeY, iCols, iRows);

                // The statistic is checked to decide whether the slice hit any voxel data before
                // the grid is kept.
                CIMU.GridStatExt(strGrid, 1, ref iDummy, ref iUsed,
                                 ref rXMin, ref rXMax, ref rYMin, ref rYMax);
                
                // if no data was found, delete the files
                if (iDummy == 0)
                {
                    // An empty result removes both the grid and its GI file before aborting, so no
                    // empty output is left behind.
                    if (CSYS.iFileExist(strGrid) == 1)
                    {
                        CSYS.iDeleteFile(strGrid);
                        CSYS.iDeleteGIFile(strGrid);
                    }

                    string strZeroMessage = this._("The selected path did not intersect any valid data in the voxel.");
                    CSYS.Abort(strZeroMessage);
                }

                // Display the grids in 3D if necessary
                if (bDisplayGridsIn3D)
                    DisplayGridsIn3D(strVoxelITRFile, strView, strGrid, m_cmbMethod.strGetValue());
                else if (CSYS.iScript() != 1 && !suppressLoadToProject)
                    CPROJ.iAddDocument(strGrid, TranslateForm._n("Grid"), 1);
            }
            else
            {
                // -1e32 means no exaggeration is known yet. SetVerticalExaggeration ignores this
                // value, so the first grid is added unchanged.
                double verticalExaggeration = -1.0e32;

                CEDB hCurrent = CEDB.Current();
                string lineName = "";

                // For the displayed-line option, interactive runs save the current line name for
                // script reuse. Script runs must have that saved name.
                if (strSelectedLines.Length > 0 && strSelectedLines.Substring(0, 1) == "D")
                {
                    if (1 == CSYS.iInteractive())
                    {
                        hCurrent.IGetCurLine(ref lineName);
                        CSYS.SetString("VOXLINESECTIONGRID", "GROUP", lineName);
                    }
                    else
                    {
                        CSYS.GtString("VOXLINESECTIONGRID", "GROUP", ref lineName);
                        if (String.IsNullOrEmpty(lineName))
                            CSYS.Abort(this._("the VOXLINESECTIONGRID.GROUP parameter must be defined when running in script mode."));
                    }
                }

                // The database stays locked for the whole loop and is unlocked only after the last
                // line.
                CDB hMemDB = hCurrent.Lock();

                CLST hLST = CLST.Create(128);

                // The first letter picks the list: A for all lines, D for the one named line,
                // anything else for the selection. An empty choice also falls back to the
                // selection.
                if (strSelectedLines.Length > 0)
                {
                    // get the Line List
                    if (strSelectedLines.Substring(0, 1) == "A") // All lines
                        hMemDB.LineLST(hLST);
                    else if (strSelectedLines.Substring(0, 1) == "D") // Displayed line (Current line)
                    {
                        int iItem = hMemDB.FindSymb(lineName, (int)CDB_COORD_TYPE.LINE);
                        hLST.AddSymbItem(lineName, iItem);
                    }
                    else // Must be Selected Lines
                        hMemDB.SelectedLineLST(hLST);
                }
                else // default to using selected lines
                    hMemDB.SelectedLineLST(hLST);

                // line list needs at least one line!
                if (hLST.iSize() == 0)
                    CSYS.Abort(this._("No lines are selected in the current database."));

                // get the current X and Y channel names
                int iXChan = hMemDB.GetXYZChanSymb((int)CDB_XYZ.X);
                // The coordinate channels are looked up once, and a missing X or Y channel aborts
                // before any line is sliced.
                int iYChan = hMemDB.GetXYZChanSymb((int)CDB_XYZ.Y);

                if (iXChan == -1) CSYS.Abort(this._("The current X channel was not found in the current database."));
                if (iYChan == -1) CSYS.Abort(this._("The current Y channel was not found in the current database."));

                // Lock the coordinate channels as we scroll through the line list
                //
                hMemDB.LockSymb(iXChan, (int)CDB_ARRAY_INDEX.FIRST, (int)CDB_ARRAY_INDEX.ALL);
                // Both channels stay locked for the whole loop and are unlocked together with the
                // database at the end.
                hMemDB.LockSymb(iYChan, (int)CDB_ARRAY_INDEX.FIRST, (int)CDB_ARRAY_INDEX.ALL);

                // iStatsFailed records whether any line produced no usable grid. iSlice counts the
                // grids kept and decides how each one joins the output list.
                int iStatsFailed = 0;
                string strImageList = "";

                CSYS.Progress(1);
                CSYS.ProgName(this._("Gridding"), 1);

                int iLineSymb = -1;
                

                // The count is read once before the loop starts. Each pass updates the progress
                // bar and honours a stop request before doing any work.
                for (int iLineIndex = 0, iLineCount = hLST.iSize(); iLineIndex < iLineCount; iLineIndex++)
                {
                    // get the line's STRsymb from the LST (and the index in the database while we're at it)
                    hLST.GtSymbItem(iLineIndex, ref strLineSymb, ref iLineSymb);

                    // refresh the progress bar
                    string strProg = string.Format(this._("Slicing line {0}"), (object)strLineSymb);
                    CSYS.ProgName(strProg, 0);
                    CSYS.ProgUpdateL(iLineIndex, iLineCount);

                    if (CSYS.iCheckStop() == 1)
                        CSYS.Cancel();

                    // use the line name to generate an output image filename
                    string strModGrid = string.Format("{0}_{1}", strBase, strLineSymb);
                    // Each output is named base_line in the output folder. For example, base sec
                    // and line L10 give sec_L10 with the chosen extension and qualifiers.
                    CSTR.IFileCombineParts(strVolume, strDir, strModGrid, strExt, strMask, ref strSlice);

                    CSTR.IFileCombineParts(strVolume, strDir, strModGrid, strExtGI, "", ref strITR);

                    string strTempDir = "";
                    
                    try
                    {
                        // generate a unique temporary directory name to work in
                        CSYS.ITempFileName(TranslateForm._n("VoxSlicer"), ref strTempDir);

                        // A trailing backslash is added so the folder can be used as a path
                        // prefix. A leftover folder with the same name is removed before a fresh
                        // one is made.
                        strTempDir = string.Format(@"{0}\", strTempDir);

                        // delete the temporary directory if it exists
                        if (System.IO.Directory.Exists(strTempDir))
                            System.IO.Directory.Delete(strTempDir, true);

                        // make the temporary directory
                        System.IO.Directory.CreateDirectory(strTempDir);

                        // The output path is redirected into the temporary folder, so the section
                        // call writes there first. Both cell sizes receive the dialog value
                        // exactly as entered.
                        string strTempSLice = strSlice; // copy of output path to transform to the temp path
                        CSYS.ITransferPath(strTempDir, ref strTempSLice);
                        
                        // create the voxel section along the line
                        CDU.VoxelSection(hMemDB, iLineSymb, iXChan, iYChan, hVox, 
                            strTempSLice, rCellSize, rCellSize, iEditInterp);

                        // generate stats on the output slice .. we're looking for # pts used
                        if (CSYS.iFileExist(strTempSLice) == 0)
                            iDummy = 0;
                        else
                            CIMU.GridStatExt(strTempSLice, 1, ref iDummy, ref iUsed, ref rXMin, ref rXMax, ref rYMin, ref rYMax);

                        // A missing file counts as no data. Only grids with data are moved out of
                        // the temporary folder and counted.
                        if (iDummy > 0)
                        {
                            // Every file in the temporary folder is moved beside the final grid,
                            // replacing files of the same name, so files written with the grid
                            // travel with it.
                            string[] iFiles = System.IO.Directory.GetFiles(strTempDir);

                            foreach (string file in iFiles)
                            {
                                string outputFile = file;
                                CSYS.ITransferPath(strSlice, ref outputFile);

                                if (System.IO.File.Exists(outputFile))
                                    System.IO.File.Delete(outputFile);

                                System.IO.File.Move(file, outputFile);
                            }

                            // refresh GI file
                            CIMG.RefreshGI(strSlice);

                            // append grid names to a string buffer we'll pass back to the UI
                            if (iSlice == 0)
                                CSTR.IFileCombineParts(strVolume, strDir, strModGrid, strExt, "", ref strImageList);
                            else
                            {
                                // After the first grid, each entry is added as a bar followed by
                                // the bare name and extension. For two lines the list is the first
                                // grid's full path, a bar, then the second grid's bare name.
                                strImageList = string.Format("{0}|", strImageList);

                                // The bare name is built in its own variable, so strSlice keeps
                                // the full path for the steps below.
                                string strBareSlice = "";
                                CSTR.IFileCombineParts("", "", strModGrid, strExt, "", ref strBareSlice);

                                strImageList += strBareSlice;
                            }

                            // Project loading is skipped when the grids go to 3D, in script mode,
                            // or when suppression is on.
                            if (!bDisplayGridsIn3D)
                            {
                                if (CSYS.iScript() != 1 && !suppressLoadToProject)
                                {
                                    // The exaggeration read back from the previous grid is applied
                                    // before this one is added. Each new grid's value is then read
                                    // back for the next line.
                                    SetVerticalExaggeration(strSlice, verticalExaggeration);
                                    CPROJ.iAddDocument(strSlice, TranslateForm._n("Grid"), 1);
                                    verticalExaggeration = GetVerticalExaggeration(strSlice);
                                }
                            }

                            iSlice++;
                        }
                        else
                            iStatsFailed = 1;
                    }
                    finally
                    {
                        // The temporary folder is removed even when a line fails, so no leftover
                        // folders build up from run to run.
                        if (!String.IsNullOrEmpty(strTempDir) && System.IO.Directory.Exists(strTempDir))
                            System.IO.Directory.Delete(strTempDir, true);
                    }
                }

                // The qualifiers are added once, in parentheses, after the whole list.
                if (iSlice > 0)
                    strImageList = string.Format("{0}({1})", strImageList, strMask);

                CSYS.Progress(0);

                // The warning about skipped lines appears only in interactive runs; script runs
                // carry on silently.
                if (CSYS.iInteractive() == 1)
                {
                    if (iStatsFailed == 1)
                    {
                        string strZeroMessage = this._("One or more grids were not created either because they were created outside the voxel volume, because they intersected no valid data, or because the selected line was empty.");
                        CSYS.DisplayMessage(this._("Section grids"), strZeroMessage);
                    }
                }

                if (iSlice > 0)
                {
                    // Display the grids in 3D if necessary
                    if (bDisplayGridsIn3D)
                        DisplayGridsIn3D(strVoxelITRFile, strView, strImageList, "0");

                    // the output image list (PJ friendly - put it in a variable, we need it again later)...
                    CSYS.SetString("VOXLINESECTIONGRID", "OUTPUT_GRIDS", strImageList);
                    // The grid list and the colour table path are published in the settings group,
                    // so later steps can find them.
                    CSYS.SetString("VOXLINESECTIONGRID", "OUTPUT_ITR", strVoxelITRFile);
                }

                // The channel locks are released before the database lock that was taken ahead of
                // the loop.
                hMemDB.UnLockSymb(iXChan);
                hMemDB.UnLockSymb(iYChan);
                hCurrent.UnLock();
            }
        }

        /// <summary>
        /// The -1e32 check skips the write for the first grid, when no exaggeration is known yet.
        /// </summary>
        private void SetVerticalExaggeration(string strGrid, double verticalExaggeration)
        {
            if (verticalExaggeration != -1e32)
            {
                using (CIMG hGrid = CIMG.CreateFile(-32767, strGrid, (int)CIMG_FILE.READORWRITE))
                {
                    hGrid.SetRealParameter(TranslateForm._n("VERTICAL_EXAGGERATION"), verticalExaggeration);
                }
            }
        }

        private double GetVerticalExaggeration(string strGrid)
        {
            // The grid is opened read-only and the stored VERTICAL_EXAGGERATION parameter is
            // returned, which the loop then carries on to the next grid.
            using (CIMG hGrid = CIMG.CreateFile(-32767, strGrid, (int)CIMG_FILE.READONLY))
            {
                return hGrid.rGetRealParameter(TranslateForm._n("VERTICAL_EXAGGERATION"));
            }
        }

        /// <summary>
        /// Parameters are passed to the 3D display through the GRIDIMG3D settings group. The grid
        /// argument may be a single path or the bar-separated list built in Execute.
        /// </summary>
        private void DisplayGridsIn3D(string strITR, string str3DView, string strFiles, string method)
        {
            CSYS.SetString("GRIDIMG3D", "GRID",  strFiles);
            CSYS.SetString("GRIDIMG3D", "METHOD",  method);
            CSYS.SetString("GRIDIMG3D", "VIEW",  str3DView);
            CSYS.SetString("GRIDIMG3D", "TABLE",  strITR);

            // Interactive mode is switched off around the call, so the display runs from the
            // settings just written, and the previous mode is then put back.
            int iInteractive = CSYS.iInteractive();
            CSYS.SetInteractive(0);

            CSYS.iRunGX(this, "gridimg3d.gx");

            CSYS.SetInteractive(iInteractive);
        }

        /// <summary>
        /// The return value is the chosen table unchanged when it already has a zone model.
        /// Otherwise a new zone file is built from the voxel statistics and saved beside the output
        /// grid with an itr extension, and its path is returned.
        /// </summary>
        private string CreateVoxelZoneFile(CVOX hVOX, string strGrid)
        {
            CST hSTX = null;
            CITR hITR = null;
            CBF hBF = null;
            String strITRFile = string.Empty;

            try
            {
                hSTX = CST.Create();

                hVOX.CalcStats(hSTX);
                hSTX.Histogram(1024);
                // Statistics are gathered, a 1024-bin histogram is set up, and the voxel is passed
                // through again so the histogram collects values as well.
                hVOX.CalcStats(hSTX);

                // colour table from the dialog, else from the global settings
                strITRFile = colorZones.ZoneFile;

                // When the dialog has no table and the global lookup returns 1, the name becomes
                // colour.tbl; otherwise the lookup's own result is kept.
                if (strITRFile.Length == 0 && CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strITRFile) == 1)
                    strITRFile = TranslateForm._n("colour.tbl");

                // Create the ITR from the colour table.
                //

                string strVolume = string.Empty;
                string strDir = string.Empty;
                string strBase = string.Empty;

                hITR = CITR.CreateFile(strITRFile);
                if (hITR.iGetZoneModelType() == (int)CITR_ALGORITHM.NONE)
                {
                    int iStretchType;
                    // A method code that does not parse as an integer falls back to the histogram
                    // algorithm.
                    if (!Int32.TryParse(m_cmbMethod.strGetValue(), out iStretchType))
                        iStretchType = (int)CITR_ALGORITHM.HISTOGRAM;

                    double rTemp1 = hSTX.rGetInfo((int)CST_INFO.AVE_MIN);
                    double rTemp2 = hSTX.rGetInfo((int)CST_INFO.AVE_MAX);

                    // Linear and log-linear use the average minimum and maximum. Normal uses the
                    // symmetric mean and standard deviation. Any other code, including the
                    // fallback, builds equal-area zones from a freshly filled histogram.
                    if (iStretchType == (int)CITR_ALGORITHM.LINEAR)
                        hITR.Linear(rTemp1, rTemp2, -1e32);
                    else if (iStretchType == (int)CITR_ALGORITHM.LOGLINEAR)
                        hITR.LogLinear(rTemp1, rTemp2, -1e32);
                    else if (iStretchType == (int)CITR_ALGORITHM.NORMAL)
                    {
                        double rSymMean = hSTX.rGetInfo((int)CST_INFO.SYM_MEAN);
                        double rSymSD = hSTX.rGetInfo((int)CST_INFO.SYM_STD_DEV);
                        hITR.Normal(rSymMean, rSymSD, 1.0, -1e32);
                    }
                    else
                    {
                        hSTX.Histogram(1024);
                        hVOX.CalcStats(hSTX);
                        hITR.EqualArea(hSTX, -1e32);
                    }

                    CSTR.IFileNamePart(strGrid, ref strVolume, (int)CSTR_FILE_PART.VOLUME);
                    CSTR.IFileNamePart(strGrid, ref strDir, (int)CSTR_FILE_PART.DIRECTORY);
                    CSTR.IFileNamePart(strGrid, ref strBase, (int)CSTR_FILE_PART.NAME);

                    // The new table takes the output grid's folder and base name, so each output
                    // grid has a matching colour file.
                    CSTR.IFileCombineParts(strVolume, strDir, strBase, TranslateForm._n("itr"), "", ref strITRFile);

                    hBF = CBF.Create(strITRFile, (int)CBF_OPEN_MODE.READWRITE_NEW);
                    hITR.Serial(hBF);
                    hBF.SetDestroyStatus(0);

                    hBF.Dispose();
                    hBF = null;
                }
            }
            finally
            {
                // All handles are released in the finally block. hBF is set to null after its
                // dispose above, so it is never disposed twice.
                if (hSTX != null)
                    hSTX.Dispose();

                if (hITR != null)
                    hITR.Dispose();

                if (hBF != null)
                    hBF.Dispose();
            }

            return strITRFile;
        }

        /// <summary>
        /// Invalid input sets the result to None, which overrides the button's OK result and keeps
        /// the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Writing the control values to the INI before the dialog closes lets Execute and
                // later script runs read them.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // On error the message is shown, the pending error is cleared, and the dialog
                // stays open.
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Binds the INI group VOXLINESECTIONGRID to seven controls with these defaults: INTERP L,
        /// LINES I, COLOUR_METHOD 0, CELLSIZE -1e32 and empty file paths. The cell size editor has
        /// a minimum of 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelSection));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            this.m_EditCellSize = new Ixritra.GX.Controls.EditRealControl();
            this.m_cmbEditInterp = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbEditLines = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_FEditGrid = new Ixritra.GX.Controls.FileEditControl();
            this.m_FEditVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.colorZones = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_lblInterp = new Ixritra.GX.Controls.LabelControl();
            this.m_lblCellSize = new Ixritra.GX.Controls.LabelControl();
            this.m_lblGrid = new Ixritra.GX.Controls.LabelControl();
            this.m_lblVoxel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblLineSelection = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.colorZonesLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblMethod = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_EditCellSize
            // 
            resources.ApplyResources(this.m_EditCellSize, "m_EditCellSize");
            this.m_EditCellSize.ErrorProviderBuddy = null;
            this.m_EditCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_EditCellSize.MaximumLength = 32767;
            this.m_EditCellSize.MinimumValue = 0.1D;
            this.m_EditCellSize.Name = "m_EditCellSize";
            this.m_EditCellSize.Required = false;
            this.m_EditCellSize.Value = -1E+32D;
            // 
            // m_cmbEditInterp
            // 
            resources.ApplyResources(this.m_cmbEditInterp, "m_cmbEditInterp");
            this.m_cmbEditInterp.DataSource = null;
            this.m_cmbEditInterp.DefaultValue = "Linear";
            this.m_cmbEditInterp.ErrorProviderBuddy = null;
            this.m_cmbEditInterp.Force = true;
            this.m_cmbEditInterp.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_cmbEditInterp.Name = "m_cmbEditInterp";
            this.m_cmbEditInterp.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_cmbEditLines
            // 
            resources.ApplyResources(this.m_cmbEditLines, "m_cmbEditLines");
            this.m_cmbEditLines.DataSource = null;
            this.m_cmbEditLines.DefaultValue = "Selected lines";
            this.m_cmbEditLines.ErrorProviderBuddy = null;
            this.m_cmbEditLines.Force = true;
            this.m_cmbEditLines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_cmbEditLines.Name = "m_cmbEditLines";
            this.m_cmbEditLines.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_FEditGrid
            // 
            resources.ApplyResources(this.m_FEditGrid, "m_FEditGrid");
            this.m_FEditGrid.ErrorProviderBuddy = null;
            this.m_FEditGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.m_FEditGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.DAT};
            this.m_FEditGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_FEditGrid.Name = "m_FEditGrid";
            // 
            // m_FEditVoxel
            // 
            resources.ApplyResources(this.m_FEditVoxel, "m_FEditVoxel");
            this.m_FEditVoxel.ErrorProviderBuddy = null;
            this.m_FEditVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VOX};
            this.m_FEditVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_FEditVoxel.Name = "m_FEditVoxel";
            // 
            // m_cmbMethod
            // 
            resources.ApplyResources(this.m_cmbMethod, "m_cmbMethod");
            this.m_cmbMethod.DataSource = null;
            this.m_cmbMethod.DefaultValue = "";
            this.m_cmbMethod.ErrorProviderBuddy = null;
            this.m_cmbMethod.Force = true;
            this.m_cmbMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.m_cmbMethod.Name = "m_cmbMethod";
            this.m_cmbMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // colorZones
            // 
            resources.ApplyResources(this.colorZones, "colorZones");
            this.colorZones.Brightness = 0D;
            this.colorZones.ErrorProviderBuddy = null;
            this.colorZones.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.KeepControlSize;
            this.colorZones.Name = "colorZones";
            this.colorZones.Reversed = false;
            this.colorZones.ToolTipControl = this.toolTip;
            this.colorZones.ZoneFile = "";
            // 
            // m_lblInterp
            // 
            this.m_lblInterp.BuddyControl = this.m_cmbEditInterp;
            resources.ApplyResources(this.m_lblInterp, "m_lblInterp");
            this.m_lblInterp.Name = "m_lblInterp";
            // 
            // m_lblCellSize
            // 
            this.m_lblCellSize.BuddyControl = this.m_EditCellSize;
            resources.ApplyResources(this.m_lblCellSize, "m_lblCellSize");
            this.m_lblCellSize.Name = "m_lblCellSize";
            // 
            // m_lblGrid
            // 
            this.m_lblGrid.BuddyControl = this.m_FEditGrid;
            resources.ApplyResources(this.m_lblGrid, "m_lblGrid");
            this.m_lblGrid.Name = "m_lblGrid";
            // 
            // m_lblVoxel
            // 
            this.m_lblVoxel.BuddyControl = this.m_FEditVoxel;
            resources.ApplyResources(this.m_lblVoxel, "m_lblVoxel");
            this.m_lblVoxel.Name = "m_lblVoxel";
            // 
            // m_lblLineSelection
            // 
            this.m_lblLineSelection.BuddyControl = this.m_cmbEditLines;
            resources.ApplyResources(this.m_lblLineSelection, "m_lblLineSelection");
            this.m_lblLineSelection.Name = "m_lblLineSelection";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "VOXLINESECTIONGRID";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.m_EditCellSize;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.m_cmbEditInterp;
            stringParameter1.DefaultValue = "L";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INTERP";
            stringParameter2.BuddyControl = this.m_cmbEditLines;
            stringParameter2.DefaultValue = "I";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "LINES";
            stringParameter3.BuddyControl = this.m_FEditGrid;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRID";
            stringParameter4.BuddyControl = this.m_FEditVoxel;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "VOXEL";
            stringParameter5.BuddyControl = this.m_cmbMethod;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "COLOUR_METHOD";
            stringParameter6.BuddyControl = this.colorZones;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "COLOUR_TABLE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6};
            // 
            // colorZonesLabel
            // 
            this.colorZonesLabel.BuddyControl = this.colorZones;
            resources.ApplyResources(this.colorZonesLabel, "colorZonesLabel");
            this.colorZonesLabel.Name = "colorZonesLabel";
            // 
            // m_lblMethod
            // 
            this.m_lblMethod.BuddyControl = this.m_cmbMethod;
            resources.ApplyResources(this.m_lblMethod, "m_lblMethod");
            this.m_lblMethod.Name = "m_lblMethod";
            // 
            // VoxelSection
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.colorZones);
            this.Controls.Add(this.colorZonesLabel);
            this.Controls.Add(this.m_lblMethod);
            this.Controls.Add(this.m_cmbMethod);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_lblLineSelection);
            this.Controls.Add(this.m_lblInterp);
            this.Controls.Add(this.m_lblCellSize);
            this.Controls.Add(this.m_lblGrid);
            this.Controls.Add(this.m_lblVoxel);
            this.Controls.Add(this.m_EditCellSize);
            this.Controls.Add(this.m_cmbEditInterp);
            this.Controls.Add(this.m_cmbEditLines);
            this.Controls.Add(this.m_FEditGrid);
            this.Controls.Add(this.m_FEditVoxel);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_SectionGridsFromLines";
            this.Name = "VoxelSection";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
