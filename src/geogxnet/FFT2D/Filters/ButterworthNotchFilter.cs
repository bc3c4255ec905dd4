/*
 * Provides the settings panel for the Butterworth notch filter: a centre wavelength and a filter
 * order. Parameters converts between units, so the user edits a wavelength while the parameter
 * array holds a frequency string produced by FFT2DUtilities. The order defaults to 8.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Butterworth notch filter.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class ButterworthNotchFilter 
                : FFT2DFilterUserControl
    {
        private IContainer components;
        private GroupBoxControl ButterworthNotchGroup;
        private LabelControl labelControl1;
        private EditRealControl centreWavelengthControl;
        private LabelControl labelControl2;
        private EditRealControl filterOrderControl;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ButterworthNotchFilter()
        {
            InitializeComponent();

            StartGrowFormDuringTranslation();    
            TranslateControls();
            EndGrowFormDuringTranslation();

            // Set after translation so the default applies to the finished control. The default of
            // 8 is used for the order when none is supplied.
            this.filterOrderControl.DefaultValue = 8.0;
        }
        #endregion

        #region FilterControl Implementation

        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode { get { return TranslateUserControl._n("BTWRN"); } }     // avoid including in .translate

        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName { get { return _("Butterworth notch"); } }

        /// <summary>
        /// Filter parameters
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Element 0 is the centre wavelength converted to a frequency string. Element 1 is
                // the order text as typed.
                return new string[]
                {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(centreWavelengthControl.dGetValue()),
                    filterOrderControl.Text
                };
            }
            set
            {
                // Guards against an empty array. Element 0 is converted from frequency back to a
                // wavelength before being shown.
                if (value.Length > 0)
                    centreWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));

                // SetControlValue handles index 1, mirroring the getter's order.
                SetControlValue(value, 1, filterOrderControl);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both edit boxes have a lower limit of 0, and for the centre wavelength that limit is
        /// exclusive, so a zero wavelength is rejected. Neither box has change handlers; values
        /// leave only through Parameters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ButterworthNotchFilter));
            this.ButterworthNotchGroup = new GroupBoxControl();
            this.labelControl2 = new LabelControl();
            this.filterOrderControl = new EditRealControl();
            this.labelControl1 = new LabelControl();
            this.centreWavelengthControl = new EditRealControl();
            this.ButterworthNotchGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButterworthNotchGroup
            // 
            this.ButterworthNotchGroup.Controls.Add(this.labelControl2);
            this.ButterworthNotchGroup.Controls.Add(this.filterOrderControl);
            this.ButterworthNotchGroup.Controls.Add(this.labelControl1);
            this.ButterworthNotchGroup.Controls.Add(this.centreWavelengthControl);
            resources.ApplyResources(this.ButterworthNotchGroup, "ButterworthNotchGroup");
            this.ButterworthNotchGroup.Name = "ButterworthNotchGroup";
            this.ButterworthNotchGroup.TabStop = false;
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
            this.filterOrderControl.MinimumValue = 0.0;
            this.filterOrderControl.Name = "filterOrderControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.centreWavelengthControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // centreWavelengthControl
            // 
            resources.ApplyResources(this.centreWavelengthControl, "centreWavelengthControl");
            this.centreWavelengthControl.ErrorProviderBuddy = null;
            this.centreWavelengthControl.MaximumLength = 32767;
            this.centreWavelengthControl.MinimumValue = 0.0;
            this.centreWavelengthControl.MinimumValueInclusive = false;
            this.centreWavelengthControl.Name = "centreWavelengthControl";
            // 
            // ButterworthNotchFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ButterworthNotchGroup);
            this.Name = "ButterworthNotchFilter";
            this.ButterworthNotchGroup.ResumeLayout(false);
            this.ButterworthNotchGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
