using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls.Design;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// The button height is fixed at 23 and its width held between 20 and 10000. The public setters
    /// for Margin, Padding, MaximumSize, MinimumSize, BackColor and UseVisualStyleBackColor ignore
    /// their values. Size limits change only through RealMaximumSize, RealMinimumSize or the
    /// protected Clear methods.
    /// </summary>
    [
    System.ComponentModel.Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design"),
    System.Drawing.ToolboxBitmap(typeof(ButtonControl),"ButtonControl.bmp"),
    System.ComponentModel.ToolboxItem(true)
    ]
    /// <summary>
    /// A button that has special requirements when used in Ixritra Dialogs
    /// </summary>
    public class ButtonControl : System.Windows.Forms.Button, IGrowParentAnchorFamilyControlClass, ILeftBuddyDesignator
    {
		#region class private vars
		private System.Windows.Forms.Control m_buddy = null;        
        #endregion //class private vars

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Entry-point constructor
        /// </summary>
		public ButtonControl()
        {
            // Equal minimum and maximum heights pin the height to 23. These values go through base
            // because the class's own setters discard them.
            base.MaximumSize = new Size(10000, 23);
            base.MinimumSize = new Size(20, 23);
            base.Margin = new Padding(2, 10, 2, 5);
            base.BackColor = SystemColors.Control;
            base.UseVisualStyleBackColor = true;

            // InitializeComponent is empty, so components stays null and Dispose checks for that.
            InitializeComponent();

            Helpers.CTRHelper.DisableCTRIfNecessary(this);

            // This handler pushes the buddy control right whenever this button is resized.
            this.SizeChanged += new EventHandler(OnSizeChanged);
        }

        /// <summary>
        /// Hiding inherited property
        /// </summary>
        new public Padding Margin
        {
            get
            {
                return base.Margin;
            }
            // Values set in the designer or in code are dropped, so Margin stays (2,10,2,5).
            set
            {
                // Not allowed to set this in the IDE
            }
        }
        
        /// <summary>
        /// Hiding inherited property
        /// </summary>
        new public Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                // Not allowed to set this in the IDE
            }
        }

        /// <summary>
        /// Clear the MaximumSize
        /// </summary>
        protected void ClearMaximumSize()
        {
            // A zero size means no limit to Windows Forms.
            base.MaximumSize = new Size(0, 0);
        }

        /// <summary>
        /// Clears the MinimumSize
        /// </summary>
        protected void ClearMinimumSize()
        {
            base.MinimumSize = new Size(0, 0);
        }

        /// <summary>
        /// Allow semi-instant-grow
        /// </summary>
        public Size RealMaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
            // This is the only way for outside callers to change the maximum size, because the
            // MaximumSize setter discards values.
            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Allow semi-instant-grow
        /// </summary>
        public Size RealMinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        
        /// <summary>
        /// Don't allow clients to set the Maximum Size
        /// </summary>
        public new Size MaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
            set
            {
            }
        }

        /// <summary>
        /// Don't allow clients to set the Minimum Size
        /// </summary>
        public new Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
            }
        }

        /// <summary>
        /// Doesn't allow changing the background color
        /// </summary>
        new public Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // BackColor stays SystemColors.Control unless a subclass writes base.BackColor.
            set
            {
                // Don't allow
            }
        }

        /// <summary>
        /// Doesn't allow the user to change the UseVisualStyleBackColor
        /// property
        /// </summary>
        new public bool UseVisualStyleBackColor
        {
            get
            {
                return base.UseVisualStyleBackColor;
            }
            set
            {
                // Don't allow
            }
        }

        /// <summary>
        /// Gets or sets the behaviour of this control when a sibling with this
        /// property is shifter or moved.
        /// </summary>
        [
            DefaultValue(Helpers.GrowParentAnchorFamilyBehaviour.Undefined),
            Browsable(true),
            Category("GX_Parameters"),
            Description("Defines the behaviour(s) of a control when any of its siblings with this property defined is shifter or moved due to translation string growth.")
        ]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour
        {
            get { return growthAnchorFamilyBehaviour; }
            set { growthAnchorFamilyBehaviour = value; }
        }
        private GrowParentAnchorFamilyBehaviour growthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Undefined;

        /// <summary>
        /// Turns on and off the ability to allow this button to grow parent, and be 
        /// positioned relative to BuddyControl
        /// When off, button will still be repositioned right
        /// </summary>
        [
        DefaultValue(false),
        Browsable(false)
        ]
        public bool GrowParentToFitEnabled
        {
            get { return m_bGrowParentToFitEnabled; }
            set { m_bGrowParentToFitEnabled = value; }
        }        
        private bool m_bGrowParentToFitEnabled = false;





        /// <summary>
        /// Sets the Control that this button is the button for
        /// </summary>
        [
        DefaultValue(null),
        Browsable(true),
        Category("GX_Parameters"),
        Description("Set the control that this button is for (sizing purposes, assumes left to right sizing)")
        ]
        public Control BuddyControl
        {
            get
            {
                return m_buddy;
            }
            set
            {
                m_buddy = value;
            }
        }

        /// <summary>
        /// Need to rightmove buddy when we resize
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            // The buddy is kept at least 5 px to the right of this button. If Right is 100 and the
            // buddy's Left is 102, the buddy moves to 105. A buddy that overlaps or sits to the
            // left gets distance 0, so it is also moved to Right + 5.
            if (this.ShouldGrowParentAndPositionBuddy())
            {
                // Position the control relative to the button
                if (GetHorizontalDistanceBetween(this, m_buddy) < 5)
                    SetHorizontalDistanceBetween(this, m_buddy, 5);
            }
        }

        /// <summary>
        /// Do we need to grow parent and keep buddy at the left from us?
        /// </summary>
        /// <returns></returns>
        private bool ShouldGrowParentAndPositionBuddy()
        {
            // GrowParentToFitEnabled defaults to false, so by default the buddy is never moved.
            return this.GrowParentToFitEnabled && this.ShouldPositionBuddy();
        }

        /// <summary>
        /// Are we set up such that we need to position buddy control to our left if we grow?
        /// </summary>
        /// <returns></returns>
        private bool ShouldPositionBuddy()
        {
            // Both controls must share a parent, so that their coordinates are comparable, and
            // must overlap vertically. Controls that only touch edges do not count: a button with
            // Bottom 33 and a buddy with Top 33 fails.
            return (this.m_buddy != null) &&
                (this.Parent == this.m_buddy.Parent) &&
                (this.Bottom > this.m_buddy.Top) &&
                (this.Top < this.m_buddy.Bottom);
        }

        /// <summary>
        /// Returns the distance between a left and right control along the x axis.
        /// Returns zero if left control is not to the left of right control.
        /// </summary>
        /// <param name="leftControl"></param>
        /// <param name="rightControl"></param>
        /// <returns></returns>
        private static int GetHorizontalDistanceBetween(Control leftControl, Control rightControl)
        {
            // Right is Left + Width. A buddy whose Left equals this Right is at distance 0.
            if (leftControl.Right < rightControl.Left)
                return rightControl.Left - leftControl.Right;
            else
                return 0;
        }

        /// <summary>
        /// Sets the distance between a left and right control along the x axis.
        /// </summary>
        /// <param name="leftControl"></param>
        /// <param name="rightControl"></param>
        /// <returns></returns>
        private static void SetHorizontalDistanceBetween(Control leftControl, Control rightControl, int distance)
        {
            // Only the right control moves, and its width is unchanged.
            rightControl.Left = leftControl.Right + distance;
        }

        /// <summary>
        /// Class clean-up
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
        }
    }
}
