/*
 * Drives a dialog, or a scripted run, that drapes an altitude profile over a topography grid for
 * the selected lines of a database. The settings persist through the ini component, and changing
 * the database path refills the output-channel list with that database's channels, minus the
 * current X, Y and Z. Run shows the form when interactive, then Execute validates again and runs
 * the per-line drape into a DEM channel and the chosen channel. Execute can also flag lines above
 * a maximum elevation, and it displays the results unless running as a script. Each helper that
 * opens the database locks it only for the length of its own call and unlocks it in a finally
 * block.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using GeoengineCore = GeoEngine.Core.GXNet;

namespace Ixritra.GX.AirborneQC
{
    /// <summary>
    /// Tool for computing a draped survey altitude using a DEM and user preferences.
    /// </summary>
    public class CalculateDrapedSurveyAltitude : BaseForm
    {
        /// <summary>
        /// Cap on the editor's split value, applied after the DEM or drape channel is shown: a
        /// split above 0.65 is lowered to 0.65, and a lower one is left alone.
        /// </summary>
        const double splitRatio = 0.65;

        #region Windows Form Components
        private System.ComponentModel.IContainer components = null;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds the controls to stored parameters in the QC_DRAPED_ALTITUDE group; it loads values
        /// into the controls and writes them back when OK is accepted.
        /// </summary>
        private INI ini;
        private ComboBoxControl drapedAltitudeChannel;
        private CheckBoxControl smoothDrape;
        private EditRealControl minimumHeight;
        private EditRealControl maxDescent;
        private EditRealControl maxClimb;
        private FileEditControl topoGrid;
        private FileEditControl database;
        private LabelControl drapeChannelLabel;
        private LabelControl minimumHeightLabel;
        private LabelControl maxDescentLabel;
        private LabelControl maxClimbLabel;
        private LabelControl topoGridLabel;
        private LabelControl databaseLabel;
        private System.Windows.Forms.TextBox disclaimerText;
        private LabelControl descentRateLabel;
        private LabelControl climbRateLabel;
        private EditRealControl airSpeed;
        private LabelControl airSpeedLabel;
        private LabelControl drapeLabel;
        private EditRealControl nominalHeight;
        private LabelControl nominalHeightLabel;
        private EditRealControl maximumElevation;
        private LabelControl maximumElevationLabel;
        private CheckBoxControl makeDrapeCurrentZ;

        #endregion

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CalculateDrapedSurveyAltitude()
            : base()
        {
            // Builds every control and the ini parameter bindings; nothing reads the database
            // until InitializeForm runs.
            InitializeComponent();
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="pGeo">Pointer to the underlying C++ gx_geodata handle.</param>
        public CalculateDrapedSurveyAltitude(IntPtr pGeo)
            : base(pGeo)
        {
            // Same setup as the parameterless constructor, with the handle passed on to the base
            // form.
            InitializeComponent();
        }

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing">
        /// Determines whether to dispose of all resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the ini component, so disposing it also releases that
            // binding.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form before being shown.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation may widen the form, so the growth bracket opens before the controls are
            // translated and closes only after all later text has been set.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // Set after the base initialization so the translated disclaimer replaces whatever
            // text the resources gave the read-only box.
            this.disclaimerText.Text = _("DISCLAIMER: This program is NOT to be used for the creation of the pilot's navigation flight plan for the execution of an airborne survey. This program creates an approximation of a draped flight path " +
                "only for the purposes of investigating the efficacy of locating potential geophysical targets.");

            // Loading stored values must come before PopulateChannelControls, because that method
            // reads the database path from the control this call fills.
            this.ini.RefreshControls();

            // With the path restored, the channel list can be built and the stored output-channel
            // name selected again.
            this.PopulateChannelControls();
            this.UpdateClimbAndDescentRateLabels();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Populate the draped altitude channel control with the channels from the selected database, excluding the current X/Y/Z channels.
        /// </summary>
        private void PopulateChannelControls()
        {

            // Cleared first so an empty, missing or unreadable path leaves no channels from a
            // previous database in the list.
            drapedAltitudeChannel.Items.Clear();

            string db = this.database.strFilePath();
            if (string.IsNullOrEmpty(db) || !System.IO.File.Exists(db))
                return;


            CEDB ced = null;
            CDB cdb = null;
            try
            {
                // The unlock in the finally block runs only once Lock has returned, so a failed
                // load or lock never calls UnLock on a database that was not locked.
                ced = CEDB.Load(db);
                cdb = ced.Lock();

                using (CLST channels = CLST.Create((int)AA.SYMBOL_LST.CHAN))
                {
                    // Fills the list with the channel symbols; column 1 holds each symbol number
                    // as text, which is how the current X, Y and Z are matched below.
                    cdb.SymbLST(channels, (int)AA.SYMB_TYPE.CHAN);

                    // Each of the current X (0), Y (1) and Z (2) symbols is removed if present, so
                    // the drape cannot be written over a coordinate channel; a -1 index means that
                    // channel is not in the list and nothing is deleted.
                    int xChanSymbol = cdb.GetXYZChanSymb(0);
                    int index = channels.iFindItem(1, xChanSymbol.ToString());
                    if (index != -1)
                        channels.DelItem(index);

                    xChanSymbol = cdb.GetXYZChanSymb(1);
                    index = channels.iFindItem(1, xChanSymbol.ToString());
                    if (index != -1)
                        channels.DelItem(index);

                    xChanSymbol = cdb.GetXYZChanSymb(2);
                    index = channels.iFindItem(1, xChanSymbol.ToString());
                    if (index != -1)       
                        channels.DelItem(index);

                    // Sorted after the removals so the combo box shows channels in order.
                    channels.Sort(0, 0);

                    // Init replaces the items, which drops the selection, so the ini refresh
                    // re-applies the stored ALTITUDE_CHANNEL name if it is still in the list.
                    this.drapedAltitudeChannel.Init(channels, 0);
                    ini.RefreshControl(this.drapedAltitudeChannel);
                }
            }
            finally
            {
                if (cdb != null)
                    ced.UnLock();
            }
        }

        /// <summary>
        /// Validate the dialog box.
        /// </summary>
        /// <param name="strINIError">Error string to concatenate any new ini errors to.</param>
        /// <param name="bUseErrorProvider">True to add to the error provider UI element.</param>
        /// <returns>True if the dialog contents are valid.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;
            // The base result is recorded but does not stop the checks below, so field errors and
            // the height rule are all reported together.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                valid = false;

            double dDrape = this.minimumHeight.dGetValue();
            double dNominal = this.nominalHeight.dGetValue();
            // A blank (dummy) minimum height passes. Otherwise, for example, minimum 60 with
            // nominal 50 fails, while 50 with 50 passes.
            if (!Ixritra.Core.Data.IsDummy(dDrape) && dDrape > dNominal)
            {
                string msg = _("The minimum height must be less than or equal to the nominal height, or left blank.");

                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.minimumHeight, msg);
                strINIError = strINIError + this.minimumHeight.FormatINIErrorString(msg);
                valid = false;
            }
            // The database checks open the file, so the channel check runs only when every field
            // check has passed, and its failure returns at once.
            if (valid && !ValidateCurrentXYChannels(this.database.strFilePath()))
            {
                string dbX = _("The selected database does not contain current X or Y channels.");
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.database, dbX);
                strINIError = strINIError + this.database.FormatINIErrorString(dbX);
                return false;
            }
            // The coordinate-system check runs whatever the earlier results were and returns false
            // straight away if there is no projected or geographic system.
            if (!ValidateDatabaseForProjection(this.database.strFilePath()))
            {
                string dbX = _("The selected database does not contain a projected or geographic coordinate system.");
    
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.database, dbX);
                strINIError = strINIError + this.database.FormatINIErrorString(dbX);
                return false;   
            }
            // The overlap check needs the grid path and the database coordinate system, so it is
            // skipped once anything before it has failed.
            if (valid && !ValidateGridDatabaseOverlap(this.database.strFilePath()))
            {
                string dbX = _("The selected database and grid do not overlap.");

                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.topoGrid, dbX);
                strINIError = strINIError + this.topoGrid.FormatINIErrorString(dbX);
                return false;
            }

            return valid;
        }

        #region Run

        /// <summary>
        /// Run the tool.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Stays OK in non-interactive mode, so a scripted run goes straight to Execute with
            // the stored values and no dialog.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
            }
            catch (ApplicationException noForm)
            {
                // An ApplicationException with an empty message turns the run into a cancel, with
                // no abort message; any other message is reported through CSYS.Abort.
                if (noForm.Message.Length > 0)
                    CSYS.Abort(noForm.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception exception)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + exception.Message + ")");
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    // Runs only after OK or in non-interactive mode; an exception with an empty
                    // message is dropped here without a report.
                    Execute();
                }
                catch (Exception exFailed)
                {
                    if (exFailed.Message.Length > 0)
                        CSYS.Abort(exFailed.Message);
                }
            }
        }

        /// <summary>
        /// Execute the tool.
        /// </summary>
        private void Execute()
        {
            string errors = string.Empty;

            // Validation is repeated because a scripted run never passes through the OK button
            // handler.
            if (!this.bValidateDialog(ref errors, false))
                CSYS.Abort(errors);

            double dMaximumClimb = this.maxClimb.dGetValue();
            double dMaximumDecent = this.maxDescent.dGetValue();
            double dNominalHeight = this.nominalHeight.dGetValue();
            double dMinimumHeight = this.minimumHeight.dGetValue();
            double dMaximumElevation = this.maximumElevation.dGetValue();

            // Smoothing affects three values: its flag, a descent length that is always 1000, and
            // a climb length that is 1000 when smoothing and dummy otherwise.
            int iSmoothDecent = this.smoothDrape.Checked ? 1 : 0;
            double dDecentLength = 1000;
            double dClimbLength = this.smoothDrape.Checked ? 1000 : Ixritra.Core.Data.DoubleDummy;

            // names to use
            bool bElevationChannelExists = false;
            string channelElevationFlag = _("ElevationFlag");

            // The DEM channel name comes from the grid file name without extension, made into a
            // valid channel symbol. For example, topo.grd gives DEM_topo, while mydem.grd stays
            // mydem because the upper-cased name already contains DEM.
            string grid = System.IO.Path.GetFileNameWithoutExtension(this.topoGrid.strFilePath());
            CDB.GenValidChanSymb(grid, ref grid);
            string dem;

            if (grid.ToUpper().Contains("DEM"))
                dem = grid;
            else
                dem = string.Format(_n("DEM_{0}"), grid);

            // A blank maximum descent falls back to the maximum climb, so a climb of 2 with no
            // descent drapes with 2 in both directions.
            if (dMaximumDecent == Ixritra.Core.Data.DoubleDummy)
                dMaximumDecent = dMaximumClimb;

            CEDB ced = null;
            CDB cdb = null;
            // These stay -1 unless a channel is found or created, and the display code in the
            // finally block uses that to skip channels that never came to exist.
            int iDrape = -1;
            int iDEM = -1;

            try
            {
                string thedb = this.database.strFilePath();
                ced = CEDB.Load(thedb);
                cdb = ced.Lock();

                // Get current X & Y
                int iX = cdb.GetXYZChanSymb(0);
                int iY = cdb.GetXYZChanSymb(1);

                // An existing channel of the chosen name is reused. Otherwise it is created
                // loaded, and the same applies to the DEM channel.
                iDrape = cdb.FindChan(this.drapedAltitudeChannel.strGetName());
                if (iDrape == -1)
                    iDrape = cdb.CreateSymb(this.drapedAltitudeChannel.strGetName(), (int)AA.SYMB_TYPE.CHAN, (int)AA.CLASS.CHAN, (int)AA.SYMBOL_STATUS.LOADED);

                iDEM = cdb.FindChan(dem);
                if (iDEM == -1)
                    iDEM = cdb.CreateSymb(dem, (int)AA.SYMB_TYPE.CHAN, (int)AA.CLASS.CHAN, (int)AA.SYMBOL_STATUS.LOADED);

                // X and Y are only read, while the DEM and drape channels are locked WRITE_NEW for
                // writing. All four stay locked until UnLockAllSymb in the finally block.
                cdb.LockSymb(iX, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);
                cdb.LockSymb(iY, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);
                cdb.LockSymb(iDEM, (int)AA.LOAD_SYMB.WRITE_NEW, (int)AA.DB_WAIT.INFINITY);
                cdb.LockSymb(iDrape, (int)AA.LOAD_SYMB.WRITE_NEW, (int)AA.DB_WAIT.INFINITY);

                // loop through all the selected lines
                using (CLST lineSelection = CLST.Create((int)AA.SYMBOL_LST.LINE))
                using (CIMG topoGridFile = CIMG.CreateFile((int)AA.GS_TYPES.DEFAULT, this.topoGrid.strFilePath(), (int)AA.IMG_FILE.READ_ONLY))
                {
                    string line = string.Empty;
                    int lineSymb = GeoengineCore.AA.NULL_SYMB;

                    // Only the lines currently selected in the database are processed, in list
                    // order, and the same list is walked again in the elevation check.
                    cdb.SelectedLineLST(lineSelection);

                    CSYS.Progress(1);
                    CSYS.ProgName(_("Draping line"), (int)AA.PROGRESS.NAME);

                    int itemCount = lineSelection.iSize();
                    for (int index = 0; index < itemCount; index++)
                    {

                        lineSelection.GtSymbItem(index, ref line, ref lineSymb);

                        CSYS.ProgUpdateL(index, itemCount);
                        string progMsg = string.Format(_("Draping line {0}"), line);
                        CSYS.ProgName(progMsg, (int)AA.PROGRESS.NO_NAME);
                        
                         // Checked once per line, before that line is draped, so a stop request
                         // leaves the lines already done in place.
                         if (CSYS.iCheckStop() == 1)
                            CSYS.Cancel();

                        // Each line is locked read-only before the drape call and released only by
                        // UnLockAllSymb at the end.
                        cdb.LockSymb(lineSymb, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);

                        // Writes the DEM and draped altitude for this line from the X and Y
                        // positions, the grid, and the climb, descent, height and smoothing
                        // settings.
                        CDU.CalculateDrapedSurveyAltitude2(cdb, lineSymb, 
                            iX, iY, topoGridFile, iDEM, iDrape, 
                            dMaximumClimb, dMaximumDecent, dNominalHeight, dMinimumHeight, 
                            iSmoothDecent, dDecentLength, dClimbLength);
                    }

                    // The elevation check runs only when a maximum elevation was entered; a blank
                    // value skips it and no flag channel is made.
                    if (!Ixritra.Core.Data.IsDummy(dMaximumElevation))
                    { 
                        // check for too high elevations
                        int iElevationChan = -1;
                        // Whether the flag channel already existed is recorded first, so that an
                        // existing channel is kept even when no line is flagged.
                        bool bElevationChannelExisted = (cdb.iExistChan(channelElevationFlag) == 1);
                        iElevationChan = cdb.CreateSymb(_("ElevationFlag"), (int)AA.SYMB_TYPE.CHAN, (int)AA.CLASS.CHAN, (int)AA.SYMBOL_STATUS.LOADED);

                        cdb.LockSymb(iElevationChan, (int)AA.LOAD_SYMB.WRITE_NEW, (int)AA.DB_WAIT.INFINITY);

                        // The expression writes 1 wherever the drape channel is above the maximum
                        // elevation and dummy elsewhere. With a maximum of 1500, a sample at 1520
                        // gets 1 and one at 1500 gets dummy.
                        string expressionFlag = string.Format(_n("{0} = ({1} > {2}) ? 1 : DUMMY;"), channelElevationFlag, this.drapedAltitudeChannel.strGetName(), dMaximumElevation);
                        using (CEXP expFlag = CEXP.Create(cdb, expressionFlag, (int)AA.EXPR.SYMBOL_BANNER))
                        using (CST elevationStatistics = CST.Create())
                        using (CLST lines = CLST.Create((int)AA.SYMBOL_LST.LINE))
                        {
                            for (int index = 0; index < itemCount; index++)
                            {
                                lineSelection.GtSymbItem(index, ref line, ref lineSymb);

                                CSYS.ProgUpdateL(index, itemCount);
                                string progMsg = string.Format(_("Validating drape heights: {0}"), line);
                                CSYS.ProgName(progMsg, (int)AA.PROGRESS.NO_NAME);

                                if (CSYS.iCheckStop() == 1)
                                    CSYS.Cancel();

                                // evaluate the expression on each line        
                                CDU.Math(cdb, lineSymb, expFlag);
                                // Reset for every line, so the count below covers only the current
                                // line's flag values.
                                elevationStatistics.Reset();

                                // statistics to find out if we created flags
                                CDU.Stat(cdb, lineSymb, iElevationChan, elevationStatistics);
                                // A count above zero means at least one sample of the line was set
                                // to 1, so the line name goes into the flagged list.
                                if (elevationStatistics.rGetInfo((int)AA.STATS_DB.COUNT) > 0)
                                    lines.AddItem(line, line);
                            }

                            int iCount = lines.iSize();
                            if (iCount > 0)
                            {
                                // found elevation flags, display a warning if in interactive
                                bElevationChannelExists = true;
                                if (CSYS.iInteractive() == 1)
                                {
                                    string msg = string.Empty;
                                    // More than five flagged lines gives the total and the first
                                    // five names. For example, 7 lines gives "A total of 7 lines,
                                    // including a, b, c, d, and e, have been flagged ...", with
                                    // the fifth name taken separately so it can follow "and".
                                    if (iCount > 5)
                                    {
                                        msg = string.Format(_("A total of {0} lines, including\n"), iCount);
                                        for (int index = 0; index < 4; index++)
                                        {
                                            lines.GtItem(0, index, ref line);
                                            msg = string.Format(_n("{0} {1},"), msg, line);
                                        }
                                        lines.GtItem(0, 4, ref line);
                                        msg = string.Format(_n("{0} and {1},\n"), msg, line);
                                        msg = string.Format(_("{0}have been flagged for exceeding {1}m of elevation."), msg, dMaximumElevation);
                                    }
                                    else if (iCount > 1)
                                    {
                                        msg = string.Format(_("The following lines:\n"));
                                        for (int index = 0; index < iCount - 1; index++)
                                        {
                                            lines.GtItem(0, index, ref line);
                                            msg = string.Format(_n("{0} {1},"), msg, line);
                                        }
                                        lines.GtItem(0, iCount - 1, ref line);
                                        msg = string.Format(_n("{0} and {1},\n"), msg, line);
                                        msg = string.Format(_("{0}have been flagged for exceeding {1}m of elevation."), msg, dMaximumElevation);
                                    }
                                    else
                                    {
                                        lines.GtItem(0, 0, ref line);
                                        msg = string.Format(_n("Line {0} has been flagged for exceeding {1}m of elevation."), line, dMaximumElevation);
                                    }

                                    // The warning appears only in interactive mode, but the flag
                                    // channel is kept and loaded in either mode.
                                    MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                // no flags were created, remove the channel
                                if (!bElevationChannelExisted)
                                {
                                    // The channel is deleted only when this run created it and no
                                    // line was flagged, so an earlier flag channel with its values
                                    // is never removed here.
                                    cdb.DeleteSymb(iElevationChan);
                                    iElevationChan = -1;
                                }
                            }
                        }
                    }
                }

                // set as current
                if (this.makeDrapeCurrentZ.Checked)
                    cdb.SetXYZChan(2, this.drapedAltitudeChannel.strGetName());
            }
            finally
            {
                // channel cleanup
                if (cdb != null)
                {
                    // Symbol locks are released before the database lock, on success and on
                    // failure alike, because this is a finally block.
                    cdb.UnLockAllSymb();
                    ced.UnLock();

                    // display in inter mode
                    if (CSYS.iScript() != 1)
                    { 
                        // show DEM
                        if (iDEM != -1)
                        { 
                            // Loads the DEM channel and shows it in profile window 0, then caps
                            // the split so the profile area stays open.
                            ced.LoadChan(dem);
                            ced.iShowProfileName(0, dem);

                            // make sure the DEM is displayed in some space
                            double rSplit = ced.rGetSplit();
                            if (rSplit > splitRatio)
                                ced.SetSplit(splitRatio);
                        }

                        // show drape channel
                        if (iDrape != -1)
                        {
                            // The drape channel goes into the same profile window, and the profile
                            // parameter set to 1 is the grid-related option named by
                            // AA.ADD_GRIDS.ZG.
                            ced.LoadChan(this.drapedAltitudeChannel.strGetName());
                            ced.iShowProfileName(0, this.drapedAltitudeChannel.strGetName());
                            ced.SetProfileParmI(0, 0, (int)AA.ADD_GRIDS.ZG, 1);

                            // make sure the drape is displayed in some space
                            double rSplit = ced.rGetSplit();
                            if (rSplit > splitRatio)
                                ced.SetSplit(splitRatio);
                        }

                        // The flag channel is loaded only when at least one line was flagged in
                        // this run.
                        if (bElevationChannelExists)
                            ced.LoadChan(channelElevationFlag);
                    }
                }
            }
        }
        #endregion Run

        #region Event Handlers
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On success, the control values are written back to the ini store before the
                // dialog closes with OK.
                if (this.bValidateDialog())
                    ini.SyncDiskToMatchCurrentControls();
                else
                    this.DialogResult = DialogResult.None;

            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // After any exception the error list is cleared and the dialog stays open, so the
                // user can correct the input and try again.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
                return;
            }
        }


        //  when user selects elevation database, populate the available channels combobox
        private void database_FileTextChanged(object sender, EventArgs e)
        {
            string db = this.database.strFilePath();           
            // An empty or missing path empties the channel list and skips every database check.
            if (string.IsNullOrEmpty(db) || !System.IO.File.Exists(db))
            {
                this.drapedAltitudeChannel.Items.Clear();
                return;
            }
            
            // The check and its message box run only in interactive mode. Otherwise the list is
            // filled directly, and bValidateDialog catches missing X or Y later.
            if (CSYS.iInteractive() == 1)
            {
                // valid X & Y in input database ?
                if (!this.ValidateCurrentXYChannels(db))
                {
                    MessageBox.Show(_("The selected database does not contain current X or Y channels."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    
                    string dbX = _("The selected database does not contain current X or Y channels.");
                    this.ControlErrorProvider.SetError(this.database, dbX);
                    this.drapedAltitudeChannel.Items.Clear();
                    return;
                }
                else
                    this.ControlErrorProvider.SetError(this.database, string.Empty);
            }

            this.PopulateChannelControls();
        }

        /// <summary>
        /// Validate that the input database contains X and Y channels.
        /// </summary>
        /// <param name="db">Database to check.</param>
        /// <returns>True if valid.</returns>
        private bool ValidateCurrentXYChannels(string db)
        {
            CEDB ced = null;
            CDB cdb = null;
            try
            {
                ced = CEDB.Load(db);
                cdb = ced.Lock();

                int Xchan = cdb.GetXYZChanSymb(0);
                int Ychan = cdb.GetXYZChanSymb(1);
                if ( Xchan == GeoengineCore.AA.NULL_SYMB || Ychan == GeoengineCore.AA.NULL_SYMB)
                    return false;

                return true;
            }
            finally
            {    
                // Unlocks only if Lock returned, which covers the return from inside the try block
                // as well.
                if (cdb != null)
                    ced.UnLock();
            }
        }

        /// <summary>
        /// Validate the database has a valid projection
        /// </summary>
        /// <param name="db">Database to check if it has a projected or geographic IPJ</param>
        /// <returns>True if valid, false otherwise</returns>
        private bool ValidateDatabaseForProjection(string db)
        {
            CEDB ced = null;
            CDB cdb = null;
            int iChn = -1;
            int iChs = -1;
            try
            {
                ced = CEDB.Load(db);
                cdb = ced.Lock();

                iChn = cdb.GetXYZChanSymb(0);
                iChs = cdb.GetXYZChanSymb(1);

                //locking requered to avoid warnings
                cdb.LockSymb(iChn, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);
                cdb.LockSymb(iChs, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);

                double x0 = 0.0;
                double x1 = 0.0;
                double y0 = 0.0;
                double y1 = 0.0;
                double val = 0.0;
                int count = 0;
                // Computes the data range over the current X and Y. Only x0 and y0 and x1 and y1
                // are used, and the other outputs go to the shared scratch val.
                CDU.RangeXYZData(cdb, iChn, iChs, iChn, iChn, ref x0, ref y0, ref val, ref val, ref x1, ref y1, ref val, ref val, ref count);

                using ( var ipj = CIPJ.Create())
                {

                    cdb.GetIPJ(iChn, ipj);

                    if (ipj.iHasProjection() == 0 && ipj.iIsGeographic() == 0)
                        return false;
                }
                return true;
            }
            finally
            {
                if (cdb != null)
                {
                    // Only symbols that were actually found are unlocked, and then the database is
                    // unlocked, whatever the check returned.
                    if (iChn != GeoengineCore.AA.NULL_SYMB)
                        cdb.UnLockSymb(iChn);
                    if (iChs != GeoengineCore.AA.NULL_SYMB)
                        cdb.UnLockSymb(iChs);
                    ced.UnLock();
                }
            }
        }

        /// <summary>
        /// Check that the input database and grid overlap.
        /// </summary>
        /// <param name="dbPath">Location of the input database.</param>
        /// <returns>True if valid.</returns>
        private bool ValidateGridDatabaseOverlap(string dbPath)
        {
            CEDB ced = null;
            CDB cdb = null;
            int iChn = -1;
            int iChs = -1;
            try
            {
                ced = CEDB.Load(dbPath);
                cdb = ced.Lock();

                iChn = cdb.GetXYZChanSymb(0);
                iChs = cdb.GetXYZChanSymb(1);

                //locking requered to avoid warnings
                cdb.LockSymb(iChn, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);
                cdb.LockSymb(iChs, (int)AA.LOAD_SYMB.READ_ONLY, (int)AA.DB_WAIT.INFINITY);

                double x0 = 0.0;
                double x1 = 0.0;
                double y0 = 0.0;
                double y1 = 0.0;
                double val = 0.0;
                int count = 0;

                CDU.RangeXYZData(cdb, iChn, iChs, iChn, iChn, ref x0, ref y0, ref val, ref val, ref x1, ref y1, ref val, ref val, ref count);

                using (var img = GeoengineCore.CIMG.CreateFile((int)AA.GS_TYPES.DEFAULT, this.topoGrid.strFilePath(), (int)AA.IMG_FILE.READ_ONLY))
                using (var ply = GeoengineCore.CPLY.Create())
                using (var ipj = GeoengineCore.CIPJ.Create())
                {
                    cdb.GetIPJ(iChn, ipj);
                        
                    //Create Ply, Set IPJ, and calculate extents
                    GeoengineCore.CIMU.GridPLY(img, ply, 1);
                    // Reprojected so that the grid extent and the database range are in the same
                    // coordinates before they are compared.
                    ply.ChangeIPJ(ipj);
                    double x = 0.0;
                    double y = 0.0;
                    double x2 = 0.0;
                    double y2 = 0.0;
                    ply.Extent(ref x, ref y, ref x2, ref y2);

                    // The ranges are rejected when they are disjoint on either axis, and touching
                    // edges count as disjoint. For example, data x 100 to 200 against grid x 200
                    // to 300 gives x1 = 200 <= 200, which returns false.
                    if (x0 >= x2 ||
                        x1 <= x ||
                        y0 >= y2 ||
                        y1 <= y)
                        return false;
                }
                return true;
            }
            finally
            {
                if (cdb != null)
                {
                    if (iChn != GeoengineCore.AA.NULL_SYMB)
                        cdb.UnLockSymb(iChn);
                    if (iChs != GeoengineCore.AA.NULL_SYMB)
                        cdb.UnLockSymb(iChs);
                    ced.UnLock();
                }
            }

        }

        /// <summary>
        /// Shows climb and descent rates as speed × 101.27 × slope / 100, rounded to whole ft/min.
        /// For example, speed 100 with climb 2 gives 202.54, shown as "Climb rate = 203 ft/min".
        /// </summary>
        private void UpdateClimbAndDescentRateLabels()
        {
            double climb = this.maxClimb.dGetValue();
            double descent = this.maxDescent.dGetValue();
            double speed = this.airSpeed.dGetValue();

            double factor = 101.27;

            // Both labels are reset first, so a dummy speed or slope leaves only the bare label
            // instead of an old rate.
            this.climbRateLabel.Text = string.Format(_("Climb rate ="));
            this.descentRateLabel.Text = string.Format(_("Descent rate ="));

            // Without an air speed neither rate can be computed. Each rate also needs its own
            // slope value.
            if (!Ixritra.Core.Data.IsDummy(speed))
            {
                if (!Ixritra.Core.Data.IsDummy(climb))
                    climbRateLabel.Text = string.Format(_("Climb rate = {0} ft/min"),
                        Math.Round(speed * factor * climb / 100.0, 0));

                if (!Ixritra.Core.Data.IsDummy(descent))
                    descentRateLabel.Text = string.Format(_("Descent rate = {0} ft/min"),
                    Math.Round(speed * factor * descent / 100.0, 0));
            }
        }

        /// <summary>
        /// The three value-changed handlers keep the rate labels current as climb, descent or air
        /// speed is edited.
        /// </summary>
        private void maxClimb_ValueChanged(object sender, EventArgs e)
        {
            UpdateClimbAndDescentRateLabels();
        }

        private void maxDescent_ValueChanged(object sender, EventArgs e)
        {
            UpdateClimbAndDescentRateLabels();
        }

        private void airSpeed_ValueChanged(object sender, EventArgs e)
        {
            UpdateClimbAndDescentRateLabels();
        }
        #endregion Event Handlers

        #region Designer Code
        /// <summary>
        /// This method is required to work with the Windows Form Designer.
        /// It can be modified using the Windows Form Designer.  
        /// Do not modify it using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculateDrapedSurveyAltitude));
            Ixritra.GX.Controls.IntParameter iniSmoothDrape = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter iniSetCurrentZ = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter iniMaximumClimb = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iniMaximumDescent = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iniNominalHeight = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iniMinimumHeight = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iniAirSpeed = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iniMaximumElevation = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter iniDatabase = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter iniTopoGridFile = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter iniDrapedAltitudeChannel = new Ixritra.GX.Controls.StringParameter();
            this.smoothDrape = new Ixritra.GX.Controls.CheckBoxControl();
            this.makeDrapeCurrentZ = new Ixritra.GX.Controls.CheckBoxControl();
            this.maxClimb = new Ixritra.GX.Controls.EditRealControl();
            this.maxDescent = new Ixritra.GX.Controls.EditRealControl();
            this.nominalHeight = new Ixritra.GX.Controls.EditRealControl();
            this.minimumHeight = new Ixritra.GX.Controls.EditRealControl();
            this.airSpeed = new Ixritra.GX.Controls.EditRealControl();
            this.maximumElevation = new Ixritra.GX.Controls.EditRealControl();
            this.database = new Ixritra.GX.Controls.FileEditControl();
            this.topoGrid = new Ixritra.GX.Controls.FileEditControl();
            this.drapedAltitudeChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.databaseLabel = new Ixritra.GX.Controls.LabelControl();
            this.topoGridLabel = new Ixritra.GX.Controls.LabelControl();
            this.maxClimbLabel = new Ixritra.GX.Controls.LabelControl();
            this.maxDescentLabel = new Ixritra.GX.Controls.LabelControl();
            this.minimumHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.drapeChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.disclaimerText = new System.Windows.Forms.TextBox();
            this.airSpeedLabel = new Ixritra.GX.Controls.LabelControl();
            this.climbRateLabel = new Ixritra.GX.Controls.LabelControl();
            this.descentRateLabel = new Ixritra.GX.Controls.LabelControl();
            this.nominalHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.drapeLabel = new Ixritra.GX.Controls.LabelControl();
            this.maximumElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // smoothDrape
            // 
            resources.ApplyResources(this.smoothDrape, "smoothDrape");
            this.smoothDrape.ErrorProviderBuddy = null;
            this.smoothDrape.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.smoothDrape.Name = "smoothDrape";
            this.smoothDrape.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.smoothDrape.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // makeDrapeCurrentZ
            // 
            resources.ApplyResources(this.makeDrapeCurrentZ, "makeDrapeCurrentZ");
            this.makeDrapeCurrentZ.Checked = true;
            this.makeDrapeCurrentZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.makeDrapeCurrentZ.ErrorProviderBuddy = null;
            this.makeDrapeCurrentZ.Name = "makeDrapeCurrentZ";
            this.makeDrapeCurrentZ.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.makeDrapeCurrentZ.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // maxClimb
            // 
            resources.ApplyResources(this.maxClimb, "maxClimb");
            this.maxClimb.ErrorProviderBuddy = null;
            this.maxClimb.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.maxClimb.MaximumLength = 32767;
            this.maxClimb.MaximumValue = 100D;
            this.maxClimb.MinimumValue = 0D;
            this.maxClimb.Name = "maxClimb";
            this.maxClimb.Value = -1E+32;
            this.maxClimb.ValueChanged += new System.EventHandler(this.maxClimb_ValueChanged);
            // 
            // maxDescent
            // 
            resources.ApplyResources(this.maxDescent, "maxDescent");
            this.maxDescent.ErrorProviderBuddy = null;
            this.maxDescent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.maxDescent.MaximumLength = 32767;
            this.maxDescent.MaximumValue = 100D;
            this.maxDescent.MinimumValue = 0D;
            this.maxDescent.Name = "maxDescent";
            this.maxDescent.Required = false;
            this.maxDescent.Value = -1E+32;
            this.maxDescent.ValueChanged += new System.EventHandler(this.maxDescent_ValueChanged);
            // 
            // nominalHeight
            // 
            resources.ApplyResources(this.nominalHeight, "nominalHeight");
            this.nominalHeight.ErrorProviderBuddy = null;
            this.nominalHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.nominalHeight.MaximumLength = 32767;
            this.nominalHeight.MinimumValue = 0D;
            this.nominalHeight.MinimumValueInclusive = false;
            this.nominalHeight.Name = "nominalHeight";
            this.nominalHeight.Value = -1E+32;
            // 
            // minimumHeight
            // 
            resources.ApplyResources(this.minimumHeight, "minimumHeight");
            this.minimumHeight.ErrorProviderBuddy = null;
            this.minimumHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.minimumHeight.MaximumLength = 32767;
            this.minimumHeight.MinimumValue = 0D;
            this.minimumHeight.MinimumValueInclusive = false;
            this.minimumHeight.Name = "minimumHeight";
            this.minimumHeight.Required = false;
            this.minimumHeight.Value = -1E+32;
            // 
            // airSpeed
            // 
            resources.ApplyResources(this.airSpeed, "airSpeed");
            this.airSpeed.ErrorProviderBuddy = null;
            this.airSpeed.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.airSpeed.MaximumLength = 32767;
            this.airSpeed.MaximumValue = 150D;
            this.airSpeed.MinimumValue = 0D;
            this.airSpeed.Name = "airSpeed";
            this.airSpeed.Required = false;
            this.airSpeed.Value = -1E+32;
            this.airSpeed.ValueChanged += new System.EventHandler(this.airSpeed_ValueChanged);
            // 
            // maximumElevation
            // 
            resources.ApplyResources(this.maximumElevation, "maximumElevation");
            this.maximumElevation.ErrorProviderBuddy = null;
            this.maximumElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.maximumElevation.MaximumLength = 32767;
            this.maximumElevation.MinimumValue = 0D;
            this.maximumElevation.MinimumValueInclusive = false;
            this.maximumElevation.Name = "maximumElevation";
            this.maximumElevation.Required = false;
            this.maximumElevation.Value = -1E+32;
            // 
            // database
            // 
            resources.ApplyResources(this.database, "database");
            this.database.ErrorProviderBuddy = null;
            this.database.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraDatabaseFiles};
            this.database.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.database.Name = "database";
            this.database.FileTextChanged += new System.EventHandler(this.database_FileTextChanged);
            // 
            // topoGrid
            // 
            resources.ApplyResources(this.topoGrid, "topoGrid");
            this.topoGrid.ErrorProviderBuddy = null;
            this.topoGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Any};
            this.topoGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.topoGrid.Name = "topoGrid";
            // 
            // drapedAltitudeChannel
            // 
            resources.ApplyResources(this.drapedAltitudeChannel, "drapedAltitudeChannel");
            this.drapedAltitudeChannel.DataSource = null;
            this.drapedAltitudeChannel.DefaultValue = "";
            this.drapedAltitudeChannel.ErrorProviderBuddy = null;
            this.drapedAltitudeChannel.Force = false;
            this.drapedAltitudeChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GixGroupHeight;
            this.drapedAltitudeChannel.Name = "drapedAltitudeChannel";
            this.drapedAltitudeChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.name;
            this.drapedAltitudeChannel.Required = true;
            // 
            // databaseLabel
            // 
            this.databaseLabel.BuddyControl = this.database;
            resources.ApplyResources(this.databaseLabel, "databaseLabel");
            this.databaseLabel.Name = "databaseLabel";
            // 
            // topoGridLabel
            // 
            this.topoGridLabel.BuddyControl = this.topoGrid;
            resources.ApplyResources(this.topoGridLabel, "topoGridLabel");
            this.topoGridLabel.Name = "topoGridLabel";
            // 
            // maxClimbLabel
            // 
            this.maxClimbLabel.BuddyControl = this.maxClimb;
            resources.ApplyResources(this.maxClimbLabel, "maxClimbLabel");
            this.maxClimbLabel.Name = "maxClimbLabel";
            // 
            // maxDescentLabel
            // 
            this.maxDescentLabel.BuddyControl = this.maxDescent;
            resources.ApplyResources(this.maxDescentLabel, "maxDescentLabel");
            this.maxDescentLabel.Name = "maxDescentLabel";
            // 
            // minimumHeightLabel
            // 
            this.minimumHeightLabel.BuddyControl = this.minimumHeight;
            resources.ApplyResources(this.minimumHeightLabel, "minimumHeightLabel");
            this.minimumHeightLabel.Name = "minimumHeightLabel";
            // 
            // drapeChannelLabel
            // 
            this.drapeChannelLabel.BuddyControl = this.drapedAltitudeChannel;
            resources.ApplyResources(this.drapeChannelLabel, "drapeChannelLabel");
            this.drapeChannelLabel.Name = "drapeChannelLabel";
            // 
            // disclaimerText
            // 
            resources.ApplyResources(this.disclaimerText, "disclaimerText");
            this.disclaimerText.BackColor = System.Drawing.SystemColors.Control;
            this.disclaimerText.Name = "disclaimerText";
            this.disclaimerText.ReadOnly = true;
            // 
            // airSpeedLabel
            // 
            this.airSpeedLabel.BuddyControl = this.airSpeed;
            resources.ApplyResources(this.airSpeedLabel, "airSpeedLabel");
            this.airSpeedLabel.Name = "airSpeedLabel";
            // 
            // climbRateLabel
            // 
            resources.ApplyResources(this.climbRateLabel, "climbRateLabel");
            this.climbRateLabel.Name = "climbRateLabel";
            // 
            // descentRateLabel
            // 
            resources.ApplyResources(this.descentRateLabel, "descentRateLabel");
            this.descentRateLabel.Name = "descentRateLabel";
            // 
            // nominalHeightLabel
            // 
            this.nominalHeightLabel.BuddyControl = this.nominalHeight;
            resources.ApplyResources(this.nominalHeightLabel, "nominalHeightLabel");
            this.nominalHeightLabel.Name = "nominalHeightLabel";
            // 
            // drapeLabel
            // 
            resources.ApplyResources(this.drapeLabel, "drapeLabel");
            this.drapeLabel.Name = "drapeLabel";
            // 
            // maximumElevationLabel
            // 
            this.maximumElevationLabel.BuddyControl = this.maximumElevation;
            resources.ApplyResources(this.maximumElevationLabel, "maximumElevationLabel");
            this.maximumElevationLabel.Name = "maximumElevationLabel";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "QC_DRAPED_ALTITUDE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            iniSmoothDrape.BuddyControl = this.smoothDrape;
            iniSmoothDrape.DefaultValue = 0;
            iniSmoothDrape.HelpDescription = "(none)";
            iniSmoothDrape.Name = "SMOOTH";
            iniSetCurrentZ.BuddyControl = this.makeDrapeCurrentZ;
            iniSetCurrentZ.DefaultValue = 1;
            iniSetCurrentZ.HelpDescription = "(none)";
            iniSetCurrentZ.Name = "SET_CURRENT_Z";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        iniSmoothDrape,
        iniSetCurrentZ};
            iniMaximumClimb.BuddyControl = this.maxClimb;
            iniMaximumClimb.DefaultValue = 2D;
            iniMaximumClimb.HelpDescription = "(none)";
            iniMaximumClimb.Name = "MAX_ASCENT_SLOPE";
            iniMaximumDescent.BuddyControl = this.maxDescent;
            iniMaximumDescent.DefaultValue = -1E+32D;
            iniMaximumDescent.HelpDescription = "(none)";
            iniMaximumDescent.Name = "MAX_DESCENT_SLOPE";
            iniNominalHeight.BuddyControl = this.nominalHeight;
            iniNominalHeight.DefaultValue = 50D;
            iniNominalHeight.HelpDescription = "(none)";
            iniNominalHeight.Name = "DRAPE_HEIGHT";
            iniMinimumHeight.BuddyControl = this.minimumHeight;
            iniMinimumHeight.DefaultValue = -1E+32D;
            iniMinimumHeight.HelpDescription = "(none)";
            iniMinimumHeight.Name = "MIN_DRAPE_HEIGHT";
            iniAirSpeed.BuddyControl = this.airSpeed;
            iniAirSpeed.DefaultValue = -1E+32D;
            iniAirSpeed.HelpDescription = "(none)";
            iniAirSpeed.Name = "AIR_SPEED";
            iniMaximumElevation.BuddyControl = this.maximumElevation;
            iniMaximumElevation.DefaultValue = -1E+32D;
            iniMaximumElevation.HelpDescription = "(none)";
            iniMaximumElevation.Name = "MAX_ELEVATION";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        iniMaximumClimb,
        iniMaximumDescent,
        iniNominalHeight,
        iniMinimumHeight,
        iniAirSpeed,
        iniMaximumElevation};
            iniDatabase.BuddyControl = this.database;
            iniDatabase.DefaultValue = "";
            iniDatabase.HelpDescription = "(none)";
            iniDatabase.Name = "DATABASE";
            iniTopoGridFile.BuddyControl = this.topoGrid;
            iniTopoGridFile.DefaultValue = "";
            iniTopoGridFile.HelpDescription = "(none)";
            iniTopoGridFile.Name = "TOPO_GRID";
            iniDrapedAltitudeChannel.BuddyControl = this.drapedAltitudeChannel;
            iniDrapedAltitudeChannel.DefaultValue = "";
            iniDrapedAltitudeChannel.HelpDescription = "(none)";
            iniDrapedAltitudeChannel.Name = "ALTITUDE_CHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        iniDatabase,
        iniTopoGridFile,
        iniDrapedAltitudeChannel};
            // 
            // CalculateDrapedSurveyAltitude
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.makeDrapeCurrentZ);
            this.Controls.Add(this.maximumElevation);
            this.Controls.Add(this.maximumElevationLabel);
            this.Controls.Add(this.drapeLabel);
            this.Controls.Add(this.nominalHeight);
            this.Controls.Add(this.nominalHeightLabel);
            this.Controls.Add(this.descentRateLabel);
            this.Controls.Add(this.climbRateLabel);
            this.Controls.Add(this.airSpeed);
            this.Controls.Add(this.airSpeedLabel);
            this.Controls.Add(this.disclaimerText);
            this.Controls.Add(this.drapedAltitudeChannel);
            this.Controls.Add(this.smoothDrape);
            this.Controls.Add(this.minimumHeight);
            this.Controls.Add(this.maxDescent);
            this.Controls.Add(this.maxClimb);
            this.Controls.Add(this.topoGrid);
            this.Controls.Add(this.database);
            this.Controls.Add(this.drapeChannelLabel);
            this.Controls.Add(this.minimumHeightLabel);
            this.Controls.Add(this.maxDescentLabel);
            this.Controls.Add(this.maxClimbLabel);
            this.Controls.Add(this.topoGridLabel);
            this.Controls.Add(this.databaseLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_AirborneQC_CalculateDrapedSurveyAltitude";
            this.Name = "CalculateDrapedSurveyAltitude";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer Code
    }
}
