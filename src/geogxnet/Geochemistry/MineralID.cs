/*
 * Lets the user pick a channel of class MINERAL and a residual value, saves both under the
 * MINERALID settings group, then runs CSEMPLOT.MineralID on the current database. Run and
 * RunWithChannelName lock the database briefly to collect the MINERAL channels into m_hChanLST,
 * then call RunDialog. RunDialog fills the combo boxes in InitializeForm and shows the form only
 * in interactive mode. The OK handler validates the controls and writes them back through ini. If
 * the result stays OK, Execute locks the database again, finds or creates the mineral and residual
 * channels, runs the calculation and releases every lock in a finally block.
 */
namespace Ixritra.GX.Geochemistry
{
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    [Translation("geochemistry", "GX")]
    public class MineralID : BaseForm
    {
        /// <summary>
        /// Handle to the current database editor, set by Run or RunWithChannelName; Execute reuses
        /// it to lock, unlock and load the channel.
        /// </summary>
        protected CEDB m_hEDB;
        /// <summary>
        /// Channels of class MINERAL, or one translated "Mineral" placeholder when there are none,
        /// so it never has size 0 after setup; Execute checks whether its size is 1.
        /// </summary>
        protected CLST m_hChanLST;
        private IContainer components;
        private INI ini;
        private ButtonControl m_btnCancel;
        private ButtonControl m_btnOK;
        private ComboBoxControl m_cmbEditMineralChan;
        private ComboBoxControl m_cmbEditResidual;
        private PanelControl m_panelButtons;
        /// <summary>
        /// Initial selection for the channel combo box, applied in InitializeForm.
        /// </summary>
        private string m_strMineralCh;
        private LabelControl m_lblResidual;

        public MineralID()
        {
            this.InitializeComponent();
        }

        public MineralID(IntPtr pGeo) : base(pGeo)
        {
            this.InitializeComponent();
        }

        [CGXAttribute("")]
        public void Run()
        {
            string strParam = "";
            this.m_hEDB = CEDB.Current();
            CDB hDB = this.m_hEDB.Lock();
            this.m_hChanLST = CLST.Create(0x80);
            hDB.ClassChanLST(this.m_hChanLST, "MINERAL");
            // With no MINERAL-class channel present, a placeholder name is added so the combo box
            // has an entry; Execute creates that channel if it is still missing.
            if (this.m_hChanLST.iSize() == 0)
            {
                this.m_hChanLST.AddItem(this.@_("Mineral"), this.@_("Mineral"));
            }
            this.m_hEDB.UnLock();
            // Fallback chain for the preselected channel: the stored MINERALID/CHAN setting, else
            // the first list item, else the translated "Mineral".
            CSYS.GtString("MINERALID", "CHAN", ref strParam);
            if ((strParam.Length == 0) && (this.m_hChanLST.iSize() > 0))
            {
                this.m_hChanLST.GtItem(0, 0, ref strParam);
            }
            if (strParam.Length == 0)
            {
                strParam = this.@_("Mineral");
            }
            this.m_strMineralCh = strParam;
            this.RunDialog();
        }

        /// <summary>
        /// Same setup as Run, but the caller's channel name is preselected and the stored CHAN
        /// setting is not read.
        /// </summary>
        public void RunWithChannelName(string strMineralCh)
        {
            this.m_strMineralCh = strMineralCh;
            this.m_hEDB = CEDB.Current();
            CDB hDB = this.m_hEDB.Lock();
            this.m_hChanLST = CLST.Create(0x80);
            hDB.ClassChanLST(this.m_hChanLST, "MINERAL");
            if (this.m_hChanLST.iSize() == 0)
            {
                this.m_hChanLST.AddItem(this.@_("Mineral"), this.@_("Mineral"));
            }
            this.m_hEDB.UnLock();
            this.RunDialog();
        }

        /// <summary>
        /// Returns false exactly when base validation fails; Execute calls it with
        /// bUseErrorProvider false so that failures arrive as text in strINIError.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
            }
            return valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.InitializeForm();
            this.m_cmbEditMineralChan.Init(this.m_hChanLST, 0);
            this.m_cmbEditMineralChan.SetValue(this.m_strMineralCh);
            // Fixed residual choices from 5 to 35 in steps of 5; the designer sets "25" as the
            // default.
            this.m_cmbEditResidual.AddItem("5", "");
            this.m_cmbEditResidual.AddItem("10", "");
            this.m_cmbEditResidual.AddItem("15", "");
            this.m_cmbEditResidual.AddItem("20", "");
            this.m_cmbEditResidual.AddItem("25", "");
            this.m_cmbEditResidual.AddItem("30", "");
            this.m_cmbEditResidual.AddItem("35", "");
            base.EndGrowFormDuringTranslation();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.Geochemistry.MineralID));
            Ixritra.GX.Controls.LabelControl m_lblChannel = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.m_cmbEditMineralChan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbEditResidual = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblResidual = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblChannel
            // 
            resources.ApplyResources(m_lblChannel, "m_lblChannel");
            m_lblChannel.BuddyControl = this.m_cmbEditMineralChan;
            m_lblChannel.Name = "m_lblChannel";
            // 
            // m_cmbEditMineralChan
            // 
            resources.ApplyResources(this.m_cmbEditMineralChan, "m_cmbEditMineralChan");
            this.m_cmbEditMineralChan.DataSource = null;
            this.m_cmbEditMineralChan.DefaultValue = "Mineral";
            this.m_cmbEditMineralChan.ErrorProviderBuddy = null;
            this.m_cmbEditMineralChan.Force = true;
            this.m_cmbEditMineralChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AlwaysGrow;
            this.m_cmbEditMineralChan.Name = "m_cmbEditMineralChan";
            this.m_cmbEditMineralChan.Required = true;
            this.m_cmbEditMineralChan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_cmbEditResidual
            // 
            resources.ApplyResources(this.m_cmbEditResidual, "m_cmbEditResidual");
            this.m_cmbEditResidual.DataSource = null;
            this.m_cmbEditResidual.DefaultValue = "25";
            this.m_cmbEditResidual.ErrorProviderBuddy = null;
            this.m_cmbEditResidual.Force = false;
            this.m_cmbEditResidual.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AlwaysGrow;
            this.m_cmbEditResidual.Name = "m_cmbEditResidual";
            this.m_cmbEditResidual.Required = true;
            this.m_cmbEditResidual.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 0x17);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 0x17);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 0x17);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 0x17);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblResidual
            // 
            resources.ApplyResources(this.m_lblResidual, "m_lblResidual");
            this.m_lblResidual.BuddyControl = this.m_cmbEditResidual;
            this.m_lblResidual.Name = "m_lblResidual";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MINERALID";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_cmbEditMineralChan;
            stringParameter1.DefaultValue = "Mineral";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "CHAN";
            stringParameter2.BuddyControl = this.m_cmbEditResidual;
            stringParameter2.DefaultValue = "25";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "RESIDUAL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] { stringParameter1, stringParameter2 };
            // 
            // $this
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_lblResidual);
            this.Controls.Add(m_lblChannel);
            this.Controls.Add(this.m_cmbEditResidual);
            this.Controls.Add(this.m_cmbEditMineralChan);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_MineralID";
            this.Name = "MineralID";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            string str;
            try
            {
                // Setting DialogResult to None keeps the form open even though the OK button
                // carries DialogResult.OK.
                if (!base.bValidateDialog())
                {
                    base.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    str = exception.Message;
                    MessageBox.Show(str, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After showing any non-empty message, the pending GX error is cleared and the
                // form stays open for correction.
                CSYS.iClearErrAP();
                base.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void RunDialog()
        {
            // Starts as OK so that a non-interactive run, which never shows the form, goes
            // straight on to Execute.
            DialogResult cancel = DialogResult.OK;
            try
            {
                this.InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    cancel = base.ShowDialog();
                }
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with a message aborts with that text; an empty message
                // counts as a silent cancel.
                if (exception.Message.Length > 0)
                {
                    CSYS.Abort(exception.Message);
                }
                else
                {
                    cancel = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                CSYS.Abort(base.CreateGXFailureMessage(exception.Message));
            }
            if (cancel == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exception)
                {
                    if (exception.Message.Length > 0)
                    {
                        CSYS.Abort(exception.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strINIError = string.Empty;
            // Validation runs again here because non-interactive runs never reach the OK handler.
            if (!this.bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }
            string strChanMin = "";
            string strSymbolName = Ixritra.GX.Controls.Helpers.TranslateForm._n("MineralResidual");
            int iMinSym = -1;
            int iResSym = -1;
            CDB hDB = null;
            try
            {
                strChanMin = this.m_cmbEditMineralChan.strGetName();
                if (strChanMin.Length == 0)
                {
                    strChanMin = this.@_("Mineral");
                }
                double realValue;
                // Parsed with the invariant culture: "15" gives 15.0, while unparsable text such
                // as "abc" falls back to 25.0.
                if (!double.TryParse(this.m_cmbEditResidual.strGetName(), NumberStyles.Any, CultureInfo.InvariantCulture, out realValue))
                {
                    realValue = 25.0;
                }
                hDB = this.m_hEDB.Lock();
                iMinSym = hDB.FindChan(strChanMin);
                if (iMinSym == -1)
                {
                    // A missing mineral channel is created and linked to the translated "Semplot"
                    // class before it is locked and classed as MINERAL.
                    iMinSym = hDB.CreateSymb(strChanMin, 2, 0, -16);
                    hDB.AssociateClass(iMinSym, Ixritra.GX.Controls.Helpers.TranslateForm._n("Semplot"));
                }
                hDB.LockSymb(iMinSym, 1, -1);
                hDB.SetChanClass(iMinSym, "MINERAL");
                // The chosen channel is stored as the SEMPLOT MINERAL_CHANNEL setting only when
                // the list holds exactly one entry.
                if (this.m_hChanLST.iSize() == 1)
                {
                    CSYS.SetString("SEMPLOT", "MINERAL_CHANNEL", strChanMin);
                }
                // The residual output channel uses the translated "MineralResidual" name and is
                // created the same way when it is absent.
                iResSym = hDB.FindChan(strSymbolName);
                if (iResSym == -1)
                {
                    iResSym = hDB.CreateSymb(strSymbolName, 2, 0, 5);
                    hDB.AssociateClass(iResSym, Ixritra.GX.Controls.Helpers.TranslateForm._n("Semplot"));
                }
                hDB.LockSymb(iResSym, 1, -1);
                // Progress is switched on around the calculation; if MineralID throws, Progress(0)
                // is skipped.
                CSYS.Progress(1);
                CSEMPLOT.MineralID(hDB, realValue, iMinSym, iResSym);
                CSYS.Progress(0);
            }
            finally
            {
                // Only symbols that were found or created (not -1) are unlocked, and the database
                // is unlocked only if Lock returned a handle.
                if (hDB != null)
                {
                    if (iMinSym != -1)
                    {
                        hDB.UnLockSymb(iMinSym);
                    }
                    if (iResSym != -1)
                    {
                        hDB.UnLockSymb(iResSym);
                    }
                    this.m_hEDB.UnLock();
                }
                // The mineral channel is loaded into the editor even after a failure, as long as a
                // name was resolved.
                if (strChanMin.Length > 0)
                {
                    this.m_hEDB.LoadChan(strChanMin);
                }
            }
        }
    }
}
