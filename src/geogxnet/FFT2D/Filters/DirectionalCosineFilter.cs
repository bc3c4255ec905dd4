/*
 * Provides the settings panel for a directional cosine filter: a centre direction, a cosine degree
 * and a pass or reject choice. Parameters exchanges these with the rest of the program as a
 * three-entry string array. The getter shifts the displayed direction by 90 degrees and wraps it,
 * and the setter applies the inverse. As a result, any displayed direction from 0 up to but not
 * including 360 comes back unchanged after a round trip.
 */
using Ixritra.GX.Controls;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Directional cosine filter with a given centre direction and degree
    /// to pass or reject.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class DirectionalCosineFilter : FFT2DFilterUserControl
    {
        private IContainer components = null;
        private GroupBoxControl DirectionalCosineGroup;
        private LabelControl labelControl2;
        private EditRealControl cosineDegreeControl;
        private LabelControl labelControl1;
        private EditRealControl centreDirectionControl;
        private RadioButtonControl reject;
        private RadioButtonControl pass;

        /// <summary>
        /// FFT Directional Cosine UserControl constructor
        /// </summary>
        public DirectionalCosineFilter()
        {
            this.InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
            // A new panel starts as a reject filter with degree 2.0; reject is the same choice the
            // setter picks for any flag other than 1.
            this.reject.Checked = true;
            this.cosineDegreeControl.DefaultValue = 2.0;
        }

        /// <summary>
        /// "DCOS"
        /// </summary>
        public override string FilterCode
        {
            get { return Ixritra.GX.Controls.Helpers.TranslateUserControl._n("DCOS"); }
        }

        /// <summary>
        /// "Directional cosine"
        /// </summary>
        public override string FilterName
        {
            get { return this._("Directional cosine"); }
        }

        /// <summary>
        /// Directional cosine filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Directions of 270 and above are first lowered by 360, then every direction is
                // shifted by 90. For example, 300 becomes -60 and then 30, while 45 becomes 135,
                // so displayed directions from 0 to below 360 map to 0 to below 360.
                double dCentre = this.centreDirectionControl.dGetValue();
                if (dCentre >= 270.0)
                    dCentre -= 360.0;

                dCentre += 90.0;

                // Numbers are written with the invariant culture so the array reads the same in
                // any user locale; the last entry is "1" for pass and "0" for reject.
                return new string[] { dCentre.ToString(CultureInfo.InvariantCulture), 
                    this.cosineDegreeControl.dGetValue().ToString(CultureInfo.InvariantCulture),
                    (this.pass.Checked ? "1" : "0") };

            }
            set
            {
                if (value.Length > 0 &&
                    value[0].Length > 0)
                {
                    double dCentre;
                    if (double.TryParse(value[0], NumberStyles.Any, CultureInfo.InvariantCulture, out dCentre))
                    {
                        // This is the inverse of the getter: values under 90 are raised by 360
                        // before 90 is subtracted, so a stored 30 shows as 300 and 135 shows as
                        // 45. An empty or unparsable entry leaves the direction unchanged.
                        if (dCentre < 90.0)
                            dCentre += 360.0;
                        this.centreDirectionControl.SetValue(dCentre - 90.0);
                    }
                }

                // The degree entry at index 1 goes through the base helper SetControlValue.
                this.SetControlValue(value, 1, this.cosineDegreeControl);

                if (value.Length > 2 &&
                    value[2].Length > 0)
                {
                    int iPass;
                    if (int.TryParse(value[2], out iPass))
                    {
                        // Only exactly 1 selects pass; any other integer selects reject, and a
                        // non-integer leaves the choice as it was.
                        if (iPass == 1)
                            this.pass.Checked = true;
                        else
                            this.reject.Checked = true;
                    }
                }

            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectionalCosineFilter));
            this.DirectionalCosineGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.reject = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.cosineDegreeControl = new Ixritra.GX.Controls.EditRealControl();
            this.pass = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.centreDirectionControl = new Ixritra.GX.Controls.EditRealControl();
            this.DirectionalCosineGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // DirectionalCosineGroup
            // 
            this.DirectionalCosineGroup.Controls.Add(this.reject);
            this.DirectionalCosineGroup.Controls.Add(this.labelControl2);
            this.DirectionalCosineGroup.Controls.Add(this.pass);
            this.DirectionalCosineGroup.Controls.Add(this.cosineDegreeControl);
            this.DirectionalCosineGroup.Controls.Add(this.labelControl1);
            this.DirectionalCosineGroup.Controls.Add(this.centreDirectionControl);
            resources.ApplyResources(this.DirectionalCosineGroup, "DirectionalCosineGroup");
            this.DirectionalCosineGroup.Name = "DirectionalCosineGroup";
            this.DirectionalCosineGroup.TabStop = false;
            // 
            // reject
            // 
            resources.ApplyResources(this.reject, "reject");
            this.reject.Checked = true;
            this.reject.EnumValue = ((short)(0));
            this.reject.ErrorProviderBuddy = null;
            this.reject.MaximumSize = new System.Drawing.Size(0, 0);
            this.reject.MinimumSize = new System.Drawing.Size(0, 0);
            this.reject.Name = "reject";
            this.reject.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reject.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.cosineDegreeControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cosineDegreeControl
            // 
            resources.ApplyResources(this.cosineDegreeControl, "cosineDegreeControl");
            this.cosineDegreeControl.ErrorProviderBuddy = null;
            this.cosineDegreeControl.MaximumLength = 32767;
            this.cosineDegreeControl.MinimumValue = 0D;
            this.cosineDegreeControl.Name = "cosineDegreeControl";
            // 
            // pass
            // 
            resources.ApplyResources(this.pass, "pass");
            this.pass.EnumValue = ((short)(1));
            this.pass.ErrorProviderBuddy = null;
            this.pass.MaximumSize = new System.Drawing.Size(0, 0);
            this.pass.MinimumSize = new System.Drawing.Size(0, 0);
            this.pass.Name = "pass";
            this.pass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pass.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.centreDirectionControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // centreDirectionControl
            // 
            resources.ApplyResources(this.centreDirectionControl, "centreDirectionControl");
            this.centreDirectionControl.ErrorProviderBuddy = null;
            this.centreDirectionControl.MaximumLength = 32767;
            this.centreDirectionControl.MaximumValue = 360D;
            this.centreDirectionControl.MinimumValue = -360D;
            this.centreDirectionControl.Name = "centreDirectionControl";
            // 
            // DirectionalCosineFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DirectionalCosineGroup);
            this.Name = "DirectionalCosineFilter";
            this.DirectionalCosineGroup.ResumeLayout(false);
            this.DirectionalCosineGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
