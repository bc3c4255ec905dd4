/*
 * Runs a database tool that writes the base coordinate vector of an array channel into a new
 * output array channel, for every selected line and fiducial, optionally shifted by an elevation
 * channel converted to the data channel's units. Run calls InitializeForm, which locks the
 * database and fills the three channel lists, then shows the dialog when interactive and calls
 * Execute if the result is OK. Execute validates again when there is no dialog, locks the
 * channels, rebuilds the output channel and loops over the lines. The edited database hEDB and its
 * locked handle hDB are shared by every method; whichever of Execute or Dispose runs first
 * releases the locks.
 */
using System;
using System.Windows.Forms;


using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
    [Translation("core", "GX/Database")]
    public class ExtractArrayBasePropertiesToChannel : BaseForm
    {
        /// <summary>
        /// Set in InitializeForm; Execute sets it back to null after unlocking, which tells Dispose
        /// the locks are already released.
        /// </summary>
        private Desktop.GXNet.CEDB hEDB;

        /// <summary>
        /// Locked handle from hEDB.Lock(); it stays locked from InitializeForm until Execute
        /// finishes or the form is disposed.
        /// </summary>
        private GeoEngine.Core.GXNet.CDB hDB;


        public ExtractArrayBasePropertiesToChannel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// pGeo is passed to the base form; the components are built the same way as in the
        /// parameterless constructor.
        /// </summary>
        public ExtractArrayBasePropertiesToChannel(IntPtr pGeo) : base (pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                // The locks are released here only if Execute did not already release them and set
                // hEDB to null, for example when the dialog was cancelled or Execute threw.
                if (hEDB != null)
                {
                    hDB.UnLockAllSymb();
                    hEDB.UnLock();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form, fills the channel controls and set the controls to their
        /// default or last run values
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

            // Stays empty when not interactive, so the data channel then keeps the value restored
            // from the settings.
            string currentChannel = string.Empty;
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
            {
                hEDB.IGetCurChan(ref currentChannel);
            }
            // Locking after reading the current channel lets the Fill methods below query hDB.
            hDB = hEDB.Lock();

            FillDataChannelControl();
            FillElevationChannelControl();
            // Runs after the data list is filled because it removes the selected data channel from
            // the output choices.
            FillOutputChannelControl();

            ini.RefreshControls();

            if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
            {
                // Applied after RefreshControls so the channel current in the editor overrides the
                // last-run value.
                dataArrayChannelControl.SetName(currentChannel);
            }

            EndGrowFormDuringTranslation();
        }

        /// <inheritdoc />
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRetVal = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bRetVal = false;
            }

            if (bRetVal)
            {
                // The two checks are independent, so an identical name and a protected output can
                // both append an error to strINIError.
                if (dataArrayChannelControl.strGetName() == outputArrayChannelControl.strGetName())
                {
                    string strError = _("Output channel cannot be identical to input channel");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(outputArrayChannelControl, strError);
                    strINIError += outputArrayChannelControl.FormatINIErrorString(strError);
                    bRetVal = false;
                }
                // FindChan gives -1 when the output channel does not exist yet, and a new channel
                // cannot be protected.
                int sym = hDB.FindChan(outputArrayChannelControl.CurrentValue());
                if (sym != -1 && hDB.iGetChanProtect(sym) == 1)
                {
                    // Without a user to ask (non-interactive), a protected output always fails;
                    // interactively it fails only if the user answers no (0).
                    if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0 ||
                        GeoEngine.Core.GXNet.CSYS.iDisplayQuestion(this.Name, _("The selected output array channel is protected. Are you sure you want to overwrite it?")) == 0)
                    {
                        string strError = _("The selected output array channel is protected. You cannot overwrite it.");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(outputArrayChannelControl, strError);
                        strINIError += outputArrayChannelControl.FormatINIErrorString(strError);
                        bRetVal = false;
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Fills the data channel control with array channels
        /// </summary>
        private void FillDataChannelControl()
        {
            using (GeoEngine.Core.GXNet.CLST clst = GeoEngine.Core.GXNet.CLST.Create(84))
            using (GeoEngine.Core.GXNet.CVV vvBase = GeoEngine.Core.GXNet.CVV.Create())
            {
                // Starts from all array channels and keeps only those whose base type is not 0.
                hDB.ArrayLST(clst);
                for (int i = 0; i < clst.iSize(); i++)
                {
                    double dummy = 0;
                    string sDummy = string.Empty;
                    int iBaseType = 0;
                    int sym = clst.iGetInt(1, i);

                    // Each symbol is locked only for this read and unlocked straight away, so no
                    // locks are held after the list is built.
                    hDB.LockSymb(sym);
                    hDB.GetVABaseCoordinateInfo(sym, ref iBaseType, ref dummy, vvBase, ref sDummy);
                    hDB.UnLockSymb(sym);

                    if (iBaseType == 0)
                        clst.DelItem(i--);
                }
                dataArrayChannelControl.Init(clst, (int)ListItemEnum.Name);
            }
        }
        
        /// <summary>
        /// Fills the elevation channel control with the channels that are not array channels,
        /// preceded by an empty entry
        /// </summary>
        private void FillElevationChannelControl()
        {
            using (GeoEngine.Core.GXNet.CLST clst = GeoEngine.Core.GXNet.CLST.Create(84))
            using (GeoEngine.Core.GXNet.CLST channelLst = GeoEngine.Core.GXNet.CLST.Create(84))
            {
                hDB.ArrayLST(clst);
                hDB.ChanLST(channelLst);
                for (int i = 0; i < clst.iSize(); i++)
                {
                    //remove array channels from the elevation channel list
                    string str = string.Empty;
                    // Array channels are matched by name (column 0), because the two lists need
                    // not keep the same order.
                    clst.GtItem(0, i, ref str);
                    int index = channelLst.iFindItem(0, str);
                    if (index != -1)
                        channelLst.DelItem(index);
                }
                //Insert the empty entry at the top of the list, as this control is a non-required argument
                channelLst.InsertItem(0, "", "");

                elevationChannelControl.Init(channelLst, (int)ListItemEnum.Name);
            }
        }

        /// <summary>
        /// Fills the output channel control with the array channels, except the selected
        /// data channel
        /// </summary>
        private void FillOutputChannelControl()
        {
            using (GeoEngine.Core.GXNet.CLST clst = GeoEngine.Core.GXNet.CLST.Create(84))
            {
                hDB.ArrayLST(clst);

                // Called again from dataArrayChannelControl_SelectedValueChanged, so the output
                // list always excludes whatever data channel is now chosen.
                string dataChannel = dataArrayChannelControl.strGetName();
                int index = clst.iFindItem(0, dataChannel);
                if (index != -1)
                {
                    clst.DelItem(index);
                }

                // The previous output choice is kept unless it equals the new data channel, which
                // is no longer in the list and so is cleared.
                string oldOutput = outputArrayChannelControl.strGetName();
                if (oldOutput == dataChannel)
                {
                    oldOutput = string.Empty;
                }

                // Items are cleared first so rebuilding after each data change does not add
                // duplicate entries.
                outputArrayChannelControl.Items.Clear();
                outputArrayChannelControl.Init(clst, (int)ListItemEnum.Name);
                outputArrayChannelControl.SetName(oldOutput);
            }
        }


        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // Stays OK when not interactive, so a scripted run goes straight to Execute with the
            // restored settings.
            DialogResult dr = DialogResult.OK;

            try
            {
                InitializeForm();

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    dr = ShowDialog();
                }
            }
            catch (ApplicationException err)
            {
                // An ApplicationException with an empty message is treated as a silent cancel
                // rather than a failure.
                if (err.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(err.Message);
                }
                else
                {
                    dr = DialogResult.Cancel;
                }
            }
            catch (Exception err)
            {
                GeoEngine.Core.GXNet.CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + err.Message + ")");
            }

            if (dr != DialogResult.OK)
            {
                return;
            }

            try
            {
                Execute();
            }
            catch (Exception err)
            {
                // Exceptions with an empty message are dropped without aborting.
                if (err.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(err.Message);
                }
            }
        }

        private void Execute()
        {
            // With no dialog, m_btnOK_Click never ran, so validation must be done here; Abort
            // stops the run on any error.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)
            {
                string strError = string.Empty;
                if (!bValidateDialog(ref strError, false))
                    GeoEngine.Core.GXNet.CSYS.Abort(strError);
            }

            GeoEngine.Core.GXNet.CSYS.Progress(1);
            GeoEngine.Core.GXNet.CSYS.ProgName(_("Extracting properties array"), 1);

            int dataChannelSymbol = GetAndLockDataArrayChannelSymbol();
            int elevationChannelSymbol = GetAndLockElevationChannelSymbol();
            // The column count is read before the output channel is rebuilt, so the output gets
            // the same number of columns as the data channel.
            int columnsCount = hDB.iGetChanArraySize(dataChannelSymbol);
            // The elevation symbol is -1 when the control was left blank; each branch below tests
            // for that.
            int outputChannelSymbol = RecreateAndLockOutputChannelSymbol(columnsCount);

            using (GeoEngine.Core.GXNet.CVV vvBase = GeoEngine.Core.GXNet.CVV.Create())
            using (GeoEngine.Core.GXNet.CVV cvv = GeoEngine.Core.GXNet.CVV.Create())
            using (GeoEngine.Core.GXNet.CVA cva = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, columnsCount))
            using (GeoEngine.Core.GXNet.CVV vvElevation = GeoEngine.Core.GXNet.CVV.Create())
            using (GeoEngine.Core.GXNet.CLST clstLine = GeoEngine.Core.GXNet.CLST.Create(64))
            {
                double dummy = 0;
                string strUnitDataChannel = string.Empty;
                int iBaseType = 0;

                hDB.GetVABaseCoordinateInfo(dataChannelSymbol, ref iBaseType, ref dummy, vvBase, ref strUnitDataChannel);
                // The output takes the data channel's unit, since it holds base values measured in
                // that unit.
                hDB.SetChanUnit(outputChannelSymbol, strUnitDataChannel);
                double adjust = 1.0;
                if (elevationChannelSymbol != -1)
                {
                    string strUnitElevation = string.Empty;
                    hDB.IGetChanUnit(elevationChannelSymbol, ref strUnitElevation);
                    // Factor that converts elevation units to the data channel's units; it stays
                    // 1.0 when there is no elevation channel.
                    adjust = Ixritra.GX.AuxiliaryClasses.MeasurementUnits.getFactorToConvertSourceToDest(strUnitElevation, strUnitDataChannel);

                }

                #region Iterate through highlighted or all lines
                // Only the selected lines are processed.
                hDB.SelectedLineLST(clstLine);
                for (int i = 0, count = clstLine.iSize(); i < count; i++)
                {
                    GeoEngine.Core.GXNet.CSYS.ProgUpdateL(i, count);

                    string name = string.Empty;
                    int sym = -1;
                    clstLine.GtSymbItem(i, ref name, ref sym);

                    int samples = hDB.iGetChannelLength(sym, dataChannelSymbol);
                    // Lines with no data samples are skipped and get no output data.
                    if (samples == 0)
                    {
                        continue;
                    }

                    // The VA is resized and re-based on each line so the output matches the data
                    // channel's length and fiducials on that line.
                    cva.SetLn(samples);
                    double fidStart = hDB.rGetFidStart(sym, dataChannelSymbol);
                    double fidIncr = hDB.rGetFidIncr(sym, dataChannelSymbol);
                    cva.SetFidStart(fidStart);
                    cva.SetFidIncr(fidIncr);

                    if (elevationChannelSymbol != -1)
                        hDB.GetChanVV(sym, elevationChannelSymbol, vvElevation);

                    if (elevationChannelSymbol == -1)
                    {
                        for (int j = 0; j < samples; j++)
                        {
                            // Without elevation every row is the same base vector.
                            cva.SetVV(j, 0, vvBase);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < samples; j++)
                        {
                            // Row j uses the elevation at the same index as data sample j.
                            double dependentOffset = vvElevation.rGetReal(j);

                            // Copying from vvBase on each row keeps the shifts from piling up; for
                            // example, elevation 250 with adjust 1.0 shifts that row's base values
                            // by 250 and the next row starts again from vvBase.
                            cvv.Copy(vvBase);
                            cvv.Trans(dependentOffset * adjust, 1.0);
                            cva.SetVV(j, 0, cvv);
                        }
                    }
                    hDB.PutChanVA(sym, outputChannelSymbol, cva);
                }
                #endregion
            }

            // Releases all symbol locks and the database before the output channel is loaded for
            // display.
            hDB.UnLockAllSymb();
            hEDB.UnLock();
            hEDB.LoadChan(outputArrayChannelControl.CurrentValue());
            // Clearing hEDB keeps Dispose from unlocking a second time.
            hEDB = null;

            GeoEngine.Core.GXNet.CSYS.Progress(0);
        }

        private int GetAndLockDataArrayChannelSymbol()
        {
            // The control's value column holds the channel symbol; a non-numeric value throws
            // here, which Run turns into an abort.
            int dataChannelSymbol = Int32.Parse(dataArrayChannelControl.strGetValue());
            hDB.LockSymb(dataChannelSymbol);
            return dataChannelSymbol;
        }

        private int GetAndLockElevationChannelSymbol()
        {
            // A blank name, meaning the empty entry from FillElevationChannelControl, means no
            // elevation channel, shown by the -1 result.
            if (string.IsNullOrEmpty(elevationChannelControl.strGetName()))
            {
                return -1;
            }

            int elevationChannelSymbol = Int32.Parse(elevationChannelControl.strGetValue());
            hDB.LockSymb(elevationChannelSymbol);
            return elevationChannelSymbol;
        }

        private int RecreateAndLockOutputChannelSymbol(int columnsCount)
        {
            // An existing output channel is locked and deleted so it can be rebuilt with
            // columnsCount columns, whatever its old size.
            int outputChannelSymbol = hDB.FindChan(outputArrayChannelControl.CurrentValue());
            if (outputChannelSymbol != -1)
            {
                hDB.LockSymb(outputChannelSymbol, 1);
                hDB.DeleteSymb(outputChannelSymbol);
            }

            // The new channel is locked before its symbol is returned, because Execute writes to
            // it right away.
            outputChannelSymbol = hDB.CreateSymbEx(outputArrayChannelControl.CurrentValue(), 2, 1, 5, columnsCount);
            hDB.LockSymb(outputChannelSymbol, 1);
            return outputChannelSymbol;
        }


        #region Interface events
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure DialogResult.None keeps the dialog open so the user can correct the
                // inputs.
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Settings are saved only after validation passes, so the next run restores them.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception err)
            {
                if (err.Message.Length > 0)
                {
                    MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // Clears the pending error and keeps the dialog open after showing the message.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }


        private void dataArrayChannelControl_SelectedValueChanged(object sender, EventArgs e)
        {
            FillOutputChannelControl();
        }
        #endregion
        #region auto generated region
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ComboBoxControl dataArrayChannelControl;
        private Ixritra.GX.Controls.LabelControl dataArrayChannelLabel;
        private Ixritra.GX.Controls.ComboBoxControl elevationChannelControl;
        private Ixritra.GX.Controls.ComboBoxControl outputArrayChannelControl;
        private Ixritra.GX.Controls.LabelControl elevationChannelLabel;
        private Ixritra.GX.Controls.LabelControl outputDepthChannelLabel;
        /// <summary>
        /// Saves and restores the three channel controls under the
        /// EXTRACT_ARRAY_BASE_PROPERTIES_TO_CHANNEL group.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;

        /// <summary>
        /// Designer setup: only the data and output controls are Required, and only the data
        /// control's selection change is wired to a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Ixritra.GX.Database.ExtractArrayBasePropertiesToChannel));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.dataArrayChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.elevationChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.outputArrayChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.dataArrayChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.elevationChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.outputDepthChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataArrayChannelControl
            // 
            resources.ApplyResources(this.dataArrayChannelControl, "dataArrayChannelControl");
            this.dataArrayChannelControl.DataSource = null;
            this.dataArrayChannelControl.DefaultValue = "";
            this.dataArrayChannelControl.ErrorProviderBuddy = null;
            this.dataArrayChannelControl.Force = true;
            this.dataArrayChannelControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Y;
            this.dataArrayChannelControl.Name = "dataArrayChannelControl";
            this.dataArrayChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.dataArrayChannelControl.Required = true;
            this.dataArrayChannelControl.SelectedValueChanged += new System.EventHandler(this.dataArrayChannelControl_SelectedValueChanged);
            // 
            // elevationChannelControl
            // 
            resources.ApplyResources(this.elevationChannelControl, "elevationChannelControl");
            this.elevationChannelControl.DataSource = null;
            this.elevationChannelControl.DefaultValue = "";
            this.elevationChannelControl.ErrorProviderBuddy = null;
            this.elevationChannelControl.Force = true;
            this.elevationChannelControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Y;
            this.elevationChannelControl.Name = "elevationChannelControl";
            this.elevationChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            // 
            // outputArrayChannelControl
            // 
            resources.ApplyResources(this.outputArrayChannelControl, "outputArrayChannelControl");
            this.outputArrayChannelControl.DataSource = null;
            this.outputArrayChannelControl.DefaultValue = "";
            this.outputArrayChannelControl.ErrorProviderBuddy = null;
            this.outputArrayChannelControl.Force = false;
            this.outputArrayChannelControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Y;
            this.outputArrayChannelControl.Name = "outputArrayChannelControl";
            this.outputArrayChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.outputArrayChannelControl.Required = true;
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
            // dataArrayChannelLabel
            // 
            this.dataArrayChannelLabel.BuddyControl = this.dataArrayChannelControl;
            resources.ApplyResources(this.dataArrayChannelLabel, "dataArrayChannelLabel");
            this.dataArrayChannelLabel.Name = "dataArrayChannelLabel";
            // 
            // elevationChannelLabel
            // 
            this.elevationChannelLabel.BuddyControl = this.elevationChannelControl;
            resources.ApplyResources(this.elevationChannelLabel, "elevationChannelLabel");
            this.elevationChannelLabel.Name = "elevationChannelLabel";
            // 
            // outputDepthChannelLabel
            // 
            this.outputDepthChannelLabel.BuddyControl = this.outputArrayChannelControl;
            resources.ApplyResources(this.outputDepthChannelLabel, "outputDepthChannelLabel");
            this.outputDepthChannelLabel.Name = "outputDepthChannelLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "EXTRACT_ARRAY_BASE_PROPERTIES_TO_CHANNEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.dataArrayChannelControl;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ARRAY_CHANNEL";
            stringParameter2.BuddyControl = this.elevationChannelControl;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "ELEVATION_CHANNEL";
            stringParameter3.BuddyControl = this.outputArrayChannelControl;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTPUT_CHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // $this
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.outputDepthChannelLabel);
            this.Controls.Add(this.elevationChannelLabel);
            this.Controls.Add(this.outputArrayChannelControl);
            this.Controls.Add(this.elevationChannelControl);
            this.Controls.Add(this.dataArrayChannelLabel);
            this.Controls.Add(this.dataArrayChannelControl);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Database_ExtractArrayBasePropertiesToChannel";
            this.Name = "ExtractArrayBasePropertiesToChannel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
