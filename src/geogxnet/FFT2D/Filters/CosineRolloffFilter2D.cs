/*
 * Provides the settings panel for a 2D cosine roll-off filter, which holds a start and an end
 * roll-off wavelength, a cosine degree and a low-pass or high-pass choice. Parameters links these
 * controls to a four-entry string array. Reading the array converts the two wavelengths to
 * frequency strings, and writing it converts them back. bValidateFilter checks the order of the
 * two wavelengths. InitializeComponent creates every control, so all other members rely on the
 * constructor having run it first.
 */
using Ixritra.GX.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// 2D Cosine Rollof Filter
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class CosineRolloffFilter2D : FFT2DFilterUserControl
    {
        private IContainer components = null;
        private GroupBoxControl CosineRolloffGroup;
        private LabelControl labelControl2;
        private EditRealControl endRolloffWavelengthControl;
        private LabelControl labelControl1;
        private EditRealControl startRolloffWavelengthControl;
        private LabelControl labelControl4;
        private EditRealControl cosineDegreeControl;
        private RadioButtonControl highPass;
        private RadioButtonControl lowPass;

        /// <summary>
        /// FFT Cosine Rolloff Filter UserControl constructor
        /// </summary>
        public CosineRolloffFilter2D()
        {
            // InitializeComponent must run first because it creates every control that the
            // translation calls and the default value below refer to.
            this.InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
            // Only the degree gets a default here; InitializeComponent already checks the low-pass
            // radio, so a new panel reads as low-pass with degree 2.0.
            this.cosineDegreeControl.DefaultValue = 2.0;
        }

        /// <summary>
        /// "COSN"
        /// </summary>
        public override string FilterCode
        {
            // The code string goes through the static TranslateUserControl._n helper, while
            // FilterName below uses the instance _ helper.
            get { return Ixritra.GX.Controls.Helpers.TranslateUserControl._n("COSN"); }
        }

        /// <summary>
        /// "Cosine roll-off"
        /// </summary>
        public override string FilterName
        {
            get { return this._("Cosine roll-off"); }
        }

        /// <summary>
        /// Cosine rolloff filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // The array order is fixed: [0] start and [1] end as frequency strings converted
                // from the wavelength boxes, [2] the degree text exactly as typed, and [3] "1" for
                // low-pass or "0" for high-pass; the setter reads the same positions.
                return new string[] { 
                        FFT2DUtilities.ConvertWavelengthToFrequencyString(this.startRolloffWavelengthControl.dGetValue()), 
                        FFT2DUtilities.ConvertWavelengthToFrequencyString(this.endRolloffWavelengthControl.dGetValue()), 
                        this.cosineDegreeControl.Text, 
                        (this.lowPass.Checked ? "1" : "0") };
            }
            set
            {
                // Each entry is applied only when the array is long enough, so a shorter array
                // leaves the remaining controls as they were; the wavelengths arrive in frequency
                // form and are converted back here.
                if (value.Length > 0)
                    this.startRolloffWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));

                if (value.Length > 1)
                    this.endRolloffWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[1]));

                // Index 2 is handed to the base helper SetControlValue, while the neighbouring
                // entries are checked inline here.
                this.SetControlValue(value, 2, this.cosineDegreeControl);

                // An empty or non-integer flag leaves the radio buttons untouched; 0 selects
                // high-pass, and any other integer, such as 1 or 5, selects low-pass.
                if (value.Length > 3 &&
                    value[3].Length > 0)
                {
                    int iLowPass;
                    if (int.TryParse(value[3], out iLowPass))
                    {
                        if (iLowPass == 0)
                            this.highPass.Checked = true;
                        else
                            this.lowPass.Checked = true;
                    }
                }

            }
        }

        /// <summary>
        /// Validation of the start and end roll-off wavelenght.
        /// </summary>
        /// <param name="control">The control corresponding to the validation error if any.</param>
        /// <param name="errorMessage">Error message indicating why the validation fail. Empty if no error was found.</param>
        /// <returns>True if valid, false if not valid.</returns>
        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;

            // Both wavelengths are compared as the boxes hold them, before any frequency
            // conversion.
            double dStart = this.startRolloffWavelengthControl.dGetValue();
            double dEnd = this.endRolloffWavelengthControl.dGetValue();
            // The check is skipped when either value equals -1e+32; otherwise the start wavelength
            // must be strictly larger than the end, so start 500 with end 100 passes, while start
            // 100 with end 100 or 500 fails.
            if (dStart != -1e+32 &&
                dEnd != -1e+32 &&
                dStart <= dEnd)
            {
                // Returning the end control lets the caller point the user at that field along
                // with the message.
                control = this.endRolloffWavelengthControl;
                errorMessage = this._("The end roll-off wavelength must be smaller than the end roll-off wavelength.");
                return false;
            }

            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it is set; the base
            // class is disposed in either case.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CosineRolloffFilter2D));
            this.CosineRolloffGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.highPass = new Ixritra.GX.Controls.RadioButtonControl();
            this.lowPass = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.cosineDegreeControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.endRolloffWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.startRolloffWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.CosineRolloffGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CosineRolloffGroup
            // 
            this.CosineRolloffGroup.Controls.Add(this.highPass);
            this.CosineRolloffGroup.Controls.Add(this.lowPass);
            this.CosineRolloffGroup.Controls.Add(this.labelControl4);
            this.CosineRolloffGroup.Controls.Add(this.cosineDegreeControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl2);
            this.CosineRolloffGroup.Controls.Add(this.endRolloffWavelengthControl);
            this.CosineRolloffGroup.Controls.Add(this.labelControl1);
            this.CosineRolloffGroup.Controls.Add(this.startRolloffWavelengthControl);
            resources.ApplyResources(this.CosineRolloffGroup, "CosineRolloffGroup");
            this.CosineRolloffGroup.Name = "CosineRolloffGroup";
            this.CosineRolloffGroup.TabStop = false;
            // 
            // highPass
            // 
            resources.ApplyResources(this.highPass, "highPass");
            this.highPass.EnumValue = ((short)(0));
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
            this.lowPass.EnumValue = ((short)(1));
            this.lowPass.ErrorProviderBuddy = null;
            this.lowPass.MaximumSize = new System.Drawing.Size(0, 0);
            this.lowPass.MinimumSize = new System.Drawing.Size(0, 0);
            this.lowPass.Name = "lowPass";
            this.lowPass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.lowPass.RealMinimumSize = new System.Drawing.Size(0, 0);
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
            this.labelControl2.BuddyControl = this.endRolloffWavelengthControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // endRolloffWavelengthControl
            // 
            resources.ApplyResources(this.endRolloffWavelengthControl, "endRolloffWavelengthControl");
            this.endRolloffWavelengthControl.ErrorProviderBuddy = null;
            this.endRolloffWavelengthControl.MaximumLength = 32767;
            this.endRolloffWavelengthControl.MinimumValue = 0D;
            this.endRolloffWavelengthControl.Name = "endRolloffWavelengthControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.startRolloffWavelengthControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // startRolloffWavelengthControl
            // 
            resources.ApplyResources(this.startRolloffWavelengthControl, "startRolloffWavelengthControl");
            this.startRolloffWavelengthControl.ErrorProviderBuddy = null;
            this.startRolloffWavelengthControl.MaximumLength = 32767;
            this.startRolloffWavelengthControl.MinimumValue = 0D;
            this.startRolloffWavelengthControl.MinimumValueInclusive = false;
            this.startRolloffWavelengthControl.Name = "startRolloffWavelengthControl";
            // 
            // CosineRolloffFilter2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CosineRolloffGroup);
            this.Name = "CosineRolloffFilter";
            this.CosineRolloffGroup.ResumeLayout(false);
            this.CosineRolloffGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
