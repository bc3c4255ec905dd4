/*
 * Provides the settings panel for a notch filter, with a centre wavelength, a power factor and a
 * depth factor held in three real-number edit controls. The constructor builds and translates the
 * controls, then gives both factors a default. Parameters moves the values to and from a string
 * array in the order centre, power, depth. Only the centre wavelength is converted to and from a
 * frequency string.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Notch filter user control
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public class NotchFilter : FFT2DFilterUserControl
    {
        /// <summary>
        /// NotchFilter constructor
        /// </summary>
        public NotchFilter()
        {
            InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
            // Both factors default to 1.0, and the centre wavelength gets no default.
            powerFactorControl.DefaultValue = 1.0;
            depthFactorControl.DefaultValue = 1.0;
        }


        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            get
            {
                return TranslateUserControl._n("NOTCH"); // Notch - translation is ignored
            }
        }


        /// <summary>
        /// The filter name
        /// </summary>
        public override string FilterName
        {
            get
            {
                return this._("Notch");
            }
        }


        /// <summary>
        /// Return the filter parameters as a string array
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Only position 0 goes through frequency conversion; the two factors are passed on
                // as raw control text.
                return new string[] {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(centreWavelengthControl.dGetValue()),
                    powerFactorControl.Text,
                    depthFactorControl.Text
                };
            }
            set
            {
                // The length check leaves the centre wavelength unchanged when the array is empty.
                if (value.Length > 0)
                    centreWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));
                this.SetControlValue(value, 1, powerFactorControl);
                this.SetControlValue(value, 2, depthFactorControl);
            }
        }


        #region GX Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps this from
            // failing.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotchFilter));
            this.NotchGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.depthFactorControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.powerFactorControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.centreWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.NotchGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // NotchGroup
            // 
            this.NotchGroup.Controls.Add(this.labelControl3);
            this.NotchGroup.Controls.Add(this.depthFactorControl);
            this.NotchGroup.Controls.Add(this.labelControl2);
            this.NotchGroup.Controls.Add(this.powerFactorControl);
            this.NotchGroup.Controls.Add(this.labelControl1);
            this.NotchGroup.Controls.Add(this.centreWavelengthControl);
            resources.ApplyResources(this.NotchGroup, "NotchGroup");
            this.NotchGroup.Name = "NotchGroup";
            this.NotchGroup.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.depthFactorControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // depthFactorControl
            // 
            resources.ApplyResources(this.depthFactorControl, "depthFactorControl");
            this.depthFactorControl.ErrorProviderBuddy = null;
            this.depthFactorControl.MaximumLength = 32767;
            this.depthFactorControl.MinimumValue = 0D;
            this.depthFactorControl.Name = "depthFactorControl";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.powerFactorControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // powerFactorControl
            // 
            resources.ApplyResources(this.powerFactorControl, "powerFactorControl");
            this.powerFactorControl.ErrorProviderBuddy = null;
            this.powerFactorControl.MaximumLength = 32767;
            this.powerFactorControl.MinimumValue = 0D;
            this.powerFactorControl.Name = "powerFactorControl";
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
            this.centreWavelengthControl.MinimumValue = 0D;
            this.centreWavelengthControl.MinimumValueInclusive = false;
            this.centreWavelengthControl.Name = "centreWavelengthControl";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NotchGroup);
            this.Name = "NotchFilter";
            this.NotchGroup.ResumeLayout(false);
            this.NotchGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private GroupBoxControl NotchGroup;
        private LabelControl labelControl2;
        private EditRealControl powerFactorControl;
        private LabelControl labelControl1;
        /// <summary>
        /// This edit sets its 0 minimum as non-inclusive, which the two factor edits do not.
        /// </summary>
        private EditRealControl centreWavelengthControl;
        private LabelControl labelControl3;
        private EditRealControl depthFactorControl;

        #endregion
    }
}
