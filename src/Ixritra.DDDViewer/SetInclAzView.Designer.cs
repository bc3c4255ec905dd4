using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    public partial class SetInclAzView : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetInclAzView));
            Ixritra.GX.Controls.RealParameter Inclination = new RealParameter();
            Ixritra.GX.Controls.RealParameter Azimuth = new RealParameter();
            this.editInclination = new Ixritra.GX.Controls.EditRealControl();
            this.editAzimuth = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelAzimuth = new Ixritra.GX.Controls.LabelControl();
            this.labelInclination = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editInclination
            // 
            resources.ApplyResources(this.editInclination, "editInclination");
            this.editInclination.ButtonImage = null;
            this.editInclination.DefaultValue = -1E+32;
            this.editInclination.ErrorProviderBuddy = null;
            this.editInclination.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParentAnchorFamilyByGrowth;
            this.editInclination.MaximumLength = 32767;
            this.editInclination.MaximumValue = 180;
            this.editInclination.MinimumValue = -180;
            this.editInclination.Name = "editInclination";
            this.editInclination.Units = "";
            // 
            // editAzimuth
            // 
            resources.ApplyResources(this.editAzimuth, "editAzimuth");
            this.editAzimuth.ButtonImage = null;
            this.editAzimuth.DefaultValue = -1E+32;
            this.editAzimuth.ErrorProviderBuddy = null;
            this.editAzimuth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParentAnchorFamilyByGrowth;
            this.editAzimuth.MaximumLength = 32767;
            this.editAzimuth.MaximumValue = 360;
            this.editAzimuth.MinimumValue = 0;
            this.editAzimuth.Name = "editAzimuth";
            this.editAzimuth.Units = "";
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
            this.ini.GroupName = "SET_INCL_AZ";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            Inclination.BuddyControl = this.editInclination;
            Inclination.DefaultValue = 0D;
            Inclination.HelpDescription = "(none)";
            Inclination.Name = "INCLINATION";
            Azimuth.BuddyControl = this.editAzimuth;
            Azimuth.DefaultValue = 0D;
            Azimuth.HelpDescription = "(none)";
            Azimuth.Name = "AZIMUTH";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        Inclination,
        Azimuth};
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // labelAzimuth
            // 
            this.labelAzimuth.BuddyControl = this.editAzimuth;
            resources.ApplyResources(this.labelAzimuth, "labelAzimuth");
            this.labelAzimuth.Name = "labelAzimuth";
            // 
            // labelInclination
            // 
            this.labelInclination.BuddyControl = this.editInclination;
            resources.ApplyResources(this.labelInclination, "labelInclination");
            this.labelInclination.Name = "labelInclination";
            // 
            // SetInclAzView
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelInclination);
            this.Controls.Add(this.labelAzimuth);
            this.Controls.Add(this.editAzimuth);
            this.Controls.Add(this.editInclination);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "SetInclAzView";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.EditRealControl editInclination;
        private Ixritra.GX.Controls.EditRealControl editAzimuth;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl labelInclination;
        private Ixritra.GX.Controls.LabelControl labelAzimuth;
    }
}
