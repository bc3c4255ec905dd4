namespace Ixritra.GX.FFT1D.Filters
{
  partial class BandPassFilter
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandPassFilter));
      this.BandpassGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.passRejectControl = new Ixritra.GX.Controls.ComboBoxControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.shortWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.longWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
      this.BandpassGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // BandpassGroup
      // 
      this.BandpassGroup.Controls.Add(this.passRejectControl);
      this.BandpassGroup.Controls.Add(this.labelControl3);
      this.BandpassGroup.Controls.Add(this.labelControl2);
      this.BandpassGroup.Controls.Add(this.shortWavelengthControl);
      this.BandpassGroup.Controls.Add(this.labelControl1);
      this.BandpassGroup.Controls.Add(this.longWavelengthControl);
      resources.ApplyResources(this.BandpassGroup, "BandpassGroup");
      this.BandpassGroup.Name = "BandpassGroup";
      this.BandpassGroup.TabStop = false;
      // 
      // passRejectControl
      // 
      resources.ApplyResources(this.passRejectControl, "passRejectControl");
      this.passRejectControl.DataSource = null;
      this.passRejectControl.DefaultValue = "";
      this.passRejectControl.ErrorProviderBuddy = null;
      this.passRejectControl.Force = true;
      this.passRejectControl.Name = "passRejectControl";
      this.passRejectControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      this.passRejectControl.Required = true;
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.passRejectControl;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.shortWavelengthControl;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // shortWavelengthControl
      // 
      resources.ApplyResources(this.shortWavelengthControl, "shortWavelengthControl");
      this.shortWavelengthControl.ErrorProviderBuddy = null;
      this.shortWavelengthControl.MaximumLength = 32767;
      this.shortWavelengthControl.MinimumValue = 0D;
      this.shortWavelengthControl.Name = "shortWavelengthControl";
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.longWavelengthControl;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // longWavelengthControl
      // 
      resources.ApplyResources(this.longWavelengthControl, "longWavelengthControl");
      this.longWavelengthControl.ErrorProviderBuddy = null;
      this.longWavelengthControl.MaximumLength = 32767;
      this.longWavelengthControl.MinimumValue = 0D;
      this.longWavelengthControl.Name = "longWavelengthControl";
      // 
      // BandPassFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.BandpassGroup);
      this.Name = "BandPassFilter";
      this.BandpassGroup.ResumeLayout(false);
      this.BandpassGroup.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Ixritra.GX.Controls.GroupBoxControl BandpassGroup;
    private Ixritra.GX.Controls.ComboBoxControl passRejectControl;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.LabelControl labelControl2;
    private Ixritra.GX.Controls.EditRealControl shortWavelengthControl;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl longWavelengthControl;
  }
}
