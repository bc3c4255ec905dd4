namespace Ixritra.GX.CrookedSections
{
    partial class CrookedSection_VerticalExtents
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrookedSection_VerticalExtents));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlExtent = new Ixritra.GX.Controls.InfoLabel();
            this.labelControlExt = new Ixritra.GX.Controls.LabelControl();
            this.editRealControlBottomElevation = new Ixritra.GX.Controls.EditRealControl();
            this.labelControlBottomElevation = new Ixritra.GX.Controls.LabelControl();
            this.labelControlRefenceElevation = new Ixritra.GX.Controls.LabelControl();
            this.editRealControlTopElevation = new Ixritra.GX.Controls.EditRealControl();
            this.labelControlDataExtent = new Ixritra.GX.Controls.InfoLabel();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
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
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlExtent
            // 
            resources.ApplyResources(this.labelControlExtent, "labelControlExtent");
            this.labelControlExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotUseWithThisControl;
            this.labelControlExtent.Name = "labelControlExtent";
            // 
            // labelControlExt
            // 
            this.labelControlExt.BuddyControl = this.labelControlExtent;
            resources.ApplyResources(this.labelControlExt, "labelControlExt");
            this.labelControlExt.Name = "labelControlExt";
            // 
            // editRealControlBottomElevation
            // 
            resources.ApplyResources(this.editRealControlBottomElevation, "editRealControlBottomElevation");
            this.editRealControlBottomElevation.BitmapButton = true;
            this.editRealControlBottomElevation.ButtonImage = ((System.Drawing.Image)(Ixritra.GX.Properties.Resources.calculator2));
            this.editRealControlBottomElevation.DefaultValue = -1E+32;
            this.editRealControlBottomElevation.ErrorProviderBuddy = null;
            this.editRealControlBottomElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeft;
            this.editRealControlBottomElevation.MaximumLength = 32767;
            this.editRealControlBottomElevation.MaximumValue = -1E+32;
            this.editRealControlBottomElevation.MinimumValue = -1E+32;
            this.editRealControlBottomElevation.Name = "editRealControlBottomElevation";
            this.editRealControlBottomElevation.BtnClick += new System.EventHandler(this.editRealControlBottomElevation_BtnClick);
            this.editRealControlBottomElevation.TextBoxLeave += new System.EventHandler(this.editRealControlBottomElevation_TextBoxLeave);
            // 
            // labelControlBottomElevation
            // 
            this.labelControlBottomElevation.BuddyControl = this.editRealControlBottomElevation;
            resources.ApplyResources(this.labelControlBottomElevation, "labelControlBottomElevation");
            this.labelControlBottomElevation.Name = "labelControlBottomElevation";
            // 
            // labelControlRefenceElevation
            // 
            this.labelControlRefenceElevation.BuddyControl = this.editRealControlTopElevation;
            resources.ApplyResources(this.labelControlRefenceElevation, "labelControlRefenceElevation");
            this.labelControlRefenceElevation.Name = "labelControlRefenceElevation";
            // 
            // editRealControlTopElevation
            // 
            resources.ApplyResources(this.editRealControlTopElevation, "editRealControlTopElevation");
            this.editRealControlTopElevation.BitmapButton = true;
            this.editRealControlTopElevation.ButtonImage = ((System.Drawing.Image)(Ixritra.GX.Properties.Resources.calculator2));
            this.editRealControlTopElevation.DefaultValue = 0;
            this.editRealControlTopElevation.ErrorProviderBuddy = null;
            this.editRealControlTopElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeft;
            this.editRealControlTopElevation.MaximumLength = 32767;
            this.editRealControlTopElevation.MaximumValue = -1E+32;
            this.editRealControlTopElevation.MinimumValue = -1E+32;
            this.editRealControlTopElevation.Name = "editRealControlTopElevation";
            this.editRealControlTopElevation.BtnClick += new System.EventHandler(this.editRealControlTopElevation_BtnClick);
            this.editRealControlTopElevation.TextBoxLeave += new System.EventHandler(this.editRealControlTopElevation_TextBoxLeave);
            // 
            // labelControlDataExtent
            // 
            resources.ApplyResources(this.labelControlDataExtent, "labelControlDataExtent");
            this.labelControlDataExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotUseWithThisControl;
            this.labelControlDataExtent.Name = "labelControlDataExtent";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.labelControlDataExtent;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // CrookedSection_VerticalExtents
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlExtent);
            this.Controls.Add(this.labelControlDataExtent);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControlExt);
            this.Controls.Add(this.editRealControlBottomElevation);
            this.Controls.Add(this.labelControlBottomElevation);
            this.Controls.Add(this.labelControlRefenceElevation);
            this.Controls.Add(this.editRealControlTopElevation);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_VerticalExtent";
            this.Name = "CrookedSection_VerticalExtents";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Data

        /// <summary>
        /// Maximum elevation.
        /// </summary>
        private double dataMaxElevation;

        /// <summary>
        /// Minimum elevation.
        /// </summary>
        private double dataMinElevation;
        #endregion

        #region Private Form Controls
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;

        private Ixritra.GX.Controls.InfoLabel labelControlExtent;
        private Ixritra.GX.Controls.LabelControl labelControlExt;
        private Ixritra.GX.Controls.EditRealControl editRealControlBottomElevation;
        private Ixritra.GX.Controls.LabelControl labelControlBottomElevation;
        private Ixritra.GX.Controls.LabelControl labelControlRefenceElevation;
        private Ixritra.GX.Controls.EditRealControl editRealControlTopElevation;
        private Ixritra.GX.Controls.InfoLabel labelControlDataExtent;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        #endregion
    }
}
