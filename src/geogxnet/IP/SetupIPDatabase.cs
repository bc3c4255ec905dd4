/*
 * A dialog that prepares a geophysical database for IP processing: the user picks electrode, IP,
 * Vp, Sp and current channels, units, array type and time or frequency windows, and Execute writes
 * these into the database. InitializeForm opens the database (the current one, or in script mode
 * the saved DATABASE setting), then InitializeFromDatabase fills every channel combo from one
 * shared channel list and preselects channels from line and database REG settings. Change handlers
 * keep unit radios, domain layout and the 3D electrode tabs in step with the selections, using the
 * constructing flag to stop handlers from reacting to each other. Run shows the dialog or
 * refreshes controls from the INI, and on OK Execute validates again, sets channel units, renames
 * channels, writes line and domain parameters, adds derived channels and asks CIP to recalculate.
 * hDB, hChanLST and hLineLST stay loaded between these steps and are released in Dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Database;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.IP
{
    [Translation("ip", "GX")]
    public partial class SetupIPDatabase : BaseForm
    {
        #region POD MEMBER DATA
        /// <summary>
        /// CIP handle created in InitializeForm; used to read window information from a chosen IP
        /// channel and to store it back in Execute.
        /// </summary>
        private CIP        hIP;
        /// <summary>
        /// Edit handle for the loaded database. InitializeFromDatabase unlocks the previous one
        /// before loading another, and Dispose unlocks it rather than disposing it.
        /// </summary>
        private CEDB       hEDB;
        /// <summary>
        /// Locked database taken from hEDB. It stays null until a database path that exists on disk
        /// has been loaded, which is why several handlers return early when it is null.
        /// </summary>
        private CDB        hDB;
        /// <summary>
        /// SetLineParameters declares a local variable with this same name, which hides this field
        /// inside that method.
        /// </summary>
        private CREG       hREG;
        /// <summary>
        /// Channel list shared by every channel combo. An empty item is always inserted at index 0
        /// so that a combo can be left with no channel selected.
        /// </summary>
        private CLST       hChanLST;
        /// <summary>
        /// Lines selected in the database; Execute writes line REG parameters and fills new
        /// channels for each entry in this list.
        /// </summary>
        private CLST       hLineLST;
        /// <summary>
        /// Set while controls are filled in code; ip_SelectedValueChanged, the two domain handlers
        /// and InitializeFromDatabase return at once while it is true.
        /// </summary>
        private bool       constructing;
        /// <summary>
        /// The order matters: ValidateSelectedChannelForDuplicates compares each combo only with
        /// the combos listed before it.
        /// </summary>
        private List<ComboBoxControl> comboList;
        /// <summary>
        /// Set when any selected line already carries an IP_ARRAY setting; it makes validation ask
        /// whether to overwrite.
        /// </summary>
        private bool       isAlreadyIPDatabase;
        /// <summary>
        /// When false, SetLineParameter keeps values already present and Execute only updates lines
        /// that have no IP_ARRAY setting yet.
        /// </summary>
        private bool       overWriteExistingValues;
        /// <summary>
        /// Cleared after the first answer, so the overwrite question is asked at most once per
        /// dialog instance.
        /// </summary>
        private bool       askForOverwrite = true;
        /// <summary>
        /// Last domain applied by SetupDomainControls: -1 while neither radio is checked, otherwise
        /// the IPDomain value; the domain handlers skip work when it already matches.
        /// </summary>
        private int        domain=-1;
        /// <summary>
        /// Vertical offset between numberOfWindows and phase as laid out in the designer;
        /// SetupDomainControls reuses it when it moves those controls.
        /// </summary>
        private int        numberOfWindowsSpacing;
        /// <summary>
        /// Channel whose length per line is copied when AddChannel creates new channels;
        /// RenameChannel keeps it pointing at the renamed channel.
        /// </summary>
        private string     refChan = string.Empty;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Builds the controls without handing a geo handle to the base form.
        /// </summary>
        public SetupIPDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the geo handle to the base form and then builds the controls.
        /// </summary>
        public SetupIPDatabase(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }


        /// <summary>
        /// Native resources are released only when disposing managed state and the designer
        /// container exists; the database is unlocked rather than disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                if (hEDB!=null)
                    hEDB.UnLock();
                if (hREG!=null)
                    hREG.Dispose();
                if (hIP!=null)
                    hIP = null;
                if (hChanLST!=null)
                    hChanLST.Dispose();
                if (hLineLST!=null)
                    hLineLST.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region PROTECTED METHODS
        /// <summary>
        /// Prepares the dialog before it is shown or, in script mode, before the INI refresh. The
        /// order matters: constructing is set before base.InitializeForm so handlers fired while
        /// values are loaded stay quiet, and it is cleared just before InitializeFromDatabase,
        /// which does nothing while the flag is set.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            constructing = true;
        
            base.InitializeForm();

            // Measured here, before SetupDomainControls has moved anything, so it reflects the
            // designer layout.
            numberOfWindowsSpacing = numberOfWindows.Top - phase.Top;

            // tx1, tx2, rx1, rx2, ip, current, vp and sp take part in the duplicate check; phase
            // is not in this list.
            comboList = new List<ComboBoxControl>() { tx1, tx2, rx1, rx2, ip, current, vp, sp };

            // list of set-up types
            arrayType.AddItem(_("Dipole-dipole"), ((int)(ArrayType.IP_DIPOLE_DIPOLE)).ToString());
            // Each item stores the integer ArrayType code as its value, which GetArrayType later
            // parses back.
            arrayType.AddItem(_("Pole-dipole"), ((int)(ArrayType.IP_POLE_DIPOLE)).ToString());
            arrayType.AddItem(_("Pole-pole"), ((int)(ArrayType.IP_POLE_POLE)).ToString());
            arrayType.AddItem(_("Gradient"), ((int)(ArrayType.IP_GRADIENT)).ToString());
            arrayType.AddItem(_("3D"), ((int)(ArrayType.IP_3D)).ToString());

            // Kept for the life of the dialog; read by ip_SelectedValueChanged,
            // SetupWindowValuesFromChannel and SetTimeOrFrequencyParameters.
            hIP = CIP.Create();

            // This local only serves to read the name of the current database.
            CEDB hTmpEDB = null;
            if (CSYS.iInteractive() == 1)
            {
                if (CEDB.iHaveCurrent() == 0)
                    hTmpEDB = CEDB.Current();
            }

            // A current database wins over any saved value: its path goes into the file control
            // and is also written back as the DATABASE setting.
            if (CEDB.iHaveCurrent() == 1)
            {
                hTmpEDB = CEDB.Current();
                String sDBFile = string.Empty;
                hTmpEDB.IGetName(ref sDBFile);
                database.SetFilePath(sDBFile);
                CSYS.SetString(ini.GroupName, "DATABASE", sDBFile);
            }
            else if (CSYS.iInteractive() == 0)
            {
                // Script mode with no current database needs the DATABASE setting; an empty value
                // aborts the run.
                string sFile = string.Empty;
                CSYS.GtString(ini.GroupName, "DATABASE", ref sFile);
                if (string.IsNullOrEmpty(sFile))
                    CSYS.Abort(_("No database defined for script mode"));

                // this will simply set the CEDB as current, lock it
                // then destroy it (since its locked, it will stay around)
                CEDB.Load(sFile);
                // The file path is set while constructing is still true, so the file-changed
                // handler does not yet load the database; InitializeFromDatabase does so below.
                database.SetFilePath(sFile);
            }

            // A value of 1 in DO_NOT_REQUIRE_VP makes the Vp channel optional, which in turn skips
            // every Vp unit check and the Vp rename.
            bool doNotRequireVp = (CSYS.iGetInt(ini.GroupName, "DO_NOT_REQUIRE_VP") == 1);
            if (doNotRequireVp)
            {
                // Validation and Execute test vp.Required, so this single flag decides whether Vp
                // is handled at all.
                vp.Required = false;

                // clear this parameter lest it should leak to a coming "day launch"
                CSYS.SetString(ini.GroupName, "DO_NOT_REQUIRE_VP", "");
            }

            // Must be cleared here, otherwise the InitializeFromDatabase call just below returns
            // without loading anything.
            this.constructing = false;

            // Loads the database named in the file control, fills the combos and guesses channels,
            // domain and units from settings already in the database.
            InitializeFromDatabase();

            // Checks the template path so that the template file control is put into save mode
            // when no template is given.
            EnableDisableLoadSaveButtons();

            // Time domain is the default whenever neither the saved settings nor the database
            // chose a domain.
            if (!timeDomain.Checked && !frequencyDomain.Checked)
            {
                timeDomain.Checked = true;
            }

            // Closes the grow-during-translation block opened at the top of this method.
            EndGrowFormDuringTranslation();            
        }

        /// <summary>
        /// Validation runs in stages. The base check and the domain check always run; each later
        /// stage (units, duplicates, distance units, windows, 3D electrodes, overwrite question)
        /// runs only while everything before it has passed, so usually only the first failing group
        /// is reported.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            // First have the generic system do its validation
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                // A failure here is remembered but does not stop the domain check below, so both
                // errors can be reported together.
                bValid = false;
            }

            if (!timeDomain.Checked && !frequencyDomain.Checked)
            {
                string sMessage = _("Select either time or frequency domain");
                if (bUseErrorProvider)
                {
                    // The domain error is attached to the frequency radio, since the two radios
                    // share no single control.
                    ControlErrorProvider.SetError(frequencyDomain, sMessage);
                }
                strINIError = strINIError + frequencyDomain.FormatINIErrorString(sMessage);
                bValid = false;
            }

            #region UNITS
            // Units are checked only when the base and domain checks passed.
            if (bValid)
            {
                string units;
                // Reads the units stored on the selected current channel; an empty string means no
                // channel or no units.
                GetChannelUnits(current, out units);
                // Upper-casing lets "ma", "mA" and "MA" all compare equal to MA.
                units = units.ToUpper();
                if (!amps.Checked && !milliAmps.Checked)
                {
                    // The message depends on the channel's own units. Example: units "OHM" give
                    // the "Invalid channel units" text, while empty, "A" or "MA" give the plain
                    // request to pick a unit radio.
                    string sMessage = !string.IsNullOrEmpty(units) && !units.Equals(_n("MA")) && !units.Equals(_n("A")) ? 
                        _("Invalid channel units. Select \"A\" or \"mA\" to override, or select another current channel.") : 
                        _("Select either \"A\" or \"mA\" for the current channel units.");

                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(current, sMessage);
                    }
                    strINIError = strINIError + current.FormatINIErrorString(sMessage);
                    bValid = false;
                }

                // Vp units are only required when the Vp channel itself is required.
                if (vp.Required)
                {
                    // Same logic as for the current channel, with V and MV as the accepted units.
                    GetChannelUnits(vp, out units);
                    units = units.ToUpper();
                    if (!volts.Checked && !milliVolts.Checked)
                    {
                        var sMessage = !string.IsNullOrEmpty(units) && !units.Equals(_n("MV")) && !units.Equals(_n("V")) ?
                            _("Invalid channel units. Select \"V\" or \"mV\" to override, or select another voltage channel.") :
                            _("Select either \"V\" or \"mV\" for the voltage channel units.");

                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(vp, sMessage);
                        }
                        strINIError = strINIError + vp.FormatINIErrorString(sMessage);
                        bValid = false;
                    }
                }
            }
            #endregion

            #region DUPLICATE CHANNELS
            // Empty combos are skipped, so several unused channel slots do not count as duplicates
            // of each other.
            if (bValid)
            {
                foreach (var combo in comboList)
                {
                    if (!string.IsNullOrEmpty(combo.strGetName()))
                    {
                        ValidateSelectedChannelForDuplicates(combo, ref bValid, ref strINIError, bUseErrorProvider);
                    }
                }
            }
            #endregion

            #region DISTANCE UNITS
            if (bValid)
            {
                // The error is attached to the feet radio because the three radios have no common
                // control.
                if (!meters.Checked && !kilometers.Checked && !feet.Checked)
                {
                    string sMessage = _("Select either \"m\", \"km\" or \"ft\" for the electrode location channel units.");

                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(feet, sMessage);
                    }
                    strINIError = strINIError + feet.FormatINIErrorString(sMessage);
                    bValid = false;
                }

                // Runs in the same stage as the radio check, so a channel/unit mismatch can be
                // reported together with a missing radio selection.
                ValidateRxTxLinearUnits(ref bValid, ref strINIError, bUseErrorProvider);
            }
            #endregion

            #region WINDOW VALUES
            if (bValid)
            {
                string strMessage;
                BaseControl wndCtl;
                // Returns the failing control with its message so the error lands on either the
                // delay or the windows field.
                if (!areWindowValuesValid(out strMessage, out wndCtl))
                {
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(wndCtl, strMessage);
                    }
                    strINIError += wndCtl.FormatINIErrorString(strMessage);
                    bValid = false;
                }
            }
            #endregion

            #region 3D ELECTRODE VALIDATION
            // Electrode checks for 3D arrays apply to the tab page controls instead of the four tx
            // and rx combos.
            if(bValid && GetArrayType() == ArrayType.IP_3D)
            {
                ValidateIPElectrodes(bUseErrorProvider, ref bValid);
            }
            #endregion

            #region ALREADY AN IP LINE. ASK TO OVERWRITE OR NOT
            // Asked only when a selected line already has IP settings and the question has not
            // been answered before in this dialog.
            if (bValid && isAlreadyIPDatabase && askForOverwrite)
            {
                const string msg = "One or more selected lines are already set up for the IP System.\r\r\n\n"
                                    + "Select \"Yes\" to overwrite existing definitions, or \r\n"
                                    + "\"No\" to only set up lines without IP settings.";

                // Result 2 cancels and keeps the dialog invalid; result 1 means overwrite existing
                // line settings; any other result keeps existing values.
                int result = CSYS.iDisplayQuestionWithCancel(_("Set up IP Database"), _(msg));
                // Cleared before the answer is examined, so a later validation of this dialog
                // never asks again.
                askForOverwrite = false;

                // cancel
                if (result == 2)
                    bValid = false;
                else
                    overWriteExistingValues = (result == 1);
            }

            #endregion

            // Callers use the returned flag; strINIError has gathered every message added along
            // the way.
            return bValid;
        }

        /// <summary>
        /// Maps the distance radios to a unit string, falling back to "m" when neither km nor ft is
        /// checked, and checks each tx and rx combo against it.
        /// </summary>
        private void ValidateRxTxLinearUnits(ref bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            string units;
            if (kilometers.Checked)
                units = "km";
            else if (feet.Checked)
                units = "ft";
            else
                units = "m";

            ValidateRxTxControlLinearUnits(tx1, units, ref bValid, ref strINIError, bUseErrorProvider);
            ValidateRxTxControlLinearUnits(tx2, units, ref bValid, ref strINIError, bUseErrorProvider);
            ValidateRxTxControlLinearUnits(rx1, units, ref bValid, ref strINIError, bUseErrorProvider);
            ValidateRxTxControlLinearUnits(rx2, units, ref bValid, ref strINIError, bUseErrorProvider);
        }

        /// <summary>
        /// Skips combos that are not required for the current array type. A channel with no units
        /// passes; otherwise its units, lower-cased, must equal the selected ones. Example: "M"
        /// passes with meters, "ft" fails with meters.
        /// </summary>
        private void ValidateRxTxControlLinearUnits(ComboBoxControl ctl, string units, ref bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            if (!ctl.Required)
                return;

            string channelUnits;
            GetChannelUnits(ctl, out channelUnits);

            if (!string.IsNullOrEmpty(channelUnits) && !channelUnits.ToLower().Equals(units))
            {
                string errMsg = string.Format(_("The selected channel's units \"{0}\" are not compatible with the selected units."), channelUnits);
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(ctl, errMsg);
                }
                strINIError = strINIError + ctl.FormatINIErrorString(errMsg);
                bValid = false;
            }
        }

        /// <summary>
        /// Walks comboList only up to inputCtl, so a clash is flagged on the later of the two
        /// combos. Example: tx1 and ip both "Chan": checking tx1 stops at itself at once, while
        /// checking ip finds tx1 earlier and marks ip. Names are compared case-sensitively.
        /// </summary>
        private void ValidateSelectedChannelForDuplicates(ComboBoxControl inputCtl, ref bool bValid, ref string strINIError, bool bUseErrorProvider)
        {
            foreach (var combo in comboList)
            {
                if (combo == inputCtl)
                    break;

                if (string.IsNullOrEmpty(combo.strGetName()))
                    continue;

                if (combo.strGetName().Equals(inputCtl.strGetName()))
                {
                    bValid = false;
                    string errMsg = _("The selected channel is already selected in another control");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(inputCtl, errMsg);
                    }
                    strINIError = strINIError + inputCtl.FormatINIErrorString(errMsg);
                    break;
                }
            }
        }

        /// <summary>
        /// Entry point for the scripting system: prepares the form, shows it when interactive or
        /// refreshes the controls from the INI otherwise, and runs Execute only when the result is
        /// OK.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult dialogResult = DialogResult.OK;
            try
            {
                InitializeForm();

                // In script mode the dialog is never shown; controls take their values from the
                // INI settings instead.
                if (CSYS.iInteractive() != 0)
                    dialogResult = ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (System.ApplicationException appEx)
            {
                // Only want to abort if we get a message from these ApplicationExceptions
                if (appEx.Message.Length > 0)
                {
                    // An ApplicationException with a message aborts with that text; one with an
                    // empty message is treated as a cancel.
                    CSYS.Abort(appEx.Message);
                }
                else
                {
                    dialogResult = DialogResult.Cancel;
                }
            }
            catch (System.Exception ex)
            {
                // Any other exception aborts with a wrapped failure message, so Execute is never
                // reached in that case.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    // Execute calls CSYS.Abort itself on validation failure, so errors from it
                    // arrive here as exceptions.
                    Execute();
                }
                catch (System.Exception e)
                {
                    // Exceptions with an empty message are swallowed and the run ends quietly.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Applies the dialog to the database in a fixed order: units are set while the combos
        /// still name the original channels, channels are renamed next, then line and domain
        /// parameters are written, derived channels are added and the IP calculation is rerun.
        /// </summary>
        private void Execute()
        {
            // The TESTING path exists only in script mode, where the template can supply all
            // settings.
            if (CSYS.iInteractive() == 0)
            {
                // in testing mode, load template from file
                int testing = CSYS.iGetInt(ini.GroupName, "TESTING");
                if (testing == 1)
                {
                    // Resets TESTING to the value treated as unset so the next run does not load
                    // the template again.
                    CSYS.SetInt(ini.GroupName, "TESTING", -2147483647);

                    // in testing mode, we load settings from template
                    string templateFile = template.strFilePath();
                    // Loads every setting from the template over the INI values before validation
                    // runs.
                    LoadTemplate(templateFile);
                }
            }

            string message = string.Empty;
            // Validates again here because in script mode the dialog was never shown and never
            // validated.
            if (!bValidateDialog(ref message, false))
                CSYS.Abort(message);

            // Read once into a local; it is compared against ArrayType codes below.
            int arrayType = GetArrayType();

            if (arrayType == ArrayType.IP_3D)
            {
                // 3D arrays use the first X or Y electrode channel found on the tab pages as the
                // reference channel.
                this.refChan = FirstElectrodeChannelName();
            }
            else
            {
                // tx1 is the reference when required; otherwise rx1 is, as with gradient arrays
                // where tx1 is optional.
                this.refChan = tx1.Required ? tx1.strGetName() : rx1.strGetName();
            }

            CIP ip = null;

            try
            {
                #region CHANNEL UNITS
                string units;
                GetChannelUnits(current, out units);
                // Units already present on the current channel are kept; the radio choice is
                // written only where the channel has none.
                if (string.IsNullOrEmpty(units))
                {
                    if (amps.Checked)
                        SetChannelUnits(current, _n("A"));
                    else if (milliAmps.Checked)
                        SetChannelUnits(current, _n("mA"));
                }

                // Vp units are handled only when Vp is required, matching validation.
                if (vp.Required)
                {
                    GetChannelUnits(vp, out units);
                    if (string.IsNullOrEmpty(units))
                    {
                        if (volts.Checked)
                            SetChannelUnits(vp, _n("V"));
                        else if (milliVolts.Checked)
                            SetChannelUnits(vp, _n("mV"));
                    }
                }

                // Picks the distance unit string that is written onto every required electrode
                // channel below.
                if (meters.Checked)
                    units = _n("m");
                else if (kilometers.Checked)
                    units = _n("km");
                else if (feet.Checked)
                    units = _n("ft");

                // Only required electrode channels receive units; optional ones are left alone
                // even when selected.
                if (tx1.Required)
                    SetChannelUnits(tx1, units);

                if (tx2.Required)
                    SetChannelUnits(tx2, units);
                if (rx1.Required)
                    SetChannelUnits(rx1, units);
                if (rx2.Required)
                    SetChannelUnits(rx2, units);
                #endregion

                #region CHANNEL RENAMING
                // 3D arrays store their electrode channel names in database REG settings instead
                // of renaming channels.
                if (arrayType == ArrayType.IP_3D)
                {
                    Save3DElectrodeChannels();
                }
                else
                {
                    // Each electrode channel is renamed to its role plus an axis letter; with
                    // nominal direction 0, tx1 becomes T1X.
                    AssignElectrodeChannel(tx1, _n("T1"));
                    AssignElectrodeChannel(tx2, _n("T2"));
                    AssignElectrodeChannel(rx1, _n("R1"));
                    AssignElectrodeChannel(rx2, _n("R2"));
                }

                // Vp is renamed only when required, so an optional Vp channel keeps its name.
                if (vp.Required)
                    RenameChannel(vp, _n("Vp"));

                RenameChannel(current, _n("I"));
                RenameChannel(sp, _n("Sp"));
                #endregion

                #region LINE PARAMETERS
                // Each selected line is written only if it has no IP_ARRAY setting yet, or if the
                // user chose to overwrite.
                int iSize = hLineLST.iSize();
                for (int i = 0; i < iSize; i++)
                {
                    // Column 1 of the line list holds the line symbol.
                    int lineSymb = (int)hLineLST.iGetInt(1, i);
                    int arType = hDB.iGetRegSymbSetting(lineSymb, _n("IP_ARRAY"));
                    if (arType == -2147483647 || overWriteExistingValues)
                    {
                        SetLineParameters(lineSymb);
                        // Runs per line after its parameters are set; it only acts on pole-dipole
                        // arrays.
                        CorrectPLDPTXDataChannels(lineSymb);
                    }
                }
                #endregion

                #region WINDOWING
                // Database-level domain settings and channel window information are written once,
                // not per line.
                SetTimeOrFrequencyParameters();
                #endregion

                #region ADD OUR NEW CHANNELS
                // AddChannel does nothing for channels that already exist; new ones get one value
                // per fiducial of the reference channel on each selected line.
                AddChannel(_n("MF"), dbSymType.REAL, GXNet.rDUMMY);
                AddChannel(_n("N"), dbSymType.REAL, GXNet.rDUMMY);
                AddChannel(_n("ResCalc"), dbSymType.REAL, GXNet.rDUMMY);
                // QC starts as true on every row and TYPE as false, while the real channels start
                // as dummies.
                AddChannel(_n("QC"), dbSymType.BOOLEAN, GXNet.iTRUE);
                AddChannel(_n("Stn"), dbSymType.REAL, GXNet.rDUMMY);
                AddChannel(_n("TYPE"), dbSymType.BOOLEAN, GXNet.iFALSE);

                bool bUpdateXYZChannel = false;
                // If any of the database's X, Y or Z channel symbols is -1, X, Y and Z are added
                // and the recalculation is told to update them.
                if (hDB.GetXYZChanSymb(0)==-1 || hDB.GetXYZChanSymb(1)==-1 || hDB.GetXYZChanSymb(2)==-1)
                {
                    bUpdateXYZChannel = true;
                    AddChannel(_n("X"), dbSymType.REAL, GXNet.rDUMMY);
                    AddChannel(_n("Y"), dbSymType.REAL, GXNet.rDUMMY);
                    AddChannel(_n("Z"), dbSymType.REAL, GXNet.rDUMMY);
                }

                #endregion

                // RECALCULATE CALCULATED CHANNELS
                ip = CIP.Create();
                // The flag passed here tells the recalculation whether the X, Y and Z channels
                // were just created.
                ip.RecalculateEx(hDB, (bUpdateXYZChannel ? GXNet.iTRUE : GXNet.iFALSE));

                // remember the IP database name
                CSYS.SetString("GEOREFERENCE_IPDATABASE", "IP_DATABASE", database.strFilePath());
            }
            finally
            {
                // Only the local CIP created for recalculation is disposed; hIP lives on with the
                // dialog.
                if (ip!=null)
                    ip.Dispose();
            }
        }

        /// <summary>
        /// Builds the database REG key for one electrode, such as "IP.Tx1X" for IPElectrode.Tx1X.
        /// </summary>
        private string ElectrodeREGParameter(IPElectrode ipElectrode)
        {
            return string.Format(_n("IP.{0}"), ipElectrode.ToString());
        }

        /// <summary>
        /// Writes the X, Y and Z channel names of every electrode tab into database-level REG
        /// settings.
        /// </summary>
        private void Save3DElectrodeChannels()
        {
            foreach (TabPage page in ipElectrodeTabControl.TabPages)
            {
                SaveElectrodeChannelsTabPageToDatabaseREG(page);
            }
        }

        /// <summary>
        /// Searches tab pages in order and, within each electrode control, X before Y; the Z
        /// channel is never used. Returns an empty string when no X or Y channel is chosen
        /// anywhere.
        /// </summary>
        private string FirstElectrodeChannelName()
        {
            string channelName = string.Empty;
            foreach (TabPage page in ipElectrodeTabControl.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    if (control is IPElectrodeLocationControl)
                    {
                        IPElectrodeLocationControl skatmanControl = control as IPElectrodeLocationControl;
                        if (!string.IsNullOrEmpty(skatmanControl.XElectrode))
                            return skatmanControl.XElectrode;
                        if (!string.IsNullOrEmpty(skatmanControl.YElectrode))
                            return skatmanControl.YElectrode;
                    }
                }
            }

            return channelName;
        }

        /// <summary>
        /// Only IPElectrodeLocationControl children are read; any other controls on the page are
        /// ignored.
        /// </summary>
        private void SaveElectrodeChannelsTabPageToDatabaseREG(TabPage page)
        {
            foreach (Control control in page.Controls)
            {
                if (control is IPElectrodeLocationControl)
                {
                    IPElectrodeLocationControl ipControl = control as IPElectrodeLocationControl;
                    SaveElectrodeChannelToDatabaseREG(ipControl.XChan, ipControl.XElectrode);
                    SaveElectrodeChannelToDatabaseREG(ipControl.YChan, ipControl.YElectrode);
                    SaveElectrodeChannelToDatabaseREG(ipControl.ZChan, ipControl.ZElectrode);
                }
            }
        }

        /// <summary>
        /// Symbol -1 targets the database-wide REG rather than a line; empty channel names are
        /// stored as they are.
        /// </summary>
        private void SaveElectrodeChannelToDatabaseREG(IPElectrode ipElectrode, string channel)
        {
            string parameterName = ElectrodeREGParameter(ipElectrode);

            hDB.SetRegSymbSetting(-1, parameterName, channel);
        }

        /// <summary>
        /// Counterpart of Save3DElectrodeChannels, called once when the 3D tab pages are built.
        /// </summary>
        private void Load3DElectrodeChannels()
        {
            foreach (TabPage page in ipElectrodeTabControl.TabPages)
            {
                GetElectrodeChannelsFromDatabaseREG(page);
            }
        }

        /// <summary>
        /// Names stored in the database are applied first; an axis that comes back empty gets a
        /// default guessed from the channel names present.
        /// </summary>
        private void GetElectrodeChannelsFromDatabaseREG(TabPage page)
        {
            foreach (Control control in page.Controls)
            {
                if (control is IPElectrodeLocationControl)
                {
                    IPElectrodeLocationControl ipControl = control as IPElectrodeLocationControl;
                    ipControl.XElectrode = GetElectrodeChannelFromDatabaseREG(ipControl.XChan);
                    ipControl.YElectrode = GetElectrodeChannelFromDatabaseREG(ipControl.YChan);
                    ipControl.ZElectrode = GetElectrodeChannelFromDatabaseREG(ipControl.ZChan);
                    if (string.IsNullOrEmpty(ipControl.XElectrode))
                        SetDefaultForFieldType(ipControl.XControl, ipControl.XChan);
                    if (string.IsNullOrEmpty(ipControl.YElectrode))
                        SetDefaultForFieldType(ipControl.YControl, ipControl.YChan);
                    if (string.IsNullOrEmpty(ipControl.ZElectrode))
                        SetDefaultForFieldType(ipControl.ZControl, ipControl.ZChan);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the setting is absent, which triggers the default lookup in
        /// the caller.
        /// </summary>
        private string GetElectrodeChannelFromDatabaseREG(IPElectrode ipElectrode)
        {
            string parameterName = ElectrodeREGParameter(ipElectrode);
            string channelName = string.Empty;
            hDB.GetRegSymbSetting(-1, parameterName, ref channelName);
            
            return channelName;
        }

        /// <summary>
        /// Candidate names are tried in order, and SetDefault only acts while nothing is selected,
        /// so the first candidate present wins. Example for Rx1X with channels P1x and R1x: P1e is
        /// absent, P1x is selected, and R1x is then skipped because an item is already selected.
        /// </summary>
        private void SetDefaultForFieldType(ComboBoxControl chan, IPElectrode chType)
        {
            List<string> chanList = chan.GetNames();

            switch (chType)
            {
                case IPElectrode.Rx1X:
                    SetDefault(chan, chanList, _n("P1e"));
                    SetDefault(chan, chanList, _n("P1x"));
                    SetDefault(chan, chanList, _n("R1x"));
                    break;

                case IPElectrode.Rx1Y:
                    SetDefault(chan, chanList, _n("P1n"));
                    SetDefault(chan, chanList, _n("P1y"));
                    SetDefault(chan, chanList, _n("R1y"));
                    break;

                case IPElectrode.Rx1Z:
                    SetDefault(chan, chanList, _n("P1z"));
                    SetDefault(chan, chanList, _n("R1z"));
                    break;

                case IPElectrode.Rx2X:
                    SetDefault(chan, chanList, _n("P2e"));
                    SetDefault(chan, chanList, _n("P2x"));
                    SetDefault(chan, chanList, _n("R2x"));
                    break;

                case IPElectrode.Rx2Y:
                    SetDefault(chan, chanList, _n("P2n"));
                    SetDefault(chan, chanList, _n("P2y"));
                    SetDefault(chan, chanList, _n("R2y"));
                    break;

                case IPElectrode.Rx2Z:
                    SetDefault(chan, chanList, _n("P2z"));
                    SetDefault(chan, chanList, _n("R2z"));
                    break;

                case IPElectrode.Tx1X:
                    SetDefault(chan, chanList, _n("C1e"));
                    SetDefault(chan, chanList, _n("C1x"));
                    SetDefault(chan, chanList, _n("T1x"));
                    break;

                case IPElectrode.Tx1Y:
                    SetDefault(chan, chanList, _n("C1n"));
                    SetDefault(chan, chanList, _n("C1y"));
                    SetDefault(chan, chanList, _n("T1y"));
                    break;

                case IPElectrode.Tx1Z:
                    SetDefault(chan, chanList, _n("C1z"));
                    SetDefault(chan, chanList, _n("T1z"));
                    break;

                case IPElectrode.Tx2X:
                    SetDefault(chan, chanList, _n("C2e"));
                    SetDefault(chan, chanList, _n("C2x"));
                    SetDefault(chan, chanList, _n("T2x"));
                    break;

                case IPElectrode.Tx2Y:
                    SetDefault(chan, chanList, _n("C2n"));
                    SetDefault(chan, chanList, _n("C2y"));
                    SetDefault(chan, chanList, _n("T2y"));
                    break;

                case IPElectrode.Tx2Z:
                    SetDefault(chan, chanList, _n("C2z"));
                    SetDefault(chan, chanList, _n("T2z"));
                    break;
            }
        }

        /// <summary>
        /// Case-insensitive match, so "p1x" in the list satisfies a candidate "P1x".
        /// </summary>
        private bool ContainsChannel(List<string> channelList, string chan)
        {
            return channelList.FindIndex(x => (x.Equals(chan, StringComparison.OrdinalIgnoreCase)))!=-1;
        }

        /// <summary>
        /// SelectedIndex 0 is the blank item, so only an empty or unset selection is replaced.
        /// </summary>
        private void SetDefault(ComboBoxControl chan, List<string> list, string value)
        {
            if (chan.SelectedIndex <= 0 && ContainsChannel(list, value))
                chan.SetName(value);            
        }

        /// <summary>
        /// Checks each electrode control's own validity, then that no channel is used twice across
        /// the X, Y and Z slots of all tabs. At the first problem it switches to that tab, marks
        /// valid false and stops, so only one error is reported.
        /// </summary>
        private void ValidateIPElectrodes(bool useErrorProvider, ref bool valid)
        {
            // Maps each used channel to a "page : axis" label for the duplicate message; keys are
            // compared case-sensitively.
            Dictionary<string, string> usedElectrodes = new Dictionary<string, string>();
            foreach (var item in ipElectrodeTabControl.TabPages)
            {
                var tabPage = item as TabPage;
                foreach(Control control in tabPage.Controls)
                {
                    if (control is IPElectrodeLocationControl)
                    {
                        IPElectrodeLocationControl ipControl = control as IPElectrodeLocationControl;
                        // The electrode control reports its own errors; this method only switches
                        // to its tab.
                        if (!ipControl.bIsValid())
                        {
                            ipElectrodeTabControl.SelectedTab = tabPage;
                            valid = false;
                            return;
                        }

                        Control currentControl = null;
                        string errorText = string.Empty;
                        if (!string.IsNullOrEmpty(ipControl.XElectrode))
                        {
                            if (usedElectrodes.ContainsKey(ipControl.XElectrode))
                            {
                                errorText = string.Format(_("The channel {0} is already selected for {1}"), ipControl.XElectrode, usedElectrodes[ipControl.XElectrode]);
                                currentControl = ipControl.XControl;
                            }
                            else
                            {
                                // Example: channel "E1" chosen for X on the "Transmitter 1" tab is
                                // recorded as "Transmitter 1 : X", which a later use of E1 quotes
                                // in its message.
                                usedElectrodes.Add(ipControl.XElectrode, string.Format(_("{0} : X"), tabPage.Text));
                            }
                        }

                        // Y and Z are examined only while no clash has been found on this control,
                        // so one message per control at most.
                        if( string.IsNullOrEmpty(errorText) && !string.IsNullOrEmpty(ipControl.YElectrode))
                        {
                            if(usedElectrodes.ContainsKey(ipControl.YElectrode))
                            {
                                errorText = string.Format(_("The channel {0} is already selected for {1}"), ipControl.YElectrode, usedElectrodes[ipControl.YElectrode]);
                                currentControl = ipControl.YControl;
                            }
                            else
                            {
                                usedElectrodes.Add(ipControl.YElectrode, string.Format(_("{0} : Y"), tabPage.Text));
                            }
                        }
                            
                        if(string.IsNullOrEmpty(errorText) && !string.IsNullOrEmpty(ipControl.ZElectrode))
                        {
                            if (usedElectrodes.ContainsKey(ipControl.ZElectrode))
                            {
                                errorText = string.Format(_("The channel {0} is already selected for {1}"), ipControl.ZElectrode, usedElectrodes[ipControl.ZElectrode]);
                                currentControl = ipControl.ZControl;
                            }
                            else
                            {
                                usedElectrodes.Add(ipControl.ZElectrode, string.Format(_("{0} : Z"), tabPage.Text));
                            }
                        }
                        // A clash found on X, Y or Z ends validation here with that axis control
                        // marked.
                        if (currentControl != null)
                        {
                            if (useErrorProvider)
                            {
                                ControlErrorProvider.SetError(currentControl, errorText);
                            }
                            ipElectrodeTabControl.SelectedTab = tabPage;
                            valid = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For pole-dipole arrays with a second transmitter channel, moves the data of one line
        /// from tx2 into tx1 when tx1 has no valid values there and tx2 has some.
        /// </summary>
        private void CorrectPLDPTXDataChannels(int lineSymb)
        {
            // only a problem for PLDP surveys...
            if (GetArrayType()!=ArrayType.IP_POLE_DIPOLE)
                return;

            string t1 = tx1.strGetName();
            string t2 = tx2.strGetName();

            // ...<only>...for field surveys with non-nul C2 channel.
            if (string.IsNullOrEmpty(t2))
                return;

            // transfer data from C2 to C1 (C2 is the valid)
            if (this.NumberOfValidItems(lineSymb, t1)==0 && this.NumberOfValidItems(lineSymb, t2)>0)
            {
                // Afterwards tx1 holds the data and tx2 is filled with dummies on this line.
                this.TransferChannelData(lineSymb, t2, t1);
            }
        }

        /// <summary>
        /// Copies one line of fromCh into toCh and then fills fromCh with dummies. Protection on
        /// each channel is lifted only for the write and then restored to its prior state.
        /// </summary>
        private void TransferChannelData(int lineSymb, string fromCh, string toCh)
        {
            int channel1Symb = -1;
            int channel2Symb = -1;
            CVV vv = null;

            try
            {
                channel1Symb = hDB.FindChan(fromCh);
                hDB.LockSymb(channel1Symb, 1, -1);
                channel2Symb = hDB.FindChan(toCh);
                // Both channels are locked for writing; the finally block unlocks only symbols
                // that were assigned.
                hDB.LockSymb(channel2Symb, 1, -1);

                vv = CVV.Create(1, 0);

                // get it
                hDB.GetChanVV(lineSymb, channel1Symb, vv);

                // put it
                int protect = hDB.iGetChanProtect(channel2Symb);
                hDB.SetChanProtect(channel2Symb, GXNet.iNO);
                hDB.PutChanVV(lineSymb, channel2Symb, vv);
                hDB.SetChanProtect(channel2Symb, protect);

                // blank out the first
                protect = hDB.iGetChanProtect(channel1Symb);
                hDB.SetChanProtect(channel1Symb, GXNet.iNO);
                // The same VV is reused, so the dummy fill keeps the length of the copied data.
                vv.FillReal(GXNet.rDUMMY);
                hDB.PutChanVV(lineSymb, channel1Symb, vv);
                hDB.SetChanProtect(channel1Symb, protect);
            }
            finally
            {
                if (channel1Symb != -1)
                    hDB.UnLockSymb(channel1Symb);

                if (channel2Symb != -1)
                    hDB.UnLockSymb(channel2Symb);

                if (vv!=null)
                    vv.Dispose();
            }
        }

        /// <summary>
        /// Counts non-dummy values of a channel on one line as channel length minus dummy count;
        /// for example 40 rows with 40 dummies give 0.
        /// </summary>
        private int NumberOfValidItems(int lineSymb, string ch)
        {
            int channelSymb = -1;
            CVV vv = null;

            try
            {
                channelSymb = hDB.FindChan(ch);
                hDB.LockSymb(channelSymb, 0, -1);

                vv = CVV.Create(1, 0);
                hDB.GetChanVV(lineSymb, channelSymb, vv);
                int dummies = vv.iCountDummies(0, -1);
                int total = hDB.iGetChannelLength(lineSymb, channelSymb);
                return total - dummies;
            }
            finally
            {
                if (channelSymb != -1)
                    hDB.UnLockSymb(channelSymb);
                if (vv!=null)
                    vv.Dispose();
            }
        }

        /// <summary>
        /// Creates a channel and fills each selected line with initialValue, sized by reading the
        /// reference channel into the VV first so the new data matches its length. Returns early,
        /// unlocking nothing, when the channel already exists.
        /// </summary>
        private void AddChannel(string chan, int type, double initialValue)
        {
            int symb = -1;
            int refSymb = -1;
            CVV vv = null;

            try
            {
                if (hDB.FindChan(chan)!=-1)
                    return;  // channel already exists...

                // The new channel is created and locked for writing before the reference channel
                // is looked up.
                symb = hDB.CreateSymb(chan, dbCat.CHAN, 0, type);
                hDB.LockSymb(symb, 1, -1);

                refSymb = hDB.FindChan(this.refChan);
                hDB.LockSymb(refSymb, 0, -1);

                vv = CVV.Create(1, 0);

                int iSize = hLineLST.iSize();
                for (int i=0; i < iSize; i++)
                {
                    int lineSymb = hLineLST.iGetInt(1, i);
                    hDB.GetChanVV(lineSymb, refSymb, vv);
                    vv.FillReal(initialValue);
                    hDB.PutChanVV(lineSymb, symb, vv);            
                }
            }
            finally
            {
                if (symb != -1)
                    hDB.UnLockSymb(symb);

                if (refSymb != -1)
                    hDB.UnLockSymb(refSymb);

                if (vv!=null)
                    vv.Dispose();
            }

        }

        /// <summary>
        /// Returns the array size of the chosen IP channel, or 0 when none is chosen or the name is
        /// not found in the database.
        /// </summary>
        private int IPChannelArraySize()
        {
            int channelSymb = -1;

            try
            {
                string channel = ip.strGetName();
                if (string.IsNullOrEmpty(channel))
                    return 0;

                channelSymb = hDB.FindChan(ip.strGetName());

                if (channelSymb == -1)
                    return 0;

                hDB.LockSymb(channelSymb, 0, -1);
                return hDB.iGetChanArraySize(channelSymb);
            }
            finally
            {
                if (channelSymb != -1)
                    hDB.UnLockSymb(channelSymb);
            }
        }

        /// <summary>
        /// Writes the domain and window information: the VV holds window values parsed from the
        /// controls; the channel info is stored through hIP; and the database REG records which
        /// channels play the IP, Vp, amplitude and phase roles for the chosen domain.
        /// </summary>
        private void SetTimeOrFrequencyParameters()
        {
            CVV vv = null;

            try
            {
                vv = CVV.Create(1, 0);

                int dom;
                int numWindows;
                double delay;
                GetWindowParametersFromControls(out dom, out numWindows, out delay, vv);

                // if ip.Text is given, ignore array size, it is determined by the size of the channel
                if (!string.IsNullOrEmpty(ip.strGetName()))
                {
                    // With a domain chosen but no windows typed, the VV is sized to the IP
                    // channel's array size and filled with dummies. Example: array size 10 and
                    // empty windows give numWindows 10 and ten dummy values.
                    if (dom != -1 && numWindows==0)
                    {
                        int iSize = IPChannelArraySize();
                        vv.SetLen(iSize);
                        vv.SetRealN(0, -1, GXNet.rDUMMY);
                        numWindows = iSize;
                    }
                }

                // set the REG parameters
                hDB.SetRegSymbSetting(-1, _n("IP.DOMAIN"), dom.ToString());

                // set the channel info in the database
                if (dom == 0)
                {
                    if (!string.IsNullOrEmpty(ip.strGetName()))
                    {
                        hIP.SetChannelInfo(hDB, ip.strGetName(), (int)IPDomain.Time, delay, numWindows, vv);
                        hDB.SetRegSymbSetting(-1, _n("IP.IPCHAN"), ip.strGetName());
                    }

                    if (!string.IsNullOrEmpty(vp.strGetName()))
                    {
                        hDB.SetRegSymbSetting(-1, _n("IP.VPCHAN"), vp.strGetName());
                    }

                    // Time domain clears the frequency channel settings so stale ones do not
                    // remain.
                    hDB.SetRegSymbSetting(-1, _n("IP.AMPCHAN"), "");
                    hDB.SetRegSymbSetting(-1, _n("IP.PHASECHAN"), "");
                }
                else if (dom == 1)
                {
                    if (!string.IsNullOrEmpty(ip.strGetName()))
                    {
                        // In frequency domain the amplitude and phase channels both get Hz units
                        // before their info is stored.
                        SetChannelUnits(ip, _n("Hz"));
                        hIP.SetChannelInfo(hDB, ip.strGetName(), (int)IPDomain.Frequency, delay, numWindows, vv);
                        hDB.SetRegSymbSetting(-1, _n("IP.AMPCHAN"), ip.strGetName());
                    }

                    if (!string.IsNullOrEmpty(phase.strGetName()))
                    {
                        SetChannelUnits(phase, _n("Hz"));
                        hIP.SetChannelInfo(hDB, phase.strGetName(), (int)IPDomain.Frequency, delay, numWindows, vv);
                        hDB.SetRegSymbSetting(-1, _n("IP.PHASECHAN"), phase.strGetName());
                    }

                    // Frequency domain clears the time-domain IP and Vp channel settings.
                    hDB.SetRegSymbSetting(-1, _n("IP.IPCHAN"), "");
                    hDB.SetRegSymbSetting(-1, _n("IP.VPCHAN"), "");
                }
            }
            finally
            {
                if (vv != null)
                    vv.Dispose();
            }
        }

        /// <summary>
        /// Makes the line a Normal line, then reads its REG, updates IP settings through
        /// SetLineParameter (which honours overWriteExistingValues) and writes the REG back.
        /// </summary>
        private void SetLineParameters(int lineSymb)
        {
            CREG hREG = null;
            try
            {
                SetLineTypeToNormal(lineSymb);

                hREG = CREG.Create(32);
                hDB.GetRegSymb(lineSymb, hREG);
                SetLineParameter(hREG, _n("IP_ARRAY"), arrayType.strGetValue());

                // Units are stored as codes: "1" for meters, "2" for kilometers and "0" for feet.
                string units = _n("1");
                if (kilometers.Checked)
                    units = _n("2");
                else if (feet.Checked)
                    units = _n("0");

                SetLineParameter(hREG, _n("UNITS"), units);
                SetLineParameter(hREG, _n("ASEP"), aSpacing.dGetValue().ToString());
                // Nominal direction 1 is stored as "N", anything else as "E".
                SetLineParameter(hREG, _n("LINEDIR"), nominalDirection.CurrentValue() == 1 ? _n("N") : _n("E"));
                // The domain decides which channel keys are filled and which are cleared; with
                // neither radio checked no channel keys are written.
                if (timeDomain.Checked)
                {
                    SetLineParameter(hREG, _n("IP_CHAN"), ip.strGetName());
                    SetLineParameter(hREG, _n("AMP_CHAN"), "");
                    SetLineParameter(hREG, _n("PHS_CHAN"), "");
                }
                else if (frequencyDomain.Checked)
                {
                    SetLineParameter(hREG, _n("IP_CHAN"), "");
                    SetLineParameter(hREG, _n("AMP_CHAN"), ip.strGetName());
                    SetLineParameter(hREG, _n("PHS_CHAN"), phase.strGetName());
                }

                // Nothing reaches the database until this write of the whole REG.
                hDB.SetRegSymb(lineSymb, hREG);
            }
            finally
            {
                if (hREG != null)
                    hREG.Dispose();
            }

        }

        /// <summary>
        /// Renames a non-Normal line to the Normal line name of the same number and version. Aborts
        /// with a message when a line of that name already exists. The line is unlocked in every
        /// case through finally.
        /// </summary>
        private void SetLineTypeToNormal(int lineSymb)
        {
            try
            {
                hDB.LockSymb(lineSymb, GXNet.iYES, -1);

                int eLineType = hDB.iLineType(lineSymb);
                if (eLineType == (int)eType.NORMAL)
                    return;

                string sLineName = string.Empty;
                hDB.ILineNumber2(lineSymb, ref sLineName);

                int eVersion = hDB.iLineVersion(lineSymb);

                string sNewLineName = string.Empty;
                // Builds the target name from the old line number with the Normal type and the
                // original version.
                CDB.ISetLineName2(sLineName, (int)eType.NORMAL, eVersion, ref sNewLineName);

                int iNewLineSymb = hDB.iExistSymb(sNewLineName, GXNet.iYES);
                if (iNewLineSymb == 1)
                {
                    string sOldLineName = string.Empty;
                    hDB.IGetSymbName(lineSymb, ref sOldLineName);

                    string message = string.Format(_("Attempted to rename line {0} to {1}. Line {1} already exists.\n"), sOldLineName, sNewLineName);
                    message = string.Format(_("{0}IP lines must be the \"Normal\" line type, beginning with \"L\".\n"), message);
                    message = string.Format(_("{0}Delete or rename line {1}, or unselect line {2} and re-try."), message, sNewLineName, sOldLineName);
                    // CSYS.Abort stops the run here, so SetLineType below is reached only when the
                    // new name is free.
                    CSYS.Abort(message);
                }

                hDB.SetLineType(lineSymb, (int)eType.NORMAL);
            }
            finally
            {
                hDB.UnLockSymb(lineSymb);
            }
        }

        /// <summary>
        /// Reads domain, delay and windows from the controls: dom is 0 for time, 1 for frequency,
        /// -1 for neither. With an empty windows text, numWindows is 0 and the VV is left empty.
        /// </summary>
        private void GetWindowParametersFromControls(out int dom, out int numWindows, out double delayTime, CVV hVV)
        {
            string windows = timeWindows.strCurrentValue();
            windows = windows.Trim();

            if (timeDomain.Checked)
                dom = 0;
            else if (frequencyDomain.Checked)
                dom = 1;
            else
                dom = -1;

            numWindows = 0;
            delayTime = delay.CurrentValue();

            hVV.SetLen(0);
            if (string.IsNullOrEmpty(windows))
                return;

            // The count comes from the numberOfWindows label, not from the number of values typed;
            // int.Parse throws if that text is not an integer.
            numWindows = int.Parse(numberOfWindows.Text);
            SetupArrayBaseCoordinate.GetWindowValuesFromString(windows, numWindows, hVV);
        }

        /// <summary>
        /// Checks delay and window values for the selected domain and returns the offending control
        /// in ctl. An undecided domain passes outright.
        /// </summary>
        private bool areWindowValuesValid(out string message, out BaseControl ctl)
        {
            CVV vv = null;

            try
            {
                vv = CVV.Create(1, 0);

                double delay = -1e32;
                int numWindows = 0;
                message = string.Empty;
                ctl = null;

                int dom;
                GetWindowParametersFromControls(out dom, out numWindows, out delay, vv);

                // ctl stays null on this path, which is safe because the caller only uses ctl on
                // failure.
                if (dom == -1)
                    return true;  // undecided GUI data, not a problem.

                ctl = this.delay;
                // validate delay
                if (delay < 0 && delay != GXNet.rDUMMY)
                {
                    message = (dom == 0) ? _("The time delay, if specified, must be greater than or equal to zero") : _("The the base frqeuency, if specified, must be greater than or equal to zero");
                    return false;
                }

                ctl = this.timeWindows;

                // number of values must be none or agree with number of windows
                int iSize = IPChannelArraySize();
                // Example: an IP channel of array size 8 with the label showing 6 fails; a count
                // of 0, meaning no windows typed, always passes.
                if (numWindows != 0 && numWindows != iSize)
                {
                    message = (dom == 0) ? string.Format(_("The \"Time windows:\" control must either be left blank or contain {0} comma-separated values"), iSize) :
                                           string.Format(_("The \"Frequencies:\" control must either be left blank or contain {0} comma-separated values"), iSize);
                    return false;
                }

                // values must all be valid numbers
                if (vv.iCountDummies(0, -1)>0)
                {
                    message = (dom == 0) ? string.Format(_("One or more time window values is not a valid number")) :
                                           string.Format(_("One or more frequency values is not a valid number"));
                    return false;
                }

                // values must not be negative
                for (int i = 0; i < vv.iLength(); i++)
                {
                    double val = vv.rGetReal(i);
                    if (val == GXNet.rDUMMY)
                    {
                        message = (dom == 0) ? string.Format(_("Time window {0} is not a valid number"), i + 1) :
                                               string.Format(_("Frequency {0} is not a valid number"), i + 1);
                        return false;
                    }

                    if (val < 0)
                    {
                        message = (dom == 0) ? string.Format(_("Time window {0} is less than zero."), i + 1) : 
                                               string.Format(_("Frequency {0} is less than zero"), i + 1);
                        return false;
                    }
                }
            }
            finally
            {
                if (vv != null)
                    vv.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Without overwrite, a key that already holds a non-empty value keeps it; empty or missing
        /// keys are always written.
        /// </summary>
        private void SetLineParameter(CREG hREG, string name, string value)
        {
            if (!overWriteExistingValues)
            {
                string val = string.Empty;
                hREG.Get(name, ref val);
                if (!string.IsNullOrEmpty(val))
                    return;
            }
            hREG.Set(name, value);
        }

        /// <summary>
        /// Renames a channel, skipping empty names and case-insensitive matches. If the target name
        /// is taken, that channel is first renamed to "_" plus the name, which can cascade: an
        /// existing "_T1X" is pushed to "__T1X" before T1X is renamed.
        /// </summary>
        private void RenameChannel(string oldChanName, string newChanName)
        {
            if (string.IsNullOrEmpty(oldChanName))
                return;

            if (newChanName.ToUpper().Equals(oldChanName.ToUpper()))
                return;

            // if newChanName already exist, rename it out of the way 
            if (hDB.FindChan(newChanName) != -1)
            {
                string alternate = string.Format(_n("_{0}"), newChanName);
                RenameChannel(newChanName, alternate);
            }

            int cs = hDB.FindChan(oldChanName);
            hDB.LockSymb(cs, 1, -1);
            hDB.SetChanName(cs, newChanName);
            hDB.UnLockSymb(cs);

            // Keeps refChan valid so AddChannel still finds the reference channel after renaming.
            if (refChan.Equals(oldChanName))
                refChan = newChanName;

        }

        /// <summary>
        /// After a real rename the channel list is re-read, with the blank item restored at index
        /// 0, and the combo is reselected under the new name.
        /// </summary>
        private void RenameChannel(ComboBoxControl ctl, string newChanName)
        {
            string oldChanName = ctl.strGetName();
            RenameChannel(oldChanName, newChanName);

            // Returns without refreshing when nothing was renamed, since the list is then
            // unchanged.
            if (string.IsNullOrEmpty(oldChanName) || newChanName.ToUpper().Equals(oldChanName.ToUpper()))
                return;

            hDB.ChanLST(hChanLST);
            hChanLST.InsertItem(0, "", "");
            ctl.Init(hChanLST, 0);
            ctl.SetName(newChanName);
        }


        /// <summary>
        /// Appends X when nominal direction is 0 and Y otherwise; for example "R1" becomes "R1Y".
        /// </summary>
        private string ElectrodeChannelName(string p)
        {
            return string.Format(_n("{0}{1}"), p, nominalDirection.CurrentValue() == 0 ? _n("X") : _n("Y"));
        }

        private void AssignElectrodeChannel(ComboBoxControl ctl, string p)
        {
            string channelName = ElectrodeChannelName(p);

            RenameChannel(ctl, channelName);
        }

        /// <summary>
        /// Validate dialog when OK button is pressed
        /// </summary>    
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // validate dialog box contents
                if (!this.bValidateDialog())
                {
                    // Leaves the dialog open instead of closing it with OK.
                    this.DialogResult = DialogResult.None;  // stay in dialog
                    return;
                }

                // save data to m_INI structure
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clears the pending GX error state so the dialog can be used again after the
                // failure.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;  // stay in dialog
            }
        }

        /// <summary>
        /// Wired to both Browsed and FileTextChanged of the database control, so either way of
        /// changing the path reloads.
        /// </summary>
        private void database_FileTextChanged(object sender, EventArgs e)
        {
            InitializeFromDatabase();
        }

        /// <summary>
        /// Reloads everything from the database named in the file control. Combos are cleared
        /// first, so a blank or missing path leaves them empty. Channels are matched to default
        /// names without clearing earlier choices, the nominal direction is inferred from tx1 or
        /// rx1, and layout follows array type and domain.
        /// </summary>
        private void InitializeFromDatabase()
        {
            if (constructing)
                return;

            string dbPath = database.strFilePath();

            ClearControls();

            if (string.IsNullOrEmpty(dbPath) || !File.Exists(dbPath))
                return;

            // unlock prior instance of CEDB if we're about to overwrite it
            if (hEDB != null)
                hEDB.UnLock();

            hEDB = CEDB.Load(dbPath);
            hDB = hEDB.Lock();

            // channel list
            if (hChanLST == null)
                hChanLST = CLST.Create(128);
            hDB.ChanLST(hChanLST);
            // Every combo is filled from the same list with the blank item at index 0.
            hChanLST.InsertItem(0, "", "");
            tx1.Init(hChanLST, 0);
            tx2.Init(hChanLST, 0);
            rx1.Init(hChanLST, 0);
            rx2.Init(hChanLST, 0);
            ip.Init(hChanLST, 0);
            phase.Init(hChanLST, 0);
            vp.Init(hChanLST, 0);
            sp.Init(hChanLST, 0);
            current.Init(hChanLST, 0);

            if (hLineLST == null)
                hLineLST = CLST.Create(128);
            // Only lines selected in the database take part in reading and writing IP settings.
            hDB.SelectedLineLST(hLineLST);

            string ipChan;
            // Also sets array type, spacing, units, direction and domain from stored settings;
            // returns the IP channel name to match.
            GetArrayInfoFromDatabaseLines(out ipChan);

            // Tries the X name first and then the Y name; an existing selection is kept when
            // neither exists.
            MatchChannel(hChanLST, tx1, _n("T1X"), _n("T1Y"), false);
            MatchChannel(hChanLST, tx2, _n("T2X"), _n("T2Y"), false);
            MatchChannel(hChanLST, rx1, _n("R1X"), _n("R1Y"), false);
            MatchChannel(hChanLST, rx2, _n("R2X"), _n("R2Y"), false);
            
            // ipChan is "IP" unless the first IP line named another channel.
            MatchChannel(hChanLST, ip, ipChan, false);

            MatchChannel(hChanLST, vp, _n("VP"), false);
            MatchChannel(hChanLST, sp, _n("SP"), false);
            MatchChannel(hChanLST, current, _n("I"), false);

            // The direction follows tx1's name when tx1 is required, otherwise rx1's; other names
            // leave it unchanged.
            if (tx1.Required)
            {
                if (tx1.strGetName().ToUpper().Equals(_n("T1X")))
                {
                    nominalDirection.SetCurrentValue(0);
                }
                else if (tx1.strGetName().ToUpper().Equals(_n("T1Y")))
                {
                    nominalDirection.SetCurrentValue(1);
                }
            }
            else if (rx1.Required)
            {
                if (rx1.strGetName().ToUpper().Equals(_n("R1X")))
                {
                    nominalDirection.SetCurrentValue(0);
                }
                else if (rx1.strGetName().ToUpper().Equals(_n("R1Y")))
                {
                    nominalDirection.SetCurrentValue(1);
                }
            }

            // Applies visibility and Required flags for the array type just read, and builds the
            // 3D tabs if needed.
            SetRxTxRequirementsBasedOnArrayType(GetArrayType());

            // Relabels and repositions the window controls for whichever domain radio is now
            // checked.
            SetupDomainControls();
        }

        /// <summary>
        /// Takes array type, spacing, units, direction and IP channel from the first selected line
        /// that has an IP_ARRAY setting, then the domain and role channels from database-level
        /// settings, and finally falls back to the X channel's units when no distance radio is
        /// checked.
        /// </summary>
        private void GetArrayInfoFromDatabaseLines(out string ipChannel)
        {
            ipChannel = _n("IP");

            // find the first line that has /IP/ set up and set from that
            int iSize = hLineLST.iSize();
            for (int i = 0; i < iSize; i++)
            {
                int lineSymb = hLineLST.iGetInt(1, i);
                int type = hDB.iGetRegSymbSetting(lineSymb, _n("IP_ARRAY"));
                // The check relies on this sentinel being the value returned for lines that are
                // not set up, as the comment above states.
                if (type != -2147483647)
                {
                    // found one
                    arrayType.SetValue(type.ToString());

                    double aSep = hDB.rGetRegSymbSetting(lineSymb, _n("ASEP"));
                    aSpacing.SetCurrentValue(aSep);

                    // units
                    string units = string.Empty;
                    hDB.GetRegSymbSetting(lineSymb, _n("UNITS"), ref units);
                    units = units.ToLower();
                    if (units.Equals(_n("km")))
                    {
                        kilometers.Checked = true;
                    }
                    else if (units.Equals(_n("ft")))
                    {
                        feet.Checked = true;
                    }
                    else if (units.Equals(_n("m")))
                    {
                        meters.Checked = true;
                    }

                    // line direction
                    string lineDir = string.Empty;
                    hDB.GetRegSymbSetting(lineSymb, _n("LINEDIR"), ref lineDir);
                    lineDir = lineDir.ToUpper();
                    // "N" sets direction 1; any other value, including an empty one, sets 0.
                    if (lineDir.Equals(_("N")))
                    {
                        nominalDirection.SetCurrentValue(1);
                    }
                    else
                    {
                        nominalDirection.SetCurrentValue(0);
                    }

                    string ipAmpChan = string.Empty;
                    hDB.GetRegSymbSetting(lineSymb, _n("IP_CHAN"), ref ipAmpChan);
                    // IP_AMP is read only when IP_CHAN is empty; an empty result keeps the "IP"
                    // default.
                    if (string.IsNullOrEmpty(ipAmpChan))
                        hDB.GetRegSymbSetting(lineSymb, _n("IP_AMP"), ref ipAmpChan);
                    if (!string.IsNullOrEmpty(ipAmpChan))
                        ipChannel = ipAmpChan;

                    // Together with askForOverwrite this later triggers the overwrite question in
                    // bValidateDialog.
                    isAlreadyIPDatabase = true;

                    break;
                }
            }

            //  Time or frequency (wideband)?
            int domain = hDB.iGetRegSymbSetting(-1, _n("IP.DOMAIN"));
            // Values other than the two known domains leave both radios and the role channels
            // untouched.
            if (domain == (int)IPDomain.Time || domain == (int)(IPDomain.Frequency))
            {
                if (domain == (int)IPDomain.Time)
                {
                    timeDomain.Checked = true;
                }
                else
                {
                    frequencyDomain.Checked = true;
                }

                string ipAmpChan = string.Empty;
                if (domain == (int)IPDomain.Time)
                {
                    hDB.GetRegSymbSetting(-1, _n("IP.IPCHAN"), ref ipAmpChan);
                    if (!string.IsNullOrEmpty(ipAmpChan))
                    {
                        ip.SetName(ipAmpChan);
                    }

                    hDB.GetRegSymbSetting(-1, _n("IP.VPCHAN"), ref ipAmpChan);
                    if (!string.IsNullOrEmpty(ipAmpChan))
                    {
                        vp.SetName(ipAmpChan);
                    }
                }
                else
                {
                    hDB.GetRegSymbSetting(-1, _n("IP.AMPCHAN"), ref ipAmpChan);
                    if (!string.IsNullOrEmpty(ipAmpChan))
                    {
                        ip.SetName(ipAmpChan);
                    }

                    hDB.GetRegSymbSetting(-1, _n("IP.PHASECHAN"), ref ipAmpChan);
                    if (!string.IsNullOrEmpty(ipAmpChan))
                    {
                        phase.SetName(ipAmpChan);
                    }
                }
            }

            // give up previewing lines, try X channel
            if (!meters.Checked && !kilometers.Checked && !feet.Checked)
            {
                string linearUnits = string.Empty;
                int xyzChan = hDB.GetXYZChanSymb(0);
                if (xyzChan != -1)
                {
                    hDB.LockSymb(xyzChan, 0, -1);
                    hDB.GetRegSymbSetting(xyzChan, _n("UNITS"), ref linearUnits);
                    hDB.UnLockSymb(xyzChan);
                    linearUnits = linearUnits.ToLower();

                    if (linearUnits.Equals(_n("km")))
                    {
                        kilometers.Checked = true;
                        return;
                    }
                    if (linearUnits.Equals(_n("ft")))
                    {
                        feet.Checked = true;
                        return;
                    }
                    if (linearUnits.Equals(_n("m")))
                    {
                        meters.Checked = true;
                        return;
                    }
                }
                else
                {
                    // Meters is forced only when the database has no X channel; an X channel with
                    // unknown units leaves all three radios unchecked.
                    meters.Checked = true;  // if we really have to...
                }
            }
            return;
        }

        /// <summary>
        /// Tries p and then p_2, stopping at the first that exists in the list.
        /// </summary>
        private void MatchChannel(CLST chanLST, ComboBoxControl ctl, string p, string p_2, bool clearIfNotFound = true)
        {
            if (chanLST == null)
                return;

            if (!MatchChannel(chanLST, ctl, p, clearIfNotFound))
                MatchChannel(chanLST, ctl, p_2, clearIfNotFound);

            return;
        }

        /// <summary>
        /// Selects the item whose first column equals p. With clearIfNotFound false a missing name
        /// keeps the current selection; with true it sets SelectedIndex to -1. Returns whether the
        /// name was found.
        /// </summary>
        private bool MatchChannel(CLST chanLST, ComboBoxControl ctl, string p, bool clearIfNotFound=true)
        {
            if (chanLST == null) return false;
            int index = chanLST.iFindItem(0, p);
            if (index != ctl.SelectedIndex && (index!=-1 || clearIfNotFound))
            {
                ctl.SelectedIndex = index;
            }

            return index != -1;
        }

        /// <summary>
        /// Hidden controls are also disabled and never required; a visible control gets the
        /// required flag passed in.
        /// </summary>
        private void ShowHide(Control ctl, bool visible, bool required = false)
        {
            ctl.Visible = visible;
            ctl.Enabled = visible;

            if (ctl is IRequiredControl)
            {
                ((IRequiredControl)ctl).Required = visible ? required : false;
            }
        }

        /// <summary>
        /// 3D arrays hide the tx and rx combos, spacing and direction, show the electrode tabs and
        /// build them once. Other array types show the combos with these Required flags:
        /// dipole-dipole all four; pole-dipole all but tx2; pole-pole tx1 and rx1; gradient rx1 and
        /// rx2.
        /// </summary>
        private void SetRxTxRequirementsBasedOnArrayType(int arType)
        {
            if (arType == ArrayType.IP_3D)
            {
                ShowHide(rx1, false);
                ShowHide(rx2, false);
                ShowHide(tx1, false);
                ShowHide(tx2, false);
                ShowHide(aSpacing, false);

                ShowHide(ipElectrodeTabControl, true);

                // The tab control is stretched to fill the group box above the distance unit
                // radios.
                ipElectrodeTabControl.Location = new System.Drawing.Point(8, 18);
                ipElectrodeTabControl.Size = new System.Drawing.Size(electrodesGroupBox.Width - 12, meters.Top - 24);

                ShowHide(nominalDirectionLabel, false);
                ShowHide(nominalDirection, false);

                // Pages are built only once a database is loaded and fewer than four pages exist,
                // so the designer's single page is replaced and later calls keep the built pages.
                if (ipElectrodeTabControl.TabPages.Count < 4 && hDB != null)
                {
                    if (hChanLST == null)
                    {
                        hChanLST = CLST.Create(128);
                        hDB.ChanLST(hChanLST);
                    }
                    // The designer's placeholder page is removed before the four electrode pages
                    // are added.
                    ipElectrodeTabControl.TabPages.Clear();
                    var tabPageControls = new List<IPElectrodeLocationControl>();
                    tabPageControls.Add(new IPElectrodeLocationControl(this, IPElectrode.Tx1X, IPElectrode.Tx1Y, IPElectrode.Tx1Z, _("Transmitter 1"), hDB, hChanLST, true));
                    tabPageControls.Add(new IPElectrodeLocationControl(this, IPElectrode.Tx2X, IPElectrode.Tx2Y, IPElectrode.Tx2Z, _("Transmitter 2"), hDB, hChanLST, false));
                    tabPageControls.Add(new IPElectrodeLocationControl(this, IPElectrode.Rx1X, IPElectrode.Rx1Y, IPElectrode.Rx1Z, _("Receiver 1"), hDB, hChanLST, true));
                    tabPageControls.Add(new IPElectrodeLocationControl(this, IPElectrode.Rx2X, IPElectrode.Rx2Y, IPElectrode.Rx2Z, _("Receiver 2"), hDB, hChanLST, true));

                    foreach (var control in tabPageControls)
                    {
                        TabPage page = new TabPage();
                        page.Controls.Add(control);
                        ipElectrodeTabControl.TabPages.Add(page);

                        page.ImageIndex = -1;
                        page.Text = control.Title;
                    }

                    // Fills the new pages from stored settings, falling back to default channel
                    // names.
                    Load3DElectrodeChannels();

                }
            }
            else
            {
                ShowHide(ipElectrodeTabControl, false);

                ShowHide(nominalDirectionLabel, true);
                ShowHide(nominalDirection, true);

                ShowHide(aSpacing, true);
                // Spacing is required for all non-3D types except an unknown one, handled in the
                // last branch.
                aSpacing.Required = true;

                if (arType == ArrayType.IP_DIPOLE_DIPOLE)
                {
                    ShowHide(rx1, true, true);
                    ShowHide(rx2, true, true);
                    ShowHide(tx1, true, true);
                    ShowHide(tx2, true, true);
                }
                else if (arType == ArrayType.IP_POLE_DIPOLE)
                {
                    ShowHide(rx1, true, true);
                    ShowHide(rx2, true, true);
                    ShowHide(tx1, true, true);
                    ShowHide(tx2, true, false);
                }
                else if (arType == ArrayType.IP_POLE_POLE)
                {
                    ShowHide(rx1, true, true);
                    ShowHide(rx2, true, false);
                    ShowHide(tx1, true, true);
                    ShowHide(tx2, true, false);
                }
                else if (arType == ArrayType.IP_GRADIENT)
                {
                    ShowHide(rx1, true, true);
                    ShowHide(rx2, true, true);
                    ShowHide(tx1, true, false);
                    ShowHide(tx2, true, false);
                }
                else
                {
                    // Any unrecognized array type, including -1 from an empty selection, leaves
                    // all electrode channels and the spacing optional.
                    ShowHide(rx1, true, false);
                    ShowHide(rx2, true, false);
                    ShowHide(tx1, true, false);
                    ShowHide(tx2, true, false);
                    aSpacing.Required = false;
                }
            }
        }

        /// <summary>
        /// Empties the channel combos before a reload so no stale names from a previous database
        /// remain.
        /// </summary>
        private void ClearControls()
        {
            tx1.Items.Clear();
            tx2.Items.Clear();
            rx1.Items.Clear();
            rx2.Items.Clear();
            ip.Items.Clear();
            vp.Items.Clear();
            sp.Items.Clear();
            current.Items.Clear();
        }

        /// <summary>
        /// Returns -1 when the array type combo holds no parsable value.
        /// </summary>
        private int GetArrayType()
        {
            int val;
            if (!int.TryParse(arrayType.strGetValue(), out val))
            {
                return -1;
            }
            return val;
        }

        /// <summary>
        /// Every change of array type reapplies visibility, Required flags and, for 3D, the tab
        /// pages.
        /// </summary>
        private void arrayType_SelectedValueChanged(object sender, EventArgs e)
        {
            SetRxTxRequirementsBasedOnArrayType(GetArrayType());
        }

        /// <summary>
        /// On a new IP channel, resets delay and windows, shows its array size as the window count,
        /// reads its stored domain, enables window entry only for multi-valued channels and then
        /// checks the matching domain radio. Both radios are cleared under the constructing flag so
        /// their handlers stay quiet.
        /// </summary>
        private void ip_SelectedValueChanged(object sender, EventArgs e)
        {
            if (constructing)
                return;

            if (hDB == null)
                return;

            try
            {
                string chan = ip.strGetName();

                delay.SetValue(GXNet.rDUMMY);
                timeWindows.Text = string.Empty;

                int dom = -1;

                int numValues = IPChannelArraySize();
                numberOfWindows.Text = numValues.ToString();
                
                constructing = true;
                timeDomain.Checked = false;
                frequencyDomain.Checked = false;

                if (!string.IsNullOrEmpty(chan))
                {
                    using (CVV vv = CVV.Create(1, 0))
                    {
                        int numWindows = 0;
                        double delayTime = 0;
                        // Only the domain from the channel info is used here; window values are
                        // loaded by SetupWindowValuesFromChannel.
                        hIP.GetChannelInfo(hDB, chan, ref dom, ref delayTime, ref numWindows, vv);
                    }

                    // Example: an array size of 1 disables delay and windows, while 5 enables
                    // them.
                    bool enable = numValues > 1;
                    delay.Enabled = enable;
                    delayLabel.Enabled = enable;
                    timeWindows.Enabled = enable;
                    timeWindowsLabel.Enabled = enable;

                    SetupWindowValuesFromChannel(ip);
                }

                // An unrecognized stored domain leaves both radios unchecked, and
                // SetupDomainControls then disables window entry.
                if (dom == (int)IPDomain.Time)
                {
                    timeDomain.Checked = true;
                }
                else if (dom == (int)(IPDomain.Frequency))
                {
                    frequencyDomain.Checked = true;
                }

                SetupDomainControls();
            }
            finally
            {
                constructing = false;
            }
        }

        /// <summary>
        /// Fills delay and windows from the info stored on the channel; both stay blank when the
        /// channel has no domain, and a dummy delay is left blank.
        /// </summary>
        private void SetupWindowValuesFromChannel(ComboBoxControl ctl)
        {
            if (hDB == null)
                return;

            CVV vv = null;

            try
            {
                int numWindows = 0;
                int dom = -1;
                double delayTime = 0;

                vv = CVV.Create(1, 0);
                hIP.GetChannelInfo(hDB, ctl.strGetName(), ref dom, ref delayTime, ref numWindows, vv);
                timeWindows.Text = string.Empty;
                delay.SetValue(GXNet.rDUMMY);

                if (dom != -1)
                {
                    if (delayTime != GXNet.rDUMMY)
                    {
                        delay.SetValue(delayTime);
                    }

                    string windows = SetupArrayBaseCoordinate.GetWindowsStringFromValues(vv);
                    timeWindows.SetValue(windows);
                }
            }
            finally
            {
                if (vv != null)
                    vv.Dispose();
            }

        }

        /// <summary>
        /// Returns an empty string when no channel is chosen or the name is not in the database;
        /// hDB must already be loaded.
        /// </summary>
        private void GetChannelUnits(ComboBoxControl ctl, out string units)
        {
            units = string.Empty;

            string chan = ctl.strGetName();
            if (!string.IsNullOrEmpty(chan))
            {
                int symb = hDB.FindChan(chan);
                if (symb != -1)
                {
                    hDB.IGetChanUnit(symb, ref units);
                }

            }
        }

        /// <summary>
        /// Does nothing when no channel is chosen or the name is not found.
        /// </summary>
        private void SetChannelUnits(ComboBoxControl ctl, string units)
        {
            string chan = ctl.strGetName();
            if (!string.IsNullOrEmpty(chan))
            {
                int symb = hDB.FindChan(chan);
                if (symb != -1)
                {
                    hDB.SetChanUnit(symb, units);
                }

            }
        }
        /// <summary>
        /// Sets the current unit radios from the channel's units: "A" checks amps and disables mA,
        /// "MA" does the reverse, other units clear both so validation asks, and no units default
        /// to amps.
        /// </summary>
        private void current_SelectedValueChanged(object sender, EventArgs e)
        {
            // have to do this because we "clear" the control's validated error below (errorProvider error "validated BUDDY")
            ControlErrorProvider.SetError(current, string.Empty);

            amps.Enabled = true;
            milliAmps.Enabled = true;

            // Without a loaded database both radios stay enabled and unchanged.
            if (hDB == null)
                return;

            if (string.IsNullOrEmpty(current.strGetName()))
                return;

            string units = string.Empty;
            GetChannelUnits(current, out units);

            if (!string.IsNullOrEmpty(units))
            {
                if (units.ToUpper().Equals(_n("A")))
                {
                    amps.Enabled = true;
                    amps.Checked = true;
                    milliAmps.Enabled = false;
                    return;
                }

                if (units.ToUpper().Equals(_n("MA")))
                {
                    amps.Enabled = false;
                    milliAmps.Enabled = true;
                    milliAmps.Checked = true;
                    return;
                }

                // Unknown units leave both radios enabled but unchecked, which makes validation
                // report invalid units.
                amps.Checked = false;
                milliAmps.Checked = false;
                return;
            }

            amps.Checked = true;
        }

        /// <summary>
        /// Mirrors current_SelectedValueChanged for the voltage radios, with millivolts as the
        /// default when the channel has no units.
        /// </summary>
        private void vp_SelectedValueChanged(object sender, EventArgs e)
        {
            // have to do this because we "clear" the control's validated error below (errorProvider error "validated BUDDY")
            ControlErrorProvider.SetError(vp, string.Empty);

            volts.Enabled = true;
            milliVolts.Enabled = true;

            if (hDB == null)
                return;

            if (string.IsNullOrEmpty(vp.strGetName()))
                return;

            string units = string.Empty;
            GetChannelUnits(vp, out units);

            if (!string.IsNullOrEmpty(units))
            {
                if (units.ToUpper().Equals(_n("V")))
                {
                    volts.Enabled = true;
                    milliVolts.Enabled = false;
                    volts.Checked = true;
                    return;
                }

                if (units.ToUpper().Equals(_n("MV")))
                {
                    volts.Enabled = false;
                    milliVolts.Enabled = true;
                    milliVolts.Checked = true;
                    return;
                }

                volts.Checked = false;
                milliVolts.Checked = false;
                return;
            }

            milliVolts.Checked = true;  // typical
        }

        /// <summary>
        /// Relays out the controls when time domain is chosen, unless already in time domain.
        /// constructing is set during the update so radio changes made inside do not re-enter these
        /// handlers.
        /// </summary>
        private void timeDomain_CheckedChanged(object sender, EventArgs e)
        {
            if (constructing)
                return;

            if (domain == (int)IPDomain.Time)
                return;

            try
            {
                constructing = true;
                SetupDomainControls();
            }
            finally
            {
                constructing = false;
            }
        }

        /// <summary>
        /// Same as the time-domain handler, for frequency domain.
        /// </summary>
        private void frequencyDomain_CheckedChanged(object sender, EventArgs e)
        {
            if (constructing)
                return;

            if (domain == (int)IPDomain.Frequency)
                return;

            try
            {
                constructing = true;
                SetupDomainControls();
            }
            finally
            {
                constructing = false;
            }
        }

        /// <summary>
        /// Relabels and moves the window rows for the checked domain, using the tx1-to-tx2 gap as
        /// row spacing. Example: gap 25 and phase.Top 100 put delay at 150 and windows at 175. Also
        /// swaps the IP combo to a fitting default channel and records the choice in the domain
        /// field.
        /// </summary>
        private void SetupDomainControls()
        {
            int space = tx2.Top - tx1.Top;

            if (frequencyDomain.Checked)
            {
                domain = (int)IPDomain.Frequency;

                ipLabel.Text = _("Amplitude:");
                phaseLabel.Text = _("Phase:");
                numberOfWindowsLabel.Text = _("Frequencies:");
                delayLabel.Text = _("Base frequency:");
                timeWindowsLabel.Text = _("Frequencies:");

                // enable/disable controls
                phaseLabel.Enabled = true;
                phaseLabel.Visible = true;
                phase.Enabled = true;
                phase.Visible = true;

                // move controls
                numberOfWindows.Top = phase.Top + numberOfWindowsSpacing;
                delay.Top = phase.Top + 2 * space;
                timeWindows.Top = delay.Top + space;

                numberOfWindowsLabel.Top = phaseLabel.Top + space;
                delayLabel.Top = numberOfWindowsLabel.Top + space;
                timeWindowsLabel.Top = delayLabel.Top + space;

                // An empty or time-domain "IP" selection is swapped for an Amplitude or Amp
                // channel when one exists.
                if (string.IsNullOrEmpty(ip.strGetName()) || ip.strGetName().Equals(_n("IP")))
                {
                    MatchChannel(hChanLST, ip, _n("Amplitude"), _n("Amp"), false);
                }

                if (string.IsNullOrEmpty(phase.strGetName()))
                {
                    MatchChannel(hChanLST, phase, _n("Phase"), false);
                }
            }
            else if (timeDomain.Checked)
            {
                domain = (int)IPDomain.Time;

                ipLabel.Text = _("IP:");
                numberOfWindowsLabel.Text = _("Windows:");
                timeWindowsLabel.Text = _("Time windows:");
                delayLabel.Text = _("Delay time:");

                // enable/disable controls
                phaseLabel.Enabled = false;
                phaseLabel.Visible = false;
                phase.Enabled = false;
                phase.Visible = false;

                // move controls
                numberOfWindows.Top = ip.Top + numberOfWindowsSpacing;
                delay.Top = ip.Top + 2 * space;
                timeWindows.Top = delay.Top + space;

                numberOfWindowsLabel.Top = ipLabel.Top + space;
                delayLabel.Top = numberOfWindowsLabel.Top + space;
                timeWindowsLabel.Top = delayLabel.Top + space;

                // An empty, "Amp" or "Amplitude" selection is swapped for an IP channel when one
                // exists; the comparison is case-sensitive.
                if (string.IsNullOrEmpty(ip.strGetName()) || ip.strGetName()==_n("Amp") || ip.strGetName()==_n("Amplitude"))
                {
                    MatchChannel(hChanLST, ip, _n("IP"), false);
                }
            }
            else
            {
                domain = -1;
            }

            // With no domain chosen, phase and window entry are disabled until a radio is checked.
            if (!timeDomain.Checked && !frequencyDomain.Checked)
            {
                phase.Enabled = false;
                delay.Enabled = false;
                timeWindows.Enabled = false;
            }
            else
            {
                delay.Enabled = true;
                timeWindows.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the template extension to the path in the template control; returns the empty
        /// string unchanged when no path is given.
        /// </summary>
        private string GetTemplateFile()
        {
            string file = template.strFilePath();
            if (string.IsNullOrEmpty(file))
                return file;
            CSTR.IFileExt(file, _n("ixritra_ipdatabasetemplate"), ref file, 0);
            return file;
        }

        /// <summary>
        /// Saves the dialog settings to a template file only after the whole dialog validates,
        /// writing IPSETUP keys into a REG that is saved as INI.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            string file = GetTemplateFile();
            if (string.IsNullOrEmpty(file))
            {
                MessageBox.Show(_("You must specify a template file."), _("Save template file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string message = string.Empty;
            if (!this.bValidateDialog(ref message, true))
                return;

            CREG creg = null;

            try
            {
                creg = CREG.Create(32);
                creg.Set(_n("IPSETUP.ARRAY_TYPE"), arrayType.strGetValue());
                // Nominal direction 0 is stored as "EW", anything else as "NS".
                creg.Set(_n("IPSETUP.DIRECTION"), nominalDirection.CurrentValue() == 0 ? _n("EW") : _n("NS"));
                creg.Set(_n("IPSETUP.TX1"), tx1.strGetName());
                creg.Set(_n("IPSETUP.TX2"), tx2.strGetName());
                creg.Set(_n("IPSETUP.RX1"), rx1.strGetName());
                creg.Set(_n("IPSETUP.RX2"), rx2.strGetName());
                creg.Set(_n("IPSETUP.ASPACING"), aSpacing.strCurrentValue());

                string units = _n("m");
                if (kilometers.Checked)
                    units = _n("km");
                if (feet.Checked)
                    units = _n("ft");
                creg.Set(_n("IPSETUP.LINEAR_UNITS"), units);

                // domain
                int domain = -1;
                if (timeDomain.Checked)
                    domain = (int)IPDomain.Time;
                if (frequencyDomain.Checked)
                    domain = (int)IPDomain.Frequency;
                // -1 is written when neither radio is checked, and then no channel or window keys
                // follow.
                creg.SetInt(_n("IPSETUP.DOMAIN"), domain);

                if (domain == (int)IPDomain.Time)
                {
                    creg.Set(_n("IPSETUP.IP_CHAN"), ip.strGetName());
                    creg.Set(_n("IPSETUP.DELAY"), delay.strCurrentValue());
                    creg.Set(_n("IPSETUP.WINDOWS"), timeWindows.strCurrentValue());
                    creg.Set(_n("IPSETUP.NUM_WINDOWS"), numberOfWindows.Text);
                }
                else if (domain == (int)IPDomain.Frequency)
                {
                    creg.Set(_n("IPSETUP.AMP_CHAN"), ip.strGetName());
                    if (!string.IsNullOrEmpty(phase.strGetName()))
                        creg.Set(_n("IPSETUP.PHASE_CHAN"), phase.strGetName());
                    creg.Set(_n("IPSETUP.BASE_FREQUENCY"), delay.strCurrentValue());
                    creg.Set(_n("IPSETUP.FREQUENCIES"), timeWindows.strCurrentValue());
                    creg.Set(_n("IPSETUP.NUM_FREQUENCIES"), numberOfWindows.Text);
                }

                creg.Set(_n("IPSETUP.CURRENT"), current.strGetName());
                // Anything other than amps, including no selection, is saved as mA; the voltage
                // units below follow the same rule.
                string cunits = amps.Checked ? _n("A") : _n("mA");
                creg.Set(_n("IPSETUP.ORIGINAL_CURRENT_UNITS"), cunits);

                // The Vp channel is saved only when required, while the voltage units are always
                // saved.
                if (vp.Required)
                {
                    creg.Set(_n("IPSETUP.VP"), vp.strGetName());
                }
                string vunits = volts.Checked ? _n("V") : _n("mV");
                creg.Set(_n("IPSETUP.ORIGINAL_VOLTAGE_UNITS"), vunits);

                creg.Set(_n("IPSETUP.SP"), sp.strGetName());
                creg.SaveINI(file);
            }
            finally
            {
                if (creg != null)
                    creg.Dispose();

                // Runs even when saving fails, so the template control's mode is rechecked in
                // every case.
                EnableDisableLoadSaveButtons();
            }
        }

        /// <summary>
        /// Loads settings from a template file after checking that a path is given and that the
        /// file exists with the template extension.
        /// </summary>
        private void load_Click(object sender, EventArgs e)
        {
            string file = GetTemplateFile();
            if (string.IsNullOrEmpty(file))
            {
                MessageBox.Show(_("You must specify a template file."), _("Load template file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CSTR.IFileExt(file, _n("ixritra_ipdatabasetemplate"), ref file, 0);
            if (!File.Exists(file))
            {
                MessageBox.Show(_("The specified template file does not exist."), _("Load template file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadTemplate(file);
        }

        /// <summary>
        /// Applies every IPSETUP key to the controls. constructing is held so change handlers do
        /// not reset values being loaded, such as ip_SelectedValueChanged clearing delay and
        /// windows; the flag is cleared in finally even if loading throws.
        /// </summary>
        private void LoadTemplate(string file)
        {
            CREG creg = null;

            try
            {
                string val = string.Empty;
                creg = CREG.Create(32);
                creg.LoadINI(file);
                constructing = true;

                // The array type is set first so the electrode combos' visibility and Required
                // flags match the names set next.
                creg.Get(_n("IPSETUP.ARRAY_TYPE"), ref val);
                arrayType.SetValue(val);

                creg.Get(_n("IPSETUP.DIRECTION"), ref val);
                if (val.Equals(_n("EW")))
                {
                    nominalDirection.SetCurrentValue(0);
                }
                else if (val.Equals(_n("NS")))
                {
                    nominalDirection.SetCurrentValue(1);
                }

                creg.Get(_n("IPSETUP.TX1"), ref val);
                tx1.SetName(val);
                creg.Get(_n("IPSETUP.TX2"), ref val);
                tx2.SetName(val);
                creg.Get(_n("IPSETUP.RX1"), ref val);
                rx1.SetName(val);
                creg.Get(_n("IPSETUP.RX2"), ref val);
                rx2.SetName(val);

                creg.Get(_n("IPSETUP.ASPACING"), ref val);
                double v = GXNet.rDUMMY;
                // Unparsable spacing text is stored as a dummy value.
                if (double.TryParse(val, out v))
                    aSpacing.SetCurrentValue(v);
                else
                    aSpacing.SetCurrentValue(GXNet.rDUMMY);

                // Defaults to "m", and any value other than "ft" or "km" selects meters.
                string units = _n("m");
                creg.Get(_n("IPSETUP.LINEAR_UNITS"), ref units);
                if (units.Equals(_n("ft")))
                {
                    feet.Checked = true;
                }
                else if (units.Equals(_n("km")))
                {
                    kilometers.Checked = true;
                }
                else
                {
                    meters.Checked = true;
                }

                int domain = -1;
                creg.GetInt(_n("IPSETUP.DOMAIN"), ref domain);
                // Only domains 0 and 1 check a radio; anything else leaves the radios as they
                // were.
                if (domain == (int)IPDomain.Time)
                {
                    timeDomain.Checked = true;
                }
                else if (domain == (int)(IPDomain.Frequency))
                {
                    frequencyDomain.Checked = true;
                }

                if (domain == (int)IPDomain.Time)
                {
                    creg.Get(_n("IPSETUP.IP_CHAN"), ref val);
                    ip.SetName(val);

                    creg.Get(_n("IPSETUP.DELAY"), ref val);
                    double v2;
                    if (double.TryParse(val, out v2))
                        delay.SetCurrentValue(v2);
                    else
                        delay.SetCurrentValue(GXNet.rDUMMY);

                    creg.Get(_n("IPSETUP.WINDOWS"), ref val);
                    timeWindows.SetCurrentValue(val);
                    creg.Get(_n("IPSETUP.NUM_WINDOWS"), ref val);
                    // The window count comes from the file as text; it is parsed later when
                    // windows are used.
                    numberOfWindows.Text = val;
                }
                else if (domain == (int)IPDomain.Frequency)
                {
                    creg.Get(_n("IPSETUP.AMP_CHAN"), ref val);
                    ip.SetName(val);
                    creg.Get(_n("IPSETUP.PHASE_CHAN"), ref val);
                    phase.SetName(val);

                    creg.Get(_n("IPSETUP.BASE_FREQUENCY"), ref val);
                    double dFreq;
                    if (double.TryParse(val, out dFreq))
                        delay.SetCurrentValue(dFreq);
                    else
                        delay.SetCurrentValue(GXNet.rDUMMY);

                    creg.Get(_n("IPSETUP.FREQUENCIES"), ref val);
                    timeWindows.SetCurrentValue(val);
                    creg.Get(_n("IPSETUP.NUM_FREQUENCIES"), ref val);
                    numberOfWindows.Text = val;
                }

                // Values other than exactly "A" or "mA" leave the current unit radios unchanged.
                creg.Get(_n("IPSETUP.ORIGINAL_CURRENT_UNITS"), ref val);
                if (val.Equals(_n("A")))
                    amps.Checked = true;
                else if (val.Equals(_n("mA")))
                    milliAmps.Checked = true;

                creg.Get(_n("IPSETUP.CURRENT"), ref val);
                current.SetName(val);

                creg.Get(_n("IPSETUP.ORIGINAL_VOLTAGE_UNITS"), ref val);
                if (val.Equals(_n("V")))
                    volts.Checked = true;
                else if (val.Equals(_n("mV")))
                    milliVolts.Checked = true;

                creg.Get(_n("IPSETUP.VP"), ref val);
                vp.SetName(val);
                creg.Get(_n("IPSETUP.SP"), ref val);
                sp.SetName(val);

                // Run while constructing is still set, so the layout follows the loaded domain
                // without domain handlers firing.
                SetupDomainControls();
            }
            finally
            {
                constructing = false;
                if (creg != null)
                    creg.Dispose();
            }

        }

        private void template_Browsed(object sender, EventArgs e)
        {
            EnableDisableLoadSaveButtons();
        }

        /// <summary>
        /// When no template path is given, the template control is switched to save mode; otherwise
        /// its mode is left unchanged.
        /// </summary>
        private void EnableDisableLoadSaveButtons()
        {
            string file = GetTemplateFile();
            if (string.IsNullOrEmpty(file))
            {
                this.template.FileOpenSave = FileOpenSaveEnum.FileSave;
            }
        }

        private void tx1_SelectedValueChanged(object sender, EventArgs e)
        {
            SetUnitsCheckBoxesToSelectedChannelUnits(tx1);
        }

        private void tx2_SelectedValueChanged(object sender, EventArgs e)
        {
            SetUnitsCheckBoxesToSelectedChannelUnits(tx2);
        }

        private void rx1_SelectedValueChanged(object sender, EventArgs e)
        {
            SetUnitsCheckBoxesToSelectedChannelUnits(rx1);
        }

        private void rx2_SelectedValueChanged(object sender, EventArgs e)
        {
            SetUnitsCheckBoxesToSelectedChannelUnits(rx2);
        }

        /// <summary>
        /// Moves the distance unit radio to the units of the chosen electrode channel; unknown or
        /// empty units leave the radios unchanged.
        /// </summary>
        private void SetUnitsCheckBoxesToSelectedChannelUnits(ComboBoxControl ctl)
        {
            if (string.IsNullOrEmpty(ctl.strGetValue()))
                return;

            string units;
            GetChannelUnits(ctl, out units);

            if (units.ToLower().Equals(_n("m")))
            {
                meters.Checked = true;
            }
            else if (units.ToLower().Equals(_n("km")))
            {
                kilometers.Checked = true;
            }
            else if (units.ToLower().Equals(_n("ft")))
            {
                feet.Checked = true;
            }
        }

        /// <summary>
        /// Opens the window editor with the current count, delay, units (ms for time, Hz otherwise)
        /// and values; on OK it copies the domain, delay and windows back. Returns without a dialog
        /// when the count is 0, and int.Parse throws if the label is not an integer.
        /// </summary>
        private void timeWindows_BtnClick(object sender, EventArgs e)
        {
            int defaultWindows = int.Parse(numberOfWindows.Text);
            if (defaultWindows == 0)
                return;

            int type;
            if (timeDomain.Checked)
                type = (int)IPAreas.IPType.TimeDomain;
            else
                type = (int)IPAreas.IPType.FrequencyDomain;

            string units = timeDomain.Checked ? _n("ms") : _n("Hz");

            SetupArrayBaseCoordinate windows = new SetupArrayBaseCoordinate(type, defaultWindows, delay.dGetValue(), units, timeWindows.strGetValue(), true);

            if (windows.ShowDialog() == DialogResult.OK)
            {
                // The editor may switch domains, so the radio is set from its result before the
                // values are copied.
                if (windows.Domain == (int)IPAreas.IPType.TimeDomain)
                {
                    timeDomain.Checked = true;
                }
                else
                {
                    frequencyDomain.Checked = true;
                }

                delay.SetValue(windows.DelayTime);
                timeWindows.SetValue(windows.Windows);
            }
        }

        private void nominalDirection_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
} // namespace
