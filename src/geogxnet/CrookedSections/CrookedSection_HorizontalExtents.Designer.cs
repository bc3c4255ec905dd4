namespace Ixritra.GX.CrookedSections
{
    partial class CrookedSection_HorizontalExtents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrookedSection_HorizontalExtents));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWindowLength = new Ixritra.GX.Controls.InfoLabel();
            this.editRealControlEndPoint = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.editRealControlStartPoint = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLineLength = new Ixritra.GX.Controls.InfoLabel();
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
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.labelControlWindowLength;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControlWindowLength
            // 
            resources.ApplyResources(this.labelControlWindowLength, "labelControlWindowLength");
            this.labelControlWindowLength.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotUseWithThisControl;
            this.labelControlWindowLength.Name = "labelControlWindowLength";
            // 
            // editRealControlEndPoint
            // 
            resources.ApplyResources(this.editRealControlEndPoint, "editRealControlEndPoint");
            this.editRealControlEndPoint.BitmapButton = true;
            this.editRealControlEndPoint.ButtonImage = ((System.Drawing.Image)(Ixritra.GX.Properties.Resources.calculator2));
            this.editRealControlEndPoint.DefaultValue = -1E+32;
            this.editRealControlEndPoint.ErrorProviderBuddy = null;
            this.editRealControlEndPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeft;
            this.editRealControlEndPoint.MaximumLength = 32767;
            this.editRealControlEndPoint.MaximumValue = -1E+32;
            this.editRealControlEndPoint.MinimumValue = 0.0;
            this.editRealControlEndPoint.MinimumValueInclusive = false;
            this.editRealControlEndPoint.Name = "editRealControlEndPoint";
            this.editRealControlEndPoint.BtnClick += new System.EventHandler(this.editRealControlEndPoint_BtnClick);
            this.editRealControlEndPoint.TextBoxLeave += new System.EventHandler(this.editRealControlEndPoint_TextBoxLeave);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.editRealControlEndPoint;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // editRealControlStartPoint
            // 
            resources.ApplyResources(this.editRealControlStartPoint, "editRealControlStartPoint");
            this.editRealControlStartPoint.BitmapButton = true;
            this.editRealControlStartPoint.ButtonImage = ((System.Drawing.Image)(Ixritra.GX.Properties.Resources.calculator2));
            this.editRealControlStartPoint.DefaultValue = 0;
            this.editRealControlStartPoint.ErrorProviderBuddy = null;
            this.editRealControlStartPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeft;
            this.editRealControlStartPoint.MaximumLength = 32767;
            this.editRealControlStartPoint.MaximumValue = -1E+32;
            this.editRealControlStartPoint.MaximumValueInclusive = false;
            this.editRealControlStartPoint.MinimumValue = 0.0;
            this.editRealControlStartPoint.Name = "editRealControlStartPoint";
            this.editRealControlStartPoint.BtnClick += new System.EventHandler(this.editRealControlStartPoint_BtnClick);
            this.editRealControlStartPoint.TextBoxLeave += new System.EventHandler(this.editRealControlStartPoint_TextBoxLeave);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.editRealControlStartPoint;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.labelControlLineLength;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControlLineLength
            // 
            resources.ApplyResources(this.labelControlLineLength, "labelControlLineLength");
            this.labelControlLineLength.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotUseWithThisControl;
            this.labelControlLineLength.Name = "labelControlLineLength";
            // 
            // CrookedSection_HorizontalExtents
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlWindowLength);
            this.Controls.Add(this.labelControlLineLength);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.editRealControlEndPoint);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.editRealControlStartPoint);
            this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_HorizontalExtent";
            this.Name = "CrookedSection_HorizontalExtents";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Data

        /// <summary>
        /// Length of the section.
        /// </summary>
        private double sectionLength;

        #endregion

        #region Private Form Controls
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.EditRealControl editRealControlEndPoint;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl editRealControlStartPoint;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.InfoLabel labelControlWindowLength;
        private Ixritra.GX.Controls.InfoLabel labelControlLineLength; 
        #endregion
    }
}
