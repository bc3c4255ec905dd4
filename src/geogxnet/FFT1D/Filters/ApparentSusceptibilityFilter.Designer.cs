namespace Ixritra.GX.FFT1D.Filters {
    partial class ApparentSusceptibilityFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApparentSusceptibilityFilter));
            this.ApparentSusceptibilityGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.lineDirectionControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.amplitudeControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.declinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.inclinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.fieldStrengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.lowPassCutoffControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.depthControl = new Ixritra.GX.Controls.EditRealControl();
            this.ApparentSusceptibilityGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ApparentSusceptibilityGroup
            // 
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl7);
            this.ApparentSusceptibilityGroup.Controls.Add(this.lineDirectionControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl3);
            this.ApparentSusceptibilityGroup.Controls.Add(this.amplitudeControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl5);
            this.ApparentSusceptibilityGroup.Controls.Add(this.declinationControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl6);
            this.ApparentSusceptibilityGroup.Controls.Add(this.inclinationControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl4);
            this.ApparentSusceptibilityGroup.Controls.Add(this.fieldStrengthControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl2);
            this.ApparentSusceptibilityGroup.Controls.Add(this.lowPassCutoffControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl1);
            this.ApparentSusceptibilityGroup.Controls.Add(this.depthControl);
            resources.ApplyResources(this.ApparentSusceptibilityGroup, "ApparentSusceptibilityGroup");
            this.ApparentSusceptibilityGroup.Name = "ApparentSusceptibilityGroup";
            this.ApparentSusceptibilityGroup.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.lineDirectionControl;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // lineDirectionControl
            // 
            resources.ApplyResources(this.lineDirectionControl, "lineDirectionControl");
            this.lineDirectionControl.ErrorProviderBuddy = null;
            this.lineDirectionControl.INIComponent = null;
            this.lineDirectionControl.MaximumLength = 32767;
            this.lineDirectionControl.MaximumValue = 180D;
            this.lineDirectionControl.MinimumValue = -180D;
            this.lineDirectionControl.Name = "lineDirectionControl";
            this.lineDirectionControl.Required = false;
            this.lineDirectionControl.Value = -1E+32D;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.amplitudeControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // amplitudeControl
            // 
            resources.ApplyResources(this.amplitudeControl, "amplitudeControl");
            this.amplitudeControl.ErrorProviderBuddy = null;
            this.amplitudeControl.INIComponent = null;
            this.amplitudeControl.MaximumLength = 32767;
            this.amplitudeControl.MaximumValue = 90D;
            this.amplitudeControl.MinimumValue = -90D;
            this.amplitudeControl.Name = "amplitudeControl";
            this.amplitudeControl.Value = -1E+32D;
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.declinationControl;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // declinationControl
            // 
            resources.ApplyResources(this.declinationControl, "declinationControl");
            this.declinationControl.ErrorProviderBuddy = null;
            this.declinationControl.INIComponent = null;
            this.declinationControl.MaximumLength = 32767;
            this.declinationControl.MaximumValue = 180D;
            this.declinationControl.MinimumValue = -180D;
            this.declinationControl.Name = "declinationControl";
            this.declinationControl.Value = -1E+32D;
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.inclinationControl;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // inclinationControl
            // 
            resources.ApplyResources(this.inclinationControl, "inclinationControl");
            this.inclinationControl.ErrorProviderBuddy = null;
            this.inclinationControl.INIComponent = null;
            this.inclinationControl.MaximumLength = 32767;
            this.inclinationControl.MaximumValue = 90D;
            this.inclinationControl.MinimumValue = -90D;
            this.inclinationControl.Name = "inclinationControl";
            this.inclinationControl.Value = -1E+32D;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.fieldStrengthControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // fieldStrengthControl
            // 
            resources.ApplyResources(this.fieldStrengthControl, "fieldStrengthControl");
            this.fieldStrengthControl.ErrorProviderBuddy = null;
            this.fieldStrengthControl.INIComponent = null;
            this.fieldStrengthControl.MaximumLength = 32767;
            this.fieldStrengthControl.MinimumValue = 0D;
            this.fieldStrengthControl.MinimumValueInclusive = false;
            this.fieldStrengthControl.Name = "fieldStrengthControl";
            this.fieldStrengthControl.Value = -1E+32D;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.lowPassCutoffControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lowPassCutoffControl
            // 
            resources.ApplyResources(this.lowPassCutoffControl, "lowPassCutoffControl");
            this.lowPassCutoffControl.ErrorProviderBuddy = null;
            this.lowPassCutoffControl.INIComponent = null;
            this.lowPassCutoffControl.MaximumLength = 32767;
            this.lowPassCutoffControl.Name = "lowPassCutoffControl";
            this.lowPassCutoffControl.Value = -1E+32D;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.depthControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // depthControl
            // 
            resources.ApplyResources(this.depthControl, "depthControl");
            this.depthControl.ErrorProviderBuddy = null;
            this.depthControl.INIComponent = null;
            this.depthControl.MaximumLength = 32767;
            this.depthControl.Name = "depthControl";
            this.depthControl.Value = -1E+32D;
            // 
            // ApparentSusceptibilityFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ApparentSusceptibilityGroup);
            this.Name = "ApparentSusceptibilityFilter";
            this.ApparentSusceptibilityGroup.ResumeLayout(false);
            this.ApparentSusceptibilityGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixritra.GX.Controls.GroupBoxControl ApparentSusceptibilityGroup;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl lowPassCutoffControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl depthControl;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.EditRealControl fieldStrengthControl;
        private Ixritra.GX.Controls.LabelControl labelControl7;
        private Ixritra.GX.Controls.EditRealControl lineDirectionControl;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl amplitudeControl;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditRealControl declinationControl;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.EditRealControl inclinationControl;
    }
}
