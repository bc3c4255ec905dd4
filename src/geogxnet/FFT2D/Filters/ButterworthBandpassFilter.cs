/*
 * Presents three numeric fields for a Butterworth bandpass entry: a long-wavelength cutoff, a
 * short-wavelength cutoff and a filter order. It turns them into a parameter string array and can
 * read them back from one. The getter converts both cutoffs from distance wavelengths to frequency
 * strings through FFT2DUtilities and passes the order text through unchanged. The setter reverses
 * that conversion. The constructor builds the controls, translates them, and then gives the order
 * a default of 8.
 */
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// User control for generating GX parameter strings for bandpass filter
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public class ButterworthBandpassFilter : FFT2DFilterUserControl
    {
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.GroupBoxControl ButterworthBandpassGroup;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl shortWavelengthCutoffControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl longWavelengthCutoffControl;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl filterOrderControl;

        /// <summary>
        /// Initialize the controls
        /// </summary>
        public ButterworthBandpassFilter()
        {
            // InitializeComponent must run first, because translation and the default value both
            // act on the controls it creates.
            InitializeComponent();
            // TranslateControls sits between the start and end grow calls; keep the three calls
            // together and in this order.
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            // The default is set after translation, so it is applied to the finished control.
            this.filterOrderControl.DefaultValue = 8;
        }

        #region Public Properties

        /// <summary>
        /// FilterCode used in the filter code string
        /// </summary>
        public override string FilterCode => _n("BTWRB");

        /// <summary>
        /// FIlter name used in the filter code string
        /// </summary>
        public override string FilterName => _("Butterworth bandpass");

        /// <summary>
        /// Gets or sets the parameters of the control (must match ParameterTypes)
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Element order matches the setter: 0 is the long-wavelength cutoff and 1 is the
                // short one, both sent as frequency strings; 2 is the order, sent as typed text.
                return new string[] {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(this.longWavelengthCutoffControl.dGetValue()),
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(this.shortWavelengthCutoffControl.dGetValue()),
                    this.filterOrderControl.Text    // Unitless
                };
            }
            set
            {
                // Parameter order:
                // 0. long-wavelength cutoff (in distance units)
                // 1. short-wavelength cutoff (in distance units)
                // 2. filter order (no units)
                //
                if (value.Length > 0)
                    longWavelengthCutoffControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));
                // Each index is checked before use, so a shorter array leaves later controls
                // untouched; for example, a one-element array sets only the long-wavelength
                // cutoff.
                if (value.Length > 1)
                    shortWavelengthCutoffControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[1]));
                // The order at index 2 goes through the shared base helper instead of a length
                // check written here.
                SetControlValue(value, 2, filterOrderControl);
            }
        }
        #endregion

        /// <summary>
        /// Dispose of the object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is disposed only when it was created and only on an explicit
                // dispose.
                if (null != components)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.FFT2D.Filters.ButterworthBandpassFilter));
            this.ButterworthBandpassGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.filterOrderControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.shortWavelengthCutoffControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.longWavelengthCutoffControl = new Ixritra.GX.Controls.EditRealControl();
            this.ButterworthBandpassGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButterworthBandpassGroup
            // 
            this.ButterworthBandpassGroup.Controls.Add(this.labelControl3);
            this.ButterworthBandpassGroup.Controls.Add(this.filterOrderControl);
            this.ButterworthBandpassGroup.Controls.Add(this.labelControl2);
            this.ButterworthBandpassGroup.Controls.Add(this.shortWavelengthCutoffControl);
            this.ButterworthBandpassGroup.Controls.Add(this.labelControl1);
            this.ButterworthBandpassGroup.Controls.Add(this.longWavelengthCutoffControl);
            resources.ApplyResources(this.ButterworthBandpassGroup, "ButterworthBandpassGroup");
            this.ButterworthBandpassGroup.Name = "ButterworthBandpassGroup";
            this.ButterworthBandpassGroup.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.filterOrderControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // filterOrderControl
            // 
            resources.ApplyResources(this.filterOrderControl, "filterOrderControl");
            this.filterOrderControl.ErrorProviderBuddy = null;
            this.filterOrderControl.MaximumLength = 32767;
            this.filterOrderControl.MinimumValue = 0D;
            this.filterOrderControl.Name = "filterOrderControl";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButterworthBandpassGroup);
            this.Name = "ButterworthBandpassFilter";
            this.ButterworthBandpassGroup.ResumeLayout(false);
            this.ButterworthBandpassGroup.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
