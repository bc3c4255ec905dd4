/*
 * Edits the settings of a Weiner optimum FFT filter and shares magnetic inclination and
 * declination with the FFT2DControlFile passed to the constructor. Inclination and Declination
 * keep no copy of their own: they read and write the parent's values. The constructor seeds the
 * two edit boxes from them, and the Leave handlers write edited values back. Parameters packs
 * source depth, two roll-off values and noise level into four strings, and its setter unpacks the
 * same layout.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
  /// <summary>
  /// Summary description for FilterWeiner.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public class WeinerOptimumFilter : FFT2DFilterUserControl
  {
    /// <summary>
    /// Set once in the constructor; a null parent makes the constructor throw when it reads
    /// Inclination.
    /// </summary>
    private readonly FFT2DControlFile parent;

    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.GroupBoxControl WeinerOptimumGroup;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.EditRealControl minimumSourceDepthControl;
    private Ixritra.GX.Controls.LabelControl labelControl6;
    private Ixritra.GX.Controls.EditRealControl noiseLevelControl;
    private Ixritra.GX.Controls.LabelControl labelControl5;
    private Ixritra.GX.Controls.EditRealControl rolloffEndControl;
    private Ixritra.GX.Controls.LabelControl labelControl4;
    private Ixritra.GX.Controls.EditRealControl rolloffStartControl;
    private Ixritra.GX.Controls.Separator separator1;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.EditRealControl inclinationControl;
    private Ixritra.GX.Controls.EditRealControl declinationControl;
    private Ixritra.GX.Controls.LabelControl labelControl2;

    #region Constructor and Properties

    /// <summary>
    /// Constructor
    /// </summary>
    public WeinerOptimumFilter(FFT2DControlFile parent)
    {
      InitializeComponent();
      StartGrowFormDuringTranslation();
      TranslateControls();
      EndGrowFormDuringTranslation();

      // parent has to be assigned before the Inclination and Declination reads below, which go
      // straight to it.
      this.parent = parent;

      // Values equal to rDUMMY are not copied, so the edit box keeps its designer state.
      if (Inclination != rDUMMY)
        inclinationControl.SetCurrentValue(Inclination);
      if (Declination != rDUMMY)
        declinationControl.SetCurrentValue(Declination);
    }


    /// <summary>
    /// Inclination value - data angle of inclination above the xy-plane of the data
    /// </summary>
    public double Inclination
    {
      get
      {
        return parent.MagneticInclination;
      }
      set
      {
        parent.MagneticInclination = value;
      }
    }


    /// <summary>
    /// Declination value - data angle of declination above the magnetic North pole of the data
    /// </summary>
    public double Declination
    {
      get
      {
        return parent.MagneticDeclination;
      }
      set
      {
        parent.MagneticDeclination = value;
      }
    }


    /// <summary>
    /// Filter code for this filter.  The filter code is used in GX Console FFT scripts.
    /// </summary>
    public override string FilterCode
    {
      get
      {
        return TranslateUserControl._n("OPTM");
      }
    }


    /// <summary>
    /// Filter name for this filter.  The name is used in the FFT processing history.
    /// </summary>
    public override string FilterName
    {
      get
      {
        return this._("Weiner optimum");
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
        double noiseLevel = noiseLevelControl.dGetValue();

        // Slot 0 is the depth box's raw text and slots 1 and 2 pass through the wavelength
        // converter. Slot 3 is the noise level in invariant culture, so 0.5 becomes "0.5" even
        // where the UI uses a comma, or an empty string when the box returns rDUMMY.
        string[] parms = new string[]
        {
          minimumSourceDepthControl.Text,
          FFT2DUtilities.ConvertWavelengthToFrequencyString(rolloffStartControl.dGetValue()),
          FFT2DUtilities.ConvertWavelengthToFrequencyString(rolloffEndControl.dGetValue()),
          noiseLevel == rDUMMY ? "" : noiseLevel.ToString(CultureInfo.InvariantCulture)
        };

        return parms;
      }
      set
      {
        // Slots 0 and 3 go through the inherited SetControlValue, while slots 1 and 2 are
        // length-checked here so a short array leaves the roll-off boxes untouched.
        SetControlValue(value, 0, minimumSourceDepthControl);

        if (value.Length > 1)
          rolloffStartControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[1]));

        if (value.Length > 2)
          rolloffEndControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[2]));

        SetControlValue(value, 3, noiseLevelControl);
      }
    }

    #endregion

    /// <summary>
    /// Wired to the Leave event in InitializeComponent; a value equal to rDUMMY is not written, so
    /// the parent keeps its previous inclination, and the box itself limits entries to -90 through
    /// 90.
    /// </summary>
    private void inclinationControl_TextBoxLeave(object sender, EventArgs e)
    {
      double inclination = inclinationControl.CurrentValue();
      if (inclination != rDUMMY)
        Inclination = inclination;
    }


    /// <summary>
    /// Same write-back for declination, but unlike inclination its edit box has no minimum or
    /// maximum set in InitializeComponent.
    /// </summary>
    private void declinationControl_TextBoxLeave(object sender, EventArgs e)
    {
      double declination = declinationControl.CurrentValue();
      if (declination != rDUMMY)
        Declination = declination;
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true, and base.Dispose runs either way.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeinerOptimumFilter));
      this.WeinerOptimumGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.separator1 = new Ixritra.GX.Controls.Separator();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.inclinationControl = new Ixritra.GX.Controls.EditRealControl();
      this.declinationControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
      this.noiseLevelControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
      this.rolloffEndControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
      this.rolloffStartControl = new Ixritra.GX.Controls.EditRealControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.minimumSourceDepthControl = new Ixritra.GX.Controls.EditRealControl();
      this.WeinerOptimumGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // WeinerOptimumGroup
      // 
      this.WeinerOptimumGroup.Controls.Add(this.separator1);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl1);
      this.WeinerOptimumGroup.Controls.Add(this.declinationControl);
      this.WeinerOptimumGroup.Controls.Add(this.inclinationControl);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl2);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl6);
      this.WeinerOptimumGroup.Controls.Add(this.noiseLevelControl);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl5);
      this.WeinerOptimumGroup.Controls.Add(this.rolloffEndControl);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl4);
      this.WeinerOptimumGroup.Controls.Add(this.rolloffStartControl);
      this.WeinerOptimumGroup.Controls.Add(this.labelControl3);
      this.WeinerOptimumGroup.Controls.Add(this.minimumSourceDepthControl);
      resources.ApplyResources(this.WeinerOptimumGroup, "WeinerOptimumGroup");
      this.WeinerOptimumGroup.Name = "WeinerOptimumGroup";
      this.WeinerOptimumGroup.TabStop = false;
      // 
      // separator1
      // 
      resources.ApplyResources(this.separator1, "separator1");
      this.separator1.Name = "separator1";
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.inclinationControl;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // inclinationControl
      // 
      resources.ApplyResources(this.inclinationControl, "inclinationControl");
      this.inclinationControl.ErrorProviderBuddy = null;
      this.inclinationControl.MaximumLength = 32767;
      this.inclinationControl.MaximumValue = 90D;
      this.inclinationControl.MinimumValue = -90D;
      this.inclinationControl.Name = "inclinationControl";
      this.inclinationControl.Leave += new System.EventHandler(this.inclinationControl_TextBoxLeave);
      // 
      // declinationControl
      // 
      resources.ApplyResources(this.declinationControl, "declinationControl");
      this.declinationControl.ErrorProviderBuddy = null;
      this.declinationControl.MaximumLength = 32767;
      this.declinationControl.Name = "declinationControl";
      this.declinationControl.Leave += new System.EventHandler(this.declinationControl_TextBoxLeave);
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.declinationControl;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl6
      // 
      this.labelControl6.BuddyControl = this.noiseLevelControl;
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      // 
      // noiseLevelControl
      // 
      resources.ApplyResources(this.noiseLevelControl, "noiseLevelControl");
      this.noiseLevelControl.ErrorProviderBuddy = null;
      this.noiseLevelControl.MaximumLength = 32767;
      this.noiseLevelControl.Name = "noiseLevelControl";
      this.noiseLevelControl.Required = false;
      // 
      // labelControl5
      // 
      this.labelControl5.BuddyControl = this.rolloffEndControl;
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      // 
      // rolloffEndControl
      // 
      resources.ApplyResources(this.rolloffEndControl, "rolloffEndControl");
      this.rolloffEndControl.ErrorProviderBuddy = null;
      this.rolloffEndControl.MaximumLength = 32767;
      this.rolloffEndControl.MinimumValue = 0D;
      this.rolloffEndControl.Name = "rolloffEndControl";
      this.rolloffEndControl.Required = false;
      // 
      // labelControl4
      // 
      this.labelControl4.BuddyControl = this.rolloffStartControl;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // rolloffStartControl
      // 
      resources.ApplyResources(this.rolloffStartControl, "rolloffStartControl");
      this.rolloffStartControl.ErrorProviderBuddy = null;
      this.rolloffStartControl.MaximumLength = 32767;
      this.rolloffStartControl.MinimumValue = 0D;
      this.rolloffStartControl.Name = "rolloffStartControl";
      this.rolloffStartControl.Required = false;
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.minimumSourceDepthControl;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // minimumSourceDepthControl
      // 
      resources.ApplyResources(this.minimumSourceDepthControl, "minimumSourceDepthControl");
      this.minimumSourceDepthControl.ErrorProviderBuddy = null;
      this.minimumSourceDepthControl.MaximumLength = 32767;
      this.minimumSourceDepthControl.MinimumValue = 0D;
      this.minimumSourceDepthControl.Name = "minimumSourceDepthControl";
      // 
      // WeinerOptimumFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WeinerOptimumGroup);
      this.Name = "WeinerOptimumFilter";
      this.WeinerOptimumGroup.ResumeLayout(false);
      this.WeinerOptimumGroup.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
