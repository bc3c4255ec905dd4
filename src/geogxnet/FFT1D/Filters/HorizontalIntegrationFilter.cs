/*
 * Wraps one step of a one-dimensional FFT chain as a property-sheet control. Process hands the
 * given CFFT object to its HInt method. The control itself only shows a group box holding a label,
 * with text and layout read from the class resources. FilterCode is a fixed string, while the name
 * and help link go through _.
 */
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D.Filters
{
    /// <summary>
    /// A single control on a property sheet.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class HorizontalIntegrationFilter : FFT1DFilterUserControl
    {

        #region constructor

        public HorizontalIntegrationFilter()
        {
            // Builds the group box and label before the control is shown.
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Defines an routine code to identify the filter.
        /// </summary>
        /// <remarks>Must not be localized</remarks>
        public override string FilterCode { get { return "FFTHZINT"; } }

        /// <summary>
        /// Defines an routine name for the filter.
        /// </summary>
        public override string FilterName { get { return _("Horizontal integration"); } }

        /// <summary>
        /// Defines the help link for the filter.
        /// </summary>
        public override string HelpLink { get { return _("GXHELP.ffthzint_gx"); } }
        #endregion


        #region Public Methods

        public override void Process(CFFT fft)
        {
            // Works on the passed object and returns nothing, so callers read any result from fft.
            fft.HInt();
        }

        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no designer container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Layout stays suspended until resources are applied and children are added, so sizing
        /// runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorizontalIntegrationFilter));
            this.HorizontalIntegrationGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.HorizontalIntegrationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // HorizontalIntegrationGroup
            // 
            this.HorizontalIntegrationGroup.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.HorizontalIntegrationGroup, "HorizontalIntegrationGroup");
            this.HorizontalIntegrationGroup.Name = "HorizontalIntegrationGroup";
            this.HorizontalIntegrationGroup.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HorizontalIntegrationGroup);
            this.Name = "HorizontalIntegrationFilter";
            this.HorizontalIntegrationGroup.ResumeLayout(false);
            this.HorizontalIntegrationGroup.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Fields

        private System.ComponentModel.IContainer components;
        GroupBoxControl HorizontalIntegrationGroup;
        private LabelControl labelControl1;

        #endregion
    }
}
