namespace Ixritra.GX.FFT1D.Filters
{
  partial class ButterworthFilter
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButterworthFilter));
      this.ButterworthGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.passBandControl = new Ixritra.GX.Controls.ComboBoxControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.filterOrderControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.cutoffWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
      this.ButterworthGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // ButterworthGroup
      // 
      this.ButterworthGroup.Controls.Add(this.passBandControl);
      this.ButterworthGroup.Controls.Add(this.labelControl3);
      this.ButterworthGroup.Controls.Add(this.labelControl2);
      this.ButterworthGroup.Controls.Add(this.filterOrderControl);
      this.ButterworthGroup.Controls.Add(this.labelControl1);
      this.ButterworthGroup.Controls.Add(this.cutoffWavelengthControl);
      resources.ApplyResources(this.ButterworthGroup, "ButterworthGroup");
      this.ButterworthGroup.Name = "ButterworthGroup";
      this.ButterworthGroup.TabStop = false;
      // 
      // passBandControl
      // 
      resources.ApplyResources(this.passBandControl, "passBandControl");
      this.passBandControl.DataSource = null;
      this.passBandControl.DefaultValue = "";
      this.passBandControl.ErrorProviderBuddy = null;
      this.passBandControl.Force = true;
      this.passBandControl.Name = "passBandControl";
      this.passBandControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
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
      this.labelControl2.BuddyControl = this.filterOrderControl;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // filterOrderControl
      // 
      resources.ApplyResources(this.filterOrderControl, "filterOrderControl");
      this.filterOrderControl.ErrorProviderBuddy = null;
      this.filterOrderControl.MaximumLength = 32767;
      this.filterOrderControl.MinimumValue = 0D;
      this.filterOrderControl.Name = "filterOrderControl";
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
      this.cutoffWavelengthControl.MinimumValue = 0D;
      this.cutoffWavelengthControl.MinimumValueInclusive = false;
      this.cutoffWavelengthControl.Name = "cutoffWavelengthControl";
      // 
      // ButterworthFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ButterworthGroup);
      this.Name = "ButterworthFilter";
      this.ButterworthGroup.ResumeLayout(false);
      this.ButterworthGroup.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Ixritra.GX.Controls.GroupBoxControl ButterworthGroup;
    private Ixritra.GX.Controls.ComboBoxControl passBandControl;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.LabelControl labelControl2;
    private Ixritra.GX.Controls.EditRealControl filterOrderControl;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl cutoffWavelengthControl;
  }
}
