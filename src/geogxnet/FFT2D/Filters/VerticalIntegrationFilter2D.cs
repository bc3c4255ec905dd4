using System;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
  /// <summary>
  /// Summary description for VerticalIntegrationFilter.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public class VerticalIntegrationFilter2D : FFT2DFilterUserControl
  {
    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.GroupBoxControl VerticalIntegrationGroup;
    /// <summary>
    /// The panel holds only a label, since there is nothing to edit.
    /// </summary>
    private Ixritra.GX.Controls.LabelControl labelControl1;

    #region Constructor and Properties

    /// <summary>
    /// Constructor
    /// </summary>
    public VerticalIntegrationFilter2D()
    {
      InitializeComponent();
      StartGrowFormDuringTranslation();
      TranslateControls();
      EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// Filter code for this filter.  The filter code is used in GX Console FFT scripts.
    /// </summary>
    public override string FilterCode
    {
      get
      {
        // Fixed script code, marked with _n so it is not translated.
        return TranslateUserControl._n("INTG");
      }
    }


    /// <summary>
    /// Filter name for this filter.  The name is used in the FFT processing history.
    /// </summary>
    public override string FilterName
    {
      get
      {
        return this._("Vertical integration");
      }
    }


    /// <summary>
    /// Filter parameters
    /// </summary>
    public override string[] Parameters
    {
      get
      {
        // This filter takes no parameters, so the getter always returns an empty array and the
        // setter ignores whatever it is given.
        return new string[0];
      }
      set
      {
      }
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerticalIntegrationFilter2D));
      this.VerticalIntegrationGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.VerticalIntegrationGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // VerticalIntegrationGroup
      // 
      this.VerticalIntegrationGroup.Controls.Add(this.labelControl1);
      resources.ApplyResources(this.VerticalIntegrationGroup, "VerticalIntegrationGroup");
      this.VerticalIntegrationGroup.Name = "VerticalIntegrationGroup";
      this.VerticalIntegrationGroup.TabStop = false;
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // VerticalIntegrationFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.VerticalIntegrationGroup);
      this.Name = "VerticalIntegrationFilter";
      this.VerticalIntegrationGroup.ResumeLayout(false);
      this.VerticalIntegrationGroup.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
