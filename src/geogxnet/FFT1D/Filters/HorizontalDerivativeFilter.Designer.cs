namespace Ixritra.GX.FFT1D.Filters {
	partial class HorizontalDerivativeFilter {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorizontalDerivativeFilter));
			this.HorizontalDerivativeGroup = new Ixritra.GX.Controls.GroupBoxControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.derivativeOrderControl = new Ixritra.GX.Controls.EditRealControl();
			this.HorizontalDerivativeGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// HorizontalDerivativeGroup
			// 
			this.HorizontalDerivativeGroup.Controls.Add(this.labelControl1);
			this.HorizontalDerivativeGroup.Controls.Add(this.derivativeOrderControl);
			resources.ApplyResources(this.HorizontalDerivativeGroup, "HorizontalDerivativeGroup");
			this.HorizontalDerivativeGroup.Name = "HorizontalDerivativeGroup";
			this.HorizontalDerivativeGroup.TabStop = false;
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.derivativeOrderControl;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// derivativeOrderControl
			// 
			resources.ApplyResources(this.derivativeOrderControl, "derivativeOrderControl");
			this.derivativeOrderControl.ErrorProviderBuddy = null;
			this.derivativeOrderControl.MaximumLength = 32767;
			this.derivativeOrderControl.MinimumValue = 0;
			this.derivativeOrderControl.Name = "derivativeOrderControl";
			// 
			// HorizontalDerivativeFilter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.HorizontalDerivativeGroup);
			this.Name = "HorizontalDerivativeFilter";
			this.HorizontalDerivativeGroup.ResumeLayout(false);
			this.HorizontalDerivativeGroup.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Designer variables

		private Ixritra.GX.Controls.GroupBoxControl HorizontalDerivativeGroup;
		private Ixritra.GX.Controls.LabelControl labelControl1;
		private Ixritra.GX.Controls.EditRealControl derivativeOrderControl;

		#endregion
	}
}
