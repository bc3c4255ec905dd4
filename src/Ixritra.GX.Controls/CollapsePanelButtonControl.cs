using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A button that collapses or expands a CollapsePanelControl.
    /// </summary>
    [TranslationAttribute("core", "GX/Controls")]
    [ToolboxItem(true),ToolboxBitmap(typeof(CollapsePanelButtonControl), "CollapsePanelButtonControl.bmp")]
    public class CollapsePanelButtonControl : Ixritra.GX.Controls.Helpers.TranslateUserControl
    {
        public delegate void ShowControlsEventHandler(object sender, bool shown);
        public event ShowControlsEventHandler ShowControlsChanged;

        private const int DEFAULT_BUTTON_SIDE_LENGTH = 23;
        private System.ComponentModel.IContainer components = null;
        private ButtonControl m_buttonControl;    //The button conrl that pops/down the panel.
        private bool m_bStarted = false; //Our parent form hasn't even displayed yet.  Wait to do special stuff.
        private CollapsePanelControl m_panel; //The current panel that we are collapsing/hinding
        private int m_iUncollapsedHeight = -1; //The height of the panel when expanded.
        private System.Collections.Generic.List<Control> m_besideControls = new System.Collections.Generic.List<Control>(); //Controls below the panel's top that the last collapse left in place.

        /// <summary>
        /// Construct a simple button...
        /// </summary>
        public CollapsePanelButtonControl()
        {
            // Fixes the button at 23x23 by setting the base limits directly, since the hiding
            // setters below discard values.
            base.MaximumSize = new System.Drawing.Size(DEFAULT_BUTTON_SIDE_LENGTH, DEFAULT_BUTTON_SIDE_LENGTH);
            base.MinimumSize = new System.Drawing.Size(DEFAULT_BUTTON_SIDE_LENGTH, DEFAULT_BUTTON_SIDE_LENGTH);

            base.Margin = new Padding(2, 2, 2, 2);

            InitializeComponent();
        }

        ///<summary>
        ///Tells the button that the form has been drawn, and it is okay to collapse the panel in method.
        ///</summary>
        private void ParentForm_Shown(object sender, System.EventArgs e)
        {
            // Set this before the collapse below, so the SizeChanged it raises moves the controls
            // and shrinks the form.
            m_bStarted = true;

            //Was the panel visible at startup?  If not, root out the setup variables so the button will start collapsed...
            if (!DesignMode && m_panel != null)
            {
                // The expanded height is captured only once, and before any StartCollapsed
                // collapse. Otherwise the height would be recorded as 0.
                if (m_iUncollapsedHeight == -1) //Is this the first call?  Grab the height then...
                    m_iUncollapsedHeight = m_panel.Height;

                if (m_panel.StartCollapsed)
                    m_panel.Size = new System.Drawing.Size(m_panel.Size.Width, 0);
            }
        }

        /// <summary>
        /// Called when the buttin is finally created.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (m_panel != null)
            {
                // The arrow reflects StartCollapsed here, although the panel itself is not
                // collapsed until the parent form is shown.
                if (m_panel.StartCollapsed)
                    m_buttonControl.Image = Ixritra.GX.Controls.Properties.Resources.downcenter;
                else
                    m_buttonControl.Image = Ixritra.GX.Controls.Properties.Resources.upcenter;
            }

            // Everything that moves other controls waits for this Shown event.
            ParentForm.Shown += new EventHandler(ParentForm_Shown);
        }

        /// <summary>
        /// Gets a handle to the Button so that the application can set visual properties.
        /// </summary>
        public ButtonControl Button
        {
            get
            {
                return m_buttonControl;
            }
        }


        /// <summary>
        /// Handle button hit...collapse or pull down panel.
        /// </summary>
        private void m_buttonControl_Click(object sender, System.EventArgs e)
        {
            if (m_panel != null)
            {
                System.Drawing.Size s = m_panel.Size;
                // The current height decides the direction: 0 means collapsed. Setting the Size
                // raises SizeChanged, which moves the other controls, so listeners are told only
                // after that has run.
                if (s.Height == 0)
                {
                    m_panel.Size = new System.Drawing.Size(
                        m_panel.Size.Width,
                        m_iUncollapsedHeight);

                    m_panel.ShowControls();

                    if (ShowControlsChanged != null)
                        ShowControlsChanged.Invoke(this, true);
                }
                else
                {
                    m_panel.Size = new System.Drawing.Size(m_panel.Size.Width, 0);

                    m_panel.HideControls();

                    if (ShowControlsChanged != null)
                        ShowControlsChanged.Invoke(this, false);
                }
            }
        }


        ///<summary>
        ///Handle events that involve popping/collapsing the panel, as well as collapsing
        ///the status bar underneath...
        ///</summary>
        private void m_panel_SizeChanged(object sender, System.EventArgs e)
        {
            if (m_panel != null)
            {
                //Panel is being shown.  Set the original collapsed height...
                if (m_panel.Height != 0)
                {
                    if (m_iUncollapsedHeight == -1) //Is this the first call?  Grab the height then...
                        m_iUncollapsedHeight = m_panel.Height;

                    // Only a nonzero height is ever recorded, so the height restored on expand
                    // cannot be the collapsed 0.
                    m_buttonControl.Image = Ixritra.GX.Controls.Properties.Resources.upcenter;
                }//if (m_panel.Height != 0)

                // The panel's top in the form's coordinates, which the form's own controls are
                // compared with. It differs from Location when the panel sits in a nested container.
                int iFormPanelTop = m_panel.Location.Y;

                // During design and before the form is shown, size changes only update the arrow
                // and nothing is moved.
                if (!DesignMode &&
                    m_bStarted &&
                    m_panel.Parent != null)
                {
                    for (Control cParent = m_panel.Parent; cParent != null && cParent != ParentForm; cParent = cParent.Parent)
                        iFormPanelTop += cParent.Location.Y;
                    // Only the first control whose exact type is PanelControl is checked; the
                    // break below ends the search whether or not it sits above the panel. Derived
                    // types do not match.
                    foreach (Control c in ParentForm.Controls)
                    {
                        if (c.GetType() == typeof(PanelControl))
                        {
                            System.Drawing.Point p1 = c.Location;
                            if (p1.Y < iFormPanelTop)
                            {
                                foreach (Control c2 in c.Controls)
                                {
                                    if (c2.GetType() == typeof(AdvancedButtonControl))
                                    {
                                        // If that upper panel's button reports it is not expanded,
                                        // return before any controls are moved or the form is
                                        // resized. An expanded one falls through to the shuffle.
                                        if (((AdvancedButtonControl)c2).ExpandedState == true)
                                            break;
                                        else
                                            return;
                                    }
                                }
                            }//if (p.Y < m_panel.Location.Y)
                            break;
                        }
                    }
                }

                //Panel is being hidden...shuffle up all of the controls under it...
                System.Drawing.Size s = m_panel.Size;
                if (s.Height == 0)
                {
                    m_buttonControl.Image = Ixritra.GX.Controls.Properties.Resources.downcenter;

                    if (!DesignMode &&
                        m_bStarted &&
                        m_panel.Parent != null)
                    {
                        m_besideControls.Clear();
                        // The containing panel is shifted and resized only when it is not the form
                        // itself. The form's own controls are always handled in the loop after
                        // this.
                        if (!m_panel.Parent.Equals(ParentForm))
                        {
                            foreach (Control c in m_panel.Parent.Controls)
                            {
                                System.Drawing.Point p = c.Location;
                                // Collapsing moves only controls that start below the panel's
                                // expanded bottom edge. With the panel at Y=100 and an expanded
                                // height of 80, controls with Y > 180 move up by 80.
                                if (p.Y > m_panel.Location.Y + m_iUncollapsedHeight)
                                {
                                    c.Location = new System.Drawing.Point(
                                         c.Location.X,
                                         c.Location.Y - m_iUncollapsedHeight);
                                }
                                else if (p.Y > m_panel.Location.Y)
                                    m_besideControls.Add(c);
                            }
                            m_panel.Parent.Size = new System.Drawing.Size(
                                                    m_panel.Parent.Size.Width,
                                                    m_panel.Parent.Size.Height - m_iUncollapsedHeight);
                        }
                        foreach (Control c in ParentForm.Controls)
                        {
                            if (c.GetType() != typeof(RequiredPictureBox))
                            {
                                System.Drawing.Point p = c.Location;
                                // Bottom-anchored controls are skipped because changing the form
                                // height below already moves them with the bottom edge. Moving
                                // them here as well would shift them twice. RequiredPictureBox
                                // controls are never moved.
                                if (p.Y > iFormPanelTop + m_iUncollapsedHeight &&
                                    (c.Anchor & AnchorStyles.Bottom) == 0)
                                {
                                    c.Location = new System.Drawing.Point(
                                         c.Location.X,
                                         c.Location.Y - m_iUncollapsedHeight);
                                }
                                else if (p.Y > iFormPanelTop)
                                    m_besideControls.Add(c);
                            }
                        }
                        // The form shrinks by the full expanded height, matching the distance the
                        // controls were moved up.
                        ParentForm.Height -= m_iUncollapsedHeight;
                    }
                }
                //Panel is being shown...shuffle down all of the controls under it...
                else
                {
                    if (!DesignMode &&
                        m_bStarted &&
                        m_panel.Parent != null)
                    {
                        if (!m_panel.Parent.Equals(ParentForm))
                        {
                            foreach (Control c in m_panel.Parent.Controls)
                            {
                                System.Drawing.Point p = c.Location;
                                // The panel is already open here, so controls below its top edge
                                // move down. With the panel at Y=100 and height 80, controls with
                                // Y > 100 move down by 80. The panel itself is at exactly 100 and
                                // stays put, and so do the controls the last collapse left in place.
                                if (p.Y > m_panel.Location.Y && !m_besideControls.Contains(c))
                                {
                                    c.Location = new System.Drawing.Point(
                                         c.Location.X,
                                         c.Location.Y + m_iUncollapsedHeight);
                                }
                            }
                            m_panel.Parent.Size = new System.Drawing.Size(
                                                m_panel.Parent.Size.Width,
                                                m_panel.Parent.Size.Height + m_iUncollapsedHeight);
                        }
                        foreach (Control c in ParentForm.Controls)
                        {
                            if (c.GetType() != typeof(RequiredPictureBox))
                            {
                                System.Drawing.Point p = c.Location;
                                if (p.Y > iFormPanelTop && !m_besideControls.Contains(c) &&
                                    (c.Anchor & AnchorStyles.Bottom) == 0)
                                {
                                    c.Location = new System.Drawing.Point(
                                         c.Location.X,
                                         c.Location.Y + m_iUncollapsedHeight);
                                }
                            }
                        }
                        ParentForm.Height += m_iUncollapsedHeight;
                    }
                }
            }//if (m_panel != null)
        }

        /// <summary>
        /// Show the controls on our collapse panel if the panel is visible...
        /// </summary>
        public void ShowControls()
        {
            // Controls are shown only while the panel is open. HideControls below acts whatever
            // the height is. Both require a panel to be set.
            if (m_panel.Size.Height != 0)
                m_panel.ShowControls();
        }

        /// <summary>
        /// hide the controls on our collapse panel if the panel is visible...
        /// </summary>
        public void HideControls()
        {
            m_panel.HideControls();
        }



        /// <summary>
        /// The CollapsePanelControl this button collapses and expands.
        /// </summary>
        [Description("Gets or sets the CollapsePanelControl that this button will affect."),
         Category("GX_Parameters"),
         Browsable(true)]
        public CollapsePanelControl CollapsePanel
        {
            get
            {
                return m_panel;
            }
            set
            {
                if (m_panel != null)
                {
                    // The old panel is unhooked first, so a replaced panel no longer drives this
                    // button. Assigning the same panel again does not subscribe it twice.
                    m_panel.SizeChanged -= new EventHandler(m_panel_SizeChanged);
                }
                m_panel = value;
                if (m_panel != null)
                {
                    m_panel.SizeChanged += new EventHandler(m_panel_SizeChanged);
                }
            }
        }


        /// <summary>
        /// Always make the BackColor transparent in case of overlaps...
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            // The getter always returns Transparent and the setter discards any value, including
            // the one set in InitializeComponent.
            get
            {
                return System.Drawing.Color.Transparent;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always keep the margin fixed...
        /// </summary>
        public Padding Margin
        {
            // These members hide rather than override the base ones. Their setters ignore values
            // only when called through this type; a plain Control reference still reaches the base
            // setter.
            get
            {
                return base.Margin;
            }
            set
            {
            }
        }


        /// <summary>
        /// Always keep the padding fixed...
        /// </summary>
        public Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always make the Max size not resizeable...
        /// </summary>
        public Size MaximumSize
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
        /// Always make the Min size not resizeable...
        /// </summary>
        public Size MinimumSize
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
        /// Returns the original height of the pannel when uncollapsed.
        /// <remarks>This is exclusively used by tiplotpanel.cs since it ignores the
        ///          height of the status bar for displaying new contents...  10nov05</remarks>
        /// </summary>
        public int iUncollapsedPanelHeight()
        {
            return m_iUncollapsedHeight;
        }

        /// <summary>
        /// This method is needed by tiplotpanel.cs for a design issue very specific here...
        /// </summary>
        public void ReInitialize(int newHeight)
        {
            // Marks the button started, so later size changes move controls without waiting for
            // the parent form's Shown event.
            m_iUncollapsedHeight = newHeight;
            m_bStarted = true;
        }

        /// <summary>
        /// Change the state of the panel to always be "collapsed".
        /// <remarks>This is used only by integrator, so while it's not clean, it's
        ///          not hurting anyone...  10nov05</remarks>
        /// </summary>
        public void Collapse()
        {
            if (m_panel != null)
            {
                // Going through Size lets SizeChanged do the moving. If the height is already 0,
                // no SizeChanged is raised and nothing shrinks a second time.
                m_panel.Size = new System.Drawing.Size(m_panel.Size.Width, 0);
            }
        }

        private void m_buttonControl_Enter(object sender, EventArgs e)
        {
            if ((m_panel != null) &&
                (!m_panel.m_bVisibleStateInitialized))
            {
                // On first focus, while the panel's visible state is not initialized, its controls
                // are brought in line with its current height.
                if (m_panel.Size.Height == 0)
                    m_panel.HideControls();
                else
                    m_panel.ShowControls();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollapsePanelButtonControl));
            this.m_buttonControl = new Ixritra.GX.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // m_buttonControl
            // 
            this.m_buttonControl.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonControl, "m_buttonControl");
            this.m_buttonControl.Image = global::Ixritra.GX.Controls.Properties.Resources.downcenter;
            this.m_buttonControl.MaximumSize = new System.Drawing.Size(23, 23);
            this.m_buttonControl.MinimumSize = new System.Drawing.Size(23, 23);
            this.m_buttonControl.Name = "m_buttonControl";
            this.m_buttonControl.RealMaximumSize = new System.Drawing.Size(23, 23);
            this.m_buttonControl.RealMinimumSize = new System.Drawing.Size(23, 23);
            this.m_buttonControl.UseVisualStyleBackColor = true;
            this.m_buttonControl.Click += new System.EventHandler(this.m_buttonControl_Click);
            this.m_buttonControl.Enter += new System.EventHandler(this.m_buttonControl_Enter);
            // 
            // CollapsePanelButtonControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_buttonControl);
            this.Name = "CollapsePanelButtonControl";
            this.ResumeLayout(false);

		}
		#endregion
        
    }
}
