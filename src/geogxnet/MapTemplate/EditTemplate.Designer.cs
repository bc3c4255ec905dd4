namespace Ixritra.GX.MapTemplate
{
    using System.Windows.Forms;

    using Ixritra.GX.Controls;

    public partial class EditTemplate : BaseForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTemplate));
            this.m_butCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_tbName = new Ixritra.GX.Controls.EditStringControl();
            this.m_tbDescription = new Ixritra.GX.Controls.EditStringControl();
            this.label1 = new Ixritra.GX.Controls.LabelControl();
            this.label2 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_butCancel
            // 
            resources.ApplyResources(this.m_butCancel, "m_butCancel");
            this.m_butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_butCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.Name = "m_butCancel";
            this.m_butCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.UseVisualStyleBackColor = true;
            // 
            // m_butOK
            // 
            resources.ApplyResources(this.m_butOK, "m_butOK");
            this.m_butOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_butOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.Name = "m_butOK";
            this.m_butOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.UseVisualStyleBackColor = true;
            // 
            // m_tbName
            // 
            resources.ApplyResources(this.m_tbName, "m_tbName");
            this.m_tbName.DefaultValue = "Value";
            this.m_tbName.ErrorProviderBuddy = null;
            this.m_tbName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Required = false;
            // 
            // m_tbDescription
            // 
            resources.ApplyResources(this.m_tbDescription, "m_tbDescription");
            this.m_tbDescription.DefaultValue = "Value";
            this.m_tbDescription.ErrorProviderBuddy = null;
            this.m_tbDescription.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.m_tbDescription.Name = "m_tbDescription";
            this.m_tbDescription.Required = false;
            // 
            // label1
            // 
            this.label1.BuddyControl = this.m_tbName;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BuddyControl = this.m_tbDescription;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.m_butOK);
            this.panelControl1.Controls.Add(this.m_butCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // EditTemplate
            // 
            this.AcceptButton = this.m_butOK;
            this.CancelButton = this.m_butCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_tbDescription);
            this.Controls.Add(this.m_tbName);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_EDITTEMPLATE";
            this.Name = "EditTemplate";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
