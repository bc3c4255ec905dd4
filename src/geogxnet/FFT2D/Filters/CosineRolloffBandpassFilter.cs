/*
 * Provides the settings panel for a cosine roll-off bandpass filter, with a long wavelength
 * cutoff, a short wavelength cutoff and a cosine degree held in three real-number edit controls.
 * The constructor builds and translates the controls. Parameters moves their values to and from a
 * string array, storing each cutoff as a frequency string. bValidateFilter checks that the two
 * cutoffs are in order. The getter and setter use the same array positions (0 long cutoff, 1 short
 * cutoff, 2 degree), and a change to one must be matched in the other.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Cosine roll-off bandpass filter user control
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public class CosineRolloffBandpassFilter : FFT2DFilterUserControl
    {
        /// <summary>
        /// CosineRolloffBandpassFilter constructor
        /// </summary>
        public CosineRolloffBandpassFilter()
        {
            // The controls must exist before translation and the default below can act on them,
            // and TranslateControls runs between the start and end grow calls.
            InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
            // Only the degree gets a default, 2.0; the two cutoffs are left without one.
            cosineDegreeControl.DefaultValue = 2.0;
        }


        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            get
            {
                return TranslateUserControl._n("COSN"); // Cos - translation ignored
            }
        }


        /// <summary>
        /// The filter name
        /// </summary>
        public override string FilterName
        {
            get
            {
                return this._("Cosine roll-off");
            }
        }


        /// <summary>
        /// Return the filter parameters as a string array
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // The cutoffs are entered as wavelengths but leave as frequency strings, while the
                // degree is passed on as the raw text of its control.
                return new string[] {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(longWavelengthCutoffControl.dGetValue()),
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(shortWavelengthCutoffControl.dGetValue()),
                    cosineDegreeControl.Text
                };
            }
            set
            {
                // Each length check lets a shorter array leave the later cutoffs untouched, and
                // each frequency string is turned back into a wavelength before it reaches its
                // control.
                if (value.Length > 0)
                    longWavelengthCutoffControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));
                if (value.Length > 1)
                    shortWavelengthCutoffControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[1]));
                // SetControlValue receives the whole array and the index, so the degree is taken
                // from position 2.
                this.SetControlValue(value, 2, cosineDegreeControl);
            }
        }


        /// <summary>
        /// Validate the filter.
        /// </summary>
        /// <param name="control">Control if validation fails</param>
        /// <param name="errorMessage">Error message if validation fails</param>
        /// <returns>True if valid</returns>
        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            // Default control (no change)
            control = null;

            // Default return message (no change)
            errorMessage = string.Empty;

            // The test below skips the order check when either value is -1e+32. Equal cutoffs fail
            // because it uses <=: long 500 with short 500 is rejected, and long 500 with short 200
            // passes. On failure, the long cutoff control is the one handed back.
            double longWl = this.longWavelengthCutoffControl.dGetValue();
            double shortWl = this.shortWavelengthCutoffControl.dGetValue();

            // Check the order of the cutoffs
            if (longWl != -1e+32 && shortWl != -1e+32 && longWl <= shortWl)
            {
                control = this.longWavelengthCutoffControl;
                errorMessage = this._("The long wavelength cutoff must be larger than the short wavelength cutoff.");
                return false;
            }

            return true;
        }


        #region GX Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null because InitializeComponent never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for user control
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CosineRolloffBandpassFilter));
            this.CosineRolloffGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.cosineDegreeControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.shortWavelengthCutoffControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.longWavelengthCutoffControl = new Ixritra.GX.Controls.EditRealControl();
            this.CosineRolloffGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CosineRolloffGroup
            // 
            this.CosineRolloffGroup.Controls.Add(this.labelControl4);
            this.CosineRolloffGroup.Controls.Add(this.cosineDegreeControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl2);
            this.CosineRolloffGroup.Controls.Add(this.shortWavelengthCutoffControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl1);
            this.CosineRolloffGroup.Controls.Add(this.longWavelengthCutoffControl);
            resources.ApplyResources(this.CosineRolloffGroup, "CosineRolloffGroup");
            this.CosineRolloffGroup.Name = "CosineRolloffGroup";
            this.CosineRolloffGroup.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.cosineDegreeControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cosineDegreeControl
            // 
            resources.ApplyResources(this.cosineDegreeControl, "cosineDegreeControl");
            this.cosineDegreeControl.ErrorProviderBuddy = null;
            this.cosineDegreeControl.MaximumLength = 32767;
            this.cosineDegreeControl.MinimumValue = 0D;
            this.cosineDegreeControl.Name = "cosineDegreeControl";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.shortWavelengthCutoffControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // shortWavelengthCutoffControl
            // 
            resources.ApplyResources(this.shortWavelengthCutoffControl, "shortWavelengthCutoffControl");
            this.shortWavelengthCutoffControl.ErrorProviderBuddy = null;
            this.shortWavelengthCutoffControl.MaximumLength = 32767;
            this.shortWavelengthCutoffControl.MinimumValue = 0D;
            this.shortWavelengthCutoffControl.Name = "shortWavelengthCutoffControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.longWavelengthCutoffControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // longWavelengthCutoffControl
            // 
            resources.ApplyResources(this.longWavelengthCutoffControl, "longWavelengthCutoffControl");
            this.longWavelengthCutoffControl.ErrorProviderBuddy = null;
            this.longWavelengthCutoffControl.MaximumLength = 32767;
            this.longWavelengthCutoffControl.MinimumValue = 0D;
            this.longWavelengthCutoffControl.MinimumValueInclusive = false;
            this.longWavelengthCutoffControl.Name = "longWavelengthCutoffControl";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CosineRolloffGroup);
            this.Name = "CosineRolloffBandpassFilter";
            this.CosineRolloffGroup.ResumeLayout(false);
            this.CosineRolloffGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private GroupBoxControl CosineRolloffGroup;
        private LabelControl labelControl2;
        private EditRealControl shortWavelengthCutoffControl;
        private LabelControl labelControl1;
        /// <summary>
        /// This is the only edit in this panel whose 0 minimum is set as non-inclusive.
        /// </summary>
        private EditRealControl longWavelengthCutoffControl;
        private LabelControl labelControl4;
        private EditRealControl cosineDegreeControl;

        #endregion
    }
}
