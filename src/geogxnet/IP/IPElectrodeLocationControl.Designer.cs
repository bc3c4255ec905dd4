namespace Ixritra.GX.IP
{
    partial class IPElectrodeLocationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPElectrodeLocationControl));
            this.zChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.lTransmitter1Z = new Ixritra.GX.Controls.LabelControl();
            this.yChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.lTransmitter1Y = new Ixritra.GX.Controls.LabelControl();
            this.xChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.lTransmitter1X = new Ixritra.GX.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // zChannel
            // 
            resources.ApplyResources(this.zChannel, "zChannel");
            this.zChannel.DataSource = null;
            this.zChannel.DefaultValue = "";
            this.zChannel.ErrorProviderBuddy = null;
            this.zChannel.Force = true;
            this.zChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Anchor;
            this.zChannel.INIComponent = null;
            this.zChannel.Name = "zChannel";
            this.zChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // lTransmitter1Z
            // 
            this.lTransmitter1Z.BuddyControl = this.zChannel;
            resources.ApplyResources(this.lTransmitter1Z, "lTransmitter1Z");
            this.lTransmitter1Z.Name = "lTransmitter1Z";
            // 
            // yChannel
            // 
            resources.ApplyResources(this.yChannel, "yChannel");
            this.yChannel.DataSource = null;
            this.yChannel.DefaultValue = "";
            this.yChannel.ErrorProviderBuddy = null;
            this.yChannel.Force = true;
            this.yChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Anchor;
            this.yChannel.INIComponent = null;
            this.yChannel.Name = "yChannel";
            this.yChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.yChannel.Required = true;
            // 
            // lTransmitter1Y
            // 
            this.lTransmitter1Y.BuddyControl = this.yChannel;
            resources.ApplyResources(this.lTransmitter1Y, "lTransmitter1Y");
            this.lTransmitter1Y.Name = "lTransmitter1Y";
            // 
            // xChannel
            // 
            resources.ApplyResources(this.xChannel, "xChannel");
            this.xChannel.DataSource = null;
            this.xChannel.DefaultValue = "";
            this.xChannel.ErrorProviderBuddy = null;
            this.xChannel.Force = true;
            this.xChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Anchor;
            this.xChannel.INIComponent = null;
            this.xChannel.Name = "xChannel";
            this.xChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.xChannel.Required = true;
            // 
            // lTransmitter1X
            // 
            this.lTransmitter1X.BuddyControl = this.xChannel;
            resources.ApplyResources(this.lTransmitter1X, "lTransmitter1X");
            this.lTransmitter1X.Name = "lTransmitter1X";
            // 
            // IPElectrodeLocationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.xChannel);
            this.Controls.Add(this.lTransmitter1X);
            this.Controls.Add(this.yChannel);
            this.Controls.Add(this.lTransmitter1Y);
            this.Controls.Add(this.zChannel);
            this.Controls.Add(this.lTransmitter1Z);
            this.Name = "IPElectrodeLocationControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.ComboBoxControl zChannel;
        private Ixritra.GX.Controls.LabelControl lTransmitter1Z;
        private Ixritra.GX.Controls.ComboBoxControl yChannel;
        private Ixritra.GX.Controls.LabelControl lTransmitter1Y;
        private Ixritra.GX.Controls.ComboBoxControl xChannel;
        private Ixritra.GX.Controls.LabelControl lTransmitter1X;
    }
}
