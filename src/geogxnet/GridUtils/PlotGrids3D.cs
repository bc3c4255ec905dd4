/*
 * A dialog and a batch routine that draw one or more grid files into a 3D view of a map. Run shows
 * the dialog only in interactive mode, and only after checking that a 3D viewer map is current
 * unless a map was locked by the caller. Otherwise it goes straight on with the values the INI
 * component has loaded. Execute then walks the "|"-separated grid list, fits each grid to a plane
 * of the view from its orientation and aggregates it into a new group. Crooked-section grids are
 * handed to PlotCrookedSectionGrid3D instead. The map, the view and any temporary reversed colour
 * file are released in a finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// A dialog to plot grids into a 3D map.
    /// </summary>
    [TranslationAttribute("core", "GX/Grid")]
    public class PlotGrids3D : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Map drawn into: either handed in by RunWithLockedMap or locked from the current map in
        /// Execute, and unlocked there only in the second case.
        /// </summary>
        private CMAP Map;

        /// <summary>
        /// True when the caller owns the map lock, which makes Run skip the 3D viewer checks and
        /// makes Execute neither lock nor unlock the map.
        /// </summary>
        private bool isMapLockedExternally = false;
        /// <summary>
        /// Set while EnablePixelPlotBasedOnFileType runs, so fileEditControlGrid_FileTextChanged
        /// returns early and does not clear the PIXEL check box.
        /// </summary>
        private bool isConstructing = false;
        private bool isArcGIS = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PlotGrids3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pGeo">
        /// GX Parameter.
        /// </param>
        public PlotGrids3D(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize form controls
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation runs between the grow-form calls, so the form can widen to fit
            // translated text before the file type sets up the PIXEL box.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            isArcGIS = GXUtilities.bIsArcGIS();
            InitializeDisplayControls();
            EnablePixelPlotBasedOnFileType();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Initialize display controls
        /// </summary>
        void InitializeDisplayControls()
        {
            // Each item carries the method number as text; Execute parses this value and passes it
            // to CAGG.LayerIMG.
            comboBoxControlMethod.AddItem(_("As last displayed"), "6");
            comboBoxControlMethod.AddItem(_("Default"), "0");
            comboBoxControlMethod.AddItem(_("Histogram equalization"), "3");
            comboBoxControlMethod.AddItem(_("Normal distribution"), "2");
            comboBoxControlMethod.AddItem(_("Linear"), "1");
            comboBoxControlMethod.AddItem(_("Log-linear"), "5");

            // Loads stored values into the controls once the method items exist, so a saved METHOD
            // value has an item it can select.
            ini.RefreshControls();
        }

        /// <see cref="BaseForm.bValidateDialog()"/>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own and returns the base validation result.
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Run the grid plot with a previously locked Ixritra map object
        /// in order for this class to access it. Useful for scripting.
        /// </summary>
        /// <param name="hMAP">Locked Ixritra map.</param>
        [CGX("")]
        public void RunWithLockedMap(CMAP hMAP)
        {
            // The flag is set before Run so that Run skips the viewer check and Execute uses this
            // map instead of locking the current one.
            isMapLockedExternally = true;
            Map = hMAP;
            Run();
        }

        /// <summary>
        /// Run the dialog 
        /// </summary>
        [CGX("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                // In non-interactive mode no dialog is shown and result stays OK, so Execute runs
                // with the values read from the INI settings.
                if (CSYS.iInteractive() != 0)
                {
                    // if not locked, then we must be in the viewer
                    if (!isMapLockedExternally)
                    {
                        if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
                        {
                            Ixritra.Desktop.GXNet.CEMAP cEMAP = Ixritra.Desktop.GXNet.CEMAP.Current();

                            // the current map must be a 3D map
                            if (cEMAP.iIs3DView() == 0)
                            {
                                CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                                return;
                            }
                        }
                        else
                        {
                            // no map
                            CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                            return;
                        }
                    }

                    // m_btnOK_Click keeps the dialog open until validation passes.
                    result = this.ShowDialog();
                }
            }
            catch (ApplicationException ae)
            {
                // An ApplicationException with an empty message is taken as a cancel, so Execute
                // does not run; one with a message stops the GX with that text.
                if (ae.Message.Length > 0)
                {
                    CSYS.Abort(ae.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // A failure with an empty message is dropped without a report.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strError = string.Empty;
            // Validated again here because in non-interactive mode the OK button handler never
            // ran.
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            Ixritra.Desktop.GXNet.CEMAP cEMAP = null;
            CMVIEW cMVIEW = null;
            CIPJ cIPJOrg = null;
            CIPJ cIPJ = null;
            CIMG cIMG = null;
            CAGG cAGG = null;
            string fileZone = string.Empty;
            bool isReverseZoneFile = false;
            int iInteractive = CSYS.iInteractive();

            try
            {
                // grid file(s)
                string gridFiles = gridName.strFilePath();

                // colour file(s)
                fileZone = colorZones.ZoneFile;

                // method
                int iMethod;
                // Anything that is not a whole number from 0 to 6 falls back to 3, the value of
                // the "Histogram equalization" item; for example an empty value or "7" both give
                // 3.
                if (!int.TryParse(comboBoxControlMethod.strGetValue(), out iMethod) || iMethod < 0 || iMethod > 6)
                {
                    iMethod = 3;
                }

                // contour
                double dContour = editRealControlContourInterval.dGetValue();

                // brightness
                double dBrightness = colorZones.Brightness;

                // The reversed table goes to a temporary file so the chosen zone file is left
                // untouched; the finally block deletes that copy.
                if (reverse.Checked)
                {
                    // save a reversed copy of the zone file to a temporary file
                    fileZone = GridGXUtils.GetTemporaryReversedZoneFile(fileZone);
                    isReverseZoneFile = true;
                }

                // get the list of files from the metafile
                int nFiles = CSTR.iCountTokens(gridFiles, "|");
                string file = string.Empty;
                CSTR.IGetMFile(gridFiles, ref file, 0);

                // access the current view/map
                if (!isMapLockedExternally)
                {
                    cEMAP = Ixritra.Desktop.GXNet.CEMAP.Current();
                    Map = cEMAP.Lock();
                }
                string viewName = string.Empty;
                // Interactively the current map's 3D view name is saved under VIEW for later runs;
                // otherwise the saved name is used, and the current map's 3D view only when none
                // was saved.
                if (!isMapLockedExternally && CSYS.iInteractive() == 1)
                {
                    cEMAP.IGet3DViewName(ref viewName);
                    CSYS.SetString(ini.GroupName, "VIEW", viewName);
                }
                else
                {
                    CSYS.GtString(ini.GroupName, "VIEW", ref viewName);
                    if (viewName.Length == 0)
                    {
                        (cEMAP ?? Ixritra.Desktop.GXNet.CEMAP.Current()).IGet3DViewName(ref viewName);
                    }
                }

                // access the 3D view
                cMVIEW = CMVIEW.Create(Map, viewName, (int)MVIEW_OPEN.MVIEW_WRITEOLD);

                // if the the top most view is not a 3D view let the user know
                if (cMVIEW.iIsView3D() == 0)
                {
                    // The view opened by name may not be 3D when the name came from the saved
                    // setting.
                    CSYS.Abort(string.Format(_("Importing to 3D View '{0}' but it is not a 3D view."), viewName));
                }

                // get the coordinate system so we can test the orientation of the grid
                cIPJOrg = CIPJ.Create();
                // The view's own projection is kept in cIPJOrg so each grid's plane can be
                // computed relative to it.
                cMVIEW.GetIPJ(cIPJOrg);

                int iCns = 0;

                for (int start = 0; start < nFiles; ++start)
                {
                    // grid file
                    CSTR.IGetMFile(gridFiles, ref file, start);
                    // The PIXEL qualifier is added only when the check box is both enabled and
                    // checked.
                    if (pixelView.Enabled && pixelView.Checked)
                        file = GridGXUtils.AddPIXELQualifierToGridName(file);

                    // grid
                    cIMG = CIMG.CreateFile((int)GS_TYPES.GS_TYPE_DEFAULT, file, (int)IMG_FILE.IMG_FILE_READONLY);

                    // extract IPJ
                    cIPJ = CIPJ.Create();
                    cIMG.GetIPJ(cIPJ);
                    int iOri = cIPJ.iGetOrientation();

                    // orientation info
                    double dRefX = 0.0, dRefY = 0.0, dRefZ = 0.0, dAzimuth = 0.0, dDip = 0.0;
                    cIPJ.GetOrientationInfo(ref dRefX, ref dRefY, ref dRefZ, ref dAzimuth, ref dDip);

                    // grid info
                    double dDX = 0.0, dDY = 0.0, dXO = 0.0, dYO = 0, dRot = 0;
                    cIMG.GetInfo(ref dDX, ref dDY, ref dXO, ref dYO, ref dRot);
                    int nx = cIMG.iNX();
                    int ny = cIMG.iNY();
                    // The image is closed once its projection and geometry are read; later steps
                    // open the grid again by file name.
                    cIMG.Dispose();
                    cIMG = null;

                    // A grid with no orientation is passed to imgorient3d.gx, which assigns one;
                    // the grid is then reopened to pick up the orientation it stored.
                    if (iOri == (int)CIPJ.iOrientation.IPJ_ZORIENTATION_DEFAULT)
                    {
                        // there is no defined orientation, determine a default orientation only for display purposes

                        CSYS.SetInt("IMGORIENT3D", "GETGRID", 0); // do not prompt
                        CSYS.SetString("IMGORIENT3D", "GRID", file);
                        CSYS.SetInt("IMGORIENT3D", "ORIENTATION", iOri);
                        CSYS.SetInt("IMGORIENT3D", "REFTYPE", (int)CIPJ.iSetRefConstraint.IPJ_SETREF_DEF);
                        CSYS.SetReal("IMGORIENT3D", "REFX", dRefX);
                        CSYS.SetReal("IMGORIENT3D", "REFY", dRefY);
                        CSYS.SetReal("IMGORIENT3D", "REFZ", dRefZ);
                        CSYS.SetReal("IMGORIENT3D", "AZIMUTH", dAzimuth);
                        // The dip is passed as its complement, so a dip of 30 is sent as 60.
                        CSYS.SetReal("IMGORIENT3D", "DIP", 90.0 - dDip);

                        // A nonzero return from the orientation GX cancels the whole run.
                        if (CSYS.iRunGX("imgorient3d.gx") != 0)
                        {
                            CSYS.Cancel();
                        }

                        // re-open image
                        cIMG = CIMG.CreateFile((int)GS_TYPES.GS_TYPE_DEFAULT, file, (int)IMG_FILE.IMG_FILE_READONLY);
                        cIMG.GetIPJ(cIPJ);
                        cIMG.GetInfo(ref dDX, ref dDY, ref dXO, ref dYO, ref dRot);
                        nx = cIMG.iNX();
                        ny = cIMG.iNY();
                        cIMG.Dispose();
                        cIMG = null;

                        // get new orientation
                        iOri = cIPJ.iGetOrientation();
                        cIPJ.GetOrientationInfo(ref dRefX, ref dRefY, ref dRefZ, ref dAzimuth, ref dDip);
                    }

                    // Section, plan and 3D grids use their plane equation; profile grids use a
                    // plane at the world origin; crooked sections are delegated; any other
                    // orientation stops the run.
                    switch (iOri)
                    {
                        default:
                            // unsupported orientation
                            CSYS.Abort(_("This GX supports only grids with Plan, Section, 3D and Default orientations"));
                            break;

                        case (int)CIPJ.iOrientation.IPJ_ZORIENTATION_SECTION:
                        case (int)CIPJ.iOrientation.IPJ_ZORIENTATION_PLAN:
                        case (int)CIPJ.iOrientation.IPJ_ZORIENTATION_3D:
                            iCns = 1;
                            break;

                        case (int)CIPJ.iOrientation.IPJ_ZORIENTATION_CROOKEDSECTION:
                            // use PlotCrookedSectionGrid3D

                            CSYS.SetString("SECTIONPLOT3D", "GRID", file);
                            CSYS.SetString("SECTIONPLOT3D", "VIEW", viewName);
                            CSYS.SetInt("SECTIONPLOT3D", "METHOD", iMethod);
                            CSYS.SetString("SECTIONPLOT3D", "TABLE", fileZone);
                            CSYS.SetReal("SECTIONPLOT3D", "CONTOUR", dContour);
                            // Non-interactive mode is forced for the delegated plot and then
                            // restored to the value captured at the start of Execute.
                            CSYS.SetInteractive(CONSTANTS.FALSE);
                            new PlotCrookedSectionGrid3D()
                            {
                                ForcePixelPlotWarning = !pixelView.Checked,
                                DisplayExistingGridWarning = true
                            }.RunWithView(Map, cMVIEW);
                            CSYS.SetInteractive(iInteractive);
                            // The delegated dialog has drawn this grid, so the plane and aggregate
                            // steps below are skipped for it.
                            continue;

                        case (int)CIPJ.iOrientation.IPJ_ZORIENTATION_PROFILE:
                            iCns = 0;
                            break;
                    }

                    // base name for grid to be used as group name
                    string strGroupName = Path.GetFileNameWithoutExtension(file).ToLower();

                    // molecule the group name with additional info
                    string molecule = string.Empty;
                    // Method 4 adds an extra "s" part to the generated group name.
                    if (iMethod == 4)
                        molecule = TranslateForm._n("s");
                    string strGroupName1 = string.Empty;
                    // For a file "C:\data\Mag.GRD" the base name is "mag", which is combined with
                    // the "AGG" prefix and any extra part.
                    CSTR.IGenGroupName(TranslateForm._n("AGG"), strGroupName, molecule, ref strGroupName1);
                    string strGroupName2 = string.Empty;
                    // A name is made unique in the view by IGenNewGroupName; an empty one is used as
                    // it stands.
                    if (strGroupName1.Length > 0)
                        cMVIEW.IGenNewGroupName(strGroupName1, ref strGroupName2);
                    else
                        strGroupName2 = strGroupName1;

                    // create a new plane
                    double C = 0.0, A = 0.0, B = 0.0, B1 = 0.0, B2 = 0.0, B3 = 0.0, A1 = 0.0, A2 = 0.0, A3 = 0.0;
                    // For profile grids the plane is the unrotated origin with the grid's
                    // reference point as offset; for the others GetPlaneEquation2 derives rotation
                    // and reference from the grid origin and one cell step, (dXO, dYO) to
                    // (dXO+dDX, dYO+dDY), and the scale is then forced to 1.
                    if (iCns == 0)
                    {
                        // Thats the origin of the 3D world
                        C = 0.0;
                        A = 0.0;
                        B = 0.0;
                        A1 = 1.0;
                        A2 = 1.0;
                        A3 = 1.0;
                        B1 = dRefX;
                        B2 = dRefY;
                        B3 = dRefZ;
                    }
                    else
                    {
                        // We want to extract the orientation of the plane of the grid.
                        // Thats C, A and B.
                        // A1, A2, A3 are scale. B1, B2, B3 is the reference point

                        cIPJ.GetPlaneEquation2(cIPJOrg, dXO, dYO, dXO + dDX, dYO + dDY, ref C, ref A, ref B, ref B1, ref B2, ref B3, ref A1, ref A2, ref A3);
                        A1 = 1;
                        A2 = 1;
                        A3 = 1;
                    }

                    // The plane is looked up by the generated group name, not the unique one, so
                    // plotting the same grid again reuses its plane while the group gets a new
                    // name.
                    int iPlane = cMVIEW.iFindPlane(strGroupName1);
                    if (iPlane == -1)
                    {
                        // create the plane now
                        iPlane = cMVIEW.iCreatePlane(strGroupName1);
                    }

                    // The plane equation is written on each pass, so a reused plane takes the
                    // orientation of the latest grid.
                    cMVIEW.SetPlaneEquation(iPlane, C, A, B, B1, B2, B3, A1, A2, A3);
                    cAGG = CAGG.Create();

                    // now start plotting
                    CSYS.Progress(1);

                    // display progress name
                    string strTitle = string.Format(_("Importing {0}"), file);
                    // Progress is switched on around LayerIMG only.
                    CSYS.ProgName(strTitle, 1);

                    cAGG.LayerIMG(file, iMethod, fileZone, dContour);
                    CSYS.Progress(0);

                    // Brightness comes from the colour zone control, whose track bar runs from
                    // -100 to 100; zero leaves the aggregate as rendered.
                    if (dBrightness != 0)
                    {
                        cAGG.ChangeBrightness(dBrightness);
                    }

                    // Aggregately render the columns
                    cMVIEW.Aggregate(cAGG, strGroupName2);
                    // The group is attached to its plane only after the aggregate has created it.
                    cMVIEW.SetGroupToPlane(iPlane, strGroupName2);

                    // restore orientation
                    if (cIPJOrg.iSourceType() == (int)CIPJ.iSourceICD.IPJ_SOURCE_AGG &&
                        cIPJ.iSourceType() == (int)CIPJ.iSourceICD.IPJ_SOURCE_IXRITRA)
                    {
                        cIPJ.ClearOrientation();
                        cMVIEW.SetIPJ(cIPJ);
                        cMVIEW.GetIPJ(cIPJOrg);
                    }
                    cIPJ.Dispose();
                    cIPJ = null;
                }

                // clean up
                cIPJOrg.Dispose();
                cIPJOrg = null;
                cMVIEW.Dispose();
                cMVIEW = null;

                // document if desktop
                if (CSYS.iScript() == 0)
                {
                    for (int start = 0; start < nFiles; ++start)
                    {
                        CSTR.IGetMFile(gridFiles, ref file, start);
                        Ixritra.Desktop.GXNet.CPROJ.iAddDocument(file, "Grid", 0);
                    }
                }
            }
            finally
            {
                if (cMVIEW != null)
                    cMVIEW.Dispose();

                // The map is unlocked only when Execute locked it itself; an externally locked map
                // stays with its caller.
                if (!isMapLockedExternally && Map != null)
                {
                    cEMAP.UnLock();
                }
                // The current map is made current again after the drawing.
                if (cEMAP != null)
                    cEMAP.MakeCurrent();
                if (cIPJOrg != null)
                    cIPJOrg.Dispose();
                if (cIPJ != null)
                    cIPJ.Dispose();
                if (cIMG != null)
                    cIMG.Dispose();
                if (cAGG != null)
                    cAGG.Dispose();
                // Only the temporary reversed copy is deleted, never the user's zone file.
                if (isReverseZoneFile)
                    System.IO.File.Delete(fileZone);
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None cancels the close that the OK button's DialogResult
                // would cause, keeping the dialog open.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // update INI file with current values
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // After an error is shown, pending GX errors are cleared and the dialog stays
                // open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Sets the PIXEL check box from the grid file name: enabled and checked for a PIXEL
        /// extension, enabled only for GRD or ARC, disabled for anything else or for an empty name.
        /// </summary>
        private void EnablePixelPlotBasedOnFileType()
        {
            string filename = gridName.strFilePath();

            try
            {
                // set this flag so the PIXEL check box is not reset when the dialog is created
                this.isConstructing = true;

                // nothing to do if there is no filename set
                if (string.IsNullOrEmpty(filename))
                {
                    this.pixelView.Enabled = false;
                    return;
                }

                // break the string in a name and an extension
                string extn = string.Empty;
                string name = string.Empty;
                CSTR.IFileNamePart(filename, ref extn, STR_FILE_PART.STR_FILE_PART_EXTENSION);
                CSTR.IFileNamePart(filename, ref name, STR_FILE_PART.STR_FILE_PART_FULLPATH);

                // make sure the extension and name are in uppercase
                extn = extn.ToUpper();
                name = name.ToUpper();

                if (extn.Contains(TranslateForm._n("PIXEL")))
                {
                    // if the name is suffixed with '.pixel' then this check box should be enabled and checked
                    this.pixelView.Enabled = true;
                    this.pixelView.Checked = true;
                }
                else if (extn.Contains(TranslateForm._n("GRD")) || extn.Contains(TranslateForm._n("ARC")) || name.Equals(TranslateForm._n("GRD")) || name.Equals(TranslateForm._n("ARC")))
                {
                    // if the name extension contains the words 'grd' or 'arc' then this check box should be enabled
                    this.pixelView.Enabled = true;
                }
                else
                {
                    // this file is not a grid so this check box should be disabled
                    this.pixelView.Enabled = false;
                }
            }
            finally
            {
                // Cleared in finally so that later file edits reset the box even if the checks
                // throw.
                this.isConstructing = false;
            }
        }

        #region Event Handlers

        private void fileEditControlGrid_FileTextChanged(object sender, EventArgs e)
        {
            // exit if this function is called during
            // construction since the _pixelView needs to be
            // checked by default for PIXEL files
            if (this.isConstructing)
                return;

            // make sure the check box is unchecked
            this.pixelView.Checked = false;

            // enable the check box according to the new file type
            EnablePixelPlotBasedOnFileType();
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControlGrid;
        /// <summary>
        /// Accepts several files, returned as one "|"-separated list; stored under the GRID
        /// setting.
        /// </summary>
        private FileEditControl gridName;
        private LabelControl labelControlBrightness;
        private Ixritra.GX.Controls.EditRealControl editRealControlContourInterval;
        private Ixritra.GX.Controls.LabelControl labelControlContourInterval;
        private Ixritra.GX.Controls.LabelControl labelControlMethod;
        /// <summary>
        /// Its value is the method number as text and is stored under METHOD with a default of "3".
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlMethod;
        private LabelControl m_lblColourTable;
        /// <summary>
        /// Stored under PIXEL; Execute reads it only while it is enabled.
        /// </summary>
        private CheckBoxControl pixelView;
        private CheckBoxControl reverse;
        /// <summary>
        /// Binds the dialog controls to settings group GRIDIMG3D: BRIGHT, REVERSED, PIXEL, CONTOUR,
        /// GRID, TABLE and METHOD, with TABLE defaulting to colour.tbl and CONTOUR to -1E+32.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Supplies the zone file and brightness to Execute and drives the brightness track bar,
        /// the brightness value box and the reverse check box.
        /// </summary>
        private ColorZoneEditControl colorZones;
        private Ixritra.GX.Controls.TrackBar brightnessTrackBar;
        private EditIntControl brightnessValue;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotGrids3D));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.brightnessValue = new Ixritra.GX.Controls.EditIntControl();
            this.reverse = new Ixritra.GX.Controls.CheckBoxControl();
            this.pixelView = new Ixritra.GX.Controls.CheckBoxControl();
            this.editRealControlContourInterval = new Ixritra.GX.Controls.EditRealControl();
            this.gridName = new Ixritra.GX.Controls.FileEditControl();
            this.colorZones = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.brightnessTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxControlMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControlBrightness = new Ixritra.GX.Controls.LabelControl();
            this.labelControlContourInterval = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_lblColourTable = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // brightnessValue
            // 
            resources.ApplyResources(this.brightnessValue, "brightnessValue");
            this.brightnessValue.DefaultValue = -2147483647;
            this.brightnessValue.ErrorProviderBuddy = null;
            this.brightnessValue.MaximumLength = 32767;
            this.brightnessValue.MaximumValue = 100;
            this.brightnessValue.MinimumValue = -100;
            this.brightnessValue.Name = "brightnessValue";
            this.brightnessValue.Value = -2147483647;
            // 
            // reverse
            // 
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reverse.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // pixelView
            // 
            resources.ApplyResources(this.pixelView, "pixelView");
            this.pixelView.ErrorProviderBuddy = null;
            this.pixelView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.pixelView.Name = "pixelView";
            this.pixelView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pixelView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // editRealControlContourInterval
            // 
            resources.ApplyResources(this.editRealControlContourInterval, "editRealControlContourInterval");
            this.editRealControlContourInterval.ErrorProviderBuddy = null;
            this.editRealControlContourInterval.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.editRealControlContourInterval.MaximumLength = 32767;
            this.editRealControlContourInterval.MinimumValue = 0D;
            this.editRealControlContourInterval.MinimumValueInclusive = false;
            this.editRealControlContourInterval.Name = "editRealControlContourInterval";
            this.editRealControlContourInterval.Required = false;
            this.editRealControlContourInterval.Value = -1E+32;
            // 
            // gridName
            // 
            resources.ApplyResources(this.gridName, "gridName");
            this.gridName.ErrorProviderBuddy = null;
            this.gridName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.First;
            this.gridName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.gridName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.gridName.MultipleFiles = true;
            this.gridName.Name = "gridName";
            this.gridName.FileTextChanged += new System.EventHandler(this.fileEditControlGrid_FileTextChanged);
            // 
            // colorZones
            // 
            resources.ApplyResources(this.colorZones, "colorZones");
            this.colorZones.Brightness = 0D;
            this.colorZones.BrightnessIntEdit = this.brightnessValue;
            this.colorZones.BrightnessTrackBar = this.brightnessTrackBar;
            this.colorZones.ErrorProviderBuddy = null;
            this.colorZones.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.colorZones.Name = "colorZones";
            this.colorZones.ReverseCheckbox = this.reverse;
            this.colorZones.Reversed = false;
            this.colorZones.ToolTipControl = this.toolTip;
            this.colorZones.ZoneFile = "";
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Minimum = -100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Value = 0;
            // 
            // comboBoxControlMethod
            // 
            resources.ApplyResources(this.comboBoxControlMethod, "comboBoxControlMethod");
            this.comboBoxControlMethod.DataSource = null;
            this.comboBoxControlMethod.DefaultValue = "";
            this.comboBoxControlMethod.ErrorProviderBuddy = null;
            this.comboBoxControlMethod.Force = true;
            this.comboBoxControlMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowOnDistanceFromControlBottomOrRightEdges;
            this.comboBoxControlMethod.Name = "comboBoxControlMethod";
            this.comboBoxControlMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.gridName;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // labelControlBrightness
            // 
            this.labelControlBrightness.BuddyControl = this.brightnessTrackBar;
            resources.ApplyResources(this.labelControlBrightness, "labelControlBrightness");
            this.labelControlBrightness.Name = "labelControlBrightness";
            // 
            // labelControlContourInterval
            // 
            this.labelControlContourInterval.BuddyControl = this.editRealControlContourInterval;
            resources.ApplyResources(this.labelControlContourInterval, "labelControlContourInterval");
            this.labelControlContourInterval.Name = "labelControlContourInterval";
            // 
            // labelControlMethod
            // 
            this.labelControlMethod.BuddyControl = this.comboBoxControlMethod;
            resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
            this.labelControlMethod.Name = "labelControlMethod";
            // 
            // m_lblColourTable
            // 
            this.m_lblColourTable.BuddyControl = this.colorZones;
            resources.ApplyResources(this.m_lblColourTable, "m_lblColourTable");
            this.m_lblColourTable.Name = "m_lblColourTable";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRIDIMG3D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.brightnessValue;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "BRIGHT";
            intParameter2.BuddyControl = this.reverse;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "REVERSED";
            intParameter3.BuddyControl = this.pixelView;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "PIXEL";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            realParameter1.BuddyControl = this.editRealControlContourInterval;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CONTOUR";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.gridName;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            stringParameter2.BuddyControl = this.colorZones;
            stringParameter2.DefaultValue = "colour.tbl";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "TABLE";
            stringParameter3.BuddyControl = this.comboBoxControlMethod;
            stringParameter3.DefaultValue = "3";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "METHOD";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // PlotGrids3D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.pixelView);
            this.Controls.Add(this.reverse);
            this.Controls.Add(this.brightnessValue);
            this.Controls.Add(this.brightnessTrackBar);
            this.Controls.Add(this.colorZones);
            this.Controls.Add(this.labelControlBrightness);
            this.Controls.Add(this.m_lblColourTable);
            this.Controls.Add(this.labelControlContourInterval);
            this.Controls.Add(this.labelControlMethod);
            this.Controls.Add(this.editRealControlContourInterval);
            this.Controls.Add(this.comboBoxControlMethod);
            this.Controls.Add(this.labelControlGrid);
            this.Controls.Add(this.gridName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_PlotGrids3D";
            this.Name = "PlotGrids3D";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
