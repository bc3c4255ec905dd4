/*
 * Edits the single cutoff-wavelength setting of a high-pass FFT filter and turns it into a
 * one-entry parameter array and back. The constructor builds the controls and then translates
 * them. The Parameters getter reads the edit box, swaps a zero reading for rDUMMY and passes the
 * result through FFT2DUtilities. The setter feeds slot 0 back through the reverse conversion.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
  /// <summary>
  /// Summary description for FilterHighPass.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public class HighPassFilter2D : FFT2DFilterUserControl
  {
    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.GroupBoxControl HighPassGroup;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl cutoffWavelengthControl;

    #region Constructor and Properties

    /// <summary>
    /// Constructor
    /// </summary>
    public HighPassFilter2D()
    {
      // The controls must be created before translation runs, so this call comes first.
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
        return TranslateUserControl._n("HPAS");
      }
    }


    /// <summary>
    /// Filter name for this filter.  The name is used in the FFT processing history.
    /// </summary>
    public override string FilterName
    {
      get
      {
        return this._("High-pass");
      }
    }


    /// <summary>
    /// Filter parameters
    /// </summary>
    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Double.ToString(System.String,System.IFormatProvider)")]
    public override string[] Parameters
    {
      get
      {
        // A reading of exactly 0.0 is replaced by rDUMMY before conversion, so the converter never
        // receives zero from this filter; any other value, for example 500, is passed on
        // unchanged.
        double cutoffWavelength = cutoffWavelengthControl.dGetValue();
        if (cutoffWavelength == 0.0)
          cutoffWavelength = rDUMMY;

        // The array always has exactly one entry, which is what the setter reads back from slot 0.
        string[] parms = new string[]
        {
          FFT2DUtilities.ConvertWavelengthToFrequencyString(cutoffWavelength)
        };

        return parms;
      }
      set
      {
        // An empty array leaves the cutoff as it is, and entries past slot 0 are ignored.
        if (value.Length > 0)
          cutoffWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));
      }
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only when disposing is true; base.Dispose always runs.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighPassFilter2D));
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
      this.cutoffWavelengthControl.MinimumValue = 0D;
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
    #endregion
  }
}
