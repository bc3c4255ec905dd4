/*
 * Paints a title strip with a vertical system-colour gradient and an optional title, and hosts one
 * small toggle button at its right edge. The button is created lazily on first use, typically from
 * OnLayout, and its Click handler flips IsAutoHide, repaints, then raises AutoHideChanged. The
 * nested button reads the caption's IsAutoHide on every paint to choose which of two shared
 * bitmaps to show. It also tracks mouse hover and recolours the bitmap with a colour remap table.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using Ixritra.GX.Controls.Properties;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Custom Title bar for use with forms
    /// </summary>
    internal class AutoHideCaption : Control
    {
        #region Constants
        /// <summary>
        /// Pixel gaps around the toggle button. Top and bottom shrink the height the button may
        /// grow into; right sets its distance from the caption's right edge.
        /// </summary>
        private const int _ButtonGapTop = 2;
        private const int _ButtonGapBottom = 1;
        private const int _ButtonGapBetween = 1;
        private const int _ButtonGapLeft = 1;
        private const int _ButtonGapRight = 2;
		#endregion //Constants

		#region class private vars
		/// <summary>
		/// Static, so every caption instance shares the same two bitmaps, each loaded from
		/// resources on first request and kept for the process lifetime.
		/// </summary>
		private static Bitmap _imageButtonAutoHide = null;
        private static Bitmap _imageButtonDock = null;
        #endregion //class private vars

        #region private functions

        /// <summary>
        /// The Autohide button in the upper right hand corner of the dialog
        /// </summary>
        private AutoHideButton ButtonAutoHide
        {
            get
            {
                // Lazy creation: the first access from any caller builds the button, so layout,
                // refresh and painting all go through this getter rather than the field.
                if (m_buttonAutoHide == null)
                {
                    // The dock image is passed first and the auto-hide image second;
                    // AutoHideButton.Image shows the first while IsAutoHide is false.
                    m_buttonAutoHide = new AutoHideButton(this, ImageButtonDock, ImageButtonAutoHide);
                    m_buttonAutoHide.Click += new System.EventHandler(AutoHide_Click);
                    // Adding the button to Controls makes the caption its parent, so it is laid
                    // out, painted and disposed along with the caption.
                    Controls.Add(m_buttonAutoHide);
                }
                return m_buttonAutoHide;
            }
        }
        #endregion //private functions

        #region private static properties

		/// <summary>
		/// The image for the autohide button
		/// </summary>
		private static Bitmap ImageButtonAutoHide
		{
			get 
			{ 
				// Resources is read only while the field is null, so later calls return the same
				// Bitmap instance.
				if (_imageButtonAutoHide == null)
				{
					_imageButtonAutoHide = Resources.autohide;					
				}
				return _imageButtonAutoHide; 
			}
		}

        /// <summary>
        /// The image for the dock button
        /// </summary>
        private static Bitmap ImageButtonDock
        {
            get
            {
                if (_imageButtonDock == null)
                {
                    _imageButtonDock = Resources.dock;
                }
                return _imageButtonDock;
            }
        }
		#endregion //private static properties

		/// <summary>
		/// Default constructor
		/// </summary>
        public AutoHideCaption()
        {
            // Creates the container first so that the ToolTip is registered with it and is
            // released when Dispose disposes Components.
            SuspendLayout();

            m_components = new System.ComponentModel.Container();
            m_toolTip = new System.Windows.Forms.ToolTip(Components);

            ResumeLayout();
        }

		/// <summary>
		/// <para>Releases the unmanaged resources used by the System.Windows.Forms.Control
		/// and its child controls and optionally releases the managed resources.</para>
		/// </summary>
		/// <param name="disposing"><para>If set to true <paramref ref="true"/> ?to
		/// release both managed and unmanaged resources; false  to release only unmanaged
		/// resources.</para></param>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {   
                // Only managed cleanup goes here; the child button is released through the base
                // Control disposal of Controls.
                Components.Dispose();
			}
            base.Dispose(disposing);
        }

		#region private static properties

		/// <summary>
		/// Top gap of buttons (to DockPane caption outer gap)
		/// </summary>
		private static int ButtonGapTop
		{
			get { return _ButtonGapTop; }
		}

		/// <summary>
		/// Bottom gap of buttons (to DockPane caption outer gap)
		/// </summary>
		private static int ButtonGapBottom
		{
			get { return _ButtonGapBottom; }
		}

		/// <summary>
		/// Left gap of buttons (to DockPane caption outer gap)
		/// </summary>
		private static int ButtonGapLeft
		{
			get { return _ButtonGapLeft; }
		}

		/// <summary>
		/// Right gap of buttons (to DockPane caption outer gap)
		/// </summary>
		private static int ButtonGapRight
		{
			get { return _ButtonGapRight; }
		}

		/// <summary>
		/// Button-to-button gap between buttons in the DockPane caption
		/// </summary>
		private static int ButtonGapBetween
		{
			get { return _ButtonGapBetween; }
		}

		/// <summary>
		/// color blending information to give the caption a "rounded" look
		/// </summary>
		private static System.Drawing.Drawing2D.Blend ActiveBackColorGradientBlend
		{
			get 
			{ 
				// Built once and shared by all instances; LinearGradientBrush takes the settings
				// from this Blend when it is assigned.
				if (_activeBackColorGradientBlend == null)
				{
					System.Drawing.Drawing2D.Blend blend = new System.Drawing.Drawing2D.Blend(2);
					// Factor 0.5 at position 0 starts the top edge halfway between the begin and
					// end colours; factor 1.0 at position 1 ends fully on ActiveCaption.
					blend.Factors = new float[] {0.5F, 1.0F};
					blend.Positions = new float[] {0.0F, 1.0F};
					_activeBackColorGradientBlend = blend;
				}
				return _activeBackColorGradientBlend; 
			}
		}

		#endregion //private static variables

		private static System.Drawing.Drawing2D.Blend _activeBackColorGradientBlend = null;

		/// <summary>
		/// Read by the nested button each time its Image is asked for, so changing this changes
		/// which bitmap is drawn on the next paint.
		/// </summary>
		private bool _IsAutoHide = false;

		/// <summary>
		/// Toggle autohide mode
		/// </summary>
		public bool IsAutoHide
		{
			get {return _IsAutoHide;}
			set { _IsAutoHide = value; }
		}

		private System.ComponentModel.IContainer m_components;
        private System.Windows.Forms.ToolTip m_toolTip;
        private AutoHideButton m_buttonAutoHide = null;

        /// <summary>
        /// Container of the components owned by this control
        /// </summary>
        private System.ComponentModel.IContainer Components
        {
            get { return m_components; }
        }

		#region private static variables
		private static System.Drawing.Color ActiveBackColorGradientBegin
		{
			get { return SystemColors.GradientActiveCaption; }
		}

		private static System.Drawing.Color ActiveBackColorGradientEnd
		{
			get { return SystemColors.ActiveCaption; }
		}

		#endregion //private static variables

		#region virtual functions

        /// <summary>
        /// Gets called then the control is being painted
        /// </summary>
        /// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{	
			// Base painting runs first so that Paint handlers see the control before the gradient
			// and title are drawn over it.
			base.OnPaint(e);
			DrawCaption(e.Graphics);
		 }

        /// <summary>
        /// Paint the caption background and title
        /// </summary>
        private void DrawCaption(Graphics g)
		{
			// LinearGradientBrush throws for an empty rectangle, so a collapsed caption paints
			// nothing.
			if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
				return;
			
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,ActiveBackColorGradientBegin, 
				ActiveBackColorGradientEnd, LinearGradientMode.Vertical))
			{
				brush.Blend = ActiveBackColorGradientBlend;
				g.FillRectangle(brush, ClientRectangle);
			}

            // The title is drawn after the fill so the gradient does not cover it.
            SetCaptionTitle(g);
		}

        private string _Title = string.Empty;

        /// <summary>
        /// Title of caption
        /// </summary>
        public string Title
        {
            get {return _Title;}
            set {_Title = value;}
        }

        /// <summary>
        /// Paint title string for autohide area
        /// </summary>
        private void SetCaptionTitle(Graphics g)
        {
            // A null or empty title skips drawing; the title is not clipped or trimmed, so a long
            // one can run under the button.
            if (!string.IsNullOrEmpty(_Title) )
            {
                Rectangle rect = ClientRectangle;
                // The text is offset 2 pixels right and 3 down from the client origin, independent
                // of the button gaps.
                int leftTextPosition = rect.X + 2;
                int topTextPosition = rect.Y + 3;
                Point pt = new System.Drawing.Point(leftTextPosition, topTextPosition);
                g.DrawString(_Title, Font, new SolidBrush(SystemColors.WindowText), pt);
            }
        }


        /// <summary>
        /// Position any buttons in the position
        /// </summary>
        /// <param name="levent"></param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
            // Positioning the button before base.OnLayout lets any later layout logic see its
            // final bounds.
            SetButtonsPosition();
			
			base.OnLayout (levent);
		}

		#endregion //virtual functions

		#region reacting to events

		protected void OnRefreshChanges()
		{
            // Updates hover state and button bounds first, then invalidates so the next paint
            // reflects both.
            SetButtons();
            Invalidate();
		}

        private void SetButtons()
        {
            // Re-reads the mouse position, because hover state otherwise only changes on mouse
            // events.
            ButtonAutoHide.RefreshChanges();
            SetButtonsPosition();
        }

        private void SetButtonsPosition()
        {
            Rectangle rect = ClientRectangle;
            // The size starts from the bitmap currently selected by IsAutoHide, so the two images
            // may give different sizes.
            int buttonWidth = ButtonAutoHide.Image.Width;
            int buttonHeight = ButtonAutoHide.Image.Height;
            int height = rect.Height - ButtonGapTop - ButtonGapBottom;
            // The button only grows, never shrinks. For example, a 10x10 image in a 25-pixel
            // caption gives height 25-2-1 = 22, and because 22 is greater than 10 the width
            // becomes 10*(22/10) = 20 and the height becomes 22.
            if (buttonHeight < height)
            {
                // Integer division, so the width scales only by whole multiples; a height under
                // twice the image height leaves the width unchanged.
                buttonWidth = buttonWidth * (height / buttonHeight);
                buttonHeight = height;
            }

            System.Drawing.Size buttonSize = new Size(buttonWidth, buttonHeight);
            // The right edge sits ButtonGapRight plus one pixel inside the caption. It uses the
            // button's width at the moment this runs, before the new bounds are applied.
            int xLoc = rect.X + rect.Width - 1 - ButtonGapRight - ButtonAutoHide.Width;
            int yLoc = rect.Y + ButtonGapTop;
            Point point = new Point(xLoc, yLoc);
            ButtonAutoHide.Bounds = new Rectangle(point, buttonSize);
        }

        #endregion //end of reacting to events

        #region declare events

		/// <summary>
		/// raised when the autohide button is clicked
		/// </summary>
		public event System.EventHandler AutoHideChanged;
		
		#endregion //declare events

        #region end of event handlers

        private void AutoHide_Click(object sender, System.EventArgs e)
        {
            // The flag changes before Refresh so the button picks the other bitmap when it is
            // repainted.
            IsAutoHide = !IsAutoHide;
            // Refresh repaints immediately rather than queueing, so handlers of AutoHideChanged
            // see the updated caption.
            this.Refresh();
            // The click's own EventArgs is forwarded; nothing is raised when no handler is
            // attached.
            if (AutoHideChanged != null)
                AutoHideChanged(this, e);
        }

        #endregion //end of event handlers

        /// <summary>
        /// Marks a string for translation and returns it unchanged
        /// </summary>
        public static string _n(string stringToBeTranslated)
        {
            // Returns the argument unchanged, null included.
            return stringToBeTranslated;
        }

        internal abstract class AutoHideButtonBase : System.Windows.Forms.Control
        {
            private bool m_isMouseOver = false;

            /// <summary>
            /// Setting BackColor to Transparent requires the SupportsTransparentBackColor style to
            /// be enabled first, or WinForms throws.
            /// </summary>
            protected AutoHideButtonBase()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }

            /// <summary>
            /// Callers outside the class can only read this; every change goes through the private
            /// setter.
            /// </summary>
            protected bool IsMouseOver
            {
                get { return m_isMouseOver; }
                private set
                {
                    // Invalidates only on a real change, so repeated mouse-move events over the
                    // button do not cause extra repaints.
                    if (m_isMouseOver == value)
                        return;

                    m_isMouseOver = value;
                    Invalidate();
                }
            }
            
            public abstract Bitmap Image
            {
                get;
            }

            /// <summary>
            /// Gives every button the auto-hide image's size before SetButtonsPosition assigns
            /// bounds.
            /// </summary>
            protected override System.Drawing.Size DefaultSize
            {
                get { return Resources.autohide.Size; }
            }

            protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // Move events can arrive while the pointer is outside, for example during mouse
                // capture, so containment is checked each time.
                bool isMouseOver = ClientRectangle.Contains(e.X, e.Y);
                if (IsMouseOver != isMouseOver)
                    IsMouseOver = isMouseOver;
            }

            protected override void OnMouseEnter(System.EventArgs e)
            {
                base.OnMouseEnter(e);

                if (!IsMouseOver)
                    IsMouseOver = true;
            }

            protected override void OnMouseLeave(System.EventArgs e)
            {
                base.OnMouseLeave(e);

                if (IsMouseOver)
                    IsMouseOver = false;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // The hover frame appears only for an enabled button, inset one pixel so the whole
                // outline falls inside the client area.
                if (IsMouseOver && Enabled)
                {
                    using (Pen fillPen = new Pen(ForeColor))
                    {
                        e.Graphics.DrawRectangle(fillPen, Rectangle.Inflate(ClientRectangle, -1, -1));
                    }
                }

                using (ImageAttributes imageAttrib = new ImageAttributes())
                {
                    ColorMap[] colorMap = new ColorMap[2];
                    colorMap[0] = new ColorMap();
                    // Pure black pixels of the bitmap are redrawn in ForeColor, so the glyph
                    // follows the control's text colour.
                    colorMap[0].OldColor = Color.FromArgb(0, 0, 0);
                    colorMap[0].NewColor = ForeColor;
                    colorMap[1] = new ColorMap();
                    // The colour at the top-left pixel is taken as the bitmap's background and
                    // made transparent, letting the caption gradient show through.
                    colorMap[1].OldColor = Image.GetPixel(0, 0);
                    colorMap[1].NewColor = Color.Transparent;
                    imageAttrib.SetRemapTable(colorMap);
                    // Drawn at the bitmap's own size at the origin, so a button enlarged by
                    // SetButtonsPosition shows the image unscaled in its top-left corner.
                    e.Graphics.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imageAttrib);
                }

                base.OnPaint(e);
            }

            public void RefreshChanges()
            {
                if (IsDisposed)
                    return;

                // Control.MousePosition is in screen coordinates, so it is converted to client
                // coordinates before the containment test.
                bool isMouseOver = ClientRectangle.Contains(PointToClient(Control.MousePosition));
                if (isMouseOver != IsMouseOver)
                    IsMouseOver = isMouseOver;
            }

        }

        /// <summary>
        /// Class for the autohide button
        /// </summary>
        [TranslationAttribute("core", "GX/Controls")]
        private sealed class AutoHideButton : AutoHideButtonBase
        {
            #region private member variables
            private System.Drawing.Bitmap m_image = null;
            private System.Drawing.Bitmap m_imageAutoHide = null;
            private AutoHideCaption m_dockPaneCaption = null;
            #endregion //private member variables

            #region constructor

            /// <summary>
            /// Keeps a reference to the owning caption so that Image can follow its IsAutoHide
            /// without any event wiring.
            /// </summary>
            public AutoHideButton(AutoHideCaption dockPaneCaption, Bitmap image, Bitmap imageAutoHide)
			{                                
                m_dockPaneCaption = dockPaneCaption;
                m_image = image;
                m_imageAutoHide = imageAutoHide;
                // Sets the initial hover state in case the pointer is already over the new button.
                RefreshChanges();
			}
			#endregion //constructor

            #region private properties
            private AutoHideCaption DockPaneCaption
            {
                get { return m_dockPaneCaption; }
            }
            #endregion //private properties
            #region public properties
            public bool IsAutoHide
            {
                get { return DockPaneCaption.IsAutoHide; }
            }
            public override Bitmap Image
            {
                get
                {
                    // Decides from the caption's current IsAutoHide: false returns the dock image
                    // and true returns the auto-hide image, both as passed by the caption.
                    if (!IsAutoHide)
                        return m_image;
                    else
                        return m_imageAutoHide;
                }
            }
            #endregion //public properties
        }
    }
}
