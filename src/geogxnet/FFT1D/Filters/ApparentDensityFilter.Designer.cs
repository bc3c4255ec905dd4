namespace Ixritra.GX.FFT1D.Filters
{
  partial class ApparentDensityFilter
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApparentDensityFilter));
      this.ApparentDensityGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.backgroundDensityControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
      this.lowPassCutoffControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.thicknessControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.depthToTopControl = new Ixritra.GX.Controls.EditRealControl();
      this.ApparentDensityGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // ApparentDensityGroup
      // 
      this.ApparentDensityGroup.Controls.Add(this.labelControl3);
      this.ApparentDensityGroup.Controls.Add(this.backgroundDensityControl);
      this.ApparentDensityGroup.Controls.Add(this.labelControl4);
      this.ApparentDensityGroup.Controls.Add(this.lowPassCutoffControl);
      this.ApparentDensityGroup.Controls.Add(this.labelControl2);
      this.ApparentDensityGroup.Controls.Add(this.thicknessControl);
      this.ApparentDensityGroup.Controls.Add(this.labelControl1);
      this.ApparentDensityGroup.Controls.Add(this.depthToTopControl);
      resources.ApplyResources(this.ApparentDensityGroup, "ApparentDensityGroup");
      this.ApparentDensityGroup.Name = "ApparentDensityGroup";
      this.ApparentDensityGroup.TabStop = false;
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.backgroundDensityControl;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // backgroundDensityControl
      // 
      resources.ApplyResources(this.backgroundDensityControl, "backgroundDensityControl");
      this.backgroundDensityControl.ErrorProviderBuddy = null;
      this.backgroundDensityControl.MaximumLength = 32767;
      this.backgroundDensityControl.MinimumValue = 0D;
      this.backgroundDensityControl.Name = "backgroundDensityControl";
      // 
      // labelControl4
      // 
      this.labelControl4.BuddyControl = this.lowPassCutoffControl;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // lowPassCutoffControl
      // 
      resources.ApplyResources(this.lowPassCutoffControl, "lowPassCutoffControl");
      this.lowPassCutoffControl.ErrorProviderBuddy = null;
      this.lowPassCutoffControl.MaximumLength = 32767;
      this.lowPassCutoffControl.Name = "lowPassCutoffControl";
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.thicknessControl;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // thicknessControl
      // 
      resources.ApplyResources(this.thicknessControl, "thicknessControl");
      this.thicknessControl.ErrorProviderBuddy = null;
      this.thicknessControl.MaximumLength = 32767;
      this.thicknessControl.MinimumValue = 0D;
      this.thicknessControl.MinimumValueInclusive = false;
      this.thicknessControl.Name = "thicknessControl";
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.depthToTopControl;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // depthToTopControl
      // 
      resources.ApplyResources(this.depthToTopControl, "depthToTopControl");
      this.depthToTopControl.ErrorProviderBuddy = null;
      this.depthToTopControl.MaximumLength = 32767;
      this.depthToTopControl.Name = "depthToTopControl";
      // 
      // ApparentDensityFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ApparentDensityGroup);
      this.Name = "ApparentDensityFilter";
      this.ApparentDensityGroup.ResumeLayout(false);
      this.ApparentDensityGroup.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Ixritra.GX.Controls.GroupBoxControl ApparentDensityGroup;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl depthToTopControl;
    private Ixritra.GX.Controls.LabelControl labelControl2;
    private Ixritra.GX.Controls.EditRealControl thicknessControl;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.EditRealControl backgroundDensityControl;
    private Ixritra.GX.Controls.LabelControl labelControl4;
    private Ixritra.GX.Controls.EditRealControl lowPassCutoffControl;
  }
}
