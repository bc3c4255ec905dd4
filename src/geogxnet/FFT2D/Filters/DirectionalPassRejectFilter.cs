/*
 * Provides the settings panel for a directional pass/reject filter, where a starting and an ending
 * cutoff angle are passed or rejected as a band. Parameters turns the two angles and the choice
 * into a three-entry string array and back. It adds 90 degrees on the way out and subtracts 90 on
 * the way in, with no wrapping, so the displayed angles survive a round trip unchanged.
 */
using Ixritra.GX.Controls;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Directional pass-reject filter with a given start and end angle
    /// to pass or reject.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class DirectionalPassRejectFilter : FFT2DFilterUserControl
    {
        private IContainer components = null;
        private GroupBoxControl DirectionalPassRejectGroup;
        private LabelControl labelControl2;
        private EditRealControl endingCutoffAngle;
        private LabelControl labelControl1;
        private EditRealControl startingCutoffAngle;
        private RadioButtonControl reject;
        private RadioButtonControl pass;

        /// <summary>
        /// FFT Directional Pass/Reject UserControl constructor
        /// </summary>
        public DirectionalPassRejectFilter()
        {
            this.InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
            // Reject is the starting choice, as InitializeComponent also sets; no default is given
            // for either angle.
            this.reject.Checked = true;
        }

        /// <summary>
        /// "DPAS"
        /// </summary>
        public override string FilterCode
        {
            get { return Ixritra.GX.Controls.Helpers.TranslateUserControl._n("DPAS"); }
        }

        /// <summary>
        /// "Directional pass/reject"
        /// </summary>
        public override string FilterName
        {
            get { return this._("Directional pass/reject"); }
        }

        /// <summary>
        /// Directional pass/reject filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Each displayed angle is offset by 90 with no wrap into a fixed range, so 10
                // becomes 100 and 300 becomes 390. InitializeComponent sets no minimum or maximum
                // on these boxes, so any entered value is passed straight through.
                double dStart = this.startingCutoffAngle.dGetValue() + 90.0;
                double dEnd = this.endingCutoffAngle.dGetValue() + 90.0;
                // Numbers are written with the invariant culture so the array reads the same in
                // any locale; the last entry is "1" for pass and "0" for reject.
                return new string[] { dStart.ToString(CultureInfo.InvariantCulture), 
                    dEnd.ToString(CultureInfo.InvariantCulture),
                    (this.pass.Checked ? "1" : "0") };

            }
            set
            {
                // Each angle is taken only when its entry exists, is non-empty and parses with the
                // invariant culture, and it is then reduced by 90, so a stored 100 shows as 10. A
                // failed parse keeps the previous angle.
                if (value.Length > 0 &&
                    value[0].Length > 0)
                {
                    double dStart;
                    if (double.TryParse(value[0], NumberStyles.Any, CultureInfo.InvariantCulture, out dStart))
                        startingCutoffAngle.SetValue(dStart - 90.0);
                }

                if (value.Length > 1 &&
                    value[1].Length > 0)
                {
                    double dEnd;
                    if (double.TryParse(value[1], NumberStyles.Any, CultureInfo.InvariantCulture, out dEnd))
                        endingCutoffAngle.SetValue(dEnd - 90.0);
                }

                // Only exactly 1 selects pass; any other integer selects reject, and a non-integer
                // leaves the choice as it was.
                if (value.Length > 2 &&
                    value[2].Length > 0)
                {
                    int iPass;
                    if (int.TryParse(value[2], out iPass))
                    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectionalPassRejectFilter));
            this.DirectionalPassRejectGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.reject = new Ixritra.GX.Controls.RadioButtonControl();
            this.pass = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.endingCutoffAngle = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.startingCutoffAngle = new Ixritra.GX.Controls.EditRealControl();
            this.DirectionalPassRejectGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // DirectionalPassRejectGroup
            // 
            this.DirectionalPassRejectGroup.Controls.Add(this.reject);
            this.DirectionalPassRejectGroup.Controls.Add(this.pass);
            this.DirectionalPassRejectGroup.Controls.Add(this.labelControl2);
            this.DirectionalPassRejectGroup.Controls.Add(this.endingCutoffAngle);
            this.DirectionalPassRejectGroup.Controls.Add(this.labelControl1);
            this.DirectionalPassRejectGroup.Controls.Add(this.startingCutoffAngle);
            resources.ApplyResources(this.DirectionalPassRejectGroup, "DirectionalPassRejectGroup");
            this.DirectionalPassRejectGroup.Name = "DirectionalPassRejectGroup";
            this.DirectionalPassRejectGroup.TabStop = false;
            // 
            // reject
            // 
            resources.ApplyResources(this.reject, "reject");
            this.reject.EnumValue = ((short)(0));
            this.reject.Checked = true;
            this.reject.ErrorProviderBuddy = null;
            this.reject.MaximumSize = new System.Drawing.Size(0, 0);
            this.reject.MinimumSize = new System.Drawing.Size(0, 0);
            this.reject.Name = "reject";
            this.reject.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reject.RealMinimumSize = new System.Drawing.Size(0, 0);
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
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.endingCutoffAngle;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // endingCutoffAngle
            // 
            resources.ApplyResources(this.endingCutoffAngle, "endingCutoffAngle");
            this.endingCutoffAngle.ErrorProviderBuddy = null;
            this.endingCutoffAngle.MaximumLength = 32767;
            this.endingCutoffAngle.Name = "endingCutoffAngle";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.startingCutoffAngle;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // startingCutoffAngle
            // 
            resources.ApplyResources(this.startingCutoffAngle, "startingCutoffAngle");
            this.startingCutoffAngle.ErrorProviderBuddy = null;
            this.startingCutoffAngle.MaximumLength = 32767;
            this.startingCutoffAngle.Name = "startingCutoffAngle";
            // 
            // DirectionalPassRejectFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DirectionalPassRejectGroup);
            this.Name = "DirectionalPassRejectFilter";
            this.DirectionalPassRejectGroup.ResumeLayout(false);
            this.DirectionalPassRejectGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
