/*
 * Provides the settings panel for a gravity earth filter, with a depth to the top and a depth to
 * the bottom of a layer held in two real-number edit controls. The constructor builds and
 * translates the controls. Parameters copies the two values to and from a string array as plain
 * text, with no unit conversion. bValidateFilter rejects a top that lies below the bottom.
 * Position 0 is the top depth and position 1 the bottom depth in both the getter and the setter.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Gravity earth filter user control
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public class GravityEarthFilter : FFT2DFilterUserControl
    {
        /// <summary>
        /// GravityEarthFilter constructor
        /// </summary>
        public GravityEarthFilter()
        {
            // Controls are created before translation so there is something to translate, and no
            // default is set for either depth.
            InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
        }


        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            get
            {
                return TranslateUserControl._n("GFILT"); // G Filt - translation ignored
            }
        }


        /// <summary>
        /// The filter name
        /// </summary>
        public override string FilterName
        {
            get
            {
                return this._("Gravity earth");
            }
        }


        /// <summary>
        /// Return the filter parameters as a string array
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Both entries are the controls' text as it stands, so what was typed is passed on
                // unchanged.
                return new string[] {
                    depthToTopControl.Text,
                    depthToBottomControl.Text
                };
            }
            set
            {
                // SetControlValue gets the whole array plus an index, so any check on the array's
                // length is left to it.
                this.SetControlValue(value, 0, depthToTopControl);
                this.SetControlValue(value, 1, depthToBottomControl);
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

            // Only a top strictly greater than the bottom fails: top 100 with bottom 100 passes,
            // and top 150 with bottom 100 is rejected. If either value is -1e+32 the check is
            // skipped. On failure, the top depth control is returned.
            double depthTop = this.depthToTopControl.dGetValue();
            double depthBottom = this.depthToBottomControl.dGetValue();

            if (depthTop != -1e+32 && depthBottom != -1e+32 && depthTop > depthBottom)
            {
                control = this.depthToTopControl;
                errorMessage = this._("Depth to bottom of layer must be greater than the top depth");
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
            // components is never assigned in InitializeComponent, so this null check is what lets
            // disposal reach the base call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GravityEarthFilter));
            this.GravityEarthGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.depthToBottomControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.depthToTopControl = new Ixritra.GX.Controls.EditRealControl();
            this.GravityEarthGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // GravityEarthGroup
            // 
            this.GravityEarthGroup.Controls.Add(this.labelControl2);
            this.GravityEarthGroup.Controls.Add(this.depthToBottomControl);
            this.GravityEarthGroup.Controls.Add(this.labelControl1);
            this.GravityEarthGroup.Controls.Add(this.depthToTopControl);
            resources.ApplyResources(this.GravityEarthGroup, "GravityEarthGroup");
            this.GravityEarthGroup.Name = "GravityEarthGroup";
            this.GravityEarthGroup.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.depthToBottomControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // depthToBottomControl
            // 
            resources.ApplyResources(this.depthToBottomControl, "depthToBottomControl");
            this.depthToBottomControl.ErrorProviderBuddy = null;
            this.depthToBottomControl.MaximumLength = 32767;
            this.depthToBottomControl.MinimumValue = 0D;
            this.depthToBottomControl.Name = "depthToBottomControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.depthToTopControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // depthToTopControl
            // 
            resources.ApplyResources(this.depthToTopControl, "depthToTopControl");
            this.depthToTopControl.ErrorProviderBuddy = null;
            this.depthToTopControl.MaximumLength = 32767;
            this.depthToTopControl.MinimumValue = 0D;
            this.depthToTopControl.Name = "depthToTopControl";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GravityEarthGroup);
            this.Name = "GravityEarthFilter";
            this.GravityEarthGroup.ResumeLayout(false);
            this.GravityEarthGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private GroupBoxControl GravityEarthGroup;
        private LabelControl labelControl1;
        /// <summary>
        /// Both depth edits are given a minimum of 0 in InitializeComponent.
        /// </summary>
        private EditRealControl depthToTopControl;
        private LabelControl labelControl2;
        private EditRealControl depthToBottomControl;

        #endregion
    }
}
