/*
 * A Windows Forms control that collects one real distance, with a minimum value of zero, for a
 * downward continuation FFT filter and exposes it as a one-element parameter array.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
  [Translation("core", "GX/FFT")]
  public class DownwardContinuationFilter : FFT2DFilterUserControl
  {
    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.GroupBoxControl DownwardContinuationGroup;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl distanceControl;

    public DownwardContinuationFilter()
    {
      InitializeComponent();
      // Translation runs between the grow start and end calls, so keep all three calls together
      // and in this order.
      StartGrowFormDuringTranslation();
      TranslateControls();
      EndGrowFormDuringTranslation();
    }

    public override string FilterCode { get { return _n("CNDN"); } }

    public override string FilterName { get { return _("Downward continuation"); } }

    public override string[] Parameters
    {
      get
      {
        // This returns the raw text rather than a parsed number, at index 0 to match the setter.
        return new[] { distanceControl.Text };
      }
      set
      {
        SetControlValue(value, 0, distanceControl);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"><see langword="true" /> if managed resources should be disposed; otherwise, <see langword="false" />.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// This builds a group box holding the label and the distance editor, keeping layout suspended
    /// until all resources are applied.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(DownwardContinuationFilter));
      this.DownwardContinuationGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.distanceControl = new Ixritra.GX.Controls.EditRealControl();
      this.DownwardContinuationGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // DownwardContinuationGroup
      // 
      this.DownwardContinuationGroup.Controls.Add(this.labelControl1);
      this.DownwardContinuationGroup.Controls.Add(this.distanceControl);
      resources.ApplyResources(this.DownwardContinuationGroup, "DownwardContinuationGroup");
      this.DownwardContinuationGroup.Name = "DownwardContinuationGroup";
      this.DownwardContinuationGroup.TabStop = false;
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.distanceControl;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // distanceControl
      // 
      resources.ApplyResources(this.distanceControl, "distanceControl");
      this.distanceControl.ErrorProviderBuddy = null;
      this.distanceControl.MaximumLength = 32767;
      this.distanceControl.MinimumValue = 0;
      this.distanceControl.Name = "distanceControl";
      // 
      // DownwardContinuationFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.DownwardContinuationGroup);
      this.Name = "DownwardContinuationFilter";
      this.DownwardContinuationGroup.ResumeLayout(false);
      this.DownwardContinuationGroup.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
