using System;
using System.Drawing;
using Ixritra.GX.Controls;

namespace Ixritra.PELNELIA.GX
{
    partial class AddBingLayerToMap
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddBingLayerToMap));
            Ixritra.GX.Controls.StringParameter stringParameter9 = new Ixritra.GX.Controls.StringParameter();
            this.comboBoxControlLayerType = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControlLayerType = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxControlLayerType
            // 
            resources.ApplyResources(this.comboBoxControlLayerType, "comboBoxControlLayerType");
            this.comboBoxControlLayerType.DataSource = null;
            this.comboBoxControlLayerType.DefaultValue = "";
            this.comboBoxControlLayerType.ErrorProviderBuddy = null;
            this.comboBoxControlLayerType.Force = true;
            this.comboBoxControlLayerType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.comboBoxControlLayerType.Name = "comboBoxControlLayerType";
            this.comboBoxControlLayerType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlLayerType.Required = true;
            // 
            // labelControlLayerType
            // 
            this.labelControlLayerType.BuddyControl = this.comboBoxControlLayerType;
            resources.ApplyResources(this.labelControlLayerType, "labelControlLayerType");
            this.labelControlLayerType.Name = "labelControlLayerType";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ADD_BING_IMAGERY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter9.BuddyControl = this.comboBoxControlLayerType;
            stringParameter9.DefaultValue = "0";
            stringParameter9.HelpDescription = "(none)";
            stringParameter9.Name = "LAYER";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter9};
            // 
            // AddBingLayerToMap
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlLayerType);
            this.Controls.Add(this.comboBoxControlLayerType);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GetData_AddBingLayerToMap";
            this.Name = "AddBingLayerToMap";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControlLayerType;
        private ComboBoxControl comboBoxControlLayerType;
        private INI ini;
    }
}
