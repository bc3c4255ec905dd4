/*
 * Offers a derivative filter whose direction (X, Y or Z) is picked with three radio buttons and
 * whose only parameter is the differentiation order. The constructor checks the button for the
 * requested direction. FilterCode and FilterName read the checked button on every call, so they
 * follow any later change the user makes. HelpCode is the same for all directions, and the help
 * topic comes from a field the constructor fills. ResizeControls rearranges the order field and
 * the buttons when the display is not at 96 DPI.
 */
using System.Drawing;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Derivative filter user control for generating GX parameter strings
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public class DerivativeFilter : FFT2DFilterUserControl
    {
        /// <summary>
        /// Backs the HelpTopicID override; the constructor fills it, and the setter can replace it.
        /// </summary>
        string helpTopicID;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.GroupBoxControl DerivativeXDirectionGroup;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl differentiationOrderControl;
        private Ixritra.GX.Controls.RadioButtonControl z;
        private Ixritra.GX.Controls.RadioButtonControl y;
        private Ixritra.GX.Controls.RadioButtonControl x;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        
        /// <summary>
        /// Initialize a Derivative Filter UserControl.
        /// </summary>
        /// <param name="component">Derivative component</param>
        public DerivativeFilter(FFT2DControlFile.Derivative component)
        {
            InitializeComponent();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            // Any value other than X or Y selects Z, which matches the designer checking z by
            // default.
            if (FFT2DControlFile.Derivative.X == component)
                x.Checked = true;
            else if (FFT2DControlFile.Derivative.Y == component)
                y.Checked = true;
            else
                z.Checked = true;

            // The differentiation order defaults to 1, set after translation like the other setup
            // steps.
            this.differentiationOrderControl.DefaultValue = 1;
            this.helpTopicID = _n("GXHELP.fft2con_DRVXYZ");
        }
        
        #region Public Properties

        /// <summary>
        /// FilterCode used in the filter code string
        /// </summary>
        public override string FilterCode 
        {
            get
            {
                // X is tested before Y, and Z is returned when neither is checked, the same
                // fall-through that FilterName uses.
                if (this.x.Checked)
                    return _n("DRVX");
                else if (this.y.Checked)
                    return _n("DRVY");
                else
                    return _n("DRVZ");
            }
        }

        /// <summary>
        /// HelpCode used in the filter code string
        /// </summary>
        public override string HelpCode 
        {
            get
            {
                // One help code covers all three directions, even though FilterCode differs for
                // each.
                return _n("DRVXYZ");
            }
        }

        ///<summary>
        /// Variable to store and overide the user control HelpTopicID.
        ///</summary>
        public override string HelpTopicID
        {
            get
            {
                return helpTopicID;
            }
            set
            {
                helpTopicID = value;
            }
        }
        

        /// <summary>
        /// FIlter name used in the filter code string
        /// </summary>
        public override string FilterName
        {
            get
            {
                if (this.x.Checked)
                    return _("Derivative in X-direction");
                
                if (this.y.Checked)
                    return _("Derivative in Y-direction");
                
                return _("Derivative in Z-direction");
            }
        }

        /// <summary>
        /// Gets or sets the parameters of the control (must match ParameterTypes)
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // A single-element array whose index 0 is the order as typed; the setter reads the
                // same index.
                return new string[] { differentiationOrderControl.Text };
            }
            set
            {
                SetControlValue(value, 0, differentiationOrderControl);
            }
        }

        #endregion
        
        /// <summary>
        /// Lay-out controls with resize for high dpi
        /// </summary>
        public override void ResizeControls()
        {
            // At exactly 96 DPI the designer layout is kept as it is and nothing moves.
            if (DPIX == 96.0F)  // Layout fine
                return;
            
            // groupLeft is the first x past the label plus spacing, and groupRight is the group's
            // right edge minus spacing; leftMid is how far the order field starts to the right of
            // groupLeft.
            int groupLeft = labelControl1.Right + Spacing;
            int groupRight = DerivativeXDirectionGroup.Right - Spacing;
            int leftMid = differentiationOrderControl.Left - groupLeft;
            
            // Expand the work-area
            differentiationOrderControl.Left = groupLeft;
            // The order field is moved to groupLeft and widened to reach groupRight, keeping its
            // height.
            differentiationOrderControl.Size = new Size(groupRight - groupLeft, differentiationOrderControl.Height);
            
            // Lay-out direction buttons
            if (z.Right - leftMid <= groupRight)
            {
                // When moving all three buttons left by leftMid keeps z inside groupRight, they
                // shift as a block. For example, with leftMid 20, z.Right 300 and groupRight 290,
                // 280 <= 290, so each button moves 20 left.
                x.Left -= leftMid;
                y.Left -= leftMid;
                z.Left -= leftMid;
            }
            else
            {
                // Otherwise x is pinned at groupLeft, z ends at groupRight, and y sits halfway;
                // with x.Left 10 and z.Left 200, y.Left becomes 105.
                x.Left = groupLeft;
                z.Left = groupRight - z.Width;
                y.Left = (x.Left + z.Left) / 2;
            }
        }


        /// <summary>
        /// Dispose of the object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components)
                    components.Dispose();
            }
            // The base class is disposed after this control's own container.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.FFT2D.Filters.DerivativeFilter));
            this.DerivativeXDirectionGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.z = new Ixritra.GX.Controls.RadioButtonControl();
            this.y = new Ixritra.GX.Controls.RadioButtonControl();
            this.x = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.differentiationOrderControl = new Ixritra.GX.Controls.EditRealControl();
            this.DerivativeXDirectionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // DerivativeXDirectionGroup
            // 
            this.DerivativeXDirectionGroup.Controls.Add(this.z);
            this.DerivativeXDirectionGroup.Controls.Add(this.y);
            this.DerivativeXDirectionGroup.Controls.Add(this.x);
            this.DerivativeXDirectionGroup.Controls.Add(this.labelControl2);
            this.DerivativeXDirectionGroup.Controls.Add(this.labelControl1);
            this.DerivativeXDirectionGroup.Controls.Add(this.differentiationOrderControl);
            resources.ApplyResources(this.DerivativeXDirectionGroup, "DerivativeXDirectionGroup");
            this.DerivativeXDirectionGroup.Name = "DerivativeXDirectionGroup";
            this.DerivativeXDirectionGroup.TabStop = false;
            // 
            // z
            // 
            resources.ApplyResources(this.z, "z");
            this.z.Checked = true;
            this.z.EnumValue = (int)FFT2DControlFile.Derivative.Z;
            this.z.ErrorProviderBuddy = null;
            this.z.Name = "z";
            this.z.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.z.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // y
            // 
            resources.ApplyResources(this.y, "y");
            this.y.EnumValue = (int)FFT2DControlFile.Derivative.Y;
            this.y.ErrorProviderBuddy = null;
            this.y.Name = "y";
            this.y.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.y.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // x
            // 
            resources.ApplyResources(this.x, "x");
            this.x.EnumValue = (int)FFT2DControlFile.Derivative.X;
            this.x.ErrorProviderBuddy = null;
            this.x.Name = "x";
            this.x.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.x.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.differentiationOrderControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // differentiationOrderControl
            // 
            resources.ApplyResources(this.differentiationOrderControl, "differentiationOrderControl");
            this.differentiationOrderControl.ErrorProviderBuddy = null;
            this.differentiationOrderControl.MaximumLength = 32767;
            this.differentiationOrderControl.MinimumValue = 0D;
            this.differentiationOrderControl.Name = "differentiationOrderControl";
            this.differentiationOrderControl.Value = -1E+32;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DerivativeXDirectionGroup);
            this.Name = "DerivativeFilter";
            this.DerivativeXDirectionGroup.ResumeLayout(false);
            this.DerivativeXDirectionGroup.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
