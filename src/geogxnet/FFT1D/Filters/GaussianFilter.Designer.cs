namespace Ixritra.GX.FFT1D.Filters {
	partial class GaussianFilter {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaussianFilter));
			this.GaussianGroup = new Ixritra.GX.Controls.GroupBoxControl();
			this.passBandControl = new Ixritra.GX.Controls.ComboBoxControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.stdDevControl = new Ixritra.GX.Controls.EditRealControl();
			this.GaussianGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// GaussianGroup
			// 
			this.GaussianGroup.Controls.Add(this.passBandControl);
			this.GaussianGroup.Controls.Add(this.labelControl3);
			this.GaussianGroup.Controls.Add(this.labelControl1);
			this.GaussianGroup.Controls.Add(this.stdDevControl);
			resources.ApplyResources(this.GaussianGroup, "GaussianGroup");
			this.GaussianGroup.Name = "GaussianGroup";
			this.GaussianGroup.TabStop = false;
			// 
			// passBandControl
			// 
			resources.ApplyResources(this.passBandControl, "passBandControl");
			this.passBandControl.DataSource = null;
			this.passBandControl.DefaultValue = "";
			this.passBandControl.ErrorProviderBuddy = null;
			this.passBandControl.Force = true;
			this.passBandControl.Name = "passBandControl";
			this.passBandControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
			this.passBandControl.Required = true;
			// 
			// labelControl3
			// 
			this.labelControl3.BuddyControl = this.passBandControl;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.stdDevControl;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// stdDevControl
			// 
			resources.ApplyResources(this.stdDevControl, "stdDevControl");
			this.stdDevControl.ErrorProviderBuddy = null;
			this.stdDevControl.MaximumLength = 32767;
			this.stdDevControl.MinimumValue = 0;
			this.stdDevControl.MinimumValueInclusive = false;
			this.stdDevControl.Name = "stdDevControl";
			// 
			// GaussianFilter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GaussianGroup);
			this.Name = "GaussianFilter";
			this.GaussianGroup.ResumeLayout(false);
			this.GaussianGroup.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Designer variables

		private Ixritra.GX.Controls.GroupBoxControl GaussianGroup;
		private Ixritra.GX.Controls.LabelControl labelControl3;
		private Ixritra.GX.Controls.LabelControl labelControl1;
		private Ixritra.GX.Controls.EditRealControl stdDevControl;
		private Ixritra.GX.Controls.ComboBoxControl passBandControl;

		#endregion
	}
}
