/*
 * A designer-built panel that adds a vertical integration step to the 1D FFT filters, supplying
 * its code, translated name and help key, while Process simply calls VInt on the given CFFT.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D.Filters
{
    [Translation("core", "GX/FFT")]
    public class VerticalIntegrationFilter : FFT1DFilterUserControl
    {
        private IContainer components;
        private GroupBoxControl VerticalIntegrationGroup;
        private LabelControl labelControl1;

        public VerticalIntegrationFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returned untranslated, unlike FilterName and HelpLink, which go through _.
        /// </summary>
        public override string FilterCode
        {
            get
            {
                return "FFTVINT";
            }
        }

        public override string FilterName
        {
            get
            {
                return _("Vertical integration");
            }
        }

        public override string HelpLink
        { 
            get
            {
                return _("GXHELP.fftvint_gx");
            }
        }

        /// <summary>
        /// The panel holds only a label, so there are no settings to pass and VInt runs with no
        /// arguments.
        /// </summary>
        public override void Process(CFFT fft)
        {
            fft.VInt();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout stays suspended while resource text and sizes are applied, then resumes once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerticalIntegrationFilter));
            this.VerticalIntegrationGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.VerticalIntegrationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // VerticalIntegrationGroup
            // 
            this.VerticalIntegrationGroup.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.VerticalIntegrationGroup, "VerticalIntegrationGroup");
            this.VerticalIntegrationGroup.Name = "VerticalIntegrationGroup";
            this.VerticalIntegrationGroup.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // VerticalIntegrationFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VerticalIntegrationGroup);
            this.Name = "VerticalIntegrationFilter";
            this.VerticalIntegrationGroup.ResumeLayout(false);
            this.VerticalIntegrationGroup.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
