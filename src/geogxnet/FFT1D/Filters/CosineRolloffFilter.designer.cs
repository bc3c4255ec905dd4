namespace Ixritra.GX.FFT1D.Filters
{
    partial class CosineRolloffFilter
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Ixritra.GX.FFT1D.Filters.CosineRolloffFilter));
            this.CosineRolloffGroup = new global::Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl4 = new global::Ixritra.GX.Controls.LabelControl();
            this.cosineDegreeControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.passBandControl = new global::Ixritra.GX.Controls.ComboBoxControl();
            this.labelControl3 = new global::Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new global::Ixritra.GX.Controls.LabelControl();
            this.endRolloffWavelengthControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new global::Ixritra.GX.Controls.LabelControl();
            this.startRolloffWavelengthControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.CosineRolloffGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // CosineRolloffGroup
            //
            this.CosineRolloffGroup.Controls.Add(this.labelControl4);
            this.CosineRolloffGroup.Controls.Add(this.cosineDegreeControl);
            this.CosineRolloffGroup.Controls.Add(this.passBandControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl3);
            this.CosineRolloffGroup.Controls.Add(this.labelControl2);
            this.CosineRolloffGroup.Controls.Add(this.endRolloffWavelengthControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl1);
            this.CosineRolloffGroup.Controls.Add(this.startRolloffWavelengthControl);
            resources.ApplyResources(this.CosineRolloffGroup, "CosineRolloffGroup");
            this.CosineRolloffGroup.Name = "CosineRolloffGroup";
            this.CosineRolloffGroup.TabStop = false;
            //
            // labelControl4
            //
            this.labelControl4.BuddyControl = this.cosineDegreeControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            //
            // cosineDegreeControl
            //
            resources.ApplyResources(this.cosineDegreeControl, "cosineDegreeControl");
            this.cosineDegreeControl.ErrorProviderBuddy = null;
            this.cosineDegreeControl.INIComponent = null;
            this.cosineDegreeControl.MaximumLength = 32767;
            this.cosineDegreeControl.MinimumValue = 0D;
            this.cosineDegreeControl.Name = "cosineDegreeControl";
            this.cosineDegreeControl.Value = -1E+32D;
            //
            // passBandControl
            //
            resources.ApplyResources(this.passBandControl, "passBandControl");
            this.passBandControl.DataSource = null;
            this.passBandControl.DefaultValue = "";
            this.passBandControl.ErrorProviderBuddy = null;
            this.passBandControl.Force = true;
            this.passBandControl.INIComponent = null;
            this.passBandControl.Name = "passBandControl";
            this.passBandControl.NameOrAlias = global::Ixritra.GX.Controls.ListItemEnum.Name;
            this.passBandControl.Required = true;
            //
            // labelControl3
            //
            this.labelControl3.BuddyControl = this.passBandControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            //
            // labelControl2
            //
            this.labelControl2.BuddyControl = this.endRolloffWavelengthControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            //
            // endRolloffWavelengthControl
            //
            resources.ApplyResources(this.endRolloffWavelengthControl, "endRolloffWavelengthControl");
            this.endRolloffWavelengthControl.ErrorProviderBuddy = null;
            this.endRolloffWavelengthControl.INIComponent = null;
            this.endRolloffWavelengthControl.MaximumLength = 32767;
            this.endRolloffWavelengthControl.MinimumValue = 0D;
            this.endRolloffWavelengthControl.Name = "endRolloffWavelengthControl";
            this.endRolloffWavelengthControl.Value = -1E+32D;
            //
            // labelControl1
            //
            this.labelControl1.BuddyControl = this.startRolloffWavelengthControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            //
            // startRolloffWavelengthControl
            //
            resources.ApplyResources(this.startRolloffWavelengthControl, "startRolloffWavelengthControl");
            this.startRolloffWavelengthControl.ErrorProviderBuddy = null;
            this.startRolloffWavelengthControl.INIComponent = null;
            this.startRolloffWavelengthControl.MaximumLength = 32767;
            this.startRolloffWavelengthControl.MinimumValue = 0D;
            this.startRolloffWavelengthControl.MinimumValueInclusive = false;
            this.startRolloffWavelengthControl.Name = "startRolloffWavelengthControl";
            this.startRolloffWavelengthControl.Value = -1E+32D;
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CosineRolloffGroup);
            this.Name = "CosineRolloffFilter";
            this.CosineRolloffGroup.ResumeLayout(false);
            this.CosineRolloffGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private global::Ixritra.GX.Controls.GroupBoxControl CosineRolloffGroup;
        private global::Ixritra.GX.Controls.ComboBoxControl passBandControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl3;
        private global::Ixritra.GX.Controls.LabelControl labelControl2;
        private global::Ixritra.GX.Controls.EditRealControl endRolloffWavelengthControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl1;
        private global::Ixritra.GX.Controls.EditRealControl startRolloffWavelengthControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl4;
        private global::Ixritra.GX.Controls.EditRealControl cosineDegreeControl;
    }
}
