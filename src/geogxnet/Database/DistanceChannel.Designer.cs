using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database
{
    public partial class DistanceChannel : BaseForm
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistanceChannel));
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter18 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter19 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter20 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter21 = new Ixritra.GX.Controls.StringParameter();
            this.maintainLineDirection = new Ixritra.GX.Controls.RadioButtonControl();
            this.xChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.yChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.zChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.outChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.xChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.yChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.zChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.useCartesianCoordinateSystem = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // maintainLineDirection
            // 
            resources.ApplyResources(this.maintainLineDirection, "maintainLineDirection");
            this.maintainLineDirection.Checked = true;
            this.maintainLineDirection.EnumValue = 0;
            this.maintainLineDirection.ErrorProviderBuddy = null;
            this.maintainLineDirection.Name = "maintainLineDirection";
            this.maintainLineDirection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.maintainLineDirection.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // xChannel
            // 
            resources.ApplyResources(this.xChannel, "xChannel");
            this.xChannel.DataSource = null;
            this.xChannel.DefaultValue = "";
            this.xChannel.ErrorProviderBuddy = null;
            this.xChannel.Force = true;
            this.xChannel.Name = "xChannel";
            this.xChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.xChannel.Required = true;
            // 
            // yChannel
            // 
            resources.ApplyResources(this.yChannel, "yChannel");
            this.yChannel.DataSource = null;
            this.yChannel.DefaultValue = "";
            this.yChannel.ErrorProviderBuddy = null;
            this.yChannel.Force = true;
            this.yChannel.Name = "yChannel";
            this.yChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.yChannel.Required = true;
            // 
            // zChannel
            // 
            resources.ApplyResources(this.zChannel, "zChannel");
            this.zChannel.DataSource = null;
            this.zChannel.DefaultValue = "";
            this.zChannel.ErrorProviderBuddy = null;
            this.zChannel.Force = true;
            this.zChannel.Name = "zChannel";
            this.zChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // outChannel
            // 
            resources.ApplyResources(this.outChannel, "outChannel");
            this.outChannel.DataSource = null;
            this.outChannel.DefaultValue = "";
            this.outChannel.ErrorProviderBuddy = null;
            this.outChannel.Force = false;
            this.outChannel.Name = "outChannel";
            this.outChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.outChannel.Required = true;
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
            // xChannelLabel
            // 
            this.xChannelLabel.BuddyControl = this.xChannel;
            resources.ApplyResources(this.xChannelLabel, "xChannelLabel");
            this.xChannelLabel.Name = "xChannelLabel";
            // 
            // yChannelLabel
            // 
            this.yChannelLabel.BuddyControl = this.yChannel;
            resources.ApplyResources(this.yChannelLabel, "yChannelLabel");
            this.yChannelLabel.Name = "yChannelLabel";
            // 
            // zChannelLabel
            // 
            this.zChannelLabel.BuddyControl = this.zChannel;
            resources.ApplyResources(this.zChannelLabel, "zChannelLabel");
            this.zChannelLabel.Name = "zChannelLabel";
            // 
            // useCartesianCoordinateSystem
            // 
            resources.ApplyResources(this.useCartesianCoordinateSystem, "useCartesianCoordinateSystem");
            this.useCartesianCoordinateSystem.EnumValue = 1;
            this.useCartesianCoordinateSystem.ErrorProviderBuddy = null;
            this.useCartesianCoordinateSystem.Name = "useCartesianCoordinateSystem";
            this.useCartesianCoordinateSystem.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.useCartesianCoordinateSystem.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.outChannel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DISTCHAN";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter6.BuddyControl = this.maintainLineDirection;
            intParameter6.DefaultValue = 0;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "USE_CARTESIAN";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter6};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter18.BuddyControl = this.xChannel;
            stringParameter18.DefaultValue = "";
            stringParameter18.HelpDescription = "(none)";
            stringParameter18.Name = "X";
            stringParameter19.BuddyControl = this.yChannel;
            stringParameter19.DefaultValue = "";
            stringParameter19.HelpDescription = "(none)";
            stringParameter19.Name = "Y";
            stringParameter20.BuddyControl = this.zChannel;
            stringParameter20.DefaultValue = "";
            stringParameter20.HelpDescription = "(none)";
            stringParameter20.Name = "Z";
            stringParameter21.BuddyControl = this.outChannel;
            stringParameter21.DefaultValue = "Dist";
            stringParameter21.HelpDescription = "(none)";
            stringParameter21.Name = "OUT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter18,
        stringParameter19,
        stringParameter20,
        stringParameter21};
            // 
            // DistanceChannel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.outChannel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.useCartesianCoordinateSystem);
            this.Controls.Add(this.maintainLineDirection);
            this.Controls.Add(this.zChannel);
            this.Controls.Add(this.zChannelLabel);
            this.Controls.Add(this.yChannel);
            this.Controls.Add(this.yChannelLabel);
            this.Controls.Add(this.xChannel);
            this.Controls.Add(this.xChannelLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_database_distancechannel";
            this.Name = "DistanceChannel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls declaration 

        private RadioButtonControl maintainLineDirection;
        private ComboBoxControl xChannel;
        private ComboBoxControl yChannel;
        private LabelControl yChannelLabel;
        private ComboBoxControl zChannel;
        private LabelControl zChannelLabel;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private System.ComponentModel.IContainer components;
        private LabelControl xChannelLabel;
        private RadioButtonControl useCartesianCoordinateSystem;
        private ComboBoxControl outChannel;
        private LabelControl labelControl1;
        private INI ini;


        /// <summary>
        /// Database locked by form
        /// </summary>
        private CEDB hEDB = null;

        private CDB hDB = null;


        #endregion 
    }
}
