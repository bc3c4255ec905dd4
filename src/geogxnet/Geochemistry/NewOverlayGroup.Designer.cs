namespace Ixritra.GX.Geochemistry
{
    partial class NewOverlayGroup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The map locked in InitializeForm is still locked when the dialog was cancelled or
            // the run stopped before Execute unlocked it.
            if (disposing && m_hMAP != null)
            {
                m_hEMAP.UnLock();
                m_hMAP = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOverlayGroup));
            Ixritra.GX.Controls.StringParameter viewParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter groupParameter = new Ixritra.GX.Controls.StringParameter();
            this.cmbView = new Ixritra.GX.Controls.ComboBoxControl();
            this.editStringGroupName = new Ixritra.GX.Controls.EditStringControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.lblView = new Ixritra.GX.Controls.LabelControl();
            this.lblGroupName = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbView
            // 
            resources.ApplyResources(this.cmbView, "cmbView");
            this.cmbView.DataSource = null;
            this.cmbView.DefaultValue = "";
            this.cmbView.ErrorProviderBuddy = null;
            this.cmbView.Force = true;
            this.cmbView.Name = "cmbView";
            this.cmbView.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.cmbView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.cmbView.Required = true;
            // 
            // editStringGroupName
            // 
            resources.ApplyResources(this.editStringGroupName, "editStringGroupName");
            this.editStringGroupName.DefaultValue = "Overlay";
            this.editStringGroupName.ErrorProviderBuddy = null;
            this.editStringGroupName.Name = "editStringGroupName";
            this.editStringGroupName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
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
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblView
            // 
            this.lblView.BuddyControl = this.cmbView;
            resources.ApplyResources(this.lblView, "lblView");
            this.lblView.Name = "lblView";
            // 
            // lblGroupName
            // 
            this.lblGroupName.BuddyControl = this.editStringGroupName;
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.Name = "lblGroupName";
            //
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SEMNEWGROUP";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            // 
            // viewParameter
            // 
            viewParameter.BuddyControl = this.cmbView;
            viewParameter.DefaultValue = "";
            viewParameter.HelpDescription = "(none)";
            viewParameter.Name = "VIEW";
            // 
            // groupParameter
            // 
            groupParameter.BuddyControl = this.editStringGroupName;
            groupParameter.DefaultValue = "Overlay";
            groupParameter.HelpDescription = "(none)";
            groupParameter.Name = "GROUP";
            //
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            viewParameter,
            groupParameter,};
            //
            // NewOverlayGroup
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.editStringGroupName);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.cmbView);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_NewOverlayGroup";
            this.Name = "NewOverlayGroup";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ComboBoxControl cmbView;
        private Ixritra.GX.Controls.LabelControl lblView;
        private Ixritra.GX.Controls.LabelControl lblGroupName;
        private Ixritra.GX.Controls.EditStringControl editStringGroupName;
        private Ixritra.GX.Controls.INI ini;
        protected Ixritra.Desktop.GXNet.CEMAP m_hEMAP;
        protected GeoEngine.Core.GXNet.CMAP m_hMAP;
    }
}
