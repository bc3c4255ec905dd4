using Ixritra.GX.Controls.ThirdParty;

namespace Ixritra.GX.Controls
{
	partial class CheckedComboBoxControl
	{
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Clean up any resources being used.</summary>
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedComboBoxControl));
			this.checkedComboBox = new CheckedComboBox();
			this.SuspendLayout();
			// 
			// checkedComboBox
			// 
			this.checkedComboBox.CheckOnClick = true;
			resources.ApplyResources(this.checkedComboBox, "checkedComboBox");
			this.checkedComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.checkedComboBox.DropDownHeight = 1;
			this.checkedComboBox.FormattingEnabled = true;
			this.checkedComboBox.Name = "checkedComboBox";
			this.checkedComboBox.ValueSeparator = ", ";
			// 
			// CheckedComboBoxControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkedComboBox);
			this.Name = "CheckedComboBoxControl";
			this.ResumeLayout(false);
		}

		#endregion

		private CheckedComboBox checkedComboBox;
	}
}
