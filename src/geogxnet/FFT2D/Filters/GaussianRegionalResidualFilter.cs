/*
 * Shows the settings of a Gaussian regional/residual FFT filter and converts them to and from a
 * string array. The constructor builds the child controls, then translates them between the
 * grow-form start and end calls. Parameters reads the cutoff wavelength box and the low/high radio
 * pair into two strings, and its setter reads the same two-slot layout back into those controls.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
  /// <summary>
  /// Summary description for FilterGaussianRegionalResidual.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public class GaussianRegionalResidualFilter : FFT2DFilterUserControl
  {
    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.GroupBoxControl GaussianRegionalResidualGroup;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    /// <summary>
    /// The cutoff box has a minimum of 0 that is not inclusive.
    /// </summary>
    private Ixritra.GX.Controls.EditRealControl cutoffWavelengthControl;
    /// <summary>
    /// highPass and lowPass make up the pass choice: lowPass starts checked, and their EnumValue
    /// settings 0 and 1 match the "0"/"1" flag written by Parameters.
    /// </summary>
    private Ixritra.GX.Controls.RadioButtonControl highPass;
    private Ixritra.GX.Controls.RadioButtonControl lowPass;

    #region Constructor and Properties

    /// <summary>
    /// Constructor
    /// </summary>
    public GaussianRegionalResidualFilter()
    {
      // InitializeComponent runs first so the controls exist before TranslateControls works on
      // them.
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
        return TranslateUserControl._n("GAUS");
      }
    }


    /// <summary>
    /// Filter name for this filter.  The name is used in the FFT processing history.
    /// </summary>
    public override string FilterName
    {
      get
      {
        return this._("Gaussian regional/residual");
      }
    }


    /// <summary>
    /// Filter parameters
    /// </summary>
    public override string[] Parameters
    {
      get
      {
        // Slot 0 holds the converted cutoff, and slot 1 holds "1" when lowPass is checked and "0"
        // otherwise, so with high-pass chosen the array is {converted cutoff, "0"}.
        string[] parms = new string[]
        {
          FFT2DUtilities.ConvertWavelengthToFrequencyString(cutoffWavelengthControl.dGetValue()),
          lowPass.Checked ? "1" : "0"
        };

        return parms;
      }
      set
      {
        // An empty array changes nothing, and a one-slot array sets only the cutoff.
        if (value.Length > 0)
          cutoffWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));

        int number;
        // An empty, missing or non-integer second slot leaves the radio choice as it is; 0 selects
        // high-pass and any other integer, such as 2 or -1, selects low-pass.
        if (value.Length > 1 && (value[1].Length > 0))
        {
          if (Int32.TryParse(value[1], out number) == true)
          {
            if (number == 0)
              highPass.Checked = true;
            else
              lowPass.Checked = true;
          }
        }
      }
    }

    #endregion


    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true, while base.Dispose runs in both cases.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaussianRegionalResidualFilter));
      this.GaussianRegionalResidualGroup = new Ixritra.GX.Controls.GroupBoxControl();
      this.highPass = new Ixritra.GX.Controls.RadioButtonControl();
      this.lowPass = new Ixritra.GX.Controls.RadioButtonControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.cutoffWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
      this.GaussianRegionalResidualGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // GaussianRegionalResidualGroup
      // 
      this.GaussianRegionalResidualGroup.Controls.Add(this.highPass);
      this.GaussianRegionalResidualGroup.Controls.Add(this.lowPass);
      this.GaussianRegionalResidualGroup.Controls.Add(this.labelControl1);
      this.GaussianRegionalResidualGroup.Controls.Add(this.cutoffWavelengthControl);
      resources.ApplyResources(this.GaussianRegionalResidualGroup, "GaussianRegionalResidualGroup");
      this.GaussianRegionalResidualGroup.Name = "GaussianRegionalResidualGroup";
      this.GaussianRegionalResidualGroup.TabStop = false;
      // 
      // highPass
      // 
      resources.ApplyResources(this.highPass, "highPass");
      this.highPass.EnumValue = 0;
      this.highPass.ErrorProviderBuddy = null;
      this.highPass.MaximumSize = new System.Drawing.Size(0, 0);
      this.highPass.MinimumSize = new System.Drawing.Size(0, 0);
      this.highPass.Name = "highPass";
      this.highPass.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.highPass.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // lowPass
      // 
      resources.ApplyResources(this.lowPass, "lowPass");
      this.lowPass.Checked = true;
      this.lowPass.EnumValue = 1;
      this.lowPass.ErrorProviderBuddy = null;
      this.lowPass.MaximumSize = new System.Drawing.Size(0, 0);
      this.lowPass.MinimumSize = new System.Drawing.Size(0, 0);
      this.lowPass.Name = "lowPass";
      this.lowPass.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.lowPass.RealMinimumSize = new System.Drawing.Size(0, 0);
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
      // GaussianRegionalResidualFilter
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.GaussianRegionalResidualGroup);
      this.Name = "GaussianRegionalResidualFilter";
      this.GaussianRegionalResidualGroup.ResumeLayout(false);
      this.GaussianRegionalResidualGroup.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
