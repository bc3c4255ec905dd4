/*
 * Custom-painted horizontal slider whose Value stays between Minimum and Maximum and whose changes
 * raise Scroll. Painting caches midBar, a bitmap of the background and track images at the current
 * size, and trackRect, the button rectangle derived from Value. Size and enable changes clear
 * midBar, while range and value changes reset trackRect so the next paint recomputes it. Mouse
 * handlers, wired in InitializeComponent, shift trackRect by a clamped offset and convert its X
 * back into Value, whose setter repaints at once.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  /// <summary>
  /// Summary description for TrackBar.
  /// </summary>
  [ToolboxBitmap(typeof(TrackBar))]
  [Designer("System.Windows.Forms.Design.TrackBarDesigner, System.Design")]
  [Description("Ixritra Track Bar")]
  public class TrackBar : System.Windows.Forms.Control, IGrowParentAnchorFamilyControlClass
  {
    /// <summary>
    /// Cached background with the track images; DrawControl rebuilds it whenever it is null.
    /// </summary>
    private System.Drawing.Image midBar;
    /// <summary>
    /// True from a left press on the button until release; MouseMove drags only while it is set.
    /// </summary>
    private bool leftbuttonDown = false;
    private int barMinimum = 0;
    private int barMaximum = 100;
    /// <summary>
    /// Button rectangle in client pixels; Rectangle.Empty tells DrawControl to recompute it from
    /// trackerValue.
    /// </summary>
    private Rectangle trackRect = Rectangle.Empty;
    /// <summary>
    /// Offset from the button's left edge to the point grabbed, so dragging does not make the
    /// button jump under the cursor.
    /// </summary>
    private int mousestartPos = -1;
    private int trackerValue = 25;
    private ImageAttributes m_iaNormal;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Creates a new track bar
    /// </summary>
    public TrackBar()
    {
      // Setting Size runs OnSizeChanged, which then resets the height to the button image's
      // height.
      this.Size = new Size(150, 25);
      this.SetStyle( ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

      this.Cursor = Cursors.Hand;

      // Each output red, green and blue is the average of the input channels, and Matrix33 = 0.5
      // halves alpha; e.g. (90, 150, 210) becomes (150, 150, 150) at half opacity. Used only when
      // the control is disabled.
      ColorMatrix clrMatrix = new ColorMatrix(); // Create a color matrix object
      clrMatrix.Matrix00 = 1.0F / 3.0F;
      clrMatrix.Matrix01 = 1.0F / 3.0F;
      clrMatrix.Matrix02 = 1.0F / 3.0F;
      clrMatrix.Matrix10 = 1.0F / 3.0F;
      clrMatrix.Matrix11 = 1.0F / 3.0F;
      clrMatrix.Matrix12 = 1.0F / 3.0F;
      clrMatrix.Matrix20 = 1.0F / 3.0F;
      clrMatrix.Matrix21 = 1.0F / 3.0F;
      clrMatrix.Matrix22 = 1.0F / 3.0F;
      clrMatrix.Matrix33 = 0.5F;

      m_iaNormal = new ImageAttributes();
      m_iaNormal.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap); // Associate color matrix object with image attributes object

      InitializeComponent();
    }

    //---------------------------------------------------------
    // Scroll Event
    //---------------------------------------------------------
    private EventHandler bw = null;
    /// <summary>
    /// Event fires when the Trackbar position is changed
    /// </summary>
    [Category("Behavior")]
    [Description("Event fires when the Trackbar position is changed")]
    public event EventHandler Scroll
    {
      // Lock-free add: the combined delegate is stored only if bw still holds the value it was
      // built from; otherwise CompareExchange returns the newer value and the loop retries with
      // it.
      add
      {
        EventHandler prevHandler;
        EventHandler eh = bw;

        do
        {
          prevHandler = eh;
          EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler,
            value);
          eh = System.Threading.Interlocked.CompareExchange(ref bw,
            newHandler, prevHandler);
        } while (eh != prevHandler);
      }
      // Same retry loop as add, removing the handler instead.
      remove
      {
        EventHandler prevHandler;
        EventHandler eh = bw;

        do
        {
          prevHandler = eh;
          EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler,
            value);
          eh = System.Threading.Interlocked.CompareExchange(ref bw,
            newHandler, prevHandler);
        } while (eh != prevHandler);
      }
    }
    // Invoke the Scroll event; called whenever the tracker position changes
    protected virtual void OnScroll()
    {
      if (bw != null)
        bw(this, new EventArgs());
    }
    //---------------------------------------------------------
    // Scroll Event
    //---------------------------------------------------------

    //---------------------------------------------------------
    // Minimum and Maximum
    //---------------------------------------------------------
    /// <summary>
    /// Set Minimum value of the Track bar
    /// </summary>
    [Category("GX_Parameters")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    [Description("Set Minimum value of the Track bar")]
    public int Minimum
    {
      get
      {
        return barMinimum;
      }
      // Rejects any value not below Maximum, which keeps Maximum - Minimum positive for the
      // division in DrawControl. E.g. with range 0..100 and Value 25, Minimum = 30 lifts Value to
      // 30 and raises Scroll; Minimum = 10 leaves Value alone and raises nothing.
      set
      {
        if (value >= barMaximum)
        {
          throw new System.ArgumentException(String.Format(
            _n("'{0}' is not a valid value for 'Mimimum'.\n'Minimum' must be less than 'Maximum'."), value));
        }

        if (barMinimum == value) return;

        barMinimum = value;
        int origpos = trackerValue;
        if (trackerValue < barMinimum)
          trackerValue = value;

        // Clearing trackRect makes the next paint place the button for the new range; Update
        // paints now rather than waiting for the message loop.
        this.trackRect = Rectangle.Empty;
        this.Invalidate();
        this.Update();

        if (origpos != trackerValue)
        {
          // Fire the Scroll Event
          OnScroll();
        }
      }
    }

    /// <summary>
    /// Set Maximum value of the Track bar
    /// </summary>
    [Category("GX_Parameters")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    [Description("Set Maximum value of the Track bar")]
    public int Maximum
    {
      get
      {
        return barMaximum;
      }
      // Mirror of Minimum: rejects values not above Minimum and pulls Value down to a lower new
      // Maximum, raising Scroll only if Value moved.
      set
      {
        if (value <= barMinimum)
        {
          throw new System.ArgumentException(String.Format(
            _n("'{0}' is not a valid value for 'Maximum'.\n'Maximum' must be greater than 'Minimum'."), value));
        }

        if (barMaximum == value) return;

        barMaximum = value;
        int origpos = trackerValue;
        if (trackerValue > value)
          trackerValue = value;

        this.trackRect = Rectangle.Empty;
        this.Invalidate();
        this.Update();

        if (origpos != trackerValue)
        {
          // Fire the Scroll Event
          OnScroll();
        }
      }
    }

    /// <summary>
    /// Set or get the Track bar position
    /// </summary>
    [Category("GX_Parameters")]
    [Description("Set or get the Tracker position")]
    public int Value
    {
      get
      {
        return trackerValue;
      }
      // The equality test sees the unclamped argument; out-of-range values are pinned to the
      // nearer end, e.g. 150 with range 0..100 becomes 100.
      set
      {
        // Same value, exit
        if (value == trackerValue)
          return;

        // Value must be within the Min-Max range
        if (value <= barMinimum)
          value = barMinimum;
        if (value >= barMaximum)
          value = barMaximum;

        // Set the tracker position
        trackerValue = value;

        // Update paints synchronously, so trackRect is rebuilt from the new value before the mouse
        // handlers read it again.
        this.trackRect = Rectangle.Empty;
        this.Invalidate();
        this.Update();

        // Fire the SCROLL event
        OnScroll();
      }
    }
    //---------------------------------------------------------
    // Minimum and Maximum
    //---------------------------------------------------------

    [Category("GX_Parameters")]
    [Browsable(true)]
    [Description("Defines the behaviour(s) of a control when any of its siblings with this property defined is shifter or moved due to translation string growth.")]
    [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined)]
    public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; }

    private static ushort LowWord(uint value)
    {
      return ((ushort)((value) & 0xffff));
    }

    private static ushort HighWord(uint value)
    {
      return ((ushort)((value) >> 0x10));
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

    //---------------------------------------------------------
    // Paint normal
    //---------------------------------------------------------
    protected override void OnSizeChanged(EventArgs e)
    {
      // Both caches match the old client size, so they are dropped; Height is then pinned to the
      // button image's height whatever height was asked for.
      this.trackRect = Rectangle.Empty;
      midBar = null;
      base.OnSizeChanged(e);
      Height = Properties.Resources.trackbutton.Height;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      DrawControl(e.Graphics);
      base.OnPaint(e);
    }

    // Custom draw method.
    protected void DrawControl( Graphics g )
    {
      try
      {
        // ***** Create the Middle bar
        if (midBar == null)
        {
          // A 24-bit bitmap has no alpha channel, so a transparent BackColor is replaced below by
          // the tab body visual-style background.
          midBar = new System.Drawing.Bitmap(ClientRectangle.Width, ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

          using (Graphics gr = Graphics.FromImage(midBar))
          {
            //-----------------------
            // Fill with backcolor
            //-----------------------
            int vHeight = (ClientRectangle.Height - Properties.Resources.trackmiddle.Height) / 2;
            // vHeight centres the track images vertically; e.g. a 25-pixel client height and a
            // 5-pixel middle image give 10.
            if (this.BackColor != System.Drawing.Color.Transparent)
            {
              using (SolidBrush b = new SolidBrush(this.BackColor))
              {
                gr.FillRectangle(b, ClientRectangle);
              }
            }
            else
            //-----------------------
            // Fill with the tab body background
            //-----------------------
            {
              VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.Tab.Body.Normal);
              renderer.DrawBackground(gr, ClientRectangle);
            }

            //-----------------------
            // DrawImages
            //-----------------------
            Rectangle leftImagercRect = new Rectangle(0, vHeight, Properties.Resources.trackleft.Width, Properties.Resources.trackleft.Height);
            gr.DrawImage(Properties.Resources.trackleft, leftImagercRect, 0, 0, Properties.Resources.trackleft.Width, Properties.Resources.trackleft.Height, GraphicsUnit.Pixel);

            Rectangle midImageRect = new Rectangle(0, vHeight, Properties.Resources.trackmiddle.Width, Properties.Resources.trackmiddle.Height);
            // The middle image is drawn once per pixel column between the two end images, which
            // stretches the track to any width.
            for (int iCount = Properties.Resources.trackleft.Width; iCount < (ClientRectangle.Width - Properties.Resources.trackright.Width); iCount++)
            {
              midImageRect.X = iCount;
              gr.DrawImage(Properties.Resources.trackmiddle, midImageRect, 0, 0, Properties.Resources.trackmiddle.Width, Properties.Resources.trackmiddle.Height, GraphicsUnit.Pixel);
            }

            Rectangle rightImageRect = new Rectangle(ClientRectangle.Width - Properties.Resources.trackright.Width, vHeight, Properties.Resources.trackright.Width, Properties.Resources.trackright.Height);
            // When disabled, the right end is greyed here and the whole bitmap is greyed again
            // when drawn; EnabledChanged clears the cache so this choice is made again.
            if (this.Enabled)
              gr.DrawImage(Properties.Resources.trackright, rightImageRect, 0, 0, Properties.Resources.trackright.Width, Properties.Resources.trackright.Height, GraphicsUnit.Pixel);
            else
              gr.DrawImage(Properties.Resources.trackright, rightImageRect, 0, 0, Properties.Resources.trackright.Width, Properties.Resources.trackright.Height, GraphicsUnit.Pixel, m_iaNormal);
          } // using (Graphics gr = Graphics.FromImage(midBar))
        }

        //----------------------------------
        // Create the tracker button
        //----------------------------------
        if (this.trackRect == Rectangle.Empty)
        {
          // Maps Value linearly onto the button's free travel. E.g. client width 150, a button 14
          // wide, range 0..100, Value 25: 25 * 136 / 100 = 34 in integer division.
          int x = ((this.trackerValue - barMinimum) * (ClientRectangle.Width - Ixritra.GX.Controls.Properties.Resources.trackbutton.Width))/(barMaximum - barMinimum);
          this.trackRect = new Rectangle(x, 0, Ixritra.GX.Controls.Properties.Resources.trackbutton.Width, ClientRectangle.Height);
        }

        if (this.Enabled)
        {
          g.DrawImage(midBar, ClientRectangle, 0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel);
          g.DrawImage(Ixritra.GX.Controls.Properties.Resources.trackbutton, trackRect, 0, 0, Ixritra.GX.Controls.Properties.Resources.trackbutton.Width, Ixritra.GX.Controls.Properties.Resources.trackbutton.Height, GraphicsUnit.Pixel);
        }
        else
        {
          g.DrawImage(midBar, ClientRectangle, 0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel, m_iaNormal);
          g.DrawImage(Ixritra.GX.Controls.Properties.Resources.trackbutton, trackRect, 0, 0, Ixritra.GX.Controls.Properties.Resources.trackbutton.Width, Ixritra.GX.Controls.Properties.Resources.trackbutton.Height, GraphicsUnit.Pixel, m_iaNormal);
        }
      }
      catch(Exception e)
      {
        // Any drawing failure is rethrown as a plain Exception carrying only the original message.
        throw new Exception(String.Format(_n("DrawControl Error: {0}"), e.Message));
      }
    }

    /// <summary>
    /// Clearing midBar makes the next paint rebuild it with or without the greyed right end; the
    /// cursor changes to match whether the bar reacts to the mouse.
    /// </summary>
    void TrackBar_EnabledChanged(object sender, System.EventArgs e)
    {
      this.midBar = null;
      if (this.Enabled) this.Cursor = Cursors.Hand;
      else this.Cursor = Cursors.Arrow;
      this.Invalidate();
      this.Update();
    }

    void TrackBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!this.Enabled) return;

      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        Point p = new Point(e.X, e.Y);
        // A press on the button starts a drag; a press elsewhere jumps the button to the click.
        if (this.trackRect.Contains(p))
        {
          // Set capture
          if (!this.leftbuttonDown)
          {
            this.Capture = true;
            this.leftbuttonDown = true;
            this.mousestartPos = p.X - this.trackRect.X;
          }
        }
        else
        {
          // Position tracker onto area clicked
          int increment = 0;

          // Check that tracker doesn't exceed the right
          if (((trackRect.Right) + ((p.X - this.trackRect.X - this.trackRect.Width / 2))) >= this.Width)
            increment = this.Width - (trackRect.Right);
          // Check the tracker doesn't exceed the left
          else if (((trackRect.Left) + ((p.X - this.trackRect.X - this.trackRect.Width / 2))) <= 0)
            increment = -trackRect.Left;
          // Normal increment
          else
            increment = ((p.X - this.trackRect.X - this.trackRect.Width / 2));

          // The jump centres the button on the click, clamped to 0..Width. E.g. button at X 34, 14
          // wide, click at 100: 100 - 34 - 7 = 59, so the new X is 93.
          trackRect.Offset(increment, 0);
          // Inverse of DrawControl's mapping, rounding down; with width 150 and range 0..100, X 93
          // gives 93 * 100 / 136 = 68. The Value setter then resets trackRect, so the button snaps
          // to where DrawControl places that value.
          this.Value = barMinimum + (trackRect.X * (barMaximum - barMinimum)) / (Width - Ixritra.GX.Controls.Properties.Resources.trackbutton.Width);
        }
      }
    }

    void TrackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!this.Enabled) return;

      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        // Releasing the left button ends the drag and the mouse capture.
        this.Capture = false;
        this.leftbuttonDown = false;
      }
    }

    void TrackBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!this.Enabled) return;

      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        Point p = new Point(e.X, e.Y);
        // Moves only during a drag begun on the button; capture keeps events arriving while the
        // pointer is outside the control.
        if (!leftbuttonDown)
          return;

        int increment = 0;

        // Check that tracker doesn't exceed the right
        if (((trackRect.Right) + ((p.X - this.trackRect.X) - this.mousestartPos)) >= this.Width)
          increment = this.Width - (trackRect.Right);
        // Check the tracker doesn't exceed the left
        else if (((trackRect.Left) + ((p.X - this.trackRect.X) - this.mousestartPos)) <= 0)
          increment = -trackRect.Left;
        // Normal increment
        else
          increment = ((p.X - this.trackRect.X) - this.mousestartPos);

        // The offset keeps the grab point under the cursor, making the new X equal p.X -
        // mousestartPos, clamped like a click.
        trackRect.Offset(increment, 0);
        this.Value = barMinimum + (trackRect.X * (barMaximum - barMinimum)) / (Width - Ixritra.GX.Controls.Properties.Resources.trackbutton.Width);
      }
    }

    /// <summary>
    /// Returns its argument unchanged; the messages in this class pass through it.
    /// </summary>
    public static string _n(string stringToBeTranslated)
    {
      return stringToBeTranslated;
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(TrackBar_MouseMove);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(TrackBar_MouseDown);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(TrackBar_MouseUp);
      this.EnabledChanged += new System.EventHandler(TrackBar_EnabledChanged);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
