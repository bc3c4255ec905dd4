namespace Ixritra.GX.FFT1D.Filters {
	partial class HighPassFilter {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighPassFilter));
			this.HighPassGroup = new Ixritra.GX.Controls.GroupBoxControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.cutoffWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
			this.HighPassGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// HighPassGroup
			// 
			this.HighPassGroup.Controls.Add(this.labelControl1);
			this.HighPassGroup.Controls.Add(this.cutoffWavelengthControl);
			resources.ApplyResources(this.HighPassGroup, "HighPassGroup");
			this.HighPassGroup.Name = "HighPassGroup";
			this.HighPassGroup.TabStop = false;
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.cutoffWavelengthControl;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// cutoffWavelengthControl
			// 
			resources.ApplyResources(this.cutoffWavelengthControl, "cutoffWavelengthControl");
			this.cutoffWavelengthControl.ErrorProviderBuddy = null;
			this.cutoffWavelengthControl.MaximumLength = 32767;
			this.cutoffWavelengthControl.MinimumValue = 0;
			this.cutoffWavelengthControl.Name = "cutoffWavelengthControl";
			// 
			// HighPassFilter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.HighPassGroup);
			this.Name = "HighPassFilter";
			this.HighPassGroup.ResumeLayout(false);
			this.HighPassGroup.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Designer variables

		private Ixritra.GX.Controls.GroupBoxControl HighPassGroup;
		private Ixritra.GX.Controls.LabelControl labelControl1;
		private Ixritra.GX.Controls.EditRealControl cutoffWavelengthControl;

		#endregion
	}
}
