using Ixritra.GX.Controls;
namespace Ixritra.GX.GridUtils
{
    partial class SectionVerticalExaggeration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionVerticalExaggeration));
            this.verticalExaggeration = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.gridFile = new Ixritra.GX.Controls.EditStringControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // verticalExaggeration
            // 
            resources.ApplyResources(this.verticalExaggeration, "verticalExaggeration");
            this.verticalExaggeration.BitmapButton = true;
            this.verticalExaggeration.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.verticalExaggeration.ErrorProviderBuddy = null;
            this.verticalExaggeration.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.verticalExaggeration.MaximumLength = 32767;
            this.verticalExaggeration.MinimumValue = 0D;
            this.verticalExaggeration.MinimumValueInclusive = false;
            this.verticalExaggeration.Name = "verticalExaggeration";
            this.verticalExaggeration.Value = -1E+32D;
            this.verticalExaggeration.BtnClick += new System.EventHandler(this.verticalExaggeration_BtnClick);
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
            this.labelControl1.BuddyControl = this.verticalExaggeration;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // gridFile
            // 
            this.gridFile.DefaultValue = "";
            this.gridFile.ErrorProviderBuddy = null;
            resources.ApplyResources(this.gridFile, "gridFile");
            this.gridFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.gridFile.Name = "gridFile";
            this.gridFile.ReadOnly = true;
            this.gridFile.UsePasswordChars = false;
            // 
            // SectionVerticalExaggeration
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.gridFile);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.verticalExaggeration);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_SectionVerticalExaggeration";
            this.Name = "SectionVerticalExaggeration";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private EditRealControl verticalExaggeration;
        private LabelControl labelControl1;
        private EditStringControl gridFile;
        private LabelControl labelControl2;

    }
}
