/*
 * Provides the settings panel for an upward continuation filter, whose single parameter is a
 * continuation distance. Parameters exposes that distance as a one-entry string array taken
 * directly from the text box. Writing the array hands entry 0 back to the same box through the
 * base helper SetControlValue. InitializeComponent sets the box's minimum value to 0.
 */
using Ixritra.GX.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters {
    /// <summary>
    /// Upward continuation filter with a given continuation distance.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class UpwardContinuationFilter : FFT2DFilterUserControl
    {
        private IContainer components = null;
        private GroupBoxControl UpwardContinuationGroup;
        private LabelControl labelControl1;
        private EditRealControl distanceControl;

        /// <summary>
        /// "Upward Continuation"
        /// </summary>
        public UpwardContinuationFilter()
        {
            // InitializeComponent must run before translation because it creates the group, label
            // and distance box that get translated; no default distance is set.
            this.InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// "CNUP"
        /// </summary>
        public override string FilterCode
        {
            get { return Ixritra.GX.Controls.Helpers.TranslateUserControl._n("CNUP"); }
        }

        /// <summary>
        /// "Upward Continuation"
        /// </summary>
        public override string FilterName
        {
            get { return this._("Upward continuation"); }
        }

        /// <summary>
        /// Upward continuation filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // The text is returned exactly as typed, with no numeric parsing or culture
                // formatting, unlike the directional filters, which format numbers with the
                // invariant culture.
                return new string[] { this.distanceControl.Text };

            }
            set
            {
                // Only entry 0 is passed on; any further entries in the array are not read here.
                this.SetControlValue(value, 0, this.distanceControl);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpwardContinuationFilter));
            this.UpwardContinuationGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.distanceControl = new Ixritra.GX.Controls.EditRealControl();
            this.UpwardContinuationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpwardContinuationGroup
            // 
            this.UpwardContinuationGroup.Controls.Add(this.labelControl1);
            this.UpwardContinuationGroup.Controls.Add(this.distanceControl);
            resources.ApplyResources(this.UpwardContinuationGroup, "UpwardContinuationGroup");
            this.UpwardContinuationGroup.Name = "UpwardContinuationGroup";
            this.UpwardContinuationGroup.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.distanceControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // distanceControl
            // 
            resources.ApplyResources(this.distanceControl, "distanceControl");
            this.distanceControl.ErrorProviderBuddy = null;
            this.distanceControl.MaximumLength = 32767;
            this.distanceControl.MinimumValue = 0D;
            this.distanceControl.Name = "distanceControl";
            // 
            // UpwardContinuationFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UpwardContinuationGroup);
            this.Name = "UpwardContinuationFilter";
            this.UpwardContinuationGroup.ResumeLayout(false);
            this.UpwardContinuationGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
