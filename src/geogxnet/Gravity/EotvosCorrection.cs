/*
 * Computes an Eötvös gravity correction channel for every selected line of the current database,
 * driven by a dialog of channel choices. InitializeForm locks the current database, fills the
 * channel combo boxes without the X and Y channels, restores saved settings and picks default
 * channels. Run shows the dialog only when interactive, then calls Execute. Execute builds or
 * reuses heading and velocity channels from X, Y and time differences, then evaluates the
 * correction expression into the output channel. The database lock taken in InitializeForm stays
 * held until Execute's finally block or Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Gravity
{
    /// <summary>
    /// Dialog form that holds the database lock and the channel choices shared by validation,
    /// formula building and Execute.
    /// </summary>
    [Translation("gravity", "GX")]
    public class EotvosCorrection : BaseForm
    {
        /// <summary>
        /// Name of the integer setting that records the time unit: 0 for hours, 1 for seconds.
        /// </summary>
        private const string UnitParameterName = "UNITS";
        /// <summary>
        /// Current database handle; InitializeForm locks it to obtain db, and it is unlocked again
        /// in Execute or Dispose.
        /// </summary>
        protected CEDB edb;
        /// <summary>
        /// Locked database taken from edb; Execute sets it to null after unlocking, and Dispose
        /// uses that null to know the lock is already gone.
        /// </summary>
        protected CDB db;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl timeChannelLabel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ComboBoxControl timeChannel;
        private Ixritra.GX.Controls.ComboBoxControl outputChannel;
        private Ixritra.GX.Controls.LabelControl outputChannelLabel;
        private Ixritra.GX.Controls.ComboBoxControl velocityChannel;
        private Ixritra.GX.Controls.LabelControl velocityChannelLabel;
        private Ixritra.GX.Controls.ComboBoxControl headingChannel;
        private Ixritra.GX.Controls.LabelControl headingChannelLabel;
        private Ixritra.GX.Controls.ComboBoxControl latitudeChannel;
        private Ixritra.GX.Controls.LabelControl latitudeChannelLabel;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.RadioButtonControl hours;
        private Ixritra.GX.Controls.RadioButtonControl seconds;
        /// <summary>
        /// Sample shift used by the heading and velocity expressions; each difference takes a
        /// channel shifted by +offset minus the same channel shifted by -offset, so the two samples
        /// are 2 × 10 = 20 apart.
        /// </summary>
        protected int offset = 10;

        #region Constructors

        /// <summary>
        /// Create an EotvosCorrection class for a GX
        /// </summary>
        public EotvosCorrection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Create an EotvosCorrection class for a GX
        /// </summary>
        /// <param name="pGeo">Pointer to a Ixritra Desktop GEO interface</param>
        public EotvosCorrection(IntPtr pGeo)
            :
            base(pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Releases the lock only when Execute has not already done so; Execute nulls db after
            // its own unlock.
            if (db != null)
            {
                db.UnLockAllSymb();
                edb.UnLock();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes form controls.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            // Translate all of the controls on the form
            TranslateControls();

            // Open database
            this.edb = CEDB.Current();
            // The lock taken here is kept for the life of the dialog, because the combo boxes and
            // the time unit lookup read from db.
            this.db = this.edb.Lock();

            // Both heading and velocity are derived from the current X and Y channels, so neither
            // may be missing.
            if (this.db.GetXYZChanSymb(0) == -1  || this.db.GetXYZChanSymb(1) == -1)
            {
                CSYS.Abort(_("This GX requires a database with current X and Y channels defined."));
            }

            PopulateChannelControls();
            

            // Saved settings are restored before the defaults below, so SetChannelDefault only
            // fills combo boxes that are still empty.
            ini.RefreshControls();

            //select some reasonable default time, latitude channels if they cannot be found.
            SetChannelDefault(timeChannel, new List<string>() { _n("Time") });
            SetChannelDefault(latitudeChannel, new List<string>() { _n("Latitude"), _("Lat") });

            // If no unit has been stored yet, the choice is taken from the time channel's units;
            // otherwise the stored choice wins.
            if (CSYS.iExistInt(ini.GroupName, UnitParameterName) == 0)
            {
                SetTimeChannelUnitsRadioButtons();
            }
            else
            {
                LoadUnitsFromParameters();
            }

            base.InitializeForm();

            EndGrowFormDuringTranslation();

        }

        /// <summary>
        /// Does nothing when the control already has a selection. Otherwise it scans every channel
        /// and compares it case-insensitively with each default name. On a match it sets the name
        /// spelled as in the defaults list. The break leaves only the inner loop, so when several
        /// channels match, the last match in channel-list order is the one kept.
        /// </summary>
        private void SetChannelDefault(ComboBoxControl ctl, List<string> defaults)
        {
            if (ctl.SelectedIndex != -1)
            {
                return;
            }

            using (CLST listOfChannels = CLST.Create(84))
            {
                this.db.SymbLST(listOfChannels, (int)SymbTypes.Channel);
                int size = listOfChannels.iSize();

                for (int item = 0; item < size; item++)
                {
                    string channelName = string.Empty;
                    listOfChannels.GtItem(0, item, ref channelName);

                    foreach (string channelToFind in defaults)
                    {
                        string channelToFindUpper = channelToFind.ToUpper();

                        if (channelName.ToUpper().Equals(channelToFindUpper))
                        {
                            ctl.SetName(channelToFind);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one sorted channel list with the current X and Y channels removed, and uses it
        /// for all five combo boxes, so X and Y cannot be picked as inputs or as the output.
        /// </summary>
        private void PopulateChannelControls()
        {
            using (CLST symbolList = CLST.Create(84))
            {
                this.db.SymbLST(symbolList, (int) SymbTypes.Channel);
                symbolList.Sort(0, 0);

                string xChannel = string.Empty;
                this.db.IGetXYZChan(0, ref xChannel);
                int findItem = symbolList.iFindItem(0, xChannel);
                if (findItem != -1)
                {
                    symbolList.DelItem(findItem);
                }

                string yChannel = string.Empty;
                this.db.IGetXYZChan(1, ref yChannel);
                findItem = symbolList.iFindItem(0, yChannel);
                if (findItem != -1)
                {
                    symbolList.DelItem(findItem);
                }

                this.timeChannel.Init(symbolList, 0);
                this.latitudeChannel.Init(symbolList, 0);
                this.headingChannel.Init(symbolList, 0);
                this.velocityChannel.Init(symbolList, 0);
                this.outputChannel.Init(symbolList, 0);
            }
        }

        /// <summary>
        /// Overrides BaseForm.bValidateDialog
        /// </summary>
        /// <param name="strINIError">INI file error string</param>
        /// <param name="bUseErrorProvider">True to set control errors; otherwise False.</param>
        /// <returns>True if dialog is valid; otherwise false.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool dialogOK = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                dialogOK = false;
            }

            if (dialogOK)
            {
                string timeChannelName = timeChannel.strGetName();
                string latitudeChannelName = latitudeChannel.strGetName();
                string headingChannelName = headingChannel.strGetName();
                string velocityChannelName = velocityChannel.strGetName();
                string outputChannelName = outputChannel.strGetName();

                if(!string.IsNullOrEmpty(headingChannelName))
                {
                    if (headingChannelName.Equals(timeChannelName)  || headingChannelName.Equals(latitudeChannelName) )
                    {
                        string Message = _("This channel has been selectedas another input");
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(this.headingChannel, Message);
                        }
                        strINIError += headingChannel.FormatINIErrorString(Message);
                        dialogOK = false;
                    }
                }
                
                if (!string.IsNullOrEmpty(velocityChannelName))
                {
                    if (velocityChannelName.Equals(timeChannelName)  || velocityChannelName.Equals(latitudeChannelName)  || velocityChannelName.Equals(headingChannelName) )
                    {
                        string Message = _("This channel has been selected as another input");
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(this.velocityChannel, Message);
                        }
                        strINIError += velocityChannel.FormatINIErrorString(Message);
                        dialogOK = false;
                    }
                }
 
                if (outputChannelName.Equals(timeChannelName)  || outputChannelName.Equals(latitudeChannelName) || 
                    outputChannelName.Equals(headingChannelName)  || outputChannelName.Equals(velocityChannelName) )
                {
                    string Message = _("The output channel has already been selected as an input");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(this.outputChannel, Message);
                    }
                    strINIError += outputChannel.FormatINIErrorString(Message);
                    dialogOK = false;
                }
                
            }
            return (dialogOK);
        }

        /// <summary>
        /// Run the class as a form.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run skips the dialog and goes straight to
            // Execute with the restored settings.
            DialogResult res = System.Windows.Forms.DialogResult.OK;
            try
            {
                // initialize form and check for errors
                InitializeForm();

                // Show the dialog if interactive
                if (CSYS.iInteractive() != 0)
                {
                    res = ShowDialog();
                }
            }
            catch (System.ApplicationException ae)
            {
                // abort if we are not interactive on form control error
                if (ae.Message.Length > 0)
                {
                    CSYS.Abort(ae.Message);
                }
                else
                {
                    // An ApplicationException with an empty message is treated as a cancel rather
                    // than an abort.
                    res = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (System.Exception gxe)
            {
                // aborting.
                CSYS.Abort(CreateGXFailureMessage(gxe.Message));
            }

            // If the dialog is OK, run main process
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                // An exception with an empty message ends the run silently without calling Abort.
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Computes the correction for all selected lines.
        /// </summary>
        private void Execute()
        {
            // The dialog is validated again here because in non-interactive runs the OK button
            // handler never ran.
            string strError = string.Empty;

            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);
            
            this.db.LockSymb(this.db.GetXYZChanSymb(0), 1, -1);
            this.db.LockSymb(this.db.GetXYZChanSymb(1), 1, -1);

            // The combo value holds the channel symbol as text, so int.Parse turns it back into a
            // symbol handle.
            int timeChannelSymb = int.Parse( this.timeChannel.strGetValue());
            int latitudeChannelSymb = int.Parse(this.latitudeChannel.strGetValue());
            this.db.LockSymb(timeChannelSymb, 1, -1);
            this.db.LockSymb(latitudeChannelSymb, 1, -1);

            //heading channel
            int headingChannelSymb = -1;
            string headingChannelName = this.headingChannel.strGetName();

            bool deleteHeadingChannel = false;
            bool unloadHeadingChannel = false;
            // With no heading channel chosen, a temporary "___Heading" channel is used and marked
            // for deletion in the finally block.
            if (string.IsNullOrEmpty(headingChannelName))
            {
                headingChannelName = _n("___Heading");
                unloadHeadingChannel = true;
            }
            headingChannelSymb = this.db.FindChan(headingChannelName);
            // A chosen heading channel that does not exist yet is created; deleteHeadingChannel
            // then makes the finally block load it for display after the database is unlocked.
            if (headingChannelSymb == -1)
            {
                headingChannelSymb = db.CreateSymb(headingChannelName, (int)Symb.SYMB_CHAN, 1, (int)Symb.S_FLOAT);

                if (!unloadHeadingChannel)
                {
                    deleteHeadingChannel = true;
                }
            }
            this.db.LockSymb(headingChannelSymb, 1, -1);

            //velocity channel
            int velocityChannelSymb = -1;
            string velocityChannelName = this.velocityChannel.strGetName();

            bool deleteVelocityChannel = false;
            bool unloadVelocityChannel = false;
            if (string.IsNullOrEmpty(velocityChannelName))
            {
                velocityChannelName = _n("___Velocity");
                unloadVelocityChannel = true;
            }

            velocityChannelSymb = this.db.FindChan(velocityChannelName);
            if (velocityChannelSymb == -1)
            {
                // A newly created velocity channel is tagged in knots, matching the /1852.0
                // conversion in GetVelocityFormula.
                velocityChannelSymb = db.CreateSymb(velocityChannelName, (int)Symb.SYMB_CHAN, 1, (int)Symb.S_FLOAT);
                this.db.SetChanUnit(velocityChannelSymb, _n("kn"));

                if (!unloadVelocityChannel)
                {
                    deleteVelocityChannel = true;
                }
            }
            this.db.LockSymb(velocityChannelSymb, 1, -1);

            int outputChannelSymb = this.db.FindChan(this.outputChannel.strGetName());
            if (outputChannelSymb == -1)
            {
                // A new output channel gets Gal units and 6 decimals, matching the /1000.0 scaling
                // in GetEotvosFormula.
                outputChannelSymb = db.CreateSymb(this.outputChannel.strGetName(), (int)Symb.SYMB_CHAN, 1, (int)Symb.S_FLOAT);
                this.db.LockSymb(outputChannelSymb, 1, -1);
                this.db.SetChanUnit(outputChannelSymb, _n("Gal"));
                this.db.SetChanDecimal(outputChannelSymb, 6);
            }
            else
            {
                this.db.LockSymb(outputChannelSymb, 1, -1);
            }

            try
            {
                using (CLST selectListLine = CLST.Create(128))
                using (CEXP headingFormula = GetheadingFormula(headingChannelName))
                using (CEXP velocityFormula = GetVelocityFormula(velocityChannelName))
                using (CEXP eotvosFormula = GetEotvosFormula(headingChannelName, velocityChannelName))
                {
                    using (CVV chanVV = CVV.Create(1, 0))
                    {
                        //get the selected line list
                        this.db.SelectedLineLST(selectListLine);
                        // Each selected line is processed in turn. The progress bar is updated per
                        // line, and a user stop request cancels the run.
                        int size = selectListLine.iSize();
                        for (int i = 0; i < size; i++)
                        {
                            string lineName = string.Empty;
                            int lineSymb = -1;
                            selectListLine.GtSymbItem(i, ref lineName, ref lineSymb);

                            CSYS.ProgName(string.Format(_("Processing line; {0}"), lineName), 0);
                            CSYS.ProgUpdateL(i, size);
                            if (CSYS.iCheckStop() == 1)
                            {
                                CSYS.Cancel();
                            }

                            this.db.GetChanVV(lineSymb, headingChannelSymb, chanVV);
                            int length = chanVV.iLength();
                            // Heading is computed only when the channel read back is empty or the
                            // iFindDum search returns -1; otherwise the existing heading values
                            // are kept.
                            if (length == 0 || chanVV.iFindDum(0, length - 1, 1, 0) == -1)
                            {
                                CDU.Math(this.db, lineSymb, headingFormula);
                                this.db.GetChanVV(lineSymb, headingChannelSymb, chanVV);
                                // Interpolates over gaps in the computed heading before writing it
                                // back, so the correction step reads a filled channel.
                                CVVU.Interp(chanVV, (int)GX.Modes.AKIMA, 2); //no extrapolation
                                this.db.PutChanVV(lineSymb, headingChannelSymb, chanVV);
                            }

                            this.db.GetChanVV(lineSymb, velocityChannelSymb, chanVV);
                            length = chanVV.iLength();
                            // Same rule as for heading: existing velocity data is kept unless the
                            // read is empty or the search returns -1.
                            if (length == 0 || chanVV.iFindDum(0, length - 1, 1, 0) == -1)
                            {
                                CDU.Math(this.db, lineSymb, velocityFormula);
                                this.db.GetChanVV(lineSymb, velocityChannelSymb, chanVV);
                                CVVU.Interp(chanVV, (int)GX.Modes.AKIMA, 2); //no extrapolation
                                this.db.PutChanVV(lineSymb, velocityChannelSymb, chanVV);
                            }

                            // Runs last, because the expression reads the heading and velocity
                            // channels filled just above.
                            CDU.Math(this.db, lineSymb, eotvosFormula);

                        }
                    }
                }
            }
            finally
            {
                // Temporary channels are deleted while db is still locked, before the unlock
                // below.
                if (unloadHeadingChannel)
                {
                    this.db.DeleteSymb(headingChannelSymb);
                }

                if (unloadVelocityChannel)
                {
                    this.db.DeleteSymb(velocityChannelSymb);
                }

                this.db.UnLockAllSymb();
                this.edb.UnLock();
                // Clearing db here keeps Dispose from unlocking the database a second time.
                this.db = null;

                if (deleteHeadingChannel)
                {
                    edb.LoadChan(headingChannelName);
                }

                if (deleteVelocityChannel)
                {
                    edb.LoadChan(velocityChannelName);
                }

                // The output channel is always loaded so the result is displayed, whether it was
                // created or already existed.
                edb.LoadChan(this.outputChannel.strGetName());
            }
        }

        /// <summary>
        /// Builds an expression that differences X and Y across the offset window and turns them
        /// into a compass heading. atan2_deg takes DX first, so heading is measured from the Y
        /// axis. A negative result is wrapped into 0 to 360, so for example DX = -1, DY = 0 gives
        /// -90, stored as 270.
        /// </summary>
        private CEXP GetheadingFormula(string headingChannelName)
        {
            string xChannel = string.Empty, yChannel = string.Empty;
            this.db.IGetXYZChan(0, ref xChannel);
            this.db.IGetXYZChan(1, ref yChannel);

            string difX = string.Format(_n("@DX = ({0}.offset({1})-{0}.OFFSET(-{1}));"), xChannel, offset);
            string difY = string.Format(_n("@DY = ({0}.offset({1})-{0}.OFFSET(-{1}));"), yChannel, offset);

            string computeHeading = _n("@C0= atan2_deg(@DX,@DY);");
            string xfHeading = string.Format(_n("{0} = (@C0 < 0.0) ? @C0 + 360 : @C0;"), headingChannelName);

            string formula = string.Format(_n("{0}{1}{2}{3}"), difX, difY, computeHeading, xfHeading);
            return CEXP.Create(this.db, formula, 1024);
        }

        private CEXP GetVelocityFormula(string velocityChannelName)
        {
            string xChannel = string.Empty, yChannel = string.Empty;
            this.db.IGetXYZChan(0, ref xChannel);
            this.db.IGetXYZChan(1, ref yChannel);

            // Converts the time difference to hours. With seconds chosen, a 1800 s span becomes
            // 1800 × (1/3600) = 0.5 h.
            double timeToHoursFactor = this.hours.Checked ? 1.0 : 1.0 / 3600.0;

            string difX2 = string.Format(_n("@DX2 = ({0}.offset({1})-{0}.OFFSET(-{1}))**2;"), xChannel, offset);
            string difY2 = string.Format(_n("@DY2 = ({0}.offset({1})-{0}.OFFSET(-{1}))**2;"), yChannel, offset);

            // InvariantCulture makes the factor print with a decimal point, which the expression
            // parser needs whatever the user locale is.
            string difT = string.Format(CultureInfo.InvariantCulture, _n("@DT = ({0}.offset({1})-{0}.OFFSET(-{1}))*{2};"),
                this.timeChannel.strGetName(), offset, timeToHoursFactor);

            // Divides distance by time and then by 1852 metres per nautical mile to give knots.
            // For example, DX = 3000 and DY = 4000 give 5000; over 0.5 h that is 5000 / 0.5 / 1852
            // ≈ 5.40 kn.
            string computeVelocity = string.Format(_n("{0} = sqrt(@DX2+@DY2)/@DT/1852.0;"), velocityChannelName);
            string formula = string.Format(_n("{0}{1}{2}{3}"), difX2, difY2, difT, computeVelocity);
            return CEXP.Create(this.db, formula, 1024);
        }

        /// <summary>
        /// Uses the standard Eötvös formula, which gives mGal from latitude, heading and speed in
        /// knots; dividing by 1000 gives Gal. Example: latitude 0, heading 90, speed 10 kn gives
        /// (7.503 × 1 × 1 × 10 + 0.004154 × 100) / 1000 = 75.4454 / 1000 ≈ 0.07545.
        /// </summary>
        private CEXP GetEotvosFormula(string headingChannelName, string velocityChannelName)
        {
            string formula = string.Format(_n("{0} =(7.503*cos_deg({1})*sin_deg({2})*{3}+0.004154*{3}*{3})/1000.0;"),
                outputChannel.strGetName(), latitudeChannel.strGetName(), headingChannelName, velocityChannelName);
                                                                    
            return CEXP.Create(this.db, formula, 1024);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // errors shown.
                if (!bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Settings are written only after validation passes, so invalid choices are never
                // stored.
                ini.SyncDiskToMatchCurrentControls();

                SaveUnitsToParameters();
            }
            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                {
                    MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clears pending errors and keeps the dialog open after a failure, so the user can
                // retry.
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void timeChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            SetTimeChannelUnitsRadioButtons();
        }

        /// <summary>
        /// Infers the time unit from the selected time channel. A unit of exactly "s" selects
        /// seconds; any other unit, and an empty selection, select hours.
        /// </summary>
        private void SetTimeChannelUnitsRadioButtons()
        {
            string channelName = timeChannel.strGetName();

            if (string.IsNullOrEmpty(channelName))
            {
                hours.Checked = true;
                return;
            }

            int channelSymb = -1;
            try
            {
                channelSymb = this.db.FindChan(channelName);
                // The lock on the time channel is taken only for reading its unit and is released
                // in the finally block.
                this.db.LockSymb(channelSymb, 0, -1);
                string units = string.Empty;
                this.db.IGetChanUnit(channelSymb, ref units);

                if (units.Equals(_n("s")))
                {
                        seconds.Checked = true;
                }
                else
                {
                    hours.Checked = true;
                }
            }
            finally
            {
                if (channelSymb != -1)
                {
                    this.db.UnLockSymb(channelSymb);
                }
            }

          
        }

        /// <summary>
        /// Any stored value other than 0 selects seconds.
        /// </summary>
        private void LoadUnitsFromParameters()
        {
            int unit = CSYS.iGetInt(ini.GroupName, UnitParameterName);
            if (unit == 0)
            {
                hours.Checked = true;
                return;
            }

            seconds.Checked = true;
        }

        /// <summary>
        /// Writes 0 for hours and 1 for seconds, the encoding LoadUnitsFromParameters expects.
        /// </summary>
        private void SaveUnitsToParameters()
        {
            if (hours.Checked)
            {
                CSYS.SetInt(ini.GroupName, UnitParameterName, 0);
                return;
            }

            CSYS.SetInt(ini.GroupName, UnitParameterName, 1);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The ini component links each combo box to a stored string setting in the
        /// EOTVOS_CORRECTION group. The UNITS integer setting has no linked control, so it is read
        /// and written directly by LoadUnitsFromParameters and SaveUnitsToParameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EotvosCorrection));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.timeChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.latitudeChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.headingChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.velocityChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.outputChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.timeChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.outputChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.velocityChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.headingChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.latitudeChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.hours = new Ixritra.GX.Controls.RadioButtonControl();
            this.seconds = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeChannel
            // 
            resources.ApplyResources(this.timeChannel, "timeChannel");
            this.timeChannel.DataSource = null;
            this.timeChannel.DefaultValue = "";
            this.timeChannel.ErrorProviderBuddy = null;
            this.timeChannel.Force = true;
            this.timeChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.timeChannel.INIComponent = null;
            this.timeChannel.Name = "timeChannel";
            this.timeChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.timeChannel.SelectedValueChanged += new System.EventHandler(this.timeChannel_SelectedValueChanged);
            // 
            // latitudeChannel
            // 
            resources.ApplyResources(this.latitudeChannel, "latitudeChannel");
            this.latitudeChannel.DataSource = null;
            this.latitudeChannel.DefaultValue = "";
            this.latitudeChannel.ErrorProviderBuddy = null;
            this.latitudeChannel.Force = true;
            this.latitudeChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.latitudeChannel.INIComponent = null;
            this.latitudeChannel.Name = "latitudeChannel";
            this.latitudeChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // headingChannel
            // 
            resources.ApplyResources(this.headingChannel, "headingChannel");
            this.headingChannel.DataSource = null;
            this.headingChannel.DefaultValue = "";
            this.headingChannel.ErrorProviderBuddy = null;
            this.headingChannel.Force = false;
            this.headingChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.headingChannel.INIComponent = null;
            this.headingChannel.Name = "headingChannel";
            this.headingChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // velocityChannel
            // 
            resources.ApplyResources(this.velocityChannel, "velocityChannel");
            this.velocityChannel.DataSource = null;
            this.velocityChannel.DefaultValue = "";
            this.velocityChannel.ErrorProviderBuddy = null;
            this.velocityChannel.Force = false;
            this.velocityChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.velocityChannel.INIComponent = null;
            this.velocityChannel.Name = "velocityChannel";
            this.velocityChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // outputChannel
            // 
            resources.ApplyResources(this.outputChannel, "outputChannel");
            this.outputChannel.DataSource = null;
            this.outputChannel.DefaultValue = "";
            this.outputChannel.ErrorProviderBuddy = null;
            this.outputChannel.Force = false;
            this.outputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.outputChannel.INIComponent = null;
            this.outputChannel.Name = "outputChannel";
            this.outputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.outputChannel.Required = true;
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
            // timeChannelLabel
            // 
            this.timeChannelLabel.BuddyControl = this.timeChannel;
            resources.ApplyResources(this.timeChannelLabel, "timeChannelLabel");
            this.timeChannelLabel.Name = "timeChannelLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "EOTVOS_CORRECTION";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = null;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = UnitParameterName;
            intParameter2.BuddyControl = null;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "CALCULATE_HEADING";
            intParameter3.BuddyControl = null;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "CALCULATE_VELOCITY";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
                intParameter1,
                intParameter2,
                intParameter3};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.timeChannel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "TIME";
            stringParameter2.BuddyControl = this.latitudeChannel;
            stringParameter2.DefaultValue = "LATITUDE";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "LATITUDE";
            stringParameter3.BuddyControl = this.headingChannel;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "HEADING";
            stringParameter4.BuddyControl = this.velocityChannel;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "VELOCITY";
            stringParameter5.BuddyControl = this.outputChannel;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "OUTPUT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameter1,
                stringParameter2,
                stringParameter3,
                stringParameter4,
                stringParameter5};
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // outputChannelLabel
            // 
            this.outputChannelLabel.BuddyControl = this.outputChannel;
            resources.ApplyResources(this.outputChannelLabel, "outputChannelLabel");
            this.outputChannelLabel.Name = "outputChannelLabel";
            // 
            // velocityChannelLabel
            // 
            this.velocityChannelLabel.BuddyControl = this.velocityChannel;
            resources.ApplyResources(this.velocityChannelLabel, "velocityChannelLabel");
            this.velocityChannelLabel.Name = "velocityChannelLabel";
            // 
            // headingChannelLabel
            // 
            this.headingChannelLabel.BuddyControl = this.headingChannel;
            resources.ApplyResources(this.headingChannelLabel, "headingChannelLabel");
            this.headingChannelLabel.Name = "headingChannelLabel";
            // 
            // latitudeChannelLabel
            // 
            this.latitudeChannelLabel.BuddyControl = this.latitudeChannel;
            resources.ApplyResources(this.latitudeChannelLabel, "latitudeChannelLabel");
            this.latitudeChannelLabel.Name = "latitudeChannelLabel";
            // 
            // hours
            // 
            resources.ApplyResources(this.hours, "hours");
            this.hours.EnumValue = -2147483647;
            this.hours.ErrorProviderBuddy = null;
            this.hours.INIComponent = null;
            this.hours.Name = "hours";
            this.hours.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.hours.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // seconds
            // 
            resources.ApplyResources(this.seconds, "seconds");
            this.seconds.EnumValue = -2147483647;
            this.seconds.ErrorProviderBuddy = null;
            this.seconds.INIComponent = null;
            this.seconds.Name = "seconds";
            this.seconds.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.seconds.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // EotvosCorrection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.hours);
            this.Controls.Add(this.seconds);
            this.Controls.Add(this.timeChannel);
            this.Controls.Add(this.outputChannel);
            this.Controls.Add(this.outputChannelLabel);
            this.Controls.Add(this.velocityChannel);
            this.Controls.Add(this.velocityChannelLabel);
            this.Controls.Add(this.headingChannel);
            this.Controls.Add(this.headingChannelLabel);
            this.Controls.Add(this.latitudeChannel);
            this.Controls.Add(this.latitudeChannelLabel);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.timeChannelLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_gravity_EotvosCorrection";
            this.Name = "EotvosCorrection";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
