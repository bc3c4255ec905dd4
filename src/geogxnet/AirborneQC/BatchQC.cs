namespace Ixritra.GX.AirborneQC
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using GeoEngine.Core.GXNet;
    using Ixritra.Core;
    using Ixritra.Desktop.GXNet;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using Ixritra.GX.Properties;

    /// <summary>
    /// Class providing the QC Utility Batch methods.
    /// </summary>
    [Translation("core", "GX/QCUtility")]
    public partial class BatchQC : BaseForm
    {
        /// <summary>
        /// Flag indicating whether an existing output map is to be overwritten.
        /// </summary>
        private bool overwriteExistingFile;

        /// <summary>
        /// Flag indicating whether the overwrite warning is to be displayed.
        /// </summary>
        private bool displayOverwriteWarning;

        /// <summary>
        /// Image index for a checked tab page.
        /// </summary>
        private int Checked = 2;

        /// <summary>
        /// Image index for an unchecked tab page.
        /// </summary>
        private int UnChecked = -1;

        /// <summary>
        /// The last output map name the user was asked about.
        /// </summary>
        private string outputMapName = string.Empty;

        /// <summary>
        /// The altitude deviation ini group.
        /// </summary>
        private string AltitudeDeviationGroup = TranslateForm._n("QCHEIGHT");

        /// <summary>
        /// The line separation ini group.
        /// </summary>
        private string LineSeparationGroup = TranslateForm._n("QCSEP");

        /// <summary>
        /// The sample separation ini group.
        /// </summary>
        private string SampleSeparationGroup = TranslateForm._n("QCDENSTY");

        /// <summary>
        /// The flight deviation ini group.
        /// </summary>
        private string FlightDeviationGroup = TranslateForm._n("QCPATH");

        /// <summary>
        /// The flight tie difference ini group.
        /// </summary>
        private string FlightTieDifferenceGroup = TranslateForm._n("QCINTERSECT");

        /// <summary>
        /// The sensor noise ini group.
        /// </summary>
        private string SensorNoiseGroup = TranslateForm._n("QCNOISE");

        /// <summary>
        /// The diurnal variations ini group.
        /// </summary>
        private string DiurnalVariationsGroup = TranslateForm._n("QCDIURNL");

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchQC"/> class.
        /// </summary>
        public BatchQC()
        {
            // Parameterless constructor; it only builds the designer controls and takes no handle.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchQC"/> class.
        /// </summary>
        /// <param name="pGeo">Ixritra handle</param>
        public BatchQC(IntPtr pGeo) 
            : base(pGeo)
        {
            // Passes the handle to the base form before the designer controls are built.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Dispose method</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the INI component and any other components it created,
            // so disposing it releases them with the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes all of the forms controls. This method is called immediately after the form
        /// communicates with the interface, but before the form is displayed.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation may lengthen labels, so the form is allowed to grow until
            // EndGrowFormDuringTranslation at the end of this method.
            this.StartGrowFormDuringTranslation();

            // Perform control translation.
            this.TranslateControls();

            // The base initialization runs after translation and before any database access, so
            // the translated controls exist when channel lists and saved values are applied.
            base.InitializeForm();

            CEDB edb = null;
            GeoEngine.Core.GXNet.CDB db = null;
            try
            {
                // The database is locked only while its channel list is read, and it is always
                // released in the finally block, even if Abort is raised.
                edb = CEDB.Current();
                db = edb.Lock();
                // A result of -1 means no current X or Y channel is set; the symbols are needed
                // below to take X and Y out of the channel lists.
                int xchSym = db.GetXYZChanSymb(0);
                int ychSym = db.GetXYZChanSymb(1);
                if (xchSym == -1 || ychSym == -1)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(this._("The current database must have current X and Y channels"));
                }

                // This must run while the database is still locked, because the channel list is
                // read from it.
                this.PopulateChannelControls(db, xchSym, ychSym);
            }
            finally
            {
                // Only unlock if Lock succeeded; if Current or Lock threw, there is no lock to
                // release.
                if (db != null)
                {
                    edb.UnLock();
                }
            }

            // The second argument is the value stored in the ini for each choice, which keeps the
            // stored value the same whatever display language is in use.
            this.lines.AddItem(this._("Survey lines"), TranslateForm._n("L"));
            this.lines.AddItem(this._("Tie lines"), TranslateForm._n("T"));

            //// Initialize the tab page controls.
            this.tabPage.ImageList = MakeStateImageList();
            // Every tab starts with no image, and is then set from the check box states once the
            // saved values are loaded.
            this.altitudeDeviation.ImageIndex = UnChecked;
            this.lineSeparation.ImageIndex = UnChecked;
            this.sampleSeparation.ImageIndex = UnChecked;
            this.flightDeviation.ImageIndex = UnChecked;
            this.flightTieDifference.ImageIndex = UnChecked;
            this.sensorNoise.ImageIndex = UnChecked;
            this.diurnalVariations.ImageIndex = UnChecked;

            // Restores the check boxes and map name from the QCBATCH group before the per-test
            // values are read, so the enabled states below reflect the saved selection.
            this.ini.RefreshControls();

            // Each loader reads the group owned by its own test, which is the same group that the
            // matching QC GX reads.
            this.LoadAltitudeDeviationControlValuesFromSYS();
            this.LoadLineSeparationControlValuesFromSYS();
            // The line selection combo is shared by the line separation and sample separation
            // tests, so this load overwrites the value loaded just before it from the line
            // separation group.
            this.LoadSampleSeparationControlValuesFromSYS();
            this.LoadFlightDeviationControlValuesFromSYS();
            this.LoadFlightTieDifferenceControlValuesFromSYS();
            this.LoadSensorNoiseControlValuesFromSYS();
            this.LoadDiurnalVariationsControlValuesFromSYS();

            // The group boxes are set here as well as in the CheckedChanged handlers, because
            // restoring the saved values might not raise those events.
            this.altitudeDeviationGroupBox.Enabled = this.altitudeDeviationCheckBox.Checked;
            this.lineSeparationGroupBox.Enabled = this.lineSeparationCheckBox.Checked;
            this.sampleSeparationGroupBox.Enabled = this.sampleSeparationCheckBox.Checked;
            this.flightDeviationGroupBox.Enabled = this.flightDeviationCheckBox.Checked;
            this.flightTieDifferenceGroupBox.Enabled = this.flightTieDifferenceCheckBox.Checked;
            this.sensorNoiseGroupBox.Enabled = this.sensorNoiseCheckBox.Checked;
            this.diurnalVariationsGroupBox.Enabled = this.diurnalVariationsCheckBox.Checked;

            // Checked selects the third image in MakeStateImageList, and UnChecked (-1) shows no
            // image on the tab.
            this.altitudeDeviation.ImageIndex = this.altitudeDeviationCheckBox.Checked ? this.Checked : this.UnChecked;
            this.lineSeparation.ImageIndex = this.lineSeparationCheckBox.Checked ? this.Checked : this.UnChecked;
            this.sampleSeparation.ImageIndex = this.sampleSeparationCheckBox.Checked ? this.Checked : this.UnChecked;
            this.flightDeviation.ImageIndex = this.flightDeviationCheckBox.Checked ? this.Checked : this.UnChecked;
            this.flightTieDifference.ImageIndex = this.flightTieDifferenceCheckBox.Checked ? this.Checked : this.UnChecked;
            this.sensorNoise.ImageIndex = this.sensorNoiseCheckBox.Checked ? this.Checked : this.UnChecked;
            this.diurnalVariations.ImageIndex = this.diurnalVariationsCheckBox.Checked ? this.Checked : this.UnChecked;

            // Topography becomes required only when a minimum or maximum elevation is given, so
            // this must follow the elevation loads.
            this.SetRequiredFlagOnTopographyChannel();
            // The map name is required only when an output map is requested, so this must follow
            // the ini refresh that restores that check box.
            this.EnableDisableOutputMap();

            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Populates the controls holding channel names.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="xch">x channel symbol</param>
        /// <param name="ych">y channel symbol</param>
        private void PopulateChannelControls(CDB db, int xch, int ych)
        {
            // Both lists are cleared before Init so that calling this again does not add duplicate
            // entries.
            this.topographyChannel.Items.Clear();
            this.altimeterChannel.Items.Clear();

            // Holds channel symbols gathered from the database, with each symbol number stored as
            // text in column 1.
            using (CLST lstChan = CLST.Create(84))
            {
                // The symbol list is filled here; the current X and Y channels are then removed so
                // they cannot be picked as data channels.
                db.SymbLST(lstChan, 2);

                // -1 means the symbol is not in the list, which leaves the list unchanged.
                int item = lstChan.iFindItem(1, xch.ToString());
                if (item != -1)
                {
                    lstChan.DelItem(item);
                }

                // X is removed first, so the item index is searched again instead of reusing the
                // old position.
                item = lstChan.iFindItem(1, ych.ToString());
                if (item != -1)
                {
                    lstChan.DelItem(item);
                }

                // Sort by description
                lstChan.Sort(0, 0);

                // All six channel selectors share one list, so they all offer the same choices
                // without X and Y.
                this.topographyChannel.Init(lstChan, 0);
                this.altimeterChannel.Init(lstChan, 0);
                this.flightTieDifferenceChannel.Init(lstChan, 0);
                this.sensorNoiseChannel.Init(lstChan, 0);
                this.diurnalDriftChannel.Init(lstChan, 0);
                this.diurnalTimeChannel.Init(lstChan, 0);
            }
        }

        /// <summary>
        /// Makes the state image list.
        /// </summary>
        /// <returns>an image list</returns>
        public static ImageList MakeStateImageList()
        {
            // The order of the images sets their indices: 0 unchecked, 1 checked, 2 green check.
            // The Checked field uses index 2.
            return new ImageList
            {
                Images =
                             { 
                                 Resources.StateUnchecked16, 
                                 Resources.StateChecked16, 
                                 Resources.Green_check_16X16 
                             }
            };
        }

        /// <summary>
        /// Dialog validation
        /// </summary>
        /// <param name="strINIError">ini error</param>
        /// <param name="bUseErrorProvider">flag to use error provider</param>
        /// <returns>true if dialog passes current validation</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base validation runs first; the checks that follow only run when it passes, and
            // otherwise the first bad tab is shown.
            bool validDialog = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                validDialog = false;
            }

            // Specific conditions not checked by base class validation.
            if (validDialog)
            {
                // Make sure at least one test is requested.
                if (!this.altitudeDeviationCheckBox.Checked
                    && !this.lineSeparationCheckBox.Checked
                    && !this.sampleSeparationCheckBox.Checked
                    && !this.flightDeviationCheckBox.Checked
                    && !this.flightTieDifferenceCheckBox.Checked
                    && !this.sensorNoiseCheckBox.Checked
                    && !this.diurnalVariationsCheckBox.Checked)
                {
                    string s = this._("You must include at least one QC test in the batch test.");

                    // In a non-interactive run there is no user to see a message box, so the
                    // script is aborted with the same text instead.
                    if (CSYS.iInteractive() == 1)
                    {
                        MessageBox.Show(s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        CSYS.Abort(s);
                    }

                    // Returns at once, so the map and per-test checks are skipped while no test is
                    // selected.
                    return false;
                }

                if (this.outputMapCheckBox.Checked)
                {
                    string userSpecifiedFileName = this.mapName.strFilePath();

                    // A different map name from the one last asked about turns the overwrite
                    // prompt back on, so each new name is asked about once.
                    if (!userSpecifiedFileName.Equals(this.outputMapName))
                    {
                        this.displayOverwriteWarning = true;
                    }

                    // The question is asked once per name: repeated validation with the same
                    // existing file keeps the earlier answer.
                    if (System.IO.File.Exists(userSpecifiedFileName) && this.displayOverwriteWarning)
                    {
                        string mes = this._("The output map already exists. Do you wish to overwrite it (Yes), or use the existing map (No)?");

                        // If the run is not interactive, or the user answers No, the existing map
                        // is reused rather than replaced.
                        if ((CSYS.iInteractive() == 1) &&
                            (MessageBox.Show(mes, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                             System.Windows.Forms.DialogResult.Yes))
                        {
                            this.overwriteExistingFile = true;
                        }
                        else
                        {
                            this.overwriteExistingFile = false;
                        }

                        this.displayOverwriteWarning = false;
                        // Remembers the name that was asked about, so later validations can tell
                        // whether the name changed.
                        this.outputMapName = userSpecifiedFileName;
                    }
                }

                if(this.altitudeDeviationCheckBox.Checked)
                {
                    // Only compared when both selectors are required; the topography selector is
                    // required only when an elevation limit is set.
                    if (this.altimeterChannel.Required &&
                        this.topographyChannel.Required &&
                       (this.altimeterChannel.strGetValue().Equals(this.topographyChannel.strGetValue())))
                    {
                        string altChannelError = this._("The radar-altimeter channel cannot be the same as the topography channel");

                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.altimeterChannel, altChannelError);
                        }

                        strINIError += this.altimeterChannel.FormatINIErrorString(altChannelError);
                        this.tabPage.SelectedTab = this.altitudeDeviation;
                        // Validation keeps going after this error so that the deviation checks
                        // below can add their own errors.
                        validDialog = false;
                    }
                    
                    // A deviation failure returns false at once, so the diurnal check is not
                    // reached when this test fails.
                    if (!this.ValidateDeviationControls(
                        this.maximumHeightDeviation,
                        this.allowedHeightDeviation,
                        this.overADistanceOfHeight,
                        0,
                        ref strINIError,
                        bUseErrorProvider))
                    {
                        this.tabPage.SelectedTab = this.altitudeDeviation; 
                        return false;
                    }
                }

                if (this.flightDeviationCheckBox.Checked)
                {
                    if (!this.ValidateDeviationControls(
                        this.maximumFlightDeviation,
                        this.allowedFlightDeviation,
                        this.overADistanceOfFlight,
                        3,
                        ref strINIError,
                        bUseErrorProvider))
                    {
                        this.tabPage.SelectedTab = this.flightDeviation;
                        return false;
                    }
                }

                if (this.diurnalVariationsCheckBox.Checked)
                {
                    // The names are compared, so picking the same channel for drift and time is
                    // rejected.
                    string driftChannel = this.diurnalDriftChannel.strGetName();
                    string timeChannel = this.diurnalTimeChannel.strGetName();
                    if (driftChannel.Equals(timeChannel))
                    {
                        string errorMessage = this._("The time channel cannot be the same as the diurnal channel");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.diurnalTimeChannel, errorMessage);
                        }

                        strINIError += this.diurnalTimeChannel.FormatINIErrorString(errorMessage);
                        this.tabPage.SelectedTab = this.diurnalVariations;
                        validDialog = false;
                    }
                }
            }
            else
            {
                // Selectively switch to the first tab with a base edit control that 
                // does not have valid characters.
                foreach (var item in this.tabPage.TabPages)
                {
                    // Tab pages come from TabPages as objects, so each one is cast and non-pages
                    // are skipped.
                    TabPage tab = item as TabPage;
                    if (tab != null)
                    {
                        foreach (var control in tab.Controls)
                        {
                            GroupBoxControl groupBox = control as GroupBoxControl;
                            // Disabled group boxes belong to tests that are not selected, so their
                            // invalid contents do not move the selection.
                            if (groupBox != null && groupBox.Enabled)
                            {
                                foreach (var childControl in groupBox.Controls)
                                {
                                    BaseControl baseEditControl = childControl as BaseControl;
                                    if (baseEditControl != null && baseEditControl.Enabled && !baseEditControl.bIsValid())
                                    {
                                        // Shows the first tab, in tab order, that holds an enabled
                                        // control with invalid input, and stops looking.
                                        this.tabPage.SelectedTab = tab;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached with false when base validation failed and no invalid control was found, or
            // when the altitude or diurnal channel check failed.
            return validDialog;
        }

        /// <summary>
        /// Helper function to validate control content for maximum elevation
        /// deviation, allowed flight or navigation deviation tolerance
        /// and the selector controls of the relevant tab page.
        /// </summary>
        /// <param name="maximumDeviation">The maximum deviation edit control.</param>
        /// <param name="allowedDeviation">The allowed deviation edit control.</param>
        /// <param name="overADistanceOf">The over a distance of edit control.</param>
        /// <param name="tabPageIndex">The tab page index with which to apply the errors</param>
        /// <param name="strINIError">The ini error.</param>
        /// <param name="bUseErrorProvider">if set to <c>true</c> then the error provider is to be used.</param>
        /// <returns>true if the controls are in a valid state</returns>
        private bool ValidateDeviationControls(
            EditRealControl maximumDeviation,
            EditRealControl allowedDeviation,
            EditRealControl overADistanceOf,
            int tabPageIndex,
            ref string strINIError,
            bool bUseErrorProvider)
        {
            // Stays true; every failing path below returns false directly.
            bool validDialog = true;
            
            // Counter to determine whether there are:
            //    - zero selections, or
            //    - more than one.
            int selectionCount = -1;

            // Is there a maximum elevation gradient constraint?
            if (!Data.IsDummy(maximumDeviation.dGetValue()))
            {
                // Dummy values mark an empty field. Each constraint that is filled in raises the
                // count by one: for example, a maximum alone gives 0, and a maximum plus a
                // deviation with a distance gives 1.
                selectionCount++;
            }

            // Is there an allowed deviation constraint?
            if (!Data.IsDummy(allowedDeviation.dGetValue()) &&
                !Data.IsDummy(overADistanceOf.dGetValue()))
            {
                // An allowed deviation counts only when its distance is also set; one without the
                // other is reported by the pairing check below.
                selectionCount++;
            }

            // Still -1 means neither a maximum nor a complete allowed deviation pair was given.
            if (selectionCount == -1)
            {
                string mes = this._(
                   "Select either a maximum deviation or an allowed deviation with distance.");

                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(maximumDeviation, mes);
                }

                strINIError += maximumDeviation.FormatINIErrorString(mes);
                // Moves the dialog to the tab at index 3.
                this.tabPage.SelectedIndex = 3;

                return false;
            }

            // If an allowed deviation distance specified then do we also have 
            //   an allowed deviation
            if ((Data.IsDummy(allowedDeviation.dGetValue()) && !Data.IsDummy(overADistanceOf.dGetValue())) ||
                (!Data.IsDummy(allowedDeviation.dGetValue()) && Data.IsDummy(overADistanceOf.dGetValue())))
            {
                string mes = this._("Allowed deviation and distance must be defined together, or both left blank.");
                // The empty member of the pair is marked: if the deviation is empty it is marked,
                // otherwise the distance is.
                EditRealControl badControl = Data.IsDummy(allowedDeviation.dGetValue()) ? allowedDeviation : overADistanceOf;

                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(badControl, mes);
                }

                strINIError += badControl.FormatINIErrorString(mes);
                // Moves the dialog to the tab at index 3.
                this.tabPage.SelectedIndex = 3;

                return false;
            }

            return validDialog;
        }

        /// <summary>
        /// Execute method. Must be used when a form class is invoked from within a generic GX
        /// (i.e. when not calling the forms Execute(pGX) method from a batch GX).
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which shows no dialog, goes on to
            // execute.
            DialogResult result = DialogResult.OK;

            try
            {
                this.InitializeForm();

                // In a non-interactive run the dialog is not shown and the settings restored from
                // the ini are used as they stand.
                if (CSYS.iInteractive() != 0)
                {
                    result = this.ShowDialog();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a cancel, so nothing
                // is executed and no error is reported.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                // Any other failure during setup or display aborts the script and names this form.
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + e.Message + ")");
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    // Runs only on OK; Cancel or an empty ApplicationException skips all tests.
                    this.Execute();
                }
                catch (Exception e)
                {
                    // A failure with an empty message ends the run quietly.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Batch execution
        /// </summary>
        private void Execute()
        {
            string errorMessage = string.Empty;

            // Validated again here because a non-interactive run never passes through the OK
            // button.
            if (!this.bValidateDialog(ref errorMessage, false))
            {
                CSYS.Abort(errorMessage);
            }

            bool doAltitudeDeviation = this.altitudeDeviationCheckBox.Checked;
            bool doLineSeparation = this.lineSeparationCheckBox.Checked;
            bool doSampleSeparation = this.sampleSeparationCheckBox.Checked;
            bool doFlightDeviation = this.flightDeviationCheckBox.Checked;
            
            // Create the new map if the overwrite flag is set
            //    and the file already exists. Alternatively, 
            //    if the file does not already exist.
            // If the overwriteExistingFile flag is false and the
            //   file does not already exist then NEWMAP would bring up
            //   an error dialog asking the user if they wish to overwrite
            //   the existing map.
            int createNewMap = 
                (!File.Exists(this.mapName.strFilePath()) || this.overwriteExistingFile) ? 1 : 0;
            // These legend values are carried from one test to the next, so each legend can be
            // placed below the previous one.
            double legWidth = 0D;
            double legHeight = 0D;
            bool doOutputMap = this.outputMapCheckBox.Checked;
            // Only the first test that runs is asked to plot the flight path; every test block
            // clears this after use.
            int plotFlightpath = 1;

            string batchSection = TranslateForm._n("QC");
            
            // The starting legend position is taken from the values the caller left in the QC
            // group.
            double legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_IN"));
            double legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"));
            
            // Have NEWMAP suppress the overwrite existing map warning.
            if (this.outputMapCheckBox.Checked)
            {
                // Set before any test runs so that no test stops the batch with an overwrite
                // question; the answer was already settled during validation.
                CSYS.SetInt("NEWMAP", "SUPPRESS_OVERWRITE_EXISTING_MAP_WARNING", 1);
            }

            // Altitude deviation test
            if (doAltitudeDeviation)
            {
                string groupName = this.AltitudeDeviationGroup;
                this.SaveAltitudeDeviationControlValuesToSYS(groupName);
                // Only the first test that runs is given 1 here. Every block then sets
                // createNewMap to 0, so later tests draw on the map created or reused by the
                // first.
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
                
                // Each test reads its legend start from the IN keys and reports where its legend
                // ended through the OUT keys.
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                // SHOW_DIALOG 0 makes the test run with the values saved above and show no dialog
                // of its own.
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                // The map name is passed only when a new map is to be made; otherwise the test
                // draws on the current map.
                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                // Reset before the test runs, so even if it cancels the next test would not create
                // the map or plot the path again.
                createNewMap = 0;
                plotFlightpath = 0;
              
                // A non-zero return from a test cancels the whole batch, so the later tests do not
                // run.
                if (CSYS.iRunGX(TranslateForm._n("QCHEIGHT.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                // The next legend starts below this one with a gap of 2: for example, an output Y
                // of 10 and a height of 5 give 17 for the next legend.
                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Line separation test
            if (doLineSeparation)
            {
                // Same steps as the altitude block: save the settings, set the map and legend
                // keys, run the test, then read back the legend position.
                string groupName = this.LineSeparationGroup;
                this.SaveLineSeparationControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
                
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCSEP.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Sample separation test
            if (doSampleSeparation)
            {
                // Same steps as the blocks above; the map flag is 1 here only if no earlier test
                // ran.
                string groupName = this.SampleSeparationGroup;
                this.SaveSampleSeparationControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
             
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCDENSTY.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Flight deviation test
            if (doFlightDeviation)
            {
                // Same steps as the blocks above, using the ideal path database and deviation
                // limits saved to this test's group.
                string groupName = this.FlightDeviationGroup;
                this.SaveFlightDeviationControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
           
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCPATH.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Flight tie difference
            if (this.flightTieDifferenceCheckBox.Checked)
            {
                // Same steps as the blocks above. The check box is read directly here, which gives
                // the same result as a local flag.
                var groupName = this.FlightTieDifferenceGroup;
                this.SaveFlightTieDifferenceControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
                
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCINTERSECT.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Sensor noise
            if (this.sensorNoiseCheckBox.Checked)
            {
                // Same steps as the blocks above, for the sensor noise test.
                var groupName = this.SensorNoiseGroup;
                this.SaveSensorNoiseControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
                
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCNOISE.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Diurnal variations
            if (this.diurnalVariationsCheckBox.Checked)
            {
                // Same steps as the blocks above. This is the last test, so the legend position it
                // reads back is not used afterwards.
                var groupName = this.DiurnalVariationsGroup;
                this.SaveDiurnalVariationsControlValuesToSYS(groupName);
                CSYS.SetInt(groupName, TranslateForm._n("MAP"), createNewMap);
          
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_X_IN"), legX);
                CSYS.SetReal(batchSection, TranslateForm._n("LEGEND_Y_IN"), legY);
                CSYS.SetInt(batchSection, TranslateForm._n("SHOW_DIALOG"), 0);
                CSYS.SetInt(batchSection, TranslateForm._n("OUTPUT_MAP"), doOutputMap ? 1 : 0);
                CSYS.SetInt(batchSection, TranslateForm._n("PLOT_PATH"), plotFlightpath);

                if (doOutputMap && (createNewMap == 1))
                {
                    CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), this.mapName.strFilePath());
                }

                createNewMap = 0;
                plotFlightpath = 0;

                if (CSYS.iRunGX(TranslateForm._n("QCDIURNL.GX")) != 0)
                {
                    CSYS.Cancel();
                }

                legX = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_X_OUT"));
                legY = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_Y_OUT"));
                legWidth = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_WIDTH"));
                legHeight = CSYS.rGetReal(batchSection, TranslateForm._n("LEGEND_HEIGHT"));
                legY += legHeight + 2;
            }

            // Makes the map the tests drew on the current map once the whole batch has finished.
            if (doOutputMap)
            {
                CEMAP map = CEMAP.Current();
                map.MakeCurrent();
            }
        }

        /// <summary>
        /// Saves the altitude deviation control values to the SYS portion of the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveAltitudeDeviationControlValuesToSYS(string group)
        {
            // Writes to the group read by the altitude test. Empty numeric fields are written as
            // their dummy value.
            CSYS.SetString(group, TranslateForm._n("CHAN"), this.altimeterChannel.strGetName());
            CSYS.SetString(group, TranslateForm._n("TOPO"), this.topographyChannel.strGetName());
            CSYS.SetReal(group, TranslateForm._n("NOMINAL"), this.nominalFlightHeight.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("MINHEIGHT"), this.minimumElevation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("MAXELEVATION"), this.maximumElevation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("MAXDEV"), this.maximumHeightDeviation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("ALLDEV"), this.allowedHeightDeviation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("DIST"), this.overADistanceOfHeight.dGetValue());
        }

        /// <summary>
        /// Saves the line separation control values to the SYS portion of the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveLineSeparationControlValuesToSYS(string group)
        {
            // The same line selection value is written both here and in the sample separation
            // group.
            CSYS.SetString(group, TranslateForm._n("LINESEL"), this.lines.strGetValue());
            CSYS.SetReal(group, TranslateForm._n("NOMSEP"), this.nominalLineSeparation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("MAXSEP"), this.maximumLineSeparation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("ALLSEP"), this.allowedLineSeparation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("DIST"), this.overADistanceOfLineSeparation.dGetValue());
            // Stored as 1 or 0, and read back as true for any non-zero value.
            CSYS.SetInt(group, TranslateForm._n("RECALC"), this.recalculateDistanceCheckBox.Checked ? 1 : 0);
        }

        /// <summary>
        /// Saves the sample separation control values to the SYS portion of the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveSampleSeparationControlValuesToSYS(string group)
        {
            CSYS.SetString(group, TranslateForm._n("LINESEL"), this.lines.strGetValue());
            CSYS.SetReal(group, TranslateForm._n("SEP"), this.maximumSampleSeparation.dGetValue());
        }

        /// <summary>
        /// Saves the flight deviation control values to the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveFlightDeviationControlValuesToSYS(string group)
        {
            // Stores the path of the ideal-path database, which is separate from the current
            // database.
            CSYS.SetString(group, TranslateForm._n("GDB"), this.idealPathDatabase.strFilePath());
            CSYS.SetReal(group, TranslateForm._n("MAXDEV"), this.maximumFlightDeviation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("ALLDEV"), this.allowedFlightDeviation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("DIST"), this.overADistanceOfFlight.dGetValue());
        }

        /// <summary>
        /// Saves the flight tie difference control values to the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveFlightTieDifferenceControlValuesToSYS(string group)
        {
            CSYS.SetString(group, TranslateForm._n("CHAN"), this.flightTieDifferenceChannel.strGetName());
            // Stored under ALLDEV, which is also the key the load method reads for this field.
            CSYS.SetReal(group, TranslateForm._n("ALLDEV"), this.flightTieDifferenceMaximumDifference.dGetValue());
        }

        /// <summary>
        /// Saves the sensor noise control values to the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveSensorNoiseControlValuesToSYS(string group)
        {
            CSYS.SetString(group, TranslateForm._n("CHAN"), this.sensorNoiseChannel.strGetName());
            CSYS.SetReal(group, TranslateForm._n("TOL"), this.fourthDifferenceTolerance.dGetValue());
            // The normalize flag is stored as an integer under ALLDEV, and the load method reads
            // the same key.
            CSYS.SetInt(group, TranslateForm._n("ALLDEV"), this.sensorNoiseNormalize.Checked ? 1 : 0);
        }

        /// <summary>
        /// Saves the diurnal variations control values to the ini file.
        /// </summary>
        /// <param name="group">The ini file group title.</param>
        private void SaveDiurnalVariationsControlValuesToSYS(string group)
        {
            // Drift and time channels go to separate keys; validation has already made sure they
            // differ.
            CSYS.SetString(group, TranslateForm._n("DCHAN"), this.diurnalDriftChannel.strGetName());
            CSYS.SetString(group, TranslateForm._n("TCHAN"), this.diurnalTimeChannel.strGetName());
            CSYS.SetReal(group, TranslateForm._n("ALLDEV"), this.diurnalDeviation.dGetValue());
            CSYS.SetReal(group, TranslateForm._n("TIME"), this.diurnalTimeChord.dGetValue());
        }

        /// <summary>
        /// Loads the altitude deviation control values from the SYS.
        /// </summary>
        private void LoadAltitudeDeviationControlValuesFromSYS()
        {
            // The same buffer is reused for each string read from the group.
            string value = string.Empty;
            string groupName = this.AltitudeDeviationGroup;

            // The value read is passed straight to SetName.
            CSYS.GtString(groupName, TranslateForm._n("CHAN"), ref value);
            this.altimeterChannel.SetName(value);

            CSYS.GtString(groupName, TranslateForm._n("TOPO"), ref value);
            this.topographyChannel.SetName(value);

            this.nominalFlightHeight.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("NOMINAL")));
            this.minimumElevation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("MINHEIGHT")));
            this.maximumElevation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("MAXELEVATION")));
            this.maximumHeightDeviation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("MAXDEV")));
            this.allowedHeightDeviation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("ALLDEV")));
            this.overADistanceOfHeight.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("DIST")));
        }

        /// <summary>
        /// Loads the line separation control values from the SYS.
        /// </summary>
        private void LoadLineSeparationControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.LineSeparationGroup;

            // Read back into the shared line selection combo. The sample separation load that
            // follows overwrites it from that test's group.
            CSYS.GtString(groupName, TranslateForm._n("LINESEL"), ref value);
            this.lines.SetValue(value);

            this.nominalLineSeparation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("NOMSEP")));
            this.maximumLineSeparation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("MAXSEP")));
            this.allowedLineSeparation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("ALLSEP")));
            this.overADistanceOfLineSeparation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("DIST")));
            // Any non-zero stored value checks the box.
            this.recalculateDistanceCheckBox.Checked = CSYS.iGetInt(groupName, TranslateForm._n("RECALC")) != 0;
        }

        /// <summary>
        /// Loads the sample separation control values from the SYS.
        /// </summary>
        private void LoadSampleSeparationControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.SampleSeparationGroup;

            // This runs after the line separation load, so the sample separation test's stored
            // selection is the one shown.
            CSYS.GtString(groupName, TranslateForm._n("LINESEL"), ref value);
            this.lines.SetValue(value);

            this.maximumSampleSeparation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("SEP")));
        }

        /// <summary>
        /// Loads the flight deviation control values from the ini file.
        /// </summary>
        private void LoadFlightDeviationControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.FlightDeviationGroup;

            CSYS.GtString(groupName, TranslateForm._n("GDB"), ref value);
            // Restores the ideal-path database path into the file control.
            this.idealPathDatabase.SetFilePath(value);

            this.maximumFlightDeviation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("MAXDEV")));
            this.allowedFlightDeviation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("ALLDEV")));
            this.overADistanceOfFlight.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("DIST")));
        }

        /// <summary>
        /// Loads the flight tie difference control values from the ini file.
        /// </summary>
        private void LoadFlightTieDifferenceControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.FlightTieDifferenceGroup;

            CSYS.GtString(groupName, TranslateForm._n("CHAN"), ref value);
            this.flightTieDifferenceChannel.SetName(value);
            // Read from the ALLDEV key, the same key the save method writes.
            this.flightTieDifferenceMaximumDifference.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("ALLDEV")));
        }

        /// <summary>
        /// Loads the sensor noise control values from the ini file.
        /// </summary>
        private void LoadSensorNoiseControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.SensorNoiseGroup;

            CSYS.GtString(groupName, TranslateForm._n("CHAN"), ref value);
            this.sensorNoiseChannel.SetName(value);
            this.fourthDifferenceTolerance.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("TOL")));
            // Any non-zero stored value checks normalize.
            this.sensorNoiseNormalize.Checked = CSYS.iGetInt(groupName, TranslateForm._n("ALLDEV")) != 0;
        }

        /// <summary>
        /// Loads the diurnal variations control values from the ini file.
        /// </summary>
        private void LoadDiurnalVariationsControlValuesFromSYS()
        {
            string value = string.Empty;
            string groupName = this.DiurnalVariationsGroup;

            // The buffer is reused for both channel names.
            CSYS.GtString(groupName, TranslateForm._n("DCHAN"), ref value);
            this.diurnalDriftChannel.SetName(value);

            CSYS.GtString(groupName, TranslateForm._n("TCHAN"), ref value);
            this.diurnalTimeChannel.SetName(value);

            this.diurnalDeviation.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("ALLDEV")));
            this.diurnalTimeChord.SetValue(CSYS.rGetReal(groupName, TranslateForm._n("TIME")));
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Logic is here to allow an exception to be displayed
            try
            {
                // On a validation failure the result is changed to None, so the dialog stays open
                // even though the button's DialogResult is OK.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // The current control values are written to the ini only after validation passes,
                // so rejected input is not saved.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The pending error is cleared so that it does not end the GX when the dialog
                // stays open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                // Keeps the dialog open after any exception so the user can correct the input.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Callback when altitude deviation checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void altitudeDeviationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group box also keeps its controls out of the search for invalid
            // controls during validation.
            this.altitudeDeviationGroupBox.Enabled = this.altitudeDeviationCheckBox.Checked;
            this.altitudeDeviation.ImageIndex = this.altitudeDeviationCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when line separation checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void lineSeparationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for line separation: the group box is enabled and the tab image shown
            // only while the test is selected.
            this.lineSeparationGroupBox.Enabled = this.lineSeparationCheckBox.Checked;
            this.lineSeparation.ImageIndex = this.lineSeparationCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when sample separation checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void sampleSeparationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for sample separation.
            this.sampleSeparationGroupBox.Enabled = this.sampleSeparationCheckBox.Checked;
            this.sampleSeparation.ImageIndex = this.sampleSeparationCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when flight deviation checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void flightDeviationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for flight deviation.
            this.flightDeviationGroupBox.Enabled = this.flightDeviationCheckBox.Checked;
            this.flightDeviation.ImageIndex = this.flightDeviationCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when flight tie check box is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void flightTieDifferenceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for flight tie differences.
            this.flightTieDifferenceGroupBox.Enabled = this.flightTieDifferenceCheckBox.Checked;
            this.flightTieDifference.ImageIndex = this.flightTieDifferenceCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when sensor noise checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void sensorNoiseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for sensor noise.
            this.sensorNoiseGroupBox.Enabled = this.sensorNoiseCheckBox.Checked;
            this.sensorNoise.ImageIndex = this.sensorNoiseCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when diurnal variations checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void diurnalVariationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for diurnal variations.
            this.diurnalVariationsGroupBox.Enabled = this.diurnalVariationsCheckBox.Checked;
            this.diurnalVariations.ImageIndex = this.diurnalVariationsCheckBox.Checked ? this.Checked : this.UnChecked;
        }

        /// <summary>
        /// Callback when the output map checkbox is clicked.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void outputMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Called from here and from InitializeForm, so the map controls follow the check box
            // in both places.
            this.EnableDisableOutputMap();
        }

        /// <summary>
        /// Enables and disables the output map file controls.
        /// </summary>
        private void EnableDisableOutputMap()
        {
            this.mapNameLabel.Enabled = this.outputMapCheckBox.Checked;
            this.mapName.Enabled = this.outputMapCheckBox.Checked;
            // The map name is required only when an output map is requested, so an empty name
            // passes validation when it is not.
            this.mapName.Required = this.outputMapCheckBox.Checked;
        }

        /// <summary>
        /// Callback when minimum elevation changes.
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">the value change event args</param>
        private void minimumElevation_ValueChanged(object sender, EventArgs e)
        {
            // Re-evaluated on every change so that clearing both limits makes topography optional
            // again.
            this.SetRequiredFlagOnTopographyChannel();
        }

        /// <summary>
        /// Callback when maximum elevation changes.
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">the value change event args</param>
        private void maximumElevation_ValueChanged(object sender, EventArgs e)
        {
            // Same as for the minimum: the requirement depends on both limits.
            this.SetRequiredFlagOnTopographyChannel();
        }

        /// <summary>
        /// Sets the required flag on topography channel.
        /// If either minimum or maximum elevation contain non dummy values
        /// then the topography channel is required.
        /// </summary>
        private void SetRequiredFlagOnTopographyChannel()
        {
            // Required when either limit is not a dummy value. For example, a maximum of 500 with
            // an empty minimum still makes topography required.
            this.topographyChannel.Required = !Data.IsDummy(this.minimumElevation.dGetValue()) || !Data.IsDummy(this.maximumElevation.dGetValue());
        }

        /// <summary>
        /// Callback when altitude deviation button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void altitudeDeviationCheckBox_Click(object sender, EventArgs e)
        {
            // Only switches tabs when the test has been turned on; turning a test off leaves the
            // current tab as it is.
            if (this.altitudeDeviationCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.altitudeDeviation;
            }
        }

        /// <summary>
        /// Callback when line separation button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void lineSeparationCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the line separation tab only when the test has been selected.
            if (this.lineSeparationCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.lineSeparation;
            }
        }

        /// <summary>
        /// Callback when sample separation button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void sampleSeparationCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the sample separation tab only when the test has been selected.
            if (this.sampleSeparationCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.sampleSeparation;
            }
        }

        /// <summary>
        /// Callback when flight deviation button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void flightDeviationCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the flight deviation tab only when the test has been selected.
            if (this.flightDeviationCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.flightDeviation;
            }
        }

        /// <summary>
        /// Callback when flight tie button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void flightTieDifferenceCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the flight tie tab only when the test has been selected.
            if (this.flightTieDifferenceCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.flightTieDifference;
            }
        }

        /// <summary>
        /// Callback when sensor noise button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void sensorNoiseCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the sensor noise tab only when the test has been selected.
            if (this.sensorNoiseCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.sensorNoise;
            }
        }

        /// <summary>
        /// Callback when diurnal button is selected to set the tab order.
        /// </summary>
        /// <param name="sender">button send</param>
        /// <param name="e">click event args</param>
        private void diurnalVariationsCheckBox_Click(object sender, EventArgs e)
        {
            // Moves to the diurnal tab only when the test has been selected.
            if (this.diurnalVariationsCheckBox.Checked)
            {
                this.tabPage.SelectedTab = this.diurnalVariations;
            }
        }
    }
}
