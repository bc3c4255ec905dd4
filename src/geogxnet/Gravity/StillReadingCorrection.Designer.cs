using Ixritra.GX.Controls;
using System;
using System.ComponentModel;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Gravity
{
    [TranslationAttribute("gravity", "GX")]
    public class StillReadingCorrection : BaseForm
    {
        private Ixritra.Desktop.GXNet.CEDB edb;
        private GeoEngine.Core.GXNet.CDB db;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl1;
        private INI ini;
        private ComboBoxControl inputGravityChannel;
        private ComboBoxControl outputGravityChannel;
        private LabelControl labelControl6;
        private LabelControl labelControl4;
        private FileEditControl stillReadingsFile;
        private ComboBoxControl timeChannel;
        private LabelControl labelControl3;
        private ComboBoxControl dateChannel;
        private LabelControl labelControl2;

        public StillReadingCorrection()
        {
            InitializeComponent();
        }

        public StillReadingCorrection(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                if (this.db != null)
                {
                    this.db.UnLockAllSymb();
                    this.edb.UnLock();
                }

                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();

            this.edb = Ixritra.Desktop.GXNet.CEDB.Current();
            this.db = this.edb.Lock();

            PopulateChannelControls();

            if (string.IsNullOrEmpty(this.dateChannel.strGetName())) 
                dateChannel.SetName(Ixritra.GX.Controls.Helpers.TranslateForm._n("Date"));

            if (string.IsNullOrEmpty(this.timeChannel.strGetName()))
                timeChannel.SetName(Ixritra.GX.Controls.Helpers.TranslateForm._n("Time"));

            if (string.IsNullOrEmpty(this.timeChannel.strGetName()))
                timeChannel.SetName(Ixritra.GX.Controls.Helpers.TranslateForm._n("Hour"));


            base.InitializeForm();

            base.EndGrowFormDuringTranslation();
        }
        private void PopulateChannelControls()
        {
            // Get list of channels in database
            using (CLST List = CLST.Create(84))
            {
                this.db.SymbLST(List, (int)geSymbolType.DB_SYMB_CHAN);
                List.Sort(0, 0);

                string lon = string.Empty;
                this.db.IGetXYZChan(0, ref lon);
                int LonIndex = List.iFindItem(0, lon);
                if (LonIndex != -1) List.DelItem(LonIndex);

                this.db.IGetXYZChan(1, ref lon);
                LonIndex = List.iFindItem(0, lon);
                if (LonIndex != -1) List.DelItem(LonIndex);

                this.inputGravityChannel.Init(List, 0);
                this.outputGravityChannel.Init(List, 0);
                this.dateChannel.Init(List, 0);
                this.timeChannel.Init(List, 0);
            }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;


            if (bValid && this.inputGravityChannel.strGetName().Equals(this.outputGravityChannel.strGetName()))
            {
                string message = _("The output gravity channel must be different than the input gravity channel");
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.outputGravityChannel, message);

                strINIError += this.outputGravityChannel.FormatINIErrorString(message);

                bValid = false;
            }

            return bValid;
        }




        [CGXAttribute("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult Result = System.Windows.Forms.DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {   // this is truly interactive, let the user interact

                    Result = ShowDialog();
                }
            }
            catch (ApplicationException appEx)
            {
                if (appEx.Message.Length > 0)
                    CSYS.Abort(appEx.Message);
                else
                    Result = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (Result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        private void Execute()
        {
            string message = string.Empty;
            if (!bValidateDialog(ref message, false))
                CSYS.Abort(message);

            // get parameters
            int inputGravitychan = int.Parse(this.inputGravityChannel.strGetValue());
            int datechan = int.Parse(this.dateChannel.strGetValue());
            int timechan = int.Parse(this.timeChannel.strGetValue());

            int outputGravitychan = this.db.FindChan(this.outputGravityChannel.strGetName());

            if (outputGravitychan == -1)
                outputGravitychan = this.db.CreateSymb(this.outputGravityChannel.strGetName(), (int)geSymbolType.DB_SYMB_CHAN, 1 /*elements*/, 5);


            this.db.LockSymb(inputGravitychan, (int)geSymbolAccess.READ_ACCESS, -1);
            this.db.LockSymb(datechan, (int)geSymbolAccess.READ_ACCESS, -1);
            this.db.LockSymb(timechan, (int)geSymbolAccess.READ_ACCESS, -1);
            this.db.LockSymb(outputGravitychan, (int)geSymbolAccess.WRITE_ACCESS, -1);


            CSYS.Progress(1);

            Ixritra.Desktop.GXNet.CGU.GravityStillReadingCorrection(this.db, inputGravitychan,
                datechan, timechan, this.stillReadingsFile.strFilePath(), outputGravitychan);

            CSYS.Progress(0);

            // cleanup if success
            this.db.UnLockAllSymb();
            this.edb.UnLock();
            this.db = null;

            // load 
            this.edb.LoadChan(this.outputGravityChannel.strGetName());
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult=System.Windows.Forms.DialogResult.None;
                    return;
                }

                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                CSYS.iClearErrAP();

                this.DialogResult=System.Windows.Forms.DialogResult.None;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StillReadingCorrection));
            Ixritra.GX.Controls.StringParameter stillFileParm = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter inputparam = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter outputparam = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter dateparm = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter timparam = new Ixritra.GX.Controls.StringParameter();
            this.stillReadingsFile = new Ixritra.GX.Controls.FileEditControl();
            this.inputGravityChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.outputGravityChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.dateChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.timeChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // stillReadingsFile
            // 
            resources.ApplyResources(this.stillReadingsFile, "stillReadingsFile");
            this.stillReadingsFile.BrowseListItems = null;
            this.stillReadingsFile.ErrorProviderBuddy = null;
            this.stillReadingsFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.csv))};
            this.stillReadingsFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SizeWithForm;
            this.stillReadingsFile.INIComponent = null;
            this.stillReadingsFile.Name = "stillReadingsFile";
            this.stillReadingsFile.RequiredFileExtension = "";
            // 
            // inputGravityChannel
            // 
            resources.ApplyResources(this.inputGravityChannel, "inputGravityChannel");
            this.inputGravityChannel.DataSource = null;
            this.inputGravityChannel.DefaultValue = "";
            this.inputGravityChannel.ErrorProviderBuddy = null;
            this.inputGravityChannel.Force = true;
            this.inputGravityChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SizeWithForm;
            this.inputGravityChannel.INIComponent = null;
            this.inputGravityChannel.Name = "inputGravityChannel";
            this.inputGravityChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.inputGravityChannel.Required = true;
            // 
            // outputGravityChannel
            // 
            resources.ApplyResources(this.outputGravityChannel, "outputGravityChannel");
            this.outputGravityChannel.DataSource = null;
            this.outputGravityChannel.DefaultValue = "";
            this.outputGravityChannel.ErrorProviderBuddy = null;
            this.outputGravityChannel.Force = false;
            this.outputGravityChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SizeWithForm;
            this.outputGravityChannel.INIComponent = null;
            this.outputGravityChannel.Name = "outputGravityChannel";
            this.outputGravityChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.outputGravityChannel.Required = true;
            // 
            // dateChannel
            // 
            resources.ApplyResources(this.dateChannel, "dateChannel");
            this.dateChannel.DataSource = null;
            this.dateChannel.DefaultValue = "";
            this.dateChannel.ErrorProviderBuddy = null;
            this.dateChannel.Force = true;
            this.dateChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SizeWithForm;
            this.dateChannel.INIComponent = null;
            this.dateChannel.Name = "dateChannel";
            this.dateChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.dateChannel.Required = true;
            // 
            // timeChannel
            // 
            resources.ApplyResources(this.timeChannel, "timeChannel");
            this.timeChannel.DataSource = null;
            this.timeChannel.DefaultValue = "";
            this.timeChannel.ErrorProviderBuddy = null;
            this.timeChannel.Force = true;
            this.timeChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SizeWithForm;
            this.timeChannel.INIComponent = null;
            this.timeChannel.Name = "timeChannel";
            this.timeChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.timeChannel.Required = true;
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
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inputGravityChannel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "STILL_READING_CORRECTION";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stillFileParm.BuddyControl = this.stillReadingsFile;
            stillFileParm.DefaultValue = "";
            stillFileParm.HelpDescription = "(none)";
            stillFileParm.Name = "STILL_FILE";
            inputparam.BuddyControl = this.inputGravityChannel;
            inputparam.DefaultValue = "";
            inputparam.HelpDescription = "(none)";
            inputparam.Name = "INPUT";
            outputparam.BuddyControl = this.outputGravityChannel;
            outputparam.DefaultValue = "";
            outputparam.HelpDescription = "(none)";
            outputparam.Name = "OUTPUT";
            dateparm.BuddyControl = this.dateChannel;
            dateparm.DefaultValue = "";
            dateparm.HelpDescription = "(none)";
            dateparm.Name = "DATE";
            timparam.BuddyControl = this.timeChannel;
            timparam.DefaultValue = "";
            timparam.HelpDescription = "(none)";
            timparam.Name = "TIME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stillFileParm,
        inputparam,
        outputparam,
        dateparm,
        timparam};
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.dateChannel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.timeChannel;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.stillReadingsFile;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.outputGravityChannel;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // StillReadingCorrection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.outputGravityChannel);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.stillReadingsFile);
            this.Controls.Add(this.timeChannel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dateChannel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.inputGravityChannel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_gravity_stillreadingcorrection";
            this.Name = "StillReadingCorrection";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
