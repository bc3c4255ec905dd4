namespace Ixritra.GX.FFT2D.Filters
{
    partial class ReduceToMagneticPoleFilter2D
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReduceToMagneticPoleFilter2D));
			this.ReduceMagneticPoleGroup = new Ixritra.GX.Controls.GroupBoxControl();
			this.dateLabel = new Ixritra.GX.Controls.LabelControl();
			this.dateControl = new Ixritra.GX.Controls.EditStringControl();
			this.separator1 = new Ixritra.GX.Controls.Separator();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.inclinationControl = new Ixritra.GX.Controls.EditRealControl();
			this.declinationControl = new Ixritra.GX.Controls.EditRealControl();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.amplitudeCorrectionControl = new Ixritra.GX.Controls.EditRealControl();
			this.ReduceMagneticPoleGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// ReduceMagneticPoleGroup
			// 
			this.ReduceMagneticPoleGroup.Controls.Add(this.dateLabel);
			this.ReduceMagneticPoleGroup.Controls.Add(this.dateControl);
			this.ReduceMagneticPoleGroup.Controls.Add(this.separator1);
			this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl1);
			this.ReduceMagneticPoleGroup.Controls.Add(this.declinationControl);
			this.ReduceMagneticPoleGroup.Controls.Add(this.inclinationControl);
			this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl2);
			this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl3);
			this.ReduceMagneticPoleGroup.Controls.Add(this.amplitudeCorrectionControl);
			resources.ApplyResources(this.ReduceMagneticPoleGroup, "ReduceMagneticPoleGroup");
			this.ReduceMagneticPoleGroup.Name = "ReduceMagneticPoleGroup";
			this.ReduceMagneticPoleGroup.TabStop = false;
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
			// labelControl3
			// 
			this.labelControl3.BuddyControl = this.amplitudeCorrectionControl;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// amplitudeCorrectionControl
			// 
			resources.ApplyResources(this.amplitudeCorrectionControl, "amplitudeCorrectionControl");
			this.amplitudeCorrectionControl.ErrorProviderBuddy = null;
			this.amplitudeCorrectionControl.MaximumLength = 32767;
			this.amplitudeCorrectionControl.MaximumValue = 90D;
			this.amplitudeCorrectionControl.MinimumValue = -90D;
			this.amplitudeCorrectionControl.Name = "amplitudeCorrectionControl";
			this.amplitudeCorrectionControl.Required = false;
			this.amplitudeCorrectionControl.Value = -1E+32D;
			// 
			// ReduceToMagneticPoleFilter2D
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ReduceMagneticPoleGroup);
			this.Name = "ReduceToMagneticPoleFilter2D";
			this.ReduceMagneticPoleGroup.ResumeLayout(false);
			this.ReduceMagneticPoleGroup.PerformLayout();
			this.ResumeLayout(false);
        }

        #endregion

        private Ixritra.GX.Controls.GroupBoxControl ReduceMagneticPoleGroup;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl amplitudeCorrectionControl;
        private Ixritra.GX.Controls.Separator separator1;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl inclinationControl;
        private Ixritra.GX.Controls.EditRealControl declinationControl;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl dateLabel;
        private Ixritra.GX.Controls.EditStringControl dateControl;
    }
}
