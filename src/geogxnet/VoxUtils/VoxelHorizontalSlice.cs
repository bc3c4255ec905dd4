/*
 * Cuts a voxel into horizontal grids, either at constant elevations or at offsets from a reference
 * surface grid, and then displays the grids or adds them to the project. Run fills the form from
 * its INI settings and shows it when the session is interactive. It then calls Execute, which
 * validates again and runs ExtractHorizontalGridSlicesFromVoxel for real. That one method is also
 * the dry run behind bValidateDialog, where it fills in a blank start, increment or count and
 * rejects slice sets that miss the data. In the real pass it writes each slice through a temporary
 * folder and fills grids, reliefGrids, iNValid and m_strColorTable, which Execute reads to choose
 * the display.
 */
#region Using directives

using Ixritra.Desktop.GXNet;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System.IO;
using System.Drawing;
using GeoEngine.Core.GXNet;

#endregion

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Generate horizontal grid slices through a voxel
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public partial class VoxelHorizontalSlice : BaseForm
    {
        // Integer and real "no value" markers used by the controls
        private const int iDummy = -2147483647;
        private const double rDummy = -1.0E32;

        // Minimum Z reported by a voxel without valid data
        private const double rVoxelNoDataZ = 1.0E32f;

        // Data types
        private const int GS_FLOAT = 4;
        /// <summary>
        /// GS_DOUBLE is the type of every CVV and of the relief CPG; GS_FLOAT is the type of the
        /// grids written by ExtractReliefSurfaceToGrid.
        /// </summary>
        private const int GS_DOUBLE = 5;
        /// <summary>
        /// Passed when opening existing grids with CIMG.CreateFile, both for the reference surface
        /// and in SetDefaultITR.
        /// </summary>
        private const int GS_TYPE_DEFAULT = -32767;

        /// <summary>
        /// True while the constructors and InitializeForm run, so inputVoxel_FileTextChanged
        /// ignores file text set by the designer or by the INI refresh.
        /// </summary>
        private bool isConstructing;
        /// <summary>
        /// Set once the user agrees to slice a thematic voxel, so the Yes/No question in the dry
        /// run is not asked again at the next validation; inputVoxel_FileTextChanged clears it only
        /// when a current map holds a 3D view.
        /// </summary>
        bool useThematic;

        private string strFiles = string.Empty;
        /// <summary>
        /// Number of slices that held valid data and were kept; Execute displays results in a map
        /// only when it is above zero.
        /// </summary>
        private int iNValid;
        /// <summary>
        /// Full paths of the kept slice grids in slice order, handed to the display and project
        /// helpers by Execute.
        /// </summary>
        private List<string> grids = new List<string>();
        /// <summary>
        /// Maps each kept slice grid path to its relief grid path and is filled only in reference
        /// surface mode. Keys are distinct within a run because slice labels are made unique.
        /// </summary>
        Dictionary<string, string> reliefGrids = new Dictionary<string, string>();

        // Colour control
        private string m_strColorTable = string.Empty;

        /// <summary>
        /// Codes for the display combo box; Execute and EnableDisableColourControls compare the
        /// upper-cased selected value with them. The DISPLAY INI default "C" matches CurrentMap,
        /// which is offered only when a map view exists.
        /// </summary>
        private string CurrentMap = _n("C");
        private string SingleGrids = _n("D");
        private string DoNotDisplay = _n("X");

        // GX Form Designer controls
        private LabelControl m_lblVoxel;
        private FileEditControl inputVoxel;
        private LabelControl m_lblGrid;
        private FileEditControl outputFile;
        private ComboBoxControl m_cmbEditInterp;
        private EditRealControl m_EditCellSize;
        private EditRealControl startElevation;
        private EditRealControl elevationIncrement;
        private EditIntControl numberOfSurfaces;
        private LabelControl startElevationLabel;
        private LabelControl elevationIncrementLabel;
        private LabelControl numberOfSurfacesLabel;
        private LabelControl m_lblCellSize;
        private LabelControl m_lblInterp;
        private ButtonControl btnCancel;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        private INI ini;
        private LabelControl labelControl1;
        private FileEditControl referenceSurfaceGrid;
        private RadioButtonControl referenceSurface;
        private RadioButtonControl constantElevation;
        private LabelControl displayLabel;
        private ComboBoxControl m_cmbEditDisplayOption;
        private LabelControl displayMethodLabel;
        private ComboBoxControl m_cmbMethod;
        private LabelControl zoneFileLabel;
        private ColorZoneEditControl zoneFile;
        private ToolTip toolTip;

        #region Constructors
        /// <summary>
        /// GX form constructor, needed for non-modal dialogs
        /// </summary>
        public VoxelHorizontalSlice()
        {
            // Raised around InitializeComponent so the FileTextChanged handler wired by the
            // designer does nothing while the controls are being set up.
            isConstructing = true;

            InitializeComponent();

            isConstructing = false;
        }

        /// <summary>
        /// New constructor for .NET-core GX interface
        /// </summary>
        /// <param name="pGeo"></param>
        public VoxelHorizontalSlice(IntPtr pGeo) : base(pGeo)
        {
            // Same guard as in the parameterless constructor.
            isConstructing = true;

            InitializeComponent();

            isConstructing = false;
        }
        #endregion

        #region GUI Interface

        /// <summary>
        /// Initialize the GUI
        /// </summary>
        protected override void InitializeForm()
        {
            // Held true for the whole setup so that loading the INI value into inputVoxel does not
            // start the colour table lookup in inputVoxel_FileTextChanged.
            isConstructing = true;

            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            // Items are added before ini.RefreshControls so that stored values such as
            // COLOUR_METHOD "0" or INTERP "L" have an item to select. The method values are later
            // parsed as integers to pick a colour model.
            m_cmbMethod.AddItem(_("As last displayed"), _n("6"));
            m_cmbMethod.AddItem(_("Default"), _n("0"));
            m_cmbMethod.AddItem(_("Histogram equalization"), _n("3"));
            m_cmbMethod.AddItem(_("Normal distribution"), _n("2"));
            m_cmbMethod.AddItem(_("Linear"), _n("1"));
            m_cmbMethod.AddItem(_("Log-linear"), _n("5"));

            m_cmbEditInterp.AddItem(_("Linear"), _n("L"));
            m_cmbEditInterp.AddItem(_("Nearest"), _n("N"));

            // Current map is offered only when HaveCurrent2Dor3DView finds a view; that check can
            // make "*data" the current view as a side effect.
            if (HaveCurrent2Dor3DView())
            {
                m_cmbEditDisplayOption.AddItem(_("Current map"), CurrentMap);
            }
            m_cmbEditDisplayOption.AddItem(_("Display in grid windows"), SingleGrids);
            m_cmbEditDisplayOption.AddItem(_("Do not display"), DoNotDisplay);

            // Loads the saved INI values into every bound control now that all list items exist.
            ini.RefreshControls();

            // An empty zone file falls back to the global default colour table.
            if (string.IsNullOrEmpty(zoneFile.ZoneFile))
            {
                zoneFile.ZoneFile = GetDefaultColourTable();
            }

            // Disable the display options and size the window smaller if we are in 3DViewer
            if (GXUtilities.IsInside3DViewer())
            {
                // Inside the 3D viewer the display and colour method choices are hidden and
                // disabled, but Execute still reads their values.
                m_cmbEditDisplayOption.Enabled = false;
                m_cmbEditDisplayOption.Visible = false;
                m_cmbMethod.Enabled = false;
                m_cmbMethod.Visible = false;
                displayLabel.Visible = false;
                displayMethodLabel.Visible = false;

                // Get the difference between the to controls top... This delta is the amount to move the lower controls up so
                // the panel is over the removed controls
                int delta = zoneFile.Top - m_cmbEditDisplayOption.Top;

                // Move all but the display and method controls up...         
                zoneFile.Location = new Point(zoneFile.Left, zoneFile.Top - delta);
                // Example: with zoneFile.Top at 150 and the display combo at 90, delta is 60, so
                // both zone controls move up 60 pixels and the form loses 60 pixels of height.
                zoneFileLabel.Location = new Point(zoneFileLabel.Left, zoneFileLabel.Top - delta);

                // resize the form...
                this.Size = new Size(this.Width, this.Height - delta);
            }

            // Run after the INI refresh so that enabled states, the required flag and the label
            // texts match the loaded display option and surface type.
            EnableDisableColourControls();
            EnableDisableReferenceSurfaceGridControl();

            EndGrowFormDuringTranslation();

            isConstructing = false;
        }

        /// <summary>
        /// Reads the MONTAJ.DEFAULT_COLOUR global; when CSYS.IiGlobal returns 1, the name
        /// colour.tbl is used instead.
        /// </summary>
        private string GetDefaultColourTable()
        {
            string defaultColourTable = string.Empty;
            if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref defaultColourTable) == 1) 
            {
                defaultColourTable = _n("colour.tbl");
            }
            return defaultColourTable;
        }

        /// <summary>
        /// Checks if there is a 2D or 3D view on the current map
        /// </summary>
        /// <returns></returns>
        private bool HaveCurrent2Dor3DView()
        {
            // Returns true as soon as one of three checks succeeds: an interactive session whose
            // current view is 3D, a map holding a 3D view, or a successful switch to the "*data"
            // view. With no current map it returns false.
            if (CEMAP.iHaveCurrent() != 0)
            {
                CEMAP cemap = CEMAP.Current();
                string viewName = string.Empty;

                // Check if it is a 3D view set as the current view on the current map
                if (CSYS.iInteractive() == 1 && cemap.iIs3DView() == 1)
                {
                    return true;
                }

                if (Utils.DoesMapContainA3DView(cemap, out viewName))
                {
                    return true;
                }
                
                // look for a 2d view called "*data" and set it as current (else it will create a new one...)
                if (cemap.iSetCurrentView("*data") == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Form validation method, called by GX dialog framework
        /// </summary>
        /// <param name="strINIError">Error string for INI validation</param>
        /// <param name="bUseErrorProvider">true: display errors using error provider</param>
        /// <returns>true on validation success</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base INI validation runs first, and the checks below run only if it passes. Each
            // failing check appends its message to strINIError and marks its control when
            // bUseErrorProvider is set.
            bool ok = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                ok = false;
            }

            if (ok)
            {
                // is there are "# of surfaces", elevation is required
                int iiSurf = numberOfSurfaces.iGetValue();
                double rStartElev = startElevation.dGetValue();
                double dIncrement = elevationIncrement.dGetValue();

                // A number of grids without a start elevation is rejected here, before the dry run
                // gets a chance to work out the start from the count.
                if (iiSurf != iDummy && rStartElev == rDummy)
                {
                    ok = false;
                    string strError = _("The starting elevation must be defined if the number of grids is defined.");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(startElevation, strError);
                    }
                    strINIError += startElevation.FormatINIErrorString(strError);
                }

                // With more than one grid the increment must be set and must not be zero, since a
                // zero increment would put every slice at the same elevation.
                if (iiSurf > 1 && dIncrement == rDummy)
                {
                    ok = false;
                    string strError = _("The elevation increment must be defined if the number of grids is defined and is greater 1.");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(elevationIncrement, strError);
                    }
                    strINIError += elevationIncrement.FormatINIErrorString(strError);
                }
                else if (dIncrement == 0 && iiSurf > 1)
                {
                    ok = false;
                    string strError = _("The elevation increment must not be zero if the number of grids is defined and is greater 1.");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(elevationIncrement, strError);
                    }
                    strINIError += elevationIncrement.FormatINIErrorString(strError);
                }

                // Only in constant elevation mode, and only when the voxel file exists, is the
                // start compared with the unrounded voxel Z limits z0 and z1.
                if (File.Exists(inputVoxel.CurrentValue()) && constantElevation.Checked)
                {
                    double x0 = 0, y0 = 0, z0 = 0, x1 = 0, y1 = 0, z1 = 0;

                    using (CVOX vox = CVOX.Create(inputVoxel.CurrentValue()))
                    {
                        vox.GetLimitsXYZ(ref x0, ref y0, ref z0, ref x1, ref y1, ref z1);

                        // A start below z0 is accepted when the increment is positive, because
                        // later slices can climb into the voxel. It is rejected when the increment
                        // is blank, zero or negative. Example: z0 100, start 80 and increment 10
                        // pass.
                        if (rStartElev != rDummy && rStartElev < z0)
                        {
                            if (dIncrement == rDummy || dIncrement <= 0)
                            {
                                ok = false;
                                string strError = string.Format(_("The starting elevation is less than Z minimum( {0})."), CMATH.rRound(z0, 3));
                                if (bUseErrorProvider)
                                {
                                    ControlErrorProvider.SetError(startElevation, strError);
                                }
                                strINIError += startElevation.FormatINIErrorString(strError);
                            }
                        }

                        // Mirror rule for the top: a start above z1 is accepted only with a
                        // negative increment. The blank start rDummy is never above z1, so it
                        // passes.
                        if (rStartElev > z1)
                        {
                            if (dIncrement == rDummy || dIncrement > 0)
                            {
                                ok = false;
                                string strError = string.Format(_("The starting elevation is greater than Z maximum ({0})."), CMATH.rRound(z1, 3));
                                if (bUseErrorProvider)
                                {
                                    ControlErrorProvider.SetError(startElevation, strError);
                                }
                                strINIError += startElevation.FormatINIErrorString(strError);
                            }
                        }
                    }
                }

                // are the requested numbers of grids intersecting the voxel?
                string strErrorMessage;
                BaseControl errorCtl;
                // The dry run fills in blank values exactly as the real run will and names the
                // control to mark; every false return from it sets errorCtl. It runs only if the
                // checks above passed, and it opens the voxel and may show the thematic voxel
                // question.
                if (ok && !ExtractHorizontalGridSlicesFromVoxel(true, out strErrorMessage, out errorCtl))
                {
                    ok = false;
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(errorCtl, strErrorMessage);
                    }
                    strINIError += errorCtl.FormatINIErrorString(strErrorMessage);
                }
            }

            return ok;
        }


        #endregion

        #region GX Interface
        /// <summary>
        /// GX entry point
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so that a non-interactive run goes straight to Execute once the INI
            // values are loaded.
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() == 1)
                {
                    dlgResult = this.ShowDialog();
                }
                else
                {
                    // Without a dialog, the controls take their values from the INI alone.
                    ini.RefreshControls();
                }
            }
            catch (System.Exception exception)
            {
                CSYS.Abort(string.Format(_("Failed to initialize the \"Extract section grids from voxel along lines\" GX ({0})"), exception.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    // An exception with an empty message is swallowed without calling CSYS.Abort.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }
        #endregion

        #region Logic
        /// <summary>
        /// Extracts horizontal sections from a voxel
        /// </summary>
        private void Execute()
        {
            string errorMessage = string.Empty;
            // Validation is repeated here because a non-interactive run never passes through
            // btnOK_Click, and it runs the dry extraction once more before the real pass.
            if (!bValidateDialog(ref errorMessage, false))
            {
                CSYS.Abort(errorMessage);
            }

            string strErrorMessage;
            BaseControl errorCtrl;
            // The real pass writes the slice grids and fills grids, reliefGrids, iNValid and
            // m_strColorTable, which the display step below reads.
            if (!ExtractHorizontalGridSlicesFromVoxel(false, out strErrorMessage, out errorCtrl))
            {
                CSYS.Abort(strErrorMessage);
            }

            string strEditDispOption = m_cmbEditDisplayOption.strGetValue();
            bool displayCurrentView = strEditDispOption.ToUpper().Equals(CurrentMap);
            // Grids are displayed in the map only when that option is chosen, at least one grid
            // was kept and a view is still found; otherwise they are added to the project.
            if (displayCurrentView && iNValid > 0 && HaveCurrent2Dor3DView())
            {
                string strMessageFormat = string.Empty;
                if (Utils.DoesMapContainA3DView(out strMessageFormat))
                {
                    // Relief grids go only to the 3D view, paired with their slice grids; the 2D
                    // data view receives the slice grids alone.
                    if (referenceSurface.Checked)
                    {
                        Utils.DisplayReliefGridsIn3DView(reliefGrids, m_cmbMethod.strGetValue(), m_strColorTable, _("Importing to 3D View '{0}' but it is not a 3D view"));
                    }
                    else
                    {
                        Utils.DisplayGridsIn3DView(grids, m_cmbMethod.strGetValue(), m_strColorTable, _("Importing to 3D View '{0}' but it is not a 3D view"));
                    }
                }
                else
                {
                    Utils.DisplayGridsInDataView(grids, m_cmbMethod.strGetValue(), m_strColorTable);
                }
            }
            else
            {
                // A new display for each grid is requested only for the "D" option. "Do not
                // display" and the fallback from the current map case both add the files without
                // separate displays.
                bool newDisplayForEachGrid = strEditDispOption.ToUpper().Equals(SingleGrids);
                Utils.AddFilesToProject(grids, _n("Grid"), newDisplayForEachGrid);
            }
        }

        /// <summary>
        /// Extract grid slices from a voxel given a distance between slices or number of slices from a voxel.
        /// </summary>
        /// <returns>True if successfull, false otherwise</returns>
        private bool ExtractHorizontalGridSlicesFromVoxel(bool validationOnly, out string validationMessage, out BaseControl validationCtl)
        {
            // The handles are declared outside the try so that the finally block can release
            // whichever ones were created, whether the method succeeds, returns early or throws.
            CITR hITR = null;           // ITR handle
            CBF hBF = null;             // BF handle
            CST hST = null;             // ST handle
            CIPJ hIPJ = null;
            CVOX voxin = null;          // Input voxel

            CPG relief = null;
            // Holds the current per-slice temporary folder, or is empty once that folder has been
            // removed, so the finally block knows whether one is left.
            string tempFolder = "";
            validationMessage = string.Empty;
            validationCtl = null;

            try
            {
                string strPath = "", strOut = "", strFile = "", strExt = "", strQualifiers = "", strName = "", strImage = "";
                string strGrid = "";

                int iSurf;				// loop counter

                // Get information from the form
                string strVoxelFile = inputVoxel.strFilePath();
                string strGridFile = outputFile.strFilePath();
                double Start_Elevation = startElevation.dGetValue();
                double elvinc = elevationIncrement.dGetValue();
                int istnsur = numberOfSurfaces.iGetValue();
                double csize = m_EditCellSize.dGetValue();
                string strInterpolation = m_cmbEditInterp.strGetValue();
                // Any interpolation value other than N, compared without regard to case, selects
                // linear (1); nearest is 0.
                int iInterp = strInterpolation.Equals("N", StringComparison.InvariantCultureIgnoreCase) ? 0 : 1;    // nearest : linear

                CSYS.Progress(1);

                // Create the voxel object
                voxin = CVOX.Create(strVoxelFile);
                // Thematic voxels always use nearest interpolation. In the dry run the user is
                // asked once: No fails validation on inputVoxel, and Yes sets useThematic so the
                // question is skipped the next time.
                if (voxin.iIsThematic() == 1)
                {
                    if (validationOnly && useThematic == false)
                    {
                        string queryText = _("Extracting grids from lithology voxels is not recommended, as grid values correspond to indices in the properties table.\r\nGridding will be done using nearest-neighbour interpolation.\n\nDo you wish to proceed?");
                        if (MessageBox.Show(queryText, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            validationMessage = _("Lithology voxel not recommended for grid slices.");
                            validationCtl = inputVoxel;
                            return false;
                        }
                        useThematic = true;
                    }
                    iInterp = 0;    // nearest
                }

                // Load the voxel limits
                double dX0 = 0;
                double dY0 = 0;
                double dZ0 = 0;
                double dX1 = 0;
                double dY1 = 0;
                double dZ1 = 0;

                voxin.GetLimitsXYZ(ref dX0, ref dY0, ref dZ0, ref dX1, ref dY1, ref dZ1);
                // A minimum Z equal to rVoxelNoDataZ means the voxel holds no valid data.
                if (dZ0 == rVoxelNoDataZ)
                {
                    validationMessage = _("There is no valid data in the input voxel file.");
                    validationCtl = inputVoxel;
                    return false;
                }

                // Get the cellsize
                double rotation = 0;
                double csizeX = csize;
                double csizeY = csize;
                // A blank cell size is replaced by the smaller of the voxel's section cell sizes
                // for azimuths 90 and 0, passed through CMATH.rRound with 1. Example: 12.3 and
                // 10.6 give 10.6 before the rounding.
                if (csize == rDummy)
                {
                    voxin.GetGridSectionCellSizes(90, ref csizeX, ref rotation);
                    voxin.GetGridSectionCellSizes(0, ref csizeY, ref rotation);
                    csize = csizeX;
                    if (csizeY < csize) csize = csizeY;
                    csize = CMATH.rRound(csize, 1);
                }

                // X0,Y0 of the grid is snapped to cellsize
                double rx0 = csize * CMATH.rFloor(dX0 / csize);
                double ry0 = csize * CMATH.rFloor(dY0 / csize);

                // Numbers of rows and columns (based on voxel limits)
                int iNX = (int)CMATH.rCeil((dX1 - dX0) / csize) + 1;
                // Example: csize 10 and X limits 1234 to 1500 give rx0 = 10 * floor(123.4) = 1230
                // and iNX = ceil(26.6) + 1 = 28 columns. The count is taken from the voxel span,
                // not from the snapped origin.
                int iNY = (int)CMATH.rCeil((dY1 - dY0) / csize) + 1;

                // Output statistics
                hST = CST.Create();
                // Statistics for the whole voxel are gathered even in the dry run; the colour
                // model built later uses them.
                voxin.CalcStats(hST);
                CIPJ voxIPJ = CIPJ.Create();
                voxin.GetIPJ(voxIPJ);

                double minReliefHeight = 0;
                double maxReliefHeight = 0;
                double reliefHeightRange = 0;
                // In reference surface mode the surface is sampled once at the output grid nodes
                // into a CPG of iNY rows by iNX columns. That CPG is reused for every slice, and
                // its range widens the offsets that can reach data.
                if (referenceSurface.Checked)
                {
                    relief = CPG.Create(iNY, iNX, GS_DOUBLE);
                    ExtractReliefSurfaceElevations(voxIPJ, rx0, ry0, csize, csize, iNX, iNY, relief);
                    relief.Range(ref minReliefHeight, ref maxReliefHeight);
                    // A minimum equal to rDummy is taken to mean that the surface has no valid
                    // samples under the grid.
                    if (minReliefHeight == rDummy)
                    {
                        validationMessage = _("There is no valid data in the reference surface grid.");
                        validationCtl = referenceSurfaceGrid;
                        return false;
                    }

                    // Round down the min surface elevation and round up the max surface elevation to one decimal to prevent possible precision rounding errors being directly on the boundary
                    minReliefHeight = Math.Round(minReliefHeight - 0.05, 1);
                    maxReliefHeight = Math.Round(maxReliefHeight + 0.05, 1);
                    reliefHeightRange = maxReliefHeight - minReliefHeight;
                }

                // Round down the min and round up the max height of the sources by 0.05 to ignore single pixel overhangs due to decimal rounding errors
                dZ0 = Math.Round(dZ0 - 0.05, 1);
                dZ1 = Math.Round(dZ1 + 0.05, 1);
                // minReliefHeight and maxReliefHeight stay 0 in constant elevation mode, so
                // expressions such as dZ0 - maxReliefHeight reduce to the voxel limits there. In
                // relief mode they bound the offsets that can still reach data.
                double vertRange = dZ1 - dZ0;
                
                // Check if start elevation and elevation increment are specified
                if (Start_Elevation == rDummy && elvinc == rDummy && istnsur == iDummy)
                {
                    // create single grid with optional elevation start value
                    istnsur = 1;
                    // All three left blank: one grid, at the middle elevation in constant mode
                    // (176.2 with the limits above) or at offset 0, the surface itself, in relief
                    // mode.
                    if (constantElevation.Checked)
                    {
                        Start_Elevation = 0.5 * (dZ0 + dZ1);
                    }
                    else
                    {
                        Start_Elevation = 0;
                    }
                    elvinc = 0;
                }
                else if (Start_Elevation == rDummy && istnsur == iDummy)
                {
                    // Only the increment is set, so the start snaps to a multiple of it. Example
                    // with 25: start 25 * ceil(4.092) = 125 and count floor(10.004) - 5 + 1 = 6,
                    // giving 125 to 250. With -25: start 250, last 125, count 6, stepping down.
                    if (elvinc < 0)
                    {
                        Start_Elevation = -elvinc * CMATH.rFloor((dZ1 - minReliefHeight) / -elvinc);
                        double lastElevation = -elvinc * CMATH.rCeil((dZ0 - maxReliefHeight) / -elvinc);
                        istnsur = (int)((Start_Elevation - lastElevation) / -elvinc) + 1;
                    }
                    else
                    {
                        Start_Elevation = elvinc * CMATH.rCeil((dZ0 - maxReliefHeight) / elvinc);
                        istnsur = (int)(CMATH.rFloor((dZ1 - minReliefHeight) / elvinc)) - (int)(Start_Elevation / elvinc) + 1;
                    }
                }
                else if (Start_Elevation == rDummy && elvinc == rDummy)
                {
                    // Only the count is set, so the range is split into equal bands with one slice
                    // at the centre of each. Example with 4 grids: increment 147.8 / 4 = 36.95 and
                    // start 102.3 + 18.475 = 120.775.
                    elvinc = (vertRange + reliefHeightRange) / istnsur;

                    // When start is blank but both the count and the increment are given, the next
                    // branch centres the slices on the middle of the reachable range. Example:
                    // middle 176.2, 3 grids and increment 20 give 156.2, 176.2 and 196.2.
                    Start_Elevation = dZ0 - maxReliefHeight + 0.5 * elvinc;
                }
                else if (Start_Elevation == rDummy)
                {
                    // only elevation increment is specified
                    Start_Elevation = 0.5 * (dZ0 + dZ1) - 0.5 * (maxReliefHeight + minReliefHeight) - 0.5 * (istnsur - 1) * elvinc;
                }
                else
                {
                    // A start was given. With a zero or positive increment, a start above the
                    // highest reachable level, dZ1 - minReliefHeight, can never meet data and is
                    // rejected at once.
                    if (Start_Elevation > dZ1 - minReliefHeight && elvinc != rDummy && elvinc >= 0)
                    {
                        if (constantElevation.Checked)
                        {
                            validationMessage = string.Format(_("The input Start elevation exceeds the maximum elevation of data ({0}) in the voxel. Enter a value in the range {1} to {0} or leave blank."), dZ1, dZ0);
                        }
                        else
                        {
                        // In relief mode the message gives the offset range dZ0 - maxReliefHeight
                        // to dZ1 - minReliefHeight instead of the elevation range.
                        validationMessage = string.Format(_("The input Start offset is above the top of the data (elevation = {0}) in the voxel. Enter an offset value in the range {1} to {2} or leave blank."), dZ1, dZ0 - maxReliefHeight, dZ1 - minReliefHeight);
                        }
                        validationCtl = startElevation;
                        return false;
                    }

                    // This message is stored before the checks below so that any of their early
                    // returns reports it.
                    if (constantElevation.Checked)
                    {
                        validationMessage = string.Format(_("Given the input Start elevation and Elevation increment no data will be intersected in the voxel. The following range of elevations is valid: {0} to {1}."), dZ0, dZ1);
                    }
                    else
                    {
                        validationMessage = string.Format(_("Given the input Start offset and Offset increment no data will be intersected in the voxel. The following range of offsets is valid: {0} to {1}."), dZ0 - maxReliefHeight, dZ1 - minReliefHeight);
                    }

                    // A start below the lowest reachable level moves up by whole increments until
                    // it is in range. Example: start 50, increment 25 and bottom 102.3 step to 75,
                    // 100 and then 125. A zero increment is rejected because the loop would never
                    // end, and with a negative increment the start stays below the bottom, so the
                    // check rejects it.
                    if (Start_Elevation < dZ0 - maxReliefHeight && elvinc != rDummy)
                    {
                        double test = Start_Elevation;
                        if (elvinc < 0)
                        {
                            while (test > dZ1 - minReliefHeight) test += elvinc;
                            if (test < dZ0 - maxReliefHeight)
                            {
                                validationCtl = startElevation;
                                return false;     //starts beneath the bottom
                            }
                        }
                        else if (test < dZ0 - maxReliefHeight && elvinc == 0)
                        {
                            validationCtl = startElevation;
                            return false;     //starts beneath the bottom
                        }
                        else
                        {
                            while (test < dZ0 - maxReliefHeight) test += elvinc;
                            // Stepping past the top means no slice lands inside the data.
                            if (test > dZ1 - minReliefHeight)
                            { validationCtl = startElevation;  return false; }
                        }
                        Start_Elevation = test;
                    }

                    // Start only: a single grid at that start.
                    if (elvinc == rDummy && istnsur == iDummy)
                    {
                        istnsur = 1;
                        elvinc = 0;
                    }
                    else if (elvinc == rDummy)
                    {
                        // Start and count without an increment. A start still below the range
                        // keeps the band layout of the count-only case, because the stepping above
                        // needs an increment. Otherwise the span from the start to the top is
                        // divided. Example: start 150, 4 grids and top 250.1 give an increment of
                        // 25.025.
                        if (Start_Elevation < dZ0 - maxReliefHeight)
                        {
                            elvinc = (vertRange + reliefHeightRange) / istnsur;
                            Start_Elevation = dZ0 - maxReliefHeight + 0.5 * elvinc;
                        }
                        else elvinc = (dZ1 - minReliefHeight - Start_Elevation) / istnsur;
                    }
                    else if (istnsur == iDummy)
                    {
                        // number of surfaces not specified, compute one
                        if (elvinc < 0)
                            istnsur = (int)CMATH.rFloor((Start_Elevation - dZ0 + maxReliefHeight) / -elvinc) + 1;
                        else
                            istnsur = (int)CMATH.rFloor((dZ1 - minReliefHeight - Start_Elevation) / elvinc) + 1;
                        // Start and increment without a count: the count reaches as far as the
                        // data allows. Example: start 125, increment 25 and top 250.1 give
                        // floor(5.004) + 1 = 6. A result below 1 fails on startElevation. When
                        // both are given, neither is changed.
                        if (istnsur < 1) { validationCtl = startElevation; return false; }
                    }
                }

                // The validation is complete, return here if only validation is required...
                if (validationOnly)
                {
                    // All the work up to here is shared with bValidateDialog and nothing has been
                    // written yet; the finally block still releases the voxel and the statistics.
                    return true;
                }

                // split original output name
                CSTR.IFileNamePart(strGridFile, ref strPath, 3);
                CSTR.IFileNamePart(strGridFile, ref strFile, 2);
                CSTR.IFileNamePart(strGridFile, ref strName, 0);
                CSTR.IFileNamePart(strGridFile, ref strExt, 1);
                CSTR.IFileNamePart(strGridFile, ref strQualifiers, 4);
                // The image companion name adds .gi to the grid extension. The name parts split
                // above are reused to build every slice, relief and colour file name.
                string giExtension = string.Format("{0}.gi", strExt);

                // determine colour files
                string strITR = zoneFile.ZoneFile;
                // The zone file from the dialog is loaded first; a colour model is computed from
                // the voxel statistics only when CITR reports zone model type -1.
                hITR = CITR.CreateFile(strITR);

                // have to create an elevation colour model
                if (hITR.iGetZoneModelType() == -1)
                {
                    int iColorMethod;
                    double rMin, rMax;

                    // A method value that does not parse falls back to 3. Only 1, 5 and 2 pick the
                    // linear, log-linear and normal models; every other value, including 0 and 6,
                    // uses equal area.
                    if (!int.TryParse(m_cmbMethod.strGetValue(), out iColorMethod))
                        iColorMethod = 3;	// equal area colouring is the default

                    rMin = hST.rGetInfo(3);     // minimum
                    rMax = hST.rGetInfo(4);     // maximum

                    if (iColorMethod == 1)          // linear
                    {
                        hITR.Linear(rMin, rMax, rDummy);
                    }
                    else if (iColorMethod == 5)     // log-linear
                    {
                        hITR.LogLinear(rMin, rMax, rDummy);
                    }
                    else if (iColorMethod == 2)     // normal distribution
                    {
                        double rMean, rSD;

                        rMean = hST.rGetInfo(11);   // mean
                        rSD = hST.rGetInfo(6);      // standard deviation
                        hITR.Normal(rMean, rSD, 1, rDummy);
                    }
                    else	// equal area
                    {
                        // The histogram is set up before the statistics are recalculated, so the
                        // second CalcStats fills it for EqualArea.
                        hST.Histogram(1024);

                        // calc area statistics
                        voxin.CalcStats(hST);

                        hITR.EqualArea(hST, rDummy);
                    }
                    // Split the original output name
                    CSTR.IFileNamePart(strGridFile, ref strPath, 3);
                    CSTR.IFileNamePart(strGridFile, ref strFile, 2);
                    CSTR.IFileNamePart(strGridFile, ref strName, 0);
                    // The computed model is saved beside the output grid under the grid name with
                    // extension itr, and that path becomes m_strColorTable for the display step.
                    CSTR.IFileCombineParts(strPath, strFile, strName, _n("itr"), "", ref strITR);
                    m_strColorTable = strITR;

                    hBF = CBF.Create(m_strColorTable, 1);   // write
                    hITR.Serial(hBF);
                    hBF.SetDestroyStatus(0);
                    hBF.Dispose();
                    // Cleared after disposal so that the finally block does not dispose it a
                    // second time.
                    hBF = null;
                }
                else
                {
                    m_strColorTable = strITR;
                }
                // Records whether any slice was dropped, so that a single warning can be shown
                // after the loop.
                bool displayedWarning = false;

                hIPJ = CIPJ.Create();
                double dNX = 0, dNY = 0, dRD = 0, dIA = 0;
                int ni_valid = 0;
                int iWarn = 0;
                // Holds the labels used so far in this run, so that a repeated label can be made
                // unique.
                HashSet<string> usedSliceLabels = new HashSet<string>();
                CSYS.ProgName(_("Gridding elevation"), 1);

                // Slice i sits at Start_Elevation + i * elvinc, so a negative increment walks
                // downward.
                for (iSurf = 0; iSurf < istnsur; iSurf++)
                {
                    double rSurfEL = Start_Elevation + (iSurf) * elvinc;
                    // Casting to int truncates toward zero, so 12.7 and -12.7 become 12 and -12.
                    // Slices closer together than 1 can therefore share a value, and later ones then
                    // get the slice index appended to keep their file names apart.
                    int actualSurfEL = (int)rSurfEL;   //trim off the decimals
                    string sliceLabel = actualSurfEL.ToString();
                    // Example: elevations 100.2 and 100.8 both give 100, so the second slice, with
                    // index 1, becomes 100_1.
                    if (!usedSliceLabels.Add(sliceLabel))
                    {
                        sliceLabel = string.Format("{0}_{1}", actualSurfEL, iSurf);
                    }

                    //  *** Create the output grid name, inc. path
                    strGrid = string.Format("{0}_{1}", strName, sliceLabel);
                    // Example: an output grid named Vox with label 125 gives Vox_125 with the same
                    // extension and qualifiers in the output folder, and the relief grid becomes
                    // Vox_Relief_125.GRD.
                    CSTR.IFileCombineParts(strPath, strFile, strGrid, strExt, strQualifiers, ref strOut);
                    CSTR.IFileCombineParts(strPath, strFile, strGrid, giExtension, "", ref strImage);
                    string reliefGridName = string.Format("{0}_Relief_{1}", strName, sliceLabel);
                    string strReliefGridFile = string.Empty;
                    CSTR.IFileCombineParts(strPath, strFile, reliefGridName, _n("GRD"), "", ref strReliefGridFile);

                    // create the progress message
                    string strMessage = string.Format(_("Gridding elevation {0}"), actualSurfEL);
                    // In relief mode the label is an offset from the surface, so the progress text
                    // reads as plus or minus that offset. Example: -20 gives "reference elevation
                    // - 20".
                    if (referenceSurface.Checked)
                    {
                        if (actualSurfEL == 0)
                        {
                            strMessage = string.Format(_("Gridding reference elevation"), actualSurfEL);
                        }
                        else if (actualSurfEL < 0)
                        {
                            strMessage = string.Format(_("Gridding reference elevation - {0}"), Math.Abs(actualSurfEL));
                        }
                        else
                        {
                            strMessage = string.Format(_("Gridding reference elevation + {0}"), actualSurfEL);
                        }
                    }
                    CSYS.ProgName(strMessage, 0);
                    CSYS.ProgUpdateL(iSurf, istnsur);

                    // check & execution of stop
                    if (CSYS.iCheckStop() == 1)
                    {
                        // A stop request is checked once per slice, and CSYS.Cancel is called when
                        // the user has asked to stop.
                        CSYS.Cancel();
                    }

                    // Each slice gets a fresh temporary folder, emptied first if it already
                    // exists, so that only this slice's files are in it when they are moved.
                    CSYS.ITempFileName(_n("VoxSlicer"), ref tempFolder);
                    tempFolder = string.Format(@"{0}\", tempFolder);
                    if (Directory.Exists(tempFolder))
                    {
                        Directory.Delete(tempFolder, true);
                    }
                    Directory.CreateDirectory(tempFolder);

                    string strTmpName = strOut;
                    // The slice is written under the temporary folder with its final file name, so
                    // a slice without valid data never touches the output folder.
                    CSYS.ITransferPath(tempFolder, ref strTmpName);
                    if (constantElevation.Checked)
                    {
                        // voxIPJ.Copy is called with hIPJ for every slice before SetPlanView puts
                        // the plan view at rSurfEL, and SliceIPJ then cuts the voxel on that
                        // plane.
                        voxIPJ.Copy(hIPJ);
                        hIPJ.SetPlanView(0, 0, rSurfEL, 0);

                        //extract section to grid
                        voxin.SliceIPJ(strTmpName, hIPJ, iInterp, rx0, ry0, csize, csize, iNX, iNY);

                        // The ni_valid count returned here decides whether the slice is kept.
                        CIMU.GridStatExt(strTmpName, 1, ref ni_valid, ref iWarn, ref dNX, ref dNY, ref dRD, ref dIA);
                    }
                    else
                    {
                        // Relief mode samples the voxel on the surface shifted by rSurfEL and sets
                        // ni_valid to 1 or 0.
                        ExtractReliefSurfaceToGrid(voxin, relief, iInterp, rx0, ry0, csize, csize, iNX, iNY, rSurfEL, strTmpName, strReliefGridFile, out ni_valid);
                    }

                    if (ni_valid > 0)
                    {
                        // Every file in the temporary folder, the grid and any companion files, is
                        // moved beside strOut, replacing files of the same name.
                        var files = Directory.GetFiles(tempFolder);
                        foreach (var file in files)
                        {
                            var afterMove = file;
                            CSYS.ITransferPath(strOut, ref afterMove);
                            if (File.Exists(afterMove))
                            {
                                File.Delete(afterMove);
                            }
                            File.Move(file, afterMove);
                        }

                        // After the move the image companion is refreshed, the colour table is
                        // attached as the grid's default and the grid is recorded for display.
                        CIMG.RefreshGI(strOut);
                        SetDefaultITR(strOut, hITR);
                        grids.Add(strOut);
                        if (referenceSurface.Checked)
                        {
                            reliefGrids.Add(strOut, strReliefGridFile);
                        }

                        iNValid++;
                    }
                    else if (numberOfSurfaces.iGetValue() != iDummy || iSurf != (istnsur - 1)) displayedWarning = true;

                    // The temporary folder is removed after each slice and tempFolder is cleared,
                    // so the finally block deletes a folder only when an exception or an early
                    // exit left one behind.
                    if (!string.IsNullOrEmpty(tempFolder))
                    {
                        if (Directory.Exists(tempFolder))
                        {
                            Directory.Delete(tempFolder, true);
                        }
                        tempFolder = string.Empty;
                    }
                }
                CSYS.Progress(0);

                // The warning covers any empty slice, except the last one when the number of grids
                // was left blank.
                if (displayedWarning)
                {
                    string strWarning = _("One or more grids were not created either because they were created outside the voxel volume, or because they intersected no valid data.");
                    CSYS.DisplayMessage(_("Horizontal grids"), strWarning);
                }
            }
            finally
            {
                // Delete the tmplate folder if it still exist...
                if (!string.IsNullOrEmpty(tempFolder) && Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }

                if (voxin != null) voxin.Dispose();
                if (hBF != null) hBF.Dispose();
                if (hITR != null) hITR.Dispose();
                if (hST != null) hST.Dispose();
                if (hIPJ != null) hIPJ.Dispose();
                if (relief != null) relief.Dispose();
            }

            // Only the validation branches return false; the extraction loop itself has no false
            // return.
            return true;
        }

        /// <summary>
        /// Samples the reference surface grid along the output grid rows and puts the elevations into a PG
        /// </summary>
        /// <param name="voxIPJ">Projection of the voxel</param>
        /// <param name="pg">PG receiving the elevations</param>
        private void ExtractReliefSurfaceElevations(CIPJ voxIPJ, double dX0, double dY0, double cellSizeX, double cellSizeY, int iNX, int iNY, CPG pg)
        {
            CIMG referenceSurface = null;
            CVV srcXVV = null;
            CVV srcYVV = null;
            CVV elevationVV = null;
            CVV lineID = null;
            CIPJ srcIPJ = null;
            CPJ ipjTransform = null;

            try
            {
                // The surface is opened read only and its own projection is read, so each output
                // row can be converted into its coordinates before sampling.
                referenceSurface = CIMG.CreateFile(GS_TYPE_DEFAULT, referenceSurfaceGrid.strFilePath(), 0);    // read only

                // Each VV holds one output row of iNX values.
                srcXVV = CVV.CreateExt(GS_DOUBLE, iNX);
                srcYVV = CVV.CreateExt(GS_DOUBLE, iNX);
                elevationVV = CVV.CreateExt(GS_DOUBLE, iNX);

                srcIPJ = CIPJ.Create();
                referenceSurface.GetIPJ(srcIPJ);

                // Converts from the voxel projection to the surface projection.
                ipjTransform = CPJ.CreateIPJ(voxIPJ, srcIPJ);

                // Holds the origin X and the cell size, the two values PolyFill uses at order 1 to
                // lay out the X positions of a row.
                lineID = CVV.CreateExt(GS_DOUBLE, 2);
                lineID.SetReal(0, dX0);
                lineID.SetReal(1, cellSizeX);

                for (int row = 0; row < iNY; row++)
                {
                    // srcXVV is refilled for every row because ConvertVV writes the converted
                    // coordinates back into srcXVV and srcYVV.
                    Ixritra.Desktop.GXNet.CVVU.PolyFill(srcXVV, 1, lineID);

                    // get a Y line
                    double yy = dY0 + row * cellSizeY;
                    srcYVV.SetRealN(0, -1, yy);     // all elements

                    // transform the destination line to source IPJ
                    ipjTransform.ConvertVV(srcXVV, srcYVV);

                    // Get the elevation
                    CIMU.ProfileVV(referenceSurface, srcXVV, srcYVV, elevationVV);

                    // Row r of the CPG holds the surface elevations under output row r, which is
                    // how ExtractReliefSurfaceToGrid reads it back.
                    pg.WriteRow(row, 0, iNX, elevationVV);
                }
            }
            finally
            {
                if (referenceSurface != null)
                {
                    referenceSurface.Dispose();
                }

                if (srcXVV != null)
                {
                    srcXVV.Dispose();
                }

                if (srcYVV != null)
                {
                    srcYVV.Dispose();
                }

                if (elevationVV != null)
                {
                    elevationVV.Dispose();
                }

                if (lineID != null)
                {
                    lineID.Dispose();
                }

                if (srcIPJ != null)
                {
                    srcIPJ.Dispose();
                }

                if (ipjTransform != null)
                {
                    ipjTransform.Dispose();
                }
            }
        }

        /// <summary>
        /// <param name="vox">Voxel to slice</param>
        /// <param name="pg">Precomputed elevation grid for slicing</param>
        /// <param name="iInterp">Interpolation type</param>
        /// <param name="dX0">Origin X</param>
        /// <param name="dY0">Origin Y</param>
        /// <param name="dCS1">Cell size X</param>
        /// <param name="dCS2">Cell size Y</param>
        /// <param name="iNX">Number of pixel in X</param>
        /// <param name="iNY">Nimber of pixel in Y</param>
        /// <param name="strTmpName">Output grid name</param>
        /// <param name="reliefGrid">Output temporary relief grid name</param>
        /// <param name="iValid">Set to True when the output grid is valid</param>
        /// </summary>
        private void ExtractReliefSurfaceToGrid(CVOX vox, CPG pg, int iInterp, double dX0, double dY0, double dCS1, double dCS2, int iNX, int iNY, double dZ, string strTmpName, string reliefGrid, out int iValid)
        {
            CVV seg = null;
            CVV x = null;
            CVV z = null;
            CVV out_data = null;
            CVV lineID = null;
            CIMG hImg = null;
            CIMG hImgRelief = null;
            CIPJ hIPJ = null;

            // Starts at 0 so that an exception or an all-dummy result leaves it reporting that
            // nothing was written.
            iValid = 0;  // Nothing written

            try
            {
                int cnt;

                seg = CVV.CreateExt(GS_DOUBLE, iNX);
                x = CVV.CreateExt(GS_DOUBLE, iNX);
                z = CVV.CreateExt(GS_DOUBLE, iNX);
                out_data = CVV.CreateExt(GS_DOUBLE, iNX);

                // The grid uses the same origin and cell sizes as the constant elevation slices,
                // and the voxel projection with its orientation cleared.
                hImg = CIMG.CreateNewFile(GS_FLOAT, -1, iNX, iNY, strTmpName);
                hImg.SetInfo(dCS1, dCS2, dX0, dY0, 0);
                hIPJ = CIPJ.Create();
                vox.GetIPJ(hIPJ);
                hIPJ.ClearOrientation();
                hImg.SetIPJ(hIPJ);

                lineID = CVV.CreateExt(GS_DOUBLE, 2);
                lineID.SetReal(0, dX0);
                lineID.SetReal(1, dCS1);

                for (cnt = 0; cnt < iNY; cnt++)
                {
                    // seg gets the X positions of the row and z the row's Y value. The voxel is
                    // then sampled at those points at the surface elevation plus dZ, and the
                    // values come back in x.
                    Ixritra.Desktop.GXNet.CVVU.PolyFill(seg, 1, lineID);

                    // get a Y line
                    double yy = dY0 + cnt * dCS2;
                    z.SetRealN(0, -1, yy);      // all elements

                    pg.ReadRow(cnt, 0, iNX, out_data);

                    // Compute the varying elevation
                    Ixritra.Desktop.GXNet.CVVU.Translate(out_data, dZ, 1.0);

                    // Sample the voxel along the elevation path with optional interpolation
                    vox.SampleVV(seg, z, out_data, iInterp, x);

                    // The grid counts as valid as soon as any row has a sample that is not a
                    // dummy.
                    if (iValid == 0 && x.iCountDummies(0, -1) < iNX)
                    {
                        iValid = 1;
                    }

                    hImg.WriteY(cnt, 0, iNX, x);
                }

                // If a valid grid is created, write the relief surface grid
                if (iValid == 1)
                {
                    // The relief grid, holding the surface plus dZ, is written only for valid
                    // slices and directly at reliefGrid, not under the temporary folder; the z
                    // buffer is reused for each row.
                    hImgRelief = CIMG.CreateNewFile(GS_FLOAT, -1, iNX, iNY, reliefGrid);
                    for (cnt = 0; cnt < iNY; cnt++)
                    {
                        pg.ReadRow(cnt, 0, iNX, z);
                        Ixritra.Desktop.GXNet.CVVU.Translate(z, dZ, 1.0);
                        hImgRelief.WriteY(cnt, 0, iNX, z);
                    }
                    hImgRelief.SetInfo(dCS1, dCS2, dX0, dY0, 0);
                    hImgRelief.SetIPJ(hIPJ);
                }
            }
            finally
            {
                if (seg != null) seg.Dispose();
                if (x != null) x.Dispose();
                if (z != null) z.Dispose();
                if (out_data != null) out_data.Dispose();
                if (lineID != null) lineID.Dispose();
                if (hImg != null) hImg.Dispose();
                if (hImgRelief != null) hImgRelief.Dispose();
                if (hIPJ != null) hIPJ.Dispose();
            }
        }

        /// <summary>
        /// Associates a color bar with 'strGridName'
        /// </summary>
        /// <param name="strGridName">Grid with the image</param>
        /// <param name="hITR">ITR handle to associate with grid</param>
        private void SetDefaultITR(string strGridName, CITR hITR)
        {
            // Called once for each kept slice with the same CITR, after the slice has been moved
            // to its final path.
            using (CIMG hImg = CIMG.CreateFile(GS_TYPE_DEFAULT, strGridName, 2))     // read/write
            {
                hImg.iSetDefITR(hITR);
            }
        }
        #endregion

        /// <summary>
        /// Validates the GX and saves INI values
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the modal dialog open after a failed check;
                // the INI is written only when validation passes.
                if (!bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // After showing the message, CSYS.iClearErrAP is called and the dialog is kept
                // open.
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        private void m_cmbEditDisplayOption_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableColourControls();
        }

        private void EnableDisableColourControls()
        {
            string strDispOption = m_cmbEditDisplayOption.strGetValue();
            // The colour method stays enabled for every display option except "Do not display".
            bool display = !strDispOption.ToUpper().Equals(DoNotDisplay);

            m_cmbMethod.Enabled = display;
        }

        private void constantElevation_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableReferenceSurfaceGridControl();
        }

        private void EnableDisableReferenceSurfaceGridControl()
        {
            bool surfaceRelief = referenceSurface.Checked;
            // The reference grid is enabled and required only in reference surface mode, and the
            // labels switch between elevation and offset wording to match.
            referenceSurfaceGrid.Enabled = surfaceRelief;
            referenceSurfaceGrid.Required = surfaceRelief;

            // Update the 'labels' for the elevation controls based on the type of surface selected
            if (surfaceRelief)
            {
                startElevationLabel.Text = _("Start offset:");
                elevationIncrementLabel.Text = _("Offset increment:");
            }
            else
            {
                startElevationLabel.Text = _("Start elevation:");
                elevationIncrementLabel.Text = _("Elevation increment:");
            }
        }

        private void inputVoxel_FileTextChanged(object sender, EventArgs e)
        {
            // Ignored during setup so that INI loading does not open the map or write a zone file.
            if (isConstructing)
            {
                return;
            }

            string filePath = this.inputVoxel.strFilePath();
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return;
            }

            // The colour table is taken from the map only when a current map contains a 3D view;
            // useThematic is reset only on this path.
            if (CEMAP.iHaveCurrent() != 0)
            {
                string strMessageFormat;
                if (Utils.DoesMapContainA3DView(out strMessageFormat))
                {
                    UpdateColorZoneToVoxelsIfIn3DViewer(filePath, strMessageFormat);
                    useThematic = false;
                }
            }
        }

        private void UpdateColorZoneToVoxelsIfIn3DViewer(string voxel, string viewName)
        {
            // update the colour zone file
            CEMAP cemap = CEMAP.Current();
            CMAP currentMap = null;

            try
            {
                // The map is locked for the view scan and unlocked in finally whenever Lock
                // returned a map.
                currentMap = cemap.Lock();

                using (CLST list = CLST.Create(1040))
                {
                    using (CMVIEW view = CMVIEW.Create(currentMap, viewName, 0))     // read only
                    {
                        view.iListGroups(list, 0);

                        int max = list.iSize();
                        for (int i = 0; i < max; i++)
                        {
                            string groupName = string.Empty;
                            list.GtItem(0, i, ref groupName);

                            // Group names that start with the view name lose that name and the
                            // character after it before the group check.
                            if (groupName.StartsWith(viewName))
                            {
                                groupName = groupName.Substring(viewName.Length + 1);
                            }

                            if (view.iIsGroup(groupName, 10) == 1)     // voxel display group
                            {
                                // The loop index i is passed to GetVOXD, so the display is found
                                // by its position in the group list.
                                using (CVOXD voxd = view.GetVOXD(i))
                                {
                                    string name = string.Empty;
                                    // A display matches when its name equals the full path of the
                                    // chosen voxel, compared without regard to case.
                                    voxd.IGetName(ref name);

                                    // Found the voxel display item we are looking for... 
                                    if (name.Equals(Path.GetFullPath(voxel), StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Get the color table information
                                        using (CITR voxelItr = CITR.Create())
                                        {
                                            voxd.GetITR(voxelItr);

                                            // Save to a temporary file, used in this instance of the GX only
                                            string zoneFileName = Path.ChangeExtension(Path.GetFileName(voxel), "zon");
                                            // The zone file name is the voxel file name with
                                            // extension zon and no folder, so it resolves against
                                            // the process's current directory, and an existing
                                            // file there is replaced.
                                            if (File.Exists(zoneFileName))
                                            {
                                                File.Delete(zoneFileName);
                                            }
                                            voxelItr.SaveFile(zoneFileName);

                                            // Update the ini user color table
                                            zoneFile.ZoneFile = zoneFileName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (currentMap != null)
                {
                    cemap.UnLock();
                }
            }
        }
    }
}
