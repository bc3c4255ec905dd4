/*
 * Runs a dialog that creates a new drill hole or edits an existing one in the current CDH project,
 * and keeps the collar location, dip, azimuth, planned depth and EOH (target) location consistent
 * with each other. RunNewDrillHole and RunEditDrillHole set the mode. Run then sets up the form,
 * or the 3D viewer path instead, shows it only when interactive, and calls Execute to validate and
 * write the collar fields through hDH. While the dialog is open, three check boxes choose which of
 * collar, dip/azimuth or target is derived from the others. The value-changed handlers recompute
 * the derived values, and the shared suppressUpdate flag stops programmatic writes from recursing.
 * Values persist between runs through INI-bound controls, and CSYS settings in the NEWDRILLHOLE
 * group carry names, geometry, deviations and 3D viewer status codes to and from the host.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using D3Point = Ixritra.GX.Controls.Helpers.DHMath.D3Point;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;


namespace Ixritra.GX.DrillHole
{
#pragma warning disable 1591
    /// <exclude/>
    [TranslationAttribute("drillhole", "GX")]
    public partial class NewDrillHole : BaseForm
    {
        #region Class Data

        /// <remarks>This is a class data member to ensure the DH object is still alive when the SetIPJ
        /// member is called in CreateNewProject (due to how the DhProject SWIG layer handles
        /// C# DhProject<->C++ DhProject objects).</remarks>
        private CDH hDH;
        /// <summary>
        /// Filled from hDH in InitializeForm or bInitializeFor3DViewer. It is the source IPJ when
        /// sampling the DEM grid, it is swapped into the map view while digitizing interactively,
        /// and it is attached to the X/Y channels of a newly created survey database.
        /// </summary>
        private CIPJ drillIPJ;
        /// <summary>
        /// Set from GXUtilities.bIsArcGIS in InitializeForm. It chooses between digitizing in a map
        /// window and the Esri path, where hole geometry arrives through NEWDRILLHOLE settings
        /// instead.
        /// </summary>
        private bool bArcGIS = false;
        /// <summary>
        /// Set by the interactive button on the Esri path. At the end of Run this flag decides
        /// whether ARC_INTERACTIVE_HOLE_MODE is stored as 1 together with the typed hole name, or
        /// as 0.
        /// </summary>
        private bool bEnteredInteractiveHoleModeInEsri = false;
        /// <summary>
        /// Collar strings exactly as GetHoleInformation read them. ReportErrorAndResetValues writes
        /// them back when a multi-line survey blocks the edit.
        /// </summary>
        private HoleInfoToBackUp holeInfoToBackUp;
        /// <summary>
        /// Copied from the NEWDRILLHOLE 3D_VIEWER setting at the start of Run. When true this form
        /// is not shown, Execute skips validation, and the name and deviations come from settings
        /// rather than typing.
        /// </summary>
        private bool m_b3DViewer = false;

        #endregion

        #region Properties

        /// <summary>
        /// Each coordinate property keeps no copy of its own; reads and writes go straight to the
        /// edit control. For that reason the writers in this class wrap groups of sets in
        /// suppressUpdate, which keeps the change handlers from recomputing between individual
        /// fields.
        /// </summary>
        public double XCollar
        {
            get { return editRealControlCollarLocationX.dGetValue(); }
            set { editRealControlCollarLocationX.SetValue(value); }
        }

        public double YCollar
        {
            get { return editRealControlCollarLocationY.dGetValue(); }
            set { editRealControlCollarLocationY.SetValue(value); }
        }

        public double ZCollar
        {
            get { return editRealControlCollarLocationZ.dGetValue(); }
            set { editRealControlCollarLocationZ.SetValue(value); }
        }

        /// <summary>
        /// The rest of the class calls the EOH point the target. RecalculateTargetLocation computes
        /// it when the target check box is set; otherwise it is an input for deriving the collar or
        /// the dip, azimuth and depth.
        /// </summary>
        public double XEOH
        {
            get { return editRealControlEOHLocationX.dGetValue(); }
            set { editRealControlEOHLocationX.SetValue(value); }
        }

        public double YEOH
        {
            get { return editRealControlEOHLocationY.dGetValue(); }
            set { editRealControlEOHLocationY.SetValue(value); }
        }

        public double ZEOH
        {
            get { return editRealControlEOHLocationZ.dGetValue(); }
            set { editRealControlEOHLocationZ.SetValue(value); }
        }

        /// <summary>
        /// Mirrors the check box that, when set, makes collar Z come from the grid chosen in
        /// fileEditControlZfromDEM. It also makes RecalculateCollarLocation intersect that grid
        /// instead of stepping back from the target.
        /// </summary>
        public bool ExtractZFromGrid
        {
            get { return checkBoxControlExtractZFromGrid.Checked; }
            set { checkBoxControlExtractZFromGrid.Checked = value; }
        }

        /// <summary>
        /// Path as the file control reports it, possibly carrying qualifiers. GridFileExists and
        /// the file-changed handler strip those before touching the file system.
        /// </summary>
        public string DEMGrid
        {
            get { return fileEditControlZfromDEM.strFilePath(); }
            set { fileEditControlZfromDEM.SetFilePath(value); }
        }

        /// <summary>
        /// Returns the -1e+32 dummy when the control reports an invalid entry, so Recalculate and
        /// the isDummyPt checks treat a bad entry like a missing one. The designer bounds the
        /// control to -90..90.
        /// </summary>
        public double Dip
        {
            get
            {
                if (!editRealControlDip.bIsValid())
                {
                    return -1e+32;
                }
                return editRealControlDip.dGetValue();
            }
            set { editRealControlDip.SetValue(value); }
        }

        /// <summary>
        /// Uses the same dummy fallback as Dip. The designer bounds the control from 0 up to but
        /// excluding 360 (MaximumValueInclusive is false).
        /// </summary>
        public double Azimuth
        {
            get
            {
                if (!editRealControlAzimuth.bIsValid())
                {
                    return -1e+32;
                }
                return editRealControlAzimuth.dGetValue();
            }
            set { editRealControlAzimuth.SetValue(value); }
        }

        /// <summary>
        /// Recalculate treats a dummy depth as missing and fills it from the collar and target
        /// points through DHMath.
        /// </summary>
        public double PlannedDepth
        {
            get { return editRealControlPlannedDepth.dGetValue(); }
            set { editRealControlPlannedDepth.SetValue(value); }
        }

        /// <summary>
        /// Set by the two CGX entry points before Run. InitializeForm, validation, Execute and the
        /// name properties all branch on it.
        /// </summary>
        private RunModes RunMode { get; set; }

        /// <summary>
        /// New holes take their name from the free-text box. Edits use the hole picked in the combo
        /// box, which the designer binds to the NAME INI parameter.
        /// </summary>
        private string DrillHoleName
        {
            get
            {
                if (RunMode == RunModes.NewDrillHole)
                {
                    return editStringControlNewDrillHole.CurrentValue();
                }
                return comboBoxControlDrillHoles.CurrentValue();
            }
        }

        /// <summary>
        /// Returns whichever name control is active, so validation errors attach to the control the
        /// user actually sees.
        /// </summary>
        private BaseControl DrillHoleNameControl
        {
            get
            {
                if (RunMode == RunModes.NewDrillHole)
                {
                    return editStringControlNewDrillHole;
                }
                return comboBoxControlDrillHoles;
            }
        }

        #endregion

        /// <summary>
        /// Name of the current database. It is used to re-create hDH after the survey database is
        /// built, and its folder is where that survey database is placed.
        /// </summary>
        private string currentDatabase = string.Empty;
        private string collarDatabase = string.Empty;
        /// <summary>
        /// Last grid path seen by the DEM file handler, with qualifiers stripped. Re-entering the
        /// same grid, ignoring case, does not trigger another Z lookup.
        /// </summary>
        private string demDatabase = string.Empty;
        /// <summary>
        /// Sign passed to DHMath when deriving dip or the target. With its initial value of 1, the
        /// default dip in InitializeForm works out to -90.
        /// </summary>
        private int dipSign = 1;
        /// <summary>
        /// Re-entrancy guard shared by every value-changed and check-box handler. It starts true,
        /// so handlers that fire while the designer and INI fill the controls do nothing.
        /// InitializeForm clears it after its first Recalculate.
        /// </summary>
        private bool suppressUpdate = true;
        /// <summary>
        /// Decimal places used when rounding derived values. Each defaults to 1 and is later
        /// replaced by CalculateRoundingValues or by the 3D viewer ROUNDING_DECIMALS setting.
        /// </summary>
        private RoundingValues roundingDecimals = new RoundingValues { iAzimuth = 1, iDip = 1, iCollarX = 1, iCollarY = 1, iCollarZ = 1, iDepth = 1 };
        /// <summary>
        /// Name of the map that was current when the 3D viewer path started; Load3DViewer reloads
        /// it and then opens the viewer.
        /// </summary>
        private string m_3DViewerMap = string.Empty;

        #region Construct / Dispose

        /// <summary>Standard constructor.</summary>
        public NewDrillHole()
        {
            InitializeComponent();
        }

        /// <summary>Create based on GX (window handle passed in)</summary>
        public NewDrillHole(IntPtr pGeo)
            : base(pGeo)
        {
            // Passes the host handle to BaseForm. The form is only initialized later, when Run
            // calls InitializeForm or the 3D viewer setup.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            // The CDH and IPJ handles are released whether or not disposing is true; they are held
            // outside the components container.
            if (hDH != null) hDH.Dispose();
            if (drillIPJ != null) drillIPJ.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Startup
        /// <summary>
        /// Form initialiazation code
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            EndGrowFormDuringTranslation();

            bArcGIS = GXUtilities.bIsArcGIS();

            // The current database name is needed later to re-create hDH and to place a new survey
            // database beside it.
            CEDB db = CEDB.CurrentNoActivate();
            db.IGetName(ref currentDatabase);

            // Activate drill hole collar table (needed to determine the IPJ,
            // and to verify that a dh.gdb exists)
            hDH = CDH.Current();
            hDH.IGetCollarTableDB(ref collarDatabase);

            // drillIPJ starts empty and is filled by hDH.GetIPJ. It must exist before any DEM
            // lookup or interactive digitizing uses it.
            drillIPJ = CIPJ.Create();
            hDH.GetIPJ(drillIPJ);
            
            #region Initialize Drill Hole Name

            // Edit mode fills the combo box from hDH.HoleLST2, calling CSYS.Abort with a message
            // when the list is empty. The list is sorted before Init, and the INI refresh comes
            // afterwards so the bound NAME value is applied to a populated list.
            if (this.RunMode == RunModes.EditDrillHole)
            {
                using (CLST clstHole = CLST.Create(128))
                {
                    this.comboBoxControlDrillHoles.Visible = true;
                    hDH.HoleLST2(clstHole);

                    if (clstHole.iSize() == 0) // no holes in the drillhole project
                    {
                        CSYS.Abort(_("No holes are currently selected."));
                    }

                    clstHole.Sort(0, 0);
                    this.comboBoxControlDrillHoles.Init(clstHole, 0);
                }


                // Clearing Required on the hidden name control leaves only the visible one subject
                // to the Required check.
                this.editStringControlNewDrillHole.Required = false;
                this.ini.RefreshControl(this.comboBoxControlDrillHoles);
            }
            else // Create a new Drill Hole
            {
                // New mode moves the name label onto the text box, shows that box, and drops
                // Required from the combo, mirroring the edit branch.
                this.labelControlDrillHoleName.BuddyControl = this.editStringControlNewDrillHole;
                this.editStringControlNewDrillHole.Visible = true;

                this.comboBoxControlDrillHoles.Required = false;

                // Precision comes from the decimals of the values currently in the controls. For
                // example, a collar X of 512345.25 gives two decimals for later collar X rounding.
                CalculateRoundingValues();

                // When the run is not interactive, the NAME value is copied into the new-name box.
                // The INI binds NAME to the combo box, and the new-name box has no INI parameter
                // of its own.
                if (CSYS.iInteractive() == 0)
                {
                    this.editStringControlNewDrillHole.Text = this.ini.GetString("NAME");
                }
            }
            #endregion

            // The default dip is -dipSign*90, which is -90 when dipSign is 1. A dummy dip, or one
            // equal to +90 (the opposite sign), is reset to -90; any other stored dip, such as
            // -60, is left alone.
            double dSignDip = Convert.ToDouble(dipSign);
            double dDefaultDip = -1.0 * dSignDip * 90.0;

            if (this.Dip == -1e+32 ||
                this.Dip == (-1.0 * dDefaultDip))
            {
                this.Dip = dDefaultDip;
            }

            if (RunMode == RunModes.EditDrillHole)
            {
                Text = _("Edit Drill Hole");
            }

            // The fields of the calculated quantity are disabled and the others stay editable,
            // matching the check boxes loaded from the INI.
            EnableCollarLocation(!this.checkBoxControlCalculateCollar.Checked);
            EnableDipAzimuth(!this.checkBoxControlCalculateDipAzimuth.Checked);
            EnableEOHLocation(!this.checkBoxControlCalculateTarget.Checked);

            // This first Recalculate still runs with suppressUpdate true, so the values it writes
            // do not start nested recalculations. The flag is released only afterwards.
            Recalculate();

            suppressUpdate = false;

            // On ArcGIS, new holes take the interactive-button state and the name from
            // NEWDRILLHOLE settings, and UpdateHoleGeometryEsri applies any geometry digitized on
            // the Esri side. Edit mode hides the button.
            if (bArcGIS)
            {
                // ESRI code ...
                if (RunMode == RunModes.NewDrillHole)
                {
                    this.buttonControlInteractive.Enabled = CSYS.iGetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_ENABLED"))==1;

                    string strName = string.Empty;
                    CSYS.GtString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_NEW_DRILLHOLE_NAME"), ref strName);

                    this.editStringControlNewDrillHole.SetValue(strName);

                    UpdateHoleGeometryEsri();
                }
                else
                {
                    this.buttonControlInteractive.Visible = false;
                }
            }
        }

        /// <summary>
        /// Prepares the 3D viewer path without showing the form. It obtains hDH (current or
        /// browsed), records the map and database names, and fills drillIPJ. For new holes it also
        /// resolves name clashes and opens or creates the _3D.in3 job. It returns true only when
        /// Execute may proceed, and writes status codes to NEWDRILLHOLE 3D_VIEWER_ERROR along the
        /// way.
        /// </summary>
        private bool bInitializeFor3DViewer()
        {
            bool bInitialized = false;
            CLST clstHole = null;

            try
            {
                if (CDH.iHaveCurrent() != 1)
                {
                    // Load an existing DH project
                    string strRun = string.Empty;

                    if (PathUI.bBrowseForDHProject(null, _("Open DrillHole Project"), ref strRun, /*addToMRU*/false))
                    {
                        if (!string.IsNullOrEmpty(strRun))
                        {
                            this.hDH = CDH.Open(strRun);
                        }

                        if (this.hDH == null)
                        {
                            CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 1); //  Unable to find DrillHole project file XXX.gdb
                        }
                    }
                    else
                    {
                        CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 2); // User hit cancel...
                    }
                }
                else
                {
                    this.hDH = CDH.Current();
                    if (this.hDH == null)
                    {
                        CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 1); //  Unable to find DrillHole project file XXX.gdb
                    }
                }
                
                if (this.hDH != null)
                {
                    // The current map's name is kept so Load3DViewer can reload it once the work
                    // is done.
                    CEMAP currentMap = CEMAP.Current();
                    currentMap.IGetName(ref m_3DViewerMap);
                    
                    CEDB db = CEDB.CurrentNoActivate();
                    db.IGetName(ref currentDatabase);

                    this.hDH.IGetCollarTableDB(ref collarDatabase);

                    drillIPJ = CIPJ.Create();
                    this.hDH.GetIPJ(drillIPJ);

                    if (RunMode == RunModes.NewDrillHole)
                    {
                        string strName = string.Empty;
                        // On this path the hole name comes from the NAME setting rather than from
                        // typing. It is pushed into the name box so that DrillHoleName returns it
                        // later in Execute.
                        CSYS.GtString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("NAME"), ref strName);
                        editStringControlNewDrillHole.SetCurrentValue(strName);

                        bool bOK = true;

                        // Check if we already have a hole with that name
                        if (this.hDH.iFindHole(strName) >= 0)
                        {
                            // Yes deletes the existing hole by name before the new one is added.
                            // No records status 2, sets bOK false, and reopens the viewer instead
                            // of proceeding.
                            if (DialogResult.Yes == MessageBox.Show(string.Format(_("Hole \"{0}\" already exsts. Overwrite it?"), strName),
                                                               _("Save Drillhole"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                // we want to delete the hole, otherwise it's
                                // possible to end up with two holes with the same name

                                clstHole = CLST.Create(128);
                                clstHole.AddItem(strName, strName);
                                this.hDH.DeleteHoles(clstHole);
                            }
                            else
                            {
                                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 2);   // NewDrillHole: User hit Cancel..
                                bOK = false;
                            }
                        }

                        if (bOK)
                        {
                            // The job file name is fixed. An existing job is opened, otherwise a
                            // default one is created with the same mode argument; only then is the
                            // status set to 0 and initialization reported.
                            string json = TranslateForm._n("_3D.in3");

                            if (CSYS.iFileExist(json) != 0)
                            {
                                this.hDH.OpenJob(json, 4);
                            }
                            else
                            {
                                this.hDH.CreateDefaultJob(json, 4);
                            }

                            CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 0);
                            bInitialized = true;
                        }
                        else
                        {
                            // When the overwrite is declined, the viewer is reopened and
                            // bInitialized stays false, so Run returns without executing.
                            this.Load3DViewer();
                        }
                    }
                    else
                    {
                        // Edit mode needs no name or job setup here; the hole is chosen later in
                        // ChoosePlannedDrillHole.
                        bInitialized = true;
                    }
                }
            }
            catch
            {
                // Any exception during setup becomes status 1 and leaves bInitialized false.
                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 1); //  Unable to find DrillHole project file XXX.gdb
            }
            finally
            {
                // clstHole is created only on the overwrite path, hence the null check.
                if (clstHole != null) clstHole.Dispose();
            }

            if (bInitialized)
            {
                // A non-negative ROUNDING_DECIMALS applies one precision to all six quantities;
                // for example, 2 rounds collar, dip, azimuth and depth to two decimals. A negative
                // value keeps the defaults of 1.
                int iRounding = CSYS.iGetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ROUNDING_DECIMALS"));
                if (iRounding >= 0)
                {
                    roundingDecimals = new RoundingValues { iAzimuth = iRounding, iDip = iRounding,
                        iCollarX = iRounding, iCollarY = iRounding, iCollarZ = iRounding, iDepth = iRounding 
                    };
                }
            }

            return bInitialized;
        }

        /// <summary>
        /// Does nothing unless a map name was recorded. Otherwise it reloads that map and issues
        /// the command that opens the 3D viewer.
        /// </summary>
        private void Load3DViewer()
        {
            if (!string.IsNullOrEmpty(m_3DViewerMap))
            {
                CEMAP.Load(m_3DViewerMap);
                CSYS.DoCommand(TranslateForm._n("[ID] ID_OPEN_3DVIEWER"));
            }
        }

        #endregion

        /// <summary>
        /// Runs base INI validation first and checks the hole name only when that passed. Each
        /// failure appends a formatted message to strINIError and, when requested, flags the active
        /// name control. The duplicate check applies only to new holes, because an edited hole must
        /// already exist.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            if (bValid)
            {
                string holeName = this.DrillHoleName;

                // Check the name is not illegal...
                if (CDB.iIsLineName(holeName) == 0)
                {
                    bValid = false;

                    string strError = _("The hole name cannot contain spaces or tab characters, and cannot begin with a period.");

                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(DrillHoleNameControl, strError);
                    }

                    strINIError += DrillHoleNameControl.FormatINIErrorString(strError);
                }
                
                // Check that hole doesn't already exist..
                if (bValid && this.hDH.iFindHole(holeName) != -1 && RunMode == RunModes.NewDrillHole)
                {
                    // The duplicate lookup runs only after the name passed iIsLineName, so one
                    // name never collects both errors.
                    bValid = false;

                    string strError = _("Hole already exists.");

                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(DrillHoleNameControl, strError);
                    }

                    strINIError += DrillHoleNameControl.FormatINIErrorString(strError);
                }
            }

            return bValid;
        }

        /// <summary>
        /// Host entry point for creating a hole. RunMode must be set before Run because
        /// InitializeForm and Execute branch on it.
        /// </summary>
        [CGXAttribute("New Drill Hole")]
        public void RunNewDrillHole()
        {
            RunMode = RunModes.NewDrillHole;
            Run();
        }

        /// <summary>
        /// Host entry point for editing a hole. It follows the same flow as RunNewDrillHole, with
        /// the combo box as the name source.
        /// </summary>
        [CGXAttribute("Edit Drill Hole")]
        public void RunEditDrillHole()
        {
            RunMode = RunModes.EditDrillHole;
            Run();
        }

        /// <summary>
        /// Drives one invocation: set up the form or the 3D viewer path, show the form only when
        /// interactive, then Execute on OK. An ApplicationException with an empty message counts as
        /// a cancel and skips Execute; any other failure goes to CSYS.Abort.
        /// </summary>
        private void Run()
        {
            DialogResult dlgrRslt = DialogResult.OK;

            m_b3DViewer = (CSYS.iGetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER")) == 1 ? true : false);

            try
            {
                if (!m_b3DViewer)
                {
                    InitializeForm();
                }
                else if (!bInitializeFor3DViewer())
                {
                    // A failed 3D setup has already recorded its status code. Returning here skips
                    // Execute and the Esri mode setting at the end.
                    return;
                }

                // When the form is not shown, RefreshControls loads INI values into the controls
                // and Recalculate derives the rest, so Execute sees a complete set.
                if ((CSYS.iInteractive() != 0) && (!m_b3DViewer))
                {
                    dlgrRslt = ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                    Recalculate();
                }
            }
            catch (ApplicationException ex)
            {
                // A non-empty message aborts with that text; an empty one is treated as the user
                // cancelling.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    // User hit cancel...
                    dlgrRslt = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
            }

            // dlgrRslt starts as OK, so the non-interactive and 3D paths reach Execute unless an
            // empty-message ApplicationException turned it into Cancel.
            if (dlgrRslt == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Execute errors with an empty message are dropped without an abort.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }

            // Saves the current control values to the INI along with the Esri mode flag and hole
            // name; runs without the interactive request store mode 0.
            if (this.bEnteredInteractiveHoleModeInEsri == true)
            {
                this.ini.SyncDiskToMatchCurrentControls();

                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_MODE"), 1);  // 1 = true for Esri (since there the hole(s) are added B4 the dialog box closes
                CSYS.SetString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_NEW_DRILLHOLE_NAME"), this.editStringControlNewDrillHole.CurrentValue());
            }
            else
            {
                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_MODE"), 0);
            }
        }

        /// <summary>
        /// Revalidates without the error provider and aborts with any message, then performs the
        /// mode's action between Progress(1) and Progress(0). The action is create, update, or, in
        /// the 3D viewer's edit mode, letting the user pick a planned hole. The 3D path skips
        /// validation because its name clash was already handled in bInitializeFor3DViewer.
        /// </summary>
        private void Execute()
        {
            if (!m_b3DViewer)
            {
                string strError = string.Empty;

                if (!bValidateDialog(ref strError, false))
                {
                    CSYS.Abort(strError);
                }
            }

            CSYS.Progress(1);

            if (RunMode == RunModes.NewDrillHole)
            {
                CreateNewHole();
            }
            else
            {
                if (m_b3DViewer)
                {
                    this.ChoosePlannedDrillHole();
                }
                else
                {
                    UpdateHoleInformation();
                }
            }

            if (m_b3DViewer)
            {
                Load3DViewer();
            }

            CSYS.Progress(0);
        }
        
        /// <summary>
        /// Order matters here. The hole is added first to get its index, and then the survey
        /// database is created if absent, which replaces hDH. The survey handle is therefore
        /// fetched only afterwards, from the new hDH, and a survey table is added only when that
        /// handle is non-zero.
        /// </summary>
        private void CreateNewHole()
        {
            int iHoleIndex = AddHoleToCollarTable();

            string surveyDB = string.Empty;
            AddSurveyDatabaseIfNecessary(ref surveyDB);

            CDB hSurvey = hDH.hDipAzSurveyDB();
            if (hSurvey.Handle != 0)
            {
                hDH.AddSurveyTable(iHoleIndex);
            }

            // Deviations are written only on the 3D viewer path; elsewhere the call returns at
            // once.
            AddDeviationsToNewHole();
        }

        /// <summary>
        /// Writes the survey rows for a hole built in the 3D viewer. Row 0 keeps the collar depth,
        /// azimuth and dip read from the survey line, and rows 1..n come from the
        /// DEVIATION_i_DEPTH/AZIMUTH/DIP settings. With NUM_DEVIATIONS 2, each channel gets three
        /// values: collar, deviation 1, deviation 2.
        /// </summary>
        private void AddDeviationsToNewHole()
        {
            if (m_b3DViewer)
            {
                int iNumDeviations = CSYS.iGetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("NUM_DEVIATIONS"));

                if ((iNumDeviations > 0))
                {
                    CDB hSurvey = this.hDH.hDipAzSurveyDB();
                    if (hSurvey.Handle != 0)
                    {
                        // FindChan gives -1 for an absent channel; if any of the three is missing,
                        // the whole write is skipped.
                        int hDEPTH = hSurvey.FindChan(TranslateForm._n("DH_Depth"));
                        int hAZ = hSurvey.FindChan(TranslateForm._n("DH_Azimuth"));
                        int hDP = hSurvey.FindChan(TranslateForm._n("DH_Dip"));

                        if (hDEPTH != -1 && hAZ != -1 && hDP != -1)
                        {
                            string strName = string.Empty;
                            // The hole's line is located by the NAME setting, the same source
                            // bInitializeFor3DViewer used to fill the name box.
                            CSYS.GtString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("NAME"), ref strName);

                            int iSurveySymb = hSurvey.FindSymb(strName, 1);
                            if (iSurveySymb != -1)
                            {
                                // The three channels stay locked from the collar reads through
                                // PutChanVV and are unlocked only after all writes.
                                hSurvey.LockSymb(hDEPTH, 1, -1);
                                hSurvey.LockSymb(hAZ, 1, -1);
                                hSurvey.LockSymb(hDP, 1, -1);

                                double rDepthAtCollar = hSurvey.rGetChanReal(iSurveySymb, hDEPTH, 0);
                                double rAzimuthAtCollar = hSurvey.rGetChanReal(iSurveySymb, hAZ, 0);
                                double rDipAtCollar = hSurvey.rGetChanReal(iSurveySymb, hDP, 0);

                                // Each vector holds iNumDeviations + 1 values, leaving index 0 for
                                // the collar row.
                                using (CVV vvDepth = CVV.Create(1, iNumDeviations + 1))
                                {
                                    using (CVV vvAzimuth = CVV.Create(1, iNumDeviations + 1))
                                    {
                                        using (CVV vvDip = CVV.Create(1, iNumDeviations + 1))
                                        {
                                            vvDepth.SetReal(0, rDepthAtCollar);
                                            vvAzimuth.SetReal(0, rAzimuthAtCollar);
                                            vvDip.SetReal(0, rDipAtCollar);

                                            for (int iDeviation = 0; iDeviation < iNumDeviations; iDeviation++)
                                            {
                                                double rDepth = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("DEVIATION_{0}_DEPTH"), (iDeviation + 1).ToString()));
                                                double rAzimuth = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("DEVIATION_{0}_AZIMUTH"), (iDeviation + 1).ToString()));
                                                double rDip = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("DEVIATION_{0}_DIP"), (iDeviation + 1).ToString()));

                                                vvDepth.SetReal(iDeviation + 1, rDepth);
                                                vvAzimuth.SetReal(iDeviation + 1, rAzimuth);
                                                vvDip.SetReal(iDeviation + 1, rDip);
                                            }

                                            hSurvey.PutChanVV(iSurveySymb, hDEPTH, vvDepth);
                                            hSurvey.PutChanVV(iSurveySymb, hAZ, vvAzimuth);
                                            hSurvey.PutChanVV(iSurveySymb, hDP, vvDip);
                                        }
                                    }
                                }

                                hSurvey.UnLockSymb(hDEPTH);
                                hSurvey.UnLockSymb(hAZ);
                                hSurvey.UnLockSymb(hDP);

                                // The XYZ computation and collar table update run on a freshly
                                // created CDH for the current database, not on the handle used for
                                // the writes above.
                                if (this.hDH != null)
                                {
                                    this.hDH.Dispose();
                                    this.hDH = CDH.Create(this.currentDatabase);
                                    this.hDH.ComputeXYZ();
                                    this.hDH.UpdateCollarTable();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ensures hDH has a dip/azimuth survey database. If none is attached, it builds the path
        /// &lt;project&gt;_Survey.gdb in the current database's folder; for example, project Alpha
        /// with the database in folder work gives work/Alpha_Survey.gdb. If that file already
        /// exists it returns false. Otherwise it creates the database with the DH_Depth, DH_Dip,
        /// DH_Azimuth, DH_East, DH_North, DH_RL and Mask channels and returns true. surveyDB is set
        /// only when no survey database was attached.
        /// </summary>
        private bool AddSurveyDatabaseIfNecessary(ref string surveyDB)
        {
            bool bCreatedNew = false;
            CDB cSurvey = this.hDH.hDipAzSurveyDB();

            if (cSurvey.Handle == 0)
            {
                string projectName = string.Empty;
                this.hDH.IGetProjectName(ref projectName);

                // There is no dipazimuth survey database, name it project_Survey.gdb and chec / create
                string gdbName = string.Format(TranslateForm._n("{0}_Survey.gdb"), projectName);

                string parentDirForGdbs = Path.GetDirectoryName(this.currentDatabase);
                surveyDB = Path.Combine(parentDirForGdbs, gdbName);

                if (File.Exists(surveyDB))
                {
                    // DB already there - simple case here.
                    // (Perhaps the survey database exists but is empty
                    // - that's not handled here, but a rare case)...
                    return false;
                }

                // hDH is released here and stays null until it is re-created at the end, so
                // nothing in between may use it.
                this.hDH.Dispose();
                this.hDH = null;

                // Sizes come from the DHPROJECT HOLES and CHANNELS settings; when a read returns
                // -2147483647, the code substitutes 250 or 100. With both fallbacks, CreateEx
                // receives 250, 106 and 250+100+50 = 400 as its first three size arguments.
                int maxSurveys = CSYS.iGetInt("DHPROJECT", "HOLES");
                int maxVariables = CSYS.iGetInt("DHPROJECT", "CHANNELS");

                if (maxSurveys == -2147483647)
                {
                    maxSurveys = 250;
                }
                if (maxVariables == -2147483647)
                {
                    maxVariables = 100;
                }

                CDB.CreateEx(surveyDB, maxSurveys, maxVariables + 6, maxSurveys + maxVariables + 50, 10, 200, "SUPER", "", 64);

                CEDB database = null;
                CDB db = null;

                int hX = -1;
                int hY = -1;

                try
                {
                    // Channels are created under a lock on the loaded database. The finally
                    // unlocks only when Lock returned, so a failed Load or Lock skips UnLock.
                    database = CEDB.Load(surveyDB);
                    db = database.Lock();

                    AddChannel(db, TranslateForm._n("DH_Depth"), 5);
                    AddChannel(db, TranslateForm._n("DH_Dip"), 5);
                    AddChannel(db, TranslateForm._n("DH_Azimuth"), 5);
                    AddChannel(db, TranslateForm._n("DH_East"), 5);
                    AddChannel(db, TranslateForm._n("DH_North"), 5);
                    AddChannel(db, TranslateForm._n("DH_RL"), 5);

                    AddChannel(db, TranslateForm._n("Mask"), 3);

                    // ... but set the cartographic channels to aliases of DH_East/North/RL to be consistent with the rest
                    // of the hole information.

                    db.SetXYZChan(0, "DH_East");
                    db.SetXYZChan(1, "DH_North");
                    db.SetXYZChan(2, "DH_RL");

                    // The X and Y channels, which are the DH_East and DH_North aliases set above,
                    // receive the IPJ read from hDH. They are locked only around SetIPJ.
                    if (this.drillIPJ != null)
                    {
                        hX = db.GetXYZChanSymb(0);
                        hY = db.GetXYZChanSymb(1);

                        if (hX != -1 && hY != -1)
                        {
                            db.LockSymb(hX, 1, -1);
                            db.LockSymb(hY, 1, -1);

                            db.SetIPJ(hX, hY, this.drillIPJ);

                            db.UnLockSymb(hX);
                            db.UnLockSymb(hY);
                        }
                    }

                    db.Commit();
                }
                finally
                {
                    if (db != null)
                    {
                        database.UnLock();
                    }
                }

                // Pre-load channels we need to avoid unloading them later
                database.LoadChan("DH_Depth");
                database.LoadChan("DH_Dip");
                database.LoadChan("DH_Azimuth");
                database.LoadChan("Mask");
                database.LoadChan("DH_East");
                database.LoadChan("DH_North");
                database.LoadChan("DH_RL");

                // A new CDH from the current database replaces the one disposed above; callers
                // must take survey handles from this new hDH.
                this.hDH = CDH.Create(this.currentDatabase);
                bCreatedNew = true;
            }

            return bCreatedNew;
        }

        /// <summary>
        /// Creates one channel symbol of the given type with its size fixed at iChannelSize. The
        /// remaining CreateSymb argument is the same for every channel added here.
        /// </summary>
        void AddChannel(CDB hDB, string name, int type)
        {
            const int iChannelSize = 1;

            hDB.CreateSymb(name,
                2,
                iChannelSize,
                type);
        }
        
        void GetCurrentXandYChannels()
        {
        }

        
        /// <summary>
        /// Adds the named hole and writes its collar fields from the controls' current text, so
        /// values reach the table as displayed. DH_TOP is always 0.0, and both DH_BOTTOM and
        /// DH_PLANDEPTH take the planned depth. The hole extent is updated after all fields are
        /// set.
        /// </summary>
        private int AddHoleToCollarTable()
        {
            int iHoleIndex = hDH.iAddHole(this.DrillHoleName);

            if (iHoleIndex == -1)
            {
                CSYS.Abort(_("Unable to add hole to drill project."));
            }

            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_EAST"), editRealControlCollarLocationX.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_NORTH"), editRealControlCollarLocationY.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_RL"), editRealControlCollarLocationZ.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_DIP"), editRealControlDip.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_AZIMUTH"), editRealControlAzimuth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_TOP"), TranslateForm._n("0.0"));
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_BOTTOM"), editRealControlPlannedDepth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_PLANDEPTH"), editRealControlPlannedDepth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_DESCR"), editStringControlDescription.strGetValue());

            hDH.UpdateHoleExtent(iHoleIndex);
            return iHoleIndex;
        }

        /// <summary>
        /// Setting DialogResult to None cancels the close that the OK button's DialogResult would
        /// otherwise cause, keeping the dialog open on invalid input or an exception. This handler
        /// saves control values to the INI only after base validation passes. After an exception it
        /// shows any message and then calls CSYS.iClearErrAP.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exc)
            {
                // Normal display for an exception
                if (exc.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();

                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Looks up collar Z only when the path is non-empty, the stripped file exists, and it
        /// differs from demDatabase ignoring case. demDatabase is updated every time, even to a
        /// missing or empty path, so switching away from a grid and back triggers a new lookup.
        /// </summary>
        private void fileEditControlZfromDEM_FileTextChanged(object sender, EventArgs e)
        {
            string fileName = fileEditControlZfromDEM.strFilePath();
            string strippedFileName = fileName;
            FileUtil.strStripQualifiers(ref strippedFileName);
            if (!string.IsNullOrEmpty(fileName) &&
                 GridFileExists(fileName) &&
                    !demDatabase.Equals(strippedFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                UpdateZBasedOnXandY();
            }
            demDatabase = strippedFileName;
        }

        /// <summary>
        /// Outside ArcGIS, the form hides while the user digitizes a start and end point in the
        /// current map, then reappears; with no current map it reappears at once. The data view's
        /// user IPJ is set to drillIPJ for the digitizing, and the previous IPJ, saved into
        /// map_ipj, is restored afterwards. drill_ipj only receives the swapped-out value and is
        /// then disposed.
        /// </summary>
        private void buttonControlInteractive_Click(object sender, EventArgs e)
        {
            if (this.bArcGIS == false)
            {
                CEMAP eMap = null;

                this.Hide();

                try
                {
                    eMap = CEMAP.Current();
                }
                catch
                {
                    this.Show();
                    return;
                }

                using (CIPJ map_ipj = CIPJ.Create())
                {
                    double x1, y1, z1, x2, y2, z2;
                    x1 = y1 = z1 = x2 = y2 = z2 = -1e+32;

                    string demName = string.Empty;
                    eMap.IGetName(ref demName);
                    eMap = CEMAP.Load(demName);

                    if (eMap.iGetWindowState() == 1) // if window is minimized
                    {
                        eMap.SetWindowState(0); // show it
                    }
                    eMap.iSetCurrentView(TranslateForm._n("*data"));

                    SetMapUserIPJ(eMap, drillIPJ, map_ipj);

                    this.BringToFront();
                    // Only a return of 0 from iGetLineXYZ updates the geometry; any other return
                    // leaves the fields unchanged.
                    if (eMap.iGetLineXYZ(_("Click on drill hole start and end points, Right button when done..."),
                        ref x1, ref y1, ref z1,
                        ref x2, ref y2, ref z2) == 0)
                    {
                        UpdateHoleGeometry(x1, y1, z1, x2, y2, z2);
                    }

                    using (CIPJ drill_ipj = CIPJ.Create())
                    {
                        SetMapUserIPJ(eMap, map_ipj, drill_ipj);
                    }
                }

                this.Show();
            }
            else // a bit of a hack for now (to fire off the "Create Drill Hole" USER_INTERFACE command, and then to abort and wait for that new hole to be added
            {
                // On ArcGIS the button records the request and calls CSYS.Cancel. When Run
                // finishes, it reads this flag to store ARC_INTERACTIVE_HOLE_MODE 1 and the hole
                // name.
                this.bEnteredInteractiveHoleModeInEsri = true;
                
                CSYS.Cancel();
            }
        }

        /// <summary>
        /// Swaps the data view's user IPJ: the current one is copied into oldIPJ and newIPJ is
        /// installed, under a map lock released in the finally. Calling it a second time with the
        /// IPJs exchanged restores the original, as the interactive handler does.
        /// </summary>
        private void SetMapUserIPJ(CEMAP eMap, CIPJ newIPJ, CIPJ oldIPJ)
        {
            CMAP eLockMap = null;

            try
            {
                eLockMap = eMap.Lock();

                using (CMVIEW view = CMVIEW.Create(eLockMap, TranslateForm._n("*Data"), 2))
                {
                    view.GetUserIPJ(oldIPJ);
                    view.SetUserIPJ(newIPJ);
                }
            }
            finally { if (eMap != null) eMap.UnLock(); }
        }

        /// <summary>
        /// Rounds with the collar precisions, and the caller uses it for the end point as well. For
        /// example, with iCollarX 1, an x of 1234.567 becomes 1234.6.
        /// </summary>
        private D3Point RoundedPointLocation(double x, double y, double z)
        {
            x = Math.Round(x, roundingDecimals.iCollarX);
            y = Math.Round(y, roundingDecimals.iCollarY);
            z = Math.Round(z, roundingDecimals.iCollarZ);

            var point = new D3Point { dX = x, dY = y, dZ = z };
            return point;
        }

        private D3Point CollarLocation()
        {
            var d3pt = new D3Point { dX = this.XCollar, dY = this.YCollar, dZ = this.ZCollar };
            return d3pt;
        }

        private D3Point TargetLocation()
        {
            var d3pt = new D3Point { dX = this.XEOH, dY = this.YEOH, dZ = this.ZEOH };
            return d3pt;
        }

        /// <summary>
        /// Applies a digitized line, rounding both ends. With the extract-from-grid box set, collar
        /// Z is replaced by the grid Z at the unrounded x1, y1. If that point is off the grid, a
        /// warning is shown and the digitized Z stays.
        /// </summary>
        private void UpdateHoleGeometry(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            D3Point startHole = RoundedPointLocation(x1, y1, z1);
            D3Point endHole = RoundedPointLocation(x2, y2, z2);

            if (this.checkBoxControlExtractZFromGrid.Checked)
            {
                double z = GetZAtGroundSurface(x1, y1, true);

                // Only a defined grid Z replaces the digitized one.
                if (-1e+32 != z)
                {
                    startHole.dZ = Math.Round(z, roundingDecimals.iCollarZ);
                }
            }

            UpdateHoleGeometry(startHole, endHole);
        }

        /// <summary>
        /// Writes all six coordinates with suppressUpdate held, so no handler recalculates between
        /// partial updates. It then releases the flag and derives dip, azimuth and planned depth
        /// from the same two points rather than from the controls.
        /// </summary>
        private void UpdateHoleGeometry(D3Point start, D3Point end)
        {
            suppressUpdate = true;

            this.XCollar = start.dX;
            this.YCollar = start.dY;
            this.ZCollar = start.dZ;
            
            this.XEOH = end.dX;
            this.YEOH = end.dY;
            this.ZEOH = end.dZ;

            suppressUpdate = false;

            CalculateAndUpdateDipAndAzimuth(start, end);
            CalculateAndUpdatePlannedDepth(start, end);
        }

        /// <summary>
        /// Runs only on ArcGIS when ARC_INTERACTIVE_HOLE_MODE is 1. The digitized endpoints are
        /// read from settings and applied only if all six are non-dummy.
        /// </summary>
        private void UpdateHoleGeometryEsri()
        {
            if (this.bArcGIS)
            {
                if (CSYS.iGetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_MODE")) == 1)  // 1 == true for ESRI
                {
                    double x1 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_STARTX"));
                    double y1 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_STARTY"));
                    double z1 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_STARTZ"));

                    double x2 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_ENDX"));
                    double y2 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_ENDY"));
                    double z2 = CSYS.rGetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("ARC_INTERACTIVE_HOLE_ENDZ"));

                    if (x1 != -1e+32 && y1 != -1e+32 && z1 != -1e+32 && x2 != -1e+32 && y2 != -1e+32 && z2 != -1e+32)
                    {
                        UpdateHoleGeometry(x1, y1, z1, x2, y2, z2);
                    }
                }
            }
        }

        /// <summary>
        /// Dip and azimuth here use dipSignDefault, which reads the WHOLEPLOT.DIP_SIGN global,
        /// whereas RecalculateDipAzimuth passes the dipSign field.
        /// </summary>
        private void CalculateAndUpdateDipAndAzimuth(D3Point start, D3Point end)
        {
            double dip;
            double azimuth;

            DHMath.CalculateDipAndAzimuth(start, end, this.dipSignDefault(), this.roundingDecimals.iAzimuth, this.roundingDecimals.iDip, out dip, out azimuth);

            suppressUpdate = true;
            this.Azimuth = azimuth;
            this.Dip = dip;
            suppressUpdate = false;
        }

        /// <summary>
        /// Returns -1 only when IiGlobal returns 0 and the value is exactly the string -1. Any
        /// other text, such as -1.0, or a failed read gives 1.
        /// </summary>
        private int dipSignDefault()
        {
            int defaultDipSign = 1;

            string dipsign = string.Empty;

            if (CSYS.IiGlobal("WHOLEPLOT.DIP_SIGN", ref dipsign) == 0 && dipsign.Equals("-1"))
            {
                defaultDipSign = -1;
            }

            return defaultDipSign;
        }

        /// <summary>
        /// Derives depth from the two given points with the depth precision, and writes it with the
        /// handlers suppressed.
        /// </summary>
        private void CalculateAndUpdatePlannedDepth(D3Point start, D3Point end)
        {
            double depth;

            DHMath.CalculatePlannedDepth(start, end, this.roundingDecimals.iDepth, out depth);

            suppressUpdate = true;
            this.PlannedDepth = depth;
            suppressUpdate = false;
        }

        /// <summary>
        /// A point counts as dummy when any single coordinate equals -1e+32. A collar with valid X
        /// and Y but a missing Z is therefore still undefined.
        /// </summary>
        private static bool isDummyPt(D3Point pt)
        {
            return ((pt.dX == -1e+32 || pt.dY == -1e+32 || pt.dZ == -1e+32));
        }

        /// <summary>
        /// Strips file qualifiers before checking the disk, so a grid path carrying qualifiers is
        /// tested by its plain file name.
        /// </summary>
        private bool GridFileExists(string file)
        {
            string fileToCheck = file;
            FileUtil.strStripQualifiers(ref fileToCheck);
            return System.IO.File.Exists(fileToCheck);
        }

        /// <summary>
        /// Only toggles whether the grid picker is available; no Z is recomputed until X, Y or the
        /// grid changes.
        /// </summary>
        private void checkBoxControlCollarZ_CheckedChanged(object sender, EventArgs e)
        {
            fileEditControlZfromDEM.Enabled = this.checkBoxControlExtractZFromGrid.Checked ? true : false;
        }

        /// <summary>
        /// An X or Y edit first refreshes collar Z from the grid, if extraction is on, with the
        /// handlers suppressed so the Z change does not start its own Recalculate. It then
        /// recalculates once.
        /// </summary>
        private void CollarLocationXY_TextChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            suppressUpdate = true;
            UpdateZBasedOnXandY();
            suppressUpdate = false;

            Recalculate();
        }

        /// <summary>
        /// Runs only when X and Y are valid and the extract box is checked. A grid miss writes the
        /// unrounded dummy into collar Z; any other value is rounded to iCollarZ decimals. No
        /// warning is shown from here.
        /// </summary>
        private void UpdateZBasedOnXandY()
        {
            if (this.editRealControlCollarLocationX.bIsValid() &&
                this.editRealControlCollarLocationY.bIsValid() &&
                this.checkBoxControlExtractZFromGrid.Checked)
            {
                double z = GetZAtGroundSurface(this.XCollar, this.YCollar, false);

                suppressUpdate = true;
                if (z == -1e+32)
                {
                    this.ZCollar = z;
                }
                else
                {
                    this.ZCollar = Math.Round(z, roundingDecimals.iCollarZ);
                }
                suppressUpdate = false;
            }
        }

        private void CollarLocationZ_TextChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            Recalculate();
        }

        private void DipOrAzimuthChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            Recalculate();
        }

        /// <summary>
        /// A depth edit moves only the target, and only when the target is the calculated quantity.
        /// In the other modes the new depth waits for the next Recalculate.
        /// </summary>
        private void TargetDepthChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            if (this.checkBoxControlCalculateTarget.Checked)
            {
                RecalculateTargetLocation();
            }
        }

        private void TargetLocationChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            Recalculate();
        }

        /// <summary>
        /// Derives one quantity, chosen in priority order collar, then dip/azimuth, then target,
        /// from the first check box that is set; with none set, nothing is derived. Afterwards a
        /// dummy planned depth is filled from the collar and target.
        /// </summary>
        private void Recalculate()
        {
            if (this.checkBoxControlCalculateCollar.Checked)
            {
                RecalculateCollarLocation();
            }
            else if (this.checkBoxControlCalculateDipAzimuth.Checked)
            {
                RecalculateDipAzimuth();
            }
            else if (this.checkBoxControlCalculateTarget.Checked)
            {
                RecalculateTargetLocation();
            }

            if (PlannedDepth == -1e+32)
            {
                CalculateAndUpdatePlannedDepth();
            }
        }

        /// <summary>
        /// With the grid box set, the collar is intersected with the grid from the target, dip and
        /// azimuth, and depth is refreshed if a collar was found. Otherwise the collar is stepped
        /// back from the target using dip, azimuth and depth.
        /// </summary>
        private void RecalculateCollarLocation()
        {
            if (this.checkBoxControlExtractZFromGrid.Checked)
            {
                CalculateCollarLocationFromSurfaceGridIntersection();

                if (!isDummyPt(CollarLocation()))
                {
                    CalculateAndUpdatePlannedDepth();
                }
            }
            else
            {
                CalculateCollarLocationFromDipAzimuthAndPlannedDepth();
            }
        }

        /// <summary>
        /// If the target is dummy, the grid path is empty or missing, or dip or azimuth is dummy,
        /// the collar becomes the dummy. The three collar fields are overwritten on every call,
        /// even with dummies.
        /// </summary>
        private void CalculateCollarLocationFromSurfaceGridIntersection()
        {
            double collarX = -1e+32;
            double collarY = -1e+32;
            double collarZ = -1e+32;

            string gridFile = fileEditControlZfromDEM.strFilePath();

            if (!isDummyPt(TargetLocation()) &&
                !string.IsNullOrEmpty(gridFile) &&
                GridFileExists(gridFile) &&
                Dip != -1e+32 && Azimuth != -1e+32)
            {
                // iGridIntersection returns the collar through its ref arguments. Only a result of
                // 1 is kept and rounded.
                int result = hDH.iGridIntersection(XEOH, YEOH, ZEOH, Dip, Azimuth, gridFile, ref collarX, ref collarY, ref collarZ);

                if (result == 1)
                {
                    collarX = Math.Round(collarX, roundingDecimals.iCollarX);
                    collarY = Math.Round(collarY, roundingDecimals.iCollarY);
                    collarZ = Math.Round(collarZ, roundingDecimals.iCollarZ);
                }
                else //result == 2 -> intersection outside the grid perimeter, result == 3 -> intersection above the grid
                {
                    collarX = -1e+32;
                    collarY = -1e+32;
                    collarZ = -1e+32;
                }
            }

            suppressUpdate = true;
            this.XCollar = collarX;
            this.YCollar = collarY;
            this.ZCollar = collarZ;
            suppressUpdate = false;
        }

        /// <summary>
        /// Reuses the forward target formula in reverse through negation: the target is negated,
        /// projected with the same dip, azimuth and depth, and the result negated again. If the
        /// forward call adds an offset d to its start point T, this gives -(-T + d) = T - d, the
        /// point d short of the target. A dummy result leaves the collar dummy.
        /// </summary>
        private void CalculateCollarLocationFromDipAzimuthAndPlannedDepth()
        {
            double collarX = -1e+32;
            double collarY = -1e+32;
            double collarZ = -1e+32;

            if (!isDummyPt(TargetLocation()))
            {
                D3Point flippedPt = new D3Point { dX = -this.XEOH, dY = -this.YEOH, dZ = -this.ZEOH };
                D3Point flippedCollarLocationPoint = DHMath.CalculateTargetLocationFromDipAzimuthAndPlannedDepth(flippedPt, this.Dip, this.Azimuth, this.PlannedDepth, dipSign, roundingDecimals.iCollarX, roundingDecimals.iCollarY, roundingDecimals.iCollarZ);

                if (!isDummyPt(flippedCollarLocationPoint))
                {
                    collarX = -flippedCollarLocationPoint.dX;
                    collarY = -flippedCollarLocationPoint.dY;
                    collarZ = -flippedCollarLocationPoint.dZ;
                }
            }

            suppressUpdate = true;
            this.XCollar = collarX;
            this.YCollar = collarY;
            this.ZCollar = collarZ;
            suppressUpdate = false;
        }
        
        /// <summary>
        /// Needs both points defined; otherwise dip, azimuth and depth are all set to the dummy.
        /// Depth is recomputed here as well, so editing the collar or target in this mode also
        /// changes the planned depth.
        /// </summary>
        private void RecalculateDipAzimuth()
        {
            double dip;
            double azimuth;
            double plannedDepth;

            D3Point collarLocation = CollarLocation();
            D3Point targetLocation = TargetLocation();

            if (isDummyPt(collarLocation) || isDummyPt(targetLocation))
            {
                dip = -1e+32;
                azimuth = -1e+32;
                plannedDepth = -1e+32;
            }
            else
            {
                DHMath.CalculateDipAndAzimuth(collarLocation, targetLocation, this.dipSign, this.roundingDecimals.iAzimuth, this.roundingDecimals.iDip, out dip, out azimuth);
                DHMath.CalculatePlannedDepth(collarLocation, targetLocation, this.roundingDecimals.iDepth, out plannedDepth);
            }

            suppressUpdate = true;
            this.Dip = dip;
            this.Azimuth = azimuth;
            this.PlannedDepth = plannedDepth;
            suppressUpdate = false;
        }

        /// <summary>
        /// Projects from the current collar using dip, azimuth and depth. There is no dummy check
        /// here, so whatever DHMath returns for the inputs is written to the target fields.
        /// </summary>
        private void RecalculateTargetLocation()
        {
            var d3pt = DHMath.CalculateTargetLocationFromDipAzimuthAndPlannedDepth(this.CollarLocation(), this.Dip, this.Azimuth, this.PlannedDepth, dipSign, roundingDecimals.iCollarX, roundingDecimals.iCollarY, roundingDecimals.iCollarZ);

            suppressUpdate = true;
            this.XEOH = d3pt.dX;
            this.YEOH = d3pt.dY;
            this.ZEOH = d3pt.dZ;
            suppressUpdate = false;
        }

        /// <summary>
        /// Replaces the planned depth with the value DHMath derives from the current collar and
        /// target; callers decide when to call it.
        /// </summary>
        private void CalculateAndUpdatePlannedDepth()
        {
            double plannedDepth;

            var collarLocation = this.CollarLocation();
            var targetLocation = this.TargetLocation();

            DHMath.CalculatePlannedDepth(collarLocation, targetLocation, this.roundingDecimals.iDepth, out plannedDepth);

            suppressUpdate = true;
            this.PlannedDepth = plannedDepth;
            suppressUpdate = false;
        }

        /// <summary>
        /// Each precision is the number of decimals in the control's current value, with a minimum
        /// of 1. For example, azimuth 45.25 gives 2, while 90 or a dummy value gives 1.
        /// </summary>
        private void CalculateRoundingValues()
        {
            roundingDecimals
                    = new RoundingValues
                    {
                        iAzimuth = Math.Max(GetTrailingDigits(editRealControlAzimuth.Value), 1),
                        iDip = Math.Max(GetTrailingDigits(editRealControlDip.Value), 1),
                        iCollarX = Math.Max(GetTrailingDigits(editRealControlCollarLocationX.Value), 1),
                        iCollarY = Math.Max(GetTrailingDigits(editRealControlCollarLocationY.Value), 1),
                        iCollarZ = Math.Max(GetTrailingDigits(editRealControlCollarLocationZ.Value), 1),
                        iDepth = Math.Max(GetTrailingDigits(editRealControlPlannedDepth.Value), 1)
                    };
        }

        /// <summary>
        /// Reads the scale of the value after conversion to decimal: the fourth int from GetBits
        /// holds it in bits 16-23, which is byte 2 of that int's bytes on a little-endian machine.
        /// For example, 12.345 converts with scale 3, and 100.0 converts to 100 with scale 0. The
        /// dummy is handled first because 1e32 lies outside the decimal range, where the cast would
        /// throw.
        /// </summary>
        private int GetTrailingDigits(double value)
        {
            if (value == -1e+32)
            {
                return 0;
            }
            else
            {
                decimal d = (decimal)value;
                int[] bits = Decimal.GetBits(d);
                byte[] bytes = BitConverter.GetBytes(bits[3]);
                return bytes[2];
            }
        }

        /// <summary>
        /// Converts x and y from drillIPJ to the grid's IPJ and samples the grid there. x and y are
        /// local copies, so the caller's values are untouched. A missing file returns the dummy.
        /// </summary>
        private double GetZAtGroundSurfaceFromXY(double x, double y, string demGrid, CIPJ drillIPJ)
        {
            double z = -1e+32;

            if (GridFileExists(demGrid))
            {
                using (CIMG img = CIMG.CreateFile(5, demGrid, 0))
                {
                    using (CIPJ gridIPJ = CIPJ.Create())
                    {
                        img.GetIPJ(gridIPJ);

                        using (CPJ converter = CPJ.CreateIPJ(drillIPJ, gridIPJ))
                        {
                            converter.ConvertXY(ref x, ref y);
                            z = img.rGetZ(x, y);
                        }
                    }
                }
            }
            return z;
        }

        /// <summary>
        /// Skips the lookup when X or Y is dummy. The grid path comes from the file control's
        /// CurrentValue, and with displayWarning set, a dummy result shows a warning box.
        /// </summary>
        private double GetZAtGroundSurface(double x, double y, bool displayWarning)
        {
            double z = -1e+32;

            if (x != -1e+32 && y != -1e+32)
            {
                string demGridFile = fileEditControlZfromDEM.CurrentValue();
                z = GetZAtGroundSurfaceFromXY(x, y, demGridFile, drillIPJ);

                if (z == -1e+32)
                {
                    if (displayWarning)
                    {
                        MessageBox.Show(_("Unable to move collar location to surface; the collar (X, Y) location is not defined in the grid."), _("Extract Z from grid"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return z;
        }

        /// <summary>
        /// Keeps the three calculate boxes mutually exclusive: checking collar clears the other
        /// two, and unchecking it turns target on. The changes are made with suppressUpdate held so
        /// the other boxes' handlers do not react, then the enabled states are refreshed. No
        /// recalculation happens until the next value edit.
        /// </summary>
        private void checkBoxControlCalculateCollar_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            bool calculateCollarChecked = this.checkBoxControlCalculateCollar.Checked;

            suppressUpdate = true;
            if (calculateCollarChecked)
            {
                this.checkBoxControlCalculateDipAzimuth.Checked = false;
                this.checkBoxControlCalculateTarget.Checked = false;
            }
            else
            {
                this.checkBoxControlCalculateTarget.Checked = true;
            }
            suppressUpdate = false;

            EnableCollarLocation(!this.checkBoxControlCalculateCollar.Checked);
            EnableDipAzimuth(!this.checkBoxControlCalculateDipAzimuth.Checked);
            EnableEOHLocation(!this.checkBoxControlCalculateTarget.Checked);
        }

        /// <summary>
        /// Same pattern for dip/azimuth: checking it clears the other two, and unchecking falls
        /// back to calculating the target.
        /// </summary>
        private void checkBoxControlCalculateDipAzimuth_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            bool calculateDipAzimuthChecked = this.checkBoxControlCalculateDipAzimuth.Checked;

            suppressUpdate = true;
            if (calculateDipAzimuthChecked)
            {
                this.checkBoxControlCalculateCollar.Checked = false;
                this.checkBoxControlCalculateTarget.Checked = false;
            }
            else
            {
                this.checkBoxControlCalculateTarget.Checked = true;
            }
            suppressUpdate = false;

            EnableCollarLocation(!this.checkBoxControlCalculateCollar.Checked);
            EnableDipAzimuth(!this.checkBoxControlCalculateDipAzimuth.Checked);
            EnableEOHLocation(!this.checkBoxControlCalculateTarget.Checked);
        }

        /// <summary>
        /// Checking target clears the other two; unchecking falls back to calculating dip/azimuth
        /// rather than the collar.
        /// </summary>
        private void checkBoxControlCalculateTarget_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressUpdate)
            {
                return;
            }

            bool calculateTargetChecked = this.checkBoxControlCalculateTarget.Checked;

            suppressUpdate = true;
            if (calculateTargetChecked)
            {
                this.checkBoxControlCalculateCollar.Checked = false;
                this.checkBoxControlCalculateDipAzimuth.Checked = false;
            }
            else
            {
                this.checkBoxControlCalculateDipAzimuth.Checked = true;
            }
            suppressUpdate = false;

            EnableCollarLocation(!this.checkBoxControlCalculateCollar.Checked);
            EnableDipAzimuth(!this.checkBoxControlCalculateDipAzimuth.Checked);
            EnableEOHLocation(!this.checkBoxControlCalculateTarget.Checked);
            suppressUpdate = false;
        }

        /// <summary>
        /// Also retitles the grid check box. When the target is calculated it reads Extract XYZ
        /// from grid; otherwise it reads Extract Z from grid.
        /// </summary>
        private void EnableEOHLocation(bool enable)
        {
            editRealControlEOHLocationX.Enabled = enable;
            editRealControlEOHLocationY.Enabled = enable;
            editRealControlEOHLocationZ.Enabled = enable;

            if (enable)
            {
                this.checkBoxControlExtractZFromGrid.Text = _("Extract Z from grid:");
            }
            else
            {
                this.checkBoxControlExtractZFromGrid.Text = _("Extract XYZ from grid:");
            }
        }

        private void EnableCollarLocation(bool enable)
        {
            editRealControlCollarLocationX.Enabled = enable;
            editRealControlCollarLocationY.Enabled = enable;
            editRealControlCollarLocationZ.Enabled = enable;
        }

        private void EnableDipAzimuth(bool enable)
        {
            editRealControlDip.Enabled = enable;
            editRealControlAzimuth.Enabled = enable;
        }

        #region Survey / Deviation support
        
        /// <summary>
        /// Picking a hole loads its stored values into the controls, then refreshes collar Z from
        /// the grid if extraction is on, with the handlers suppressed.
        /// </summary>
        private void comboBoxControlDrillHoles_SelectedValueChanged(object sender, EventArgs e)
        {
            // get the collars for this hole
            GetHoleInformation();

            suppressUpdate = true;
            UpdateZBasedOnXandY();
            suppressUpdate = false;
        }

        /// <summary>
        /// Called from the "edit hole" dialog.
        /// </summary>
        private void UpdateHoleInformation()
        {
            // Set the hole information from the dialog
            int iHoleIndex = SetHoleInformation();

            // Check if the hole has a depth-dip-azimuth survey (which can only be updated from the survey for accuracy, or if it consists of one measurement)
            int result = hDH.iUpdateSurveyFromCollar(iHoleIndex);

            // ComputeHoleXYZ runs only for results other than 2. On 2, the changed collar fields
            // are restored from holeInfoToBackUp and a warning is shown.
            if (result == 2) // Survey consists of multiple lines - can't confidently update from the hole object's dip/az
            {
                ReportErrorAndResetValues(iHoleIndex);
            }
            else
            {
                hDH.ComputeHoleXYZ(iHoleIndex);
            }
        }

        // Error reported in the message when the user has modified the Dip and/or Azimuth
        // values for the collar of a hole with multiple survey lines
        private void ReportErrorAndResetValues(int holeIndex)
        {
            // Only dip and azimuth has been changed
            if (hDH.hDipAzSurveySymb(holeIndex) != -1)
            {
                // Restores the dip and azimuth strings exactly as GetHoleInformation read them.
                // The other fields written by SetHoleInformation, such as depth and description,
                // keep their new values.
                hDH.SetInfo(holeIndex, TranslateForm._n("DH_DIP"), this.holeInfoToBackUp.Dip);
                hDH.SetInfo(holeIndex, TranslateForm._n("DH_AZIMUTH"), this.holeInfoToBackUp.Azimuth);

                CSYS.DisplayMessage(_("Drill Hole - Edit Hole"), _("Warning: Unable to update the collar DH_Dip and/or DH_Azimuth values\r\nbecause the corresponding hole depth-dip-azimuth survey information contains multiple lines.\r\nDelete the survey table for this hole if you wish to modify the collar dip or azimuth."));
            }
            else if (hDH.hENSurveySymb(holeIndex) != -1)       // Only easting, northing or elevation has been changed
            {
                // The east-north branch is tried only when the hole has no dip/azimuth survey
                // line, so at most one set of fields is restored.
                hDH.SetInfo(holeIndex, TranslateForm._n("DH_EAST"), this.holeInfoToBackUp.sX);
                hDH.SetInfo(holeIndex, TranslateForm._n("DH_NORTH"), this.holeInfoToBackUp.sY);
                hDH.SetInfo(holeIndex, TranslateForm._n("DH_RL"), this.holeInfoToBackUp.sZ);

                CSYS.DisplayMessage(_("Drill Hole - Edit Hole"), _("Warning: Unable to update the collar DH_East, DH_North and/or DH_RL values\r\nbecause the corresponding hole east-north-elevation survey information contains multiple lines.\r\nDelete the survey table for this hole if you wish to modify the collar location."));
            }
        }

        /// <summary>
        /// Updates DH_Collar table with info from controls
        /// </summary>
        private int SetHoleInformation()
        {
            // See if hole already exists
            int iHoleIndex = hDH.iFindHole(this.DrillHoleName);
            if (iHoleIndex == -1)
            {
                CSYS.Abort(_("Unable to find hole in drill project."));
            }

            // Update the collar information from the dialog
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_EAST"), editRealControlCollarLocationX.strCurrentValue());
            // Writes the same fields as AddHoleToCollarTable except DH_TOP, which an edit leaves
            // as stored; both depth fields again take the planned depth.
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_NORTH"), editRealControlCollarLocationY.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_RL"), editRealControlCollarLocationZ.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_DIP"), editRealControlDip.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_AZIMUTH"), editRealControlAzimuth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_BOTTOM"), editRealControlPlannedDepth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_PLANDEPTH"), editRealControlPlannedDepth.strCurrentValue());
            hDH.SetInfo(iHoleIndex, TranslateForm._n("DH_DESCR"), editStringControlDescription.strGetValue());

            hDH.UpdateHoleExtent(iHoleIndex);

            return iHoleIndex;
        }

        /// <summary>
        /// Puts current information into controls (for editing...)
        /// </summary>
        private void GetHoleInformation(string holeName = "")
        {
            // Get current drill hole
            int iHoleIndex = hDH.iFindHole(string.IsNullOrEmpty(holeName) ? this.DrillHoleName : holeName);
            // Looks up the hole by the explicit name when one is given, otherwise by
            // DrillHoleName. This lets the 3D path load a hole that is not picked in the combo
            // box.
            if (iHoleIndex == -1)
            {
                CSYS.Abort(_("Unable to find hole in drill project."));
            }

            // The handlers stay suppressed while text is assigned. The collar and angle strings
            // are also copied into holeInfoToBackUp for a later rollback.
            suppressUpdate = true;
            string value = string.Empty;
            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_EAST"), ref value);
            this.editRealControlCollarLocationX.Text = value;
            this.holeInfoToBackUp.sX = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_NORTH"), ref value);
            this.editRealControlCollarLocationY.Text = value;
            this.holeInfoToBackUp.sY = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_RL"), ref value);
            this.editRealControlCollarLocationZ.Text = value;
            this.holeInfoToBackUp.sZ = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_DIP"), ref value);
            this.editRealControlDip.Text = value;
            this.holeInfoToBackUp.Dip = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_AZIMUTH"), ref value);
            this.editRealControlAzimuth.Text = value;
            this.holeInfoToBackUp.Azimuth = value;

            // DH_BOTTOM is written first and then overwritten by DH_PLANDEPTH, so the control ends
            // up holding the planned depth.
            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_BOTTOM"), ref value);
            this.editRealControlPlannedDepth.Text = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_PLANDEPTH"), ref value);
            this.editRealControlPlannedDepth.Text = value;

            hDH.IGetInfo(iHoleIndex, TranslateForm._n("DH_DESCR"), ref value);
            this.editStringControlDescription.SetValue(value);

            // Precision is recomputed from the loaded values and the target derived from them
            // before the handlers are re-enabled. For example, a collar X of 512345.25 leads to a
            // target X rounded to two decimals.
            CalculateRoundingValues();
            RecalculateTargetLocation();

            suppressUpdate = false;
        }

        /// <summary>
        /// Returns one entry per row of the hole's dip/azimuth survey line. The list is empty when
        /// the survey database, any channel, the hole or its line is missing. East, north and
        /// elevation fall back to the database's XYZ channels when the DH_ names are not found.
        /// </summary>
        private List<HoleDipAzInformation> GetHoleDipAzInformation(string holeName = "")
        {
            List<HoleDipAzInformation> holeInfo = new List<HoleDipAzInformation>();

            CDB surveyDB = hDH.hDipAzSurveyDB();
            if (surveyDB.Handle != 0)
            {
                int hDepth = surveyDB.FindChan(TranslateForm._n("DH_Depth"));
                int hAz = surveyDB.FindChan(TranslateForm._n("DH_Azimuth"));
                int hDp = surveyDB.FindChan(TranslateForm._n("DH_Dip"));
                int hEasting = surveyDB.FindChan(TranslateForm._n("DH_East"));
                int hNorthing = surveyDB.FindChan(TranslateForm._n("DH_North"));
                int hElevation = surveyDB.FindChan(TranslateForm._n("DH_RL"));

                if (hEasting == -1)
                {
                    hEasting = surveyDB.GetXYZChanSymb(0);
                }
                if (hNorthing == -1)
                {
                    hNorthing = surveyDB.GetXYZChanSymb(1);
                }
                if (hElevation == -1)
                {
                    hElevation = surveyDB.GetXYZChanSymb(2);
                }

                if (hDepth != -1 && hAz != -1 && hDp != -1 && hEasting != -1 && hNorthing != -1 && hElevation != -1)
                {
                    int iHoleIndex = hDH.iFindHole(string.IsNullOrEmpty(holeName) ? this.DrillHoleName : holeName);
                    if (iHoleIndex >= 0)
                    {
                        int surveySymb = hDH.hDipAzSurveySymb(iHoleIndex);
                        if (surveySymb != -1)
                        {
                            // All six channels are locked for the reads and unlocked afterwards;
                            // the row count is taken from the depth channel.
                            surveyDB.LockSymb(hDepth, 0, -1);
                            surveyDB.LockSymb(hAz, 0, -1);
                            surveyDB.LockSymb(hDp, 0, -1);
                            surveyDB.LockSymb(hEasting, 0, -1);
                            surveyDB.LockSymb(hNorthing, 0, -1);
                            surveyDB.LockSymb(hElevation, 0, -1);

                            using (CVV vvDepth = CVV.Create(1, 0))
                            {
                                using (CVV vvAzimuth = CVV.Create(1, 0))
                                {
                                    using (CVV vvDip = CVV.Create(1, 0))
                                    {
                                        using (CVV vvEasting = CVV.Create(1, 0))
                                        {
                                            using (CVV vvNorthing = CVV.Create(1, 0))
                                            {
                                                using (CVV vvElevation = CVV.Create(1, 0))
                                                {
                                                    surveyDB.GetChanVV(surveySymb, hDepth, vvDepth);
                                                    surveyDB.GetChanVV(surveySymb, hAz, vvAzimuth);
                                                    surveyDB.GetChanVV(surveySymb, hDp, vvDip);
                                                    surveyDB.GetChanVV(surveySymb, hEasting, vvEasting);
                                                    surveyDB.GetChanVV(surveySymb, hNorthing, vvNorthing);
                                                    surveyDB.GetChanVV(surveySymb, hElevation, vvElevation);

                                                    int length = vvDepth.iLength();
                                                    if (length > 0)
                                                    {
                                                        for (int xyz = 0; xyz < length; xyz++)
                                                        {
                                                            double depth = vvDepth.rGetReal(xyz);
                                                            double azimuth = vvAzimuth.rGetReal(xyz);
                                                            double dip = vvDip.rGetReal(xyz);
                                                            double easting = vvEasting.rGetReal(xyz);
                                                            double northing = vvNorthing.rGetReal(xyz);
                                                            double elevation = vvElevation.rGetReal(xyz);

                                                            holeInfo.Add(new HoleDipAzInformation(depth, azimuth, dip, easting, northing, elevation));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            surveyDB.UnLockSymb(hDepth);
                            surveyDB.UnLockSymb(hAz);
                            surveyDB.UnLockSymb(hDp);
                            surveyDB.UnLockSymb(hEasting);
                            surveyDB.UnLockSymb(hNorthing);
                            surveyDB.UnLockSymb(hElevation);
                        }
                    }
                }
            }

            return holeInfo;
        }

        /// <summary>
        /// In 3D viewer edit mode, lists the holes whose description contains both planned and hole
        /// in any case, which the default description Planned Hole satisfies. The user picks one,
        /// which is loaded into the controls, and its collar, target and deviations are published
        /// as CHOSEN_PLANNED_* settings. 3D_VIEWER_ERROR receives 2 on cancel or an unknown name, 3
        /// when there are no planned holes, 1 when hDH is null, and 4 after publishing.
        /// </summary>
        private void ChoosePlannedDrillHole()
        {
            if(this.hDH != null)
            {
                CLST clstHole = null;

                try
                {
                    List<string> holeNamesPlanned = new List<string>();

                    // Get all holes and determine which ones are "planned"
                    clstHole = CLST.Create(128);
                    hDH.HoleLST2(clstHole);
                    if (clstHole.iSize() > 0)
                    {
                        int count = clstHole.iSize();
                        for (int hole = 0; hole < count; hole++)
                        {
                            string description = string.Empty;
                            // The loop index serves both as the hole index for IGetInfo and as the
                            // row in clstHole.
                            hDH.IGetInfo(hole, TranslateForm._n("DH_DESCR"), ref description);
                            if(description.ToLower().Contains(TranslateForm._n("planned")) && description.ToLower().Contains(TranslateForm._n("hole")))
                            {
                                string holename = string.Empty;
                                clstHole.GtItem(0, hole, ref holename);
                                holeNamesPlanned.Add(holename);
                            }
                        }
                    }

                    if(holeNamesPlanned.Count > 0)
                    {
                        // get dialog and choose hole
                        holeNamesPlanned.Sort();
                        // Names are sorted before they are offered; the returned choice is checked
                        // again with iFindHole before use.
                        ChoosePlannedDrillHole choosePlannedHoleForm = new ChoosePlannedDrillHole(_("Select Planned DrillHole"), _("&OK"), _("&Cancel"), holeNamesPlanned);
                        DialogResult result = choosePlannedHoleForm.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            if (this.hDH.iFindHole(choosePlannedHoleForm.ChosenHoleName) >= 0)
                            {
                                // set hole info in selected hole
                                this.GetHoleInformation(choosePlannedHoleForm.ChosenHoleName);

                                // fill chosen planned hole
                                CSYS.SetString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_HOLENAME"), choosePlannedHoleForm.ChosenHoleName);
                                CSYS.SetString(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_HOLEDESCR"), this.editStringControlDescription.CurrentValue());

                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_COLLAR_X"), this.XCollar);
                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_COLLAR_Y"), this.YCollar);
                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_COLLAR_Z"), this.ZCollar);
                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_TARGET_X"), this.XEOH);
                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_TARGET_Y"), this.YEOH);
                                CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_TARGET_Z"), this.ZEOH);
                                // NUM_DEVIS is written as 0 first and overwritten only when the
                                // survey has more than one row.
                                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_HOLE_NUM_DEVIS"), 0);

                                // deviations
                                List<HoleDipAzInformation> plannedHoleDeviationInfo = this.GetHoleDipAzInformation(choosePlannedHoleForm.ChosenHoleName);
                                // Row 0 is skipped, mirroring AddDeviationsToNewHole, where row 0
                                // holds the collar values. Three rows give NUM_DEVIS 2, with
                                // DEVI_1 and DEVI_2 taken from rows 1 and 2.
                                if(plannedHoleDeviationInfo.Count > 1)
                                {
                                    CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("CHOSEN_PLANNED_HOLE_NUM_DEVIS"), plannedHoleDeviationInfo.Count - 1);
                                    for(int deviationNum = 1; deviationNum < plannedHoleDeviationInfo.Count; deviationNum++)
                                    {
                                        CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("CHOSEN_PLANNED_HOLE_DEVI_{0}_DEPTH"), deviationNum.ToString()), plannedHoleDeviationInfo[deviationNum].Depth);
                                        CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("CHOSEN_PLANNED_HOLE_DEVI_{0}_AZIMUTH"), deviationNum.ToString()), plannedHoleDeviationInfo[deviationNum].Azimuth);
                                        CSYS.SetReal(TranslateForm._n("NEWDRILLHOLE"), String.Format(TranslateForm._n("CHOSEN_PLANNED_HOLE_DEVI_{0}_DIP"), deviationNum.ToString()), plannedHoleDeviationInfo[deviationNum].Dip);
                                    }
                                }

                                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 4);

                            }
                            else
                            {
                                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 2); // User hit cancel or hit the wrong chosen planned hole 
                            }
                        }
                        else
                        {
                            CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 2); // User hit cancel...
                        }
                    }
                    else
                    {
                        CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 3); // No planned drill holes in DH project.
                    }
                }
                finally
                {
                    if (clstHole != null) clstHole.Dispose();
                }
            }
            else
            {
                CSYS.SetInt(TranslateForm._n("NEWDRILLHOLE"), TranslateForm._n("3D_VIEWER_ERROR"), 1);
            }
        }

        #endregion

        /// <summary>
        /// One survey row as read by GetHoleDipAzInformation: depth, azimuth, dip and X, Y, Z.
        /// </summary>
        private class HoleDipAzInformation
        {
            public HoleDipAzInformation(double depth, double azimuth, double dip, double x, double y, double z)
            {
                this.Depth = depth;
                this.Azimuth = azimuth;
                this.Dip = dip;
                this.X = x;
                this.Y = y;
                this.Z = z;
            }

            public double Depth { get; set; }
            public double Azimuth { get; set; }
            public double Dip { get; set; }
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }
        }

        /// <summary>
        /// Original collar text, stored as strings so a rollback writes back exactly what was read.
        /// </summary>
        private struct HoleInfoToBackUp
        {
            public string Dip;
            public string Azimuth;
            public string sX;
            public string sY;
            public string sZ;
        }

        #region Class Types

        /// <summary>
        /// Used for some rounding calculations
        /// </summary>
        struct RoundingValues
        {
            /// <summary>
            /// Decimal places passed to Math.Round or DHMath for each quantity; the collar
            /// precisions also round the target coordinates.
            /// </summary>
            public int iCollarX;
            public int iCollarY;
            public int iCollarZ;
            public int iAzimuth;
            public int iDip;
            public int iDepth;
        }
        /// <summary>
        /// Chosen by the CGX entry point before Run and read throughout the form's setup and
        /// execution.
        /// </summary>
        private enum RunModes
        {
            NewDrillHole,
            EditDrillHole
        }
        #endregion

#pragma warning restore 1591
    }
}
