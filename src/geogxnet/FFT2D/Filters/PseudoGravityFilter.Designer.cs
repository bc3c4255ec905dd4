namespace Ixritra.GX.FFT2D.Filters
{
    partial class PseudoGravityFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PseudoGravityFilter));
            this.PseudoGravityGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.dateLabel = new Ixritra.GX.Controls.LabelControl();
            this.dateControl = new Ixritra.GX.Controls.EditStringControl();
            this.separator1 = new Ixritra.GX.Controls.Separator();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.inclinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.declinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.amplitudeCorrectionInclinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.magnetizationControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.densityContrastControl = new Ixritra.GX.Controls.EditRealControl();
            this.PseudoGravityGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // PseudoGravityGroup
            // 
            this.PseudoGravityGroup.Controls.Add(this.dateLabel);
            this.PseudoGravityGroup.Controls.Add(this.dateControl);
            this.PseudoGravityGroup.Controls.Add(this.separator1);
            this.PseudoGravityGroup.Controls.Add(this.labelControl1);
            this.PseudoGravityGroup.Controls.Add(this.declinationControl);
            this.PseudoGravityGroup.Controls.Add(this.inclinationControl);
            this.PseudoGravityGroup.Controls.Add(this.labelControl2);
            this.PseudoGravityGroup.Controls.Add(this.labelControl5);
            this.PseudoGravityGroup.Controls.Add(this.amplitudeCorrectionInclinationControl);
            this.PseudoGravityGroup.Controls.Add(this.labelControl4);
            this.PseudoGravityGroup.Controls.Add(this.magnetizationControl);
            this.PseudoGravityGroup.Controls.Add(this.labelControl3);
            this.PseudoGravityGroup.Controls.Add(this.densityContrastControl);
            resources.ApplyResources(this.PseudoGravityGroup, "PseudoGravityGroup");
            this.PseudoGravityGroup.Name = "PseudoGravityGroup";
            this.PseudoGravityGroup.TabStop = false;
            // 
            // dateLabel
            // 
            this.dateLabel.BuddyControl = this.dateControl;
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // dateControl
            // 
            resources.ApplyResources(this.dateControl, "dateControl");
            this.dateControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.dateControl.DefaultValue = "";
            this.dateControl.ErrorProviderBuddy = null;
            this.dateControl.Mask = "^\\d{4}[/]\\d{1,2}[/]\\d{1,2}$";
            this.dateControl.Name = "dateControl";
            this.dateControl.Required = false;
            this.dateControl.UsePasswordChars = false;
            this.dateControl.BtnClick += new System.EventHandler(this.dateControl_BtnClick);
            this.dateControl.TextChanged += new System.EventHandler(this.dateControl_TextChanged);
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inclinationControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // inclinationControl
            // 
            resources.ApplyResources(this.inclinationControl, "inclinationControl");
            this.inclinationControl.ErrorProviderBuddy = null;
            this.inclinationControl.MaximumLength = 32767;
            this.inclinationControl.MaximumValue = 90D;
            this.inclinationControl.MinimumValue = -90D;
            this.inclinationControl.Name = "inclinationControl";
            this.inclinationControl.Value = -1E+32D;
            this.inclinationControl.Leave += new System.EventHandler(this.inclinationControl_TextBoxLeave);
            // 
            // declinationControl
            // 
            resources.ApplyResources(this.declinationControl, "declinationControl");
            this.declinationControl.ErrorProviderBuddy = null;
            this.declinationControl.MaximumLength = 32767;
            this.declinationControl.Name = "declinationControl";
            this.declinationControl.Value = -1E+32D;
            this.declinationControl.Leave += new System.EventHandler(this.declinationControl_TextBoxLeave);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.declinationControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.amplitudeCorrectionInclinationControl;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // amplitudeCorrectionInclinationControl
            // 
            resources.ApplyResources(this.amplitudeCorrectionInclinationControl, "amplitudeCorrectionInclinationControl");
            this.amplitudeCorrectionInclinationControl.ErrorProviderBuddy = null;
            this.amplitudeCorrectionInclinationControl.MaximumLength = 32767;
            this.amplitudeCorrectionInclinationControl.MaximumValue = 90D;
            this.amplitudeCorrectionInclinationControl.MinimumValue = -90D;
            this.amplitudeCorrectionInclinationControl.Name = "amplitudeCorrectionInclinationControl";
            this.amplitudeCorrectionInclinationControl.Required = false;
            this.amplitudeCorrectionInclinationControl.Value = -1E+32D;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.magnetizationControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // magnetizationControl
            // 
            resources.ApplyResources(this.magnetizationControl, "magnetizationControl");
            this.magnetizationControl.ErrorProviderBuddy = null;
            this.magnetizationControl.MaximumLength = 32767;
            this.magnetizationControl.MinimumValue = 0D;
            this.magnetizationControl.Name = "magnetizationControl";
            this.magnetizationControl.Value = -1E+32D;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.densityContrastControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // densityContrastControl
            // 
            resources.ApplyResources(this.densityContrastControl, "densityContrastControl");
            this.densityContrastControl.ErrorProviderBuddy = null;
            this.densityContrastControl.MaximumLength = 32767;
            this.densityContrastControl.MinimumValue = 0D;
            this.densityContrastControl.Name = "densityContrastControl";
            this.densityContrastControl.Value = -1E+32D;
            // 
            // PseudoGravityFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PseudoGravityGroup);
            this.Name = "PseudoGravityFilter";
            this.PseudoGravityGroup.ResumeLayout(false);
            this.PseudoGravityGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Ixritra.GX.Controls.GroupBoxControl PseudoGravityGroup;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl densityContrastControl;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditRealControl amplitudeCorrectionInclinationControl;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.EditRealControl magnetizationControl;
        private Ixritra.GX.Controls.Separator separator1;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl inclinationControl;
        private Ixritra.GX.Controls.EditRealControl declinationControl;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl dateLabel;
        private Ixritra.GX.Controls.EditStringControl dateControl;
    }
}
