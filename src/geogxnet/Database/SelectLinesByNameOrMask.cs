using System;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Dialog to select or deselect database lines by name or mask.
    /// </summary>
    public class SelectLinesByNameOrMask : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Designer class
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl lineLabel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditStringControl lineMask;
        private Ixritra.GX.Controls.ComboBoxControl method;
        private Ixritra.GX.Controls.ComboBoxControl selection;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private CEDB hEDB = null;
        private CDB hDB = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectLinesByNameOrMask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required for GX.NET Design support
        /// </summary>
        public SelectLinesByNameOrMask(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method to dispose all disposable form resources 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (hDB != null)
            {
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called in the form's constructor to initialize the form and controls
        /// </summary>
        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            hEDB = CEDB.Current();
            hDB = hEDB.Lock();

            selection.AddItem(_("Select"), 0);
            selection.AddItem(_("Deselect"), 1);

            method.AddItem(_("Overwrite"), 0);
            method.AddItem(_("Append"), 1);

            ini.RefreshControls();
            base.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Called when the input dialog has to be validated
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool ret = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                ret = false;

            return ret;
        }

        /// <summary>
        /// The main run method, called from IGExtension::Run.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult ret = DialogResult.OK;

            try
            {
                InitializeForm();

                // This code will execute when not in batch mode
                if (CSYS.iInteractive() != 0)
                    ret = ShowDialog();
            }
            catch (System.ApplicationException e)
            {
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    ret = DialogResult.Cancel;
            }
            catch (System.Exception e)
            {
                CSYS.Abort(
                      @"Failure in the """ + Name + @""" GX.NET Form (" + e.Message + ")");
            }

            if (ret == DialogResult.OK)
            {
                // Catch exceptions here to abort or continue as appropriate
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Executed as part of the implementation of the run method above (but after
        /// it closes the dialog).
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            string strMask = lineMask.strGetValue();
            bool bSelect = selection.strGetValue().Equals(TranslateForm._n("0"));
            bool bOverWrite = method.strGetValue().Equals(TranslateForm._n("0"));

            bool bChanged = false;

            CSYS.Progress(1);
            CSYS.ProgName(_("Selecting lines"), 1);

            using (CLST lst = CLST.Create(80))
            {
                hDB.LineLST(lst);

                string name = string.Empty;
                int symb = -1;

                int l = lst.iSize();
                for (int i = 0; i < l; i++)
                {
                    CSYS.ProgUpdateL(i, l);

                    if (CSYS.iCheckStop() == 1)
                        CSYS.Cancel();

                    lst.GtSymbItem(i, ref name, ref symb);

                    int selected = hDB.iGetLineSelection(symb);
                    int newSelection = selected;

                    if (CSTR.iStriMask(strMask, name) == 1)
                    {
                        newSelection = bSelect ? 0 : 1;
                    }
                    else if (bOverWrite)
                    {
                        newSelection = bSelect ? 1 : 0;
                    }

                    if (selected != newSelection)
                    {
                        hDB.SetLineSelection(symb, newSelection);
                        bChanged = true;
                    }
                }
            }

            CSYS.Progress(0);

            if (CSYS.iInteractive() == 1 && !bChanged)
            {
                MessageBox.Show(_("No lines had their selection status altered"),
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Click the OK Button.  This will validate the entire form from the INI structure
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception exc)
            {
                if (exc.Message.Length > 0)
                    MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The screen layout and initialization is done here.  This code is
        /// automatically generated. Do not edit manually in any way.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectLinesByNameOrMask));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.lineMask = new Ixritra.GX.Controls.EditStringControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.lineLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.method = new Ixritra.GX.Controls.ComboBoxControl();
            this.selection = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineMask
            // 
            this.lineMask.DefaultValue = "";
            this.lineMask.ErrorProviderBuddy = null;
            resources.ApplyResources(this.lineMask, "lineMask");
            this.lineMask.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.lineMask.INIComponent = null;
            this.lineMask.Name = "lineMask";
            this.lineMask.UsePasswordChars = false;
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
            // lineLabel
            // 
            this.lineLabel.BuddyControl = this.lineMask;
            resources.ApplyResources(this.lineLabel, "lineLabel");
            this.lineLabel.Name = "lineLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SELECT_LINES_BY_NAME_OR_MASK";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.lineMask;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "NAME";
            stringParameter2.BuddyControl = this.selection;
            stringParameter2.DefaultValue = "0";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "SELECTION";
            stringParameter3.BuddyControl = this.method;
            stringParameter3.DefaultValue = "0";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "METHOD";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // method
            // 
            this.method.DataSource = null;
            this.method.DefaultValue = "";
            this.method.ErrorProviderBuddy = null;
            resources.ApplyResources(this.method, "method");
            this.method.Force = true;
            this.method.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.method.INIComponent = null;
            this.method.Name = "method";
            this.method.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // selection
            // 
            this.selection.DataSource = null;
            this.selection.DefaultValue = "";
            this.selection.ErrorProviderBuddy = null;
            resources.ApplyResources(this.selection, "selection");
            this.selection.Force = true;
            this.selection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.selection.INIComponent = null;
            this.selection.Name = "selection";
            this.selection.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.method;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.selection;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // SelectLinesByNameOrMask
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.method);
            this.Controls.Add(this.selection);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lineMask);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_selectlinesbynameormask";
            this.Name = "SelectLinesByNameOrMask";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
