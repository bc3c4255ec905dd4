using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Ixritra.GX.Controls
{
  /// <summary>
  /// This is a specialized group box. If SeparatorLook is
  /// enabled it will present as a line with a text label
  /// next to it. Technically it is a normal group box with
  /// the border being covered.
  /// </summary>
  [ToolboxBitmap(typeof(GroupBoxControl), "GroupBoxControl.bmp")]
  [ToolboxItem(true)]
  public class GroupBoxControl : GroupBox, IGrowParentAnchorFamilyControlClass
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The constructor.
    /// </summary>
    public GroupBoxControl()
    {
      InitializeComponent();
    }   
    
    /// <summary>
    /// Causes the groupbox to paint.
    /// </summary>
    /// <param name="e">An PaintEventArgs that contains the event data.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      if (m_bSeparatorLook == false)
      {
        base.OnPaint(e);
        return;
      }

      Graphics g = e.Graphics;

      Color text_color = this.ForeColor;

      // Better follow Windows / current visual style
      if (Application.RenderWithVisualStyles)
      {
        VisualStyles.VisualStyleRenderer rend =
          new VisualStyles.VisualStyleRenderer(Enabled ? VisualStyles.VisualStyleElement.Button.GroupBox.Normal : VisualStyles.VisualStyleElement.Button.GroupBox.Disabled);

        if (Enabled)
        {
          text_color = rend.GetColor(VisualStyles.ColorProperty.TextColor);
        }
        else
        {
          text_color = SystemColors.GrayText;
        }
      }
      else if (!Enabled)
      {
        text_color = SystemColors.GrayText;
      }

      // Dimensions - the groupbox text starts at (x + 7) pixels
      int DX_GB = 7;
      Rectangle text_rect = ClientRectangle;
      text_rect.X += DX_GB;
      text_rect.Width -= 2 * DX_GB;

      // keep track of text size so that if we can
      // try to wrap the lines around it.
      SizeF text_size = Size;

      // Draw text
      using (Brush bf = new SolidBrush(text_color))
      {
        using (StringFormat sf = new StringFormat())
        {
          sf.HotkeyPrefix = (ShowKeyboardCues) ?
                      System.Drawing.Text.HotkeyPrefix.Show :
                      System.Drawing.Text.HotkeyPrefix.Hide;

          if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
          {
            sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
          }

          if (Text.Length > 0)
          {
            text_size = Size.Ceiling(g.MeasureString(Text, Font, text_rect.Width, sf));
            g.DrawString(Text, Font, bf, text_rect, sf);
          }
          else
          {
            text_size = Size.Ceiling(g.MeasureString(_n("Lorem Ipsum"), Font, text_rect.Width, sf));
          }
        }
      }

      // draw separator line
      using (SolidBrush bdrop = new SolidBrush(SystemColors.ControlDark))
      {
        using (SolidBrush blite = new SolidBrush(SystemColors.ControlLightLight))
        {
          using (Pen pdrop = new Pen(bdrop, 0))
          {
            using (Pen plite = new Pen(blite, 0))
            {
              if (Text.Length > 0)
              {
                g.DrawLine(pdrop, 0, (int)text_size.Height / 2, DX_GB - 2, (int)text_size.Height / 2);
                g.DrawLine(plite, 0, (int)text_size.Height / 2 + 1, DX_GB - 2, (int)text_size.Height / 2 + 1);

                g.DrawLine(pdrop, text_size.Width + DX_GB + 2, (int)text_size.Height / 2, Width, (int)text_size.Height / 2);
                g.DrawLine(plite, text_size.Width + DX_GB + 2, (int)text_size.Height / 2 + 1, Width, (int)text_size.Height / 2 + 1);
              }
              else
              {
                g.DrawLine(pdrop, 0, (int)text_size.Height / 2, Width, (int)text_size.Height / 2);
                g.DrawLine(plite, 0, (int)text_size.Height / 2 + 1, Width, (int)text_size.Height / 2 + 1);
              }
            }
          }
        }
      }
    }

    private bool m_bSeparatorLook = false; 
    /// <summary>
    /// Gets or sets if the groupbox should have a separator-like appearance
    /// instead of the normal surround.
    /// </summary>
    [DefaultValue(false)]
    [Browsable(true)]
    [Description("Gets or sets if the groupbox should have a separator-like appearance instead of the normal surround.")]
    [Category("GX_Parameters")]
    public bool SeparatorLook
    {
      get { return m_bSeparatorLook; }
      set { m_bSeparatorLook = value; Invalidate(); }
    }
   

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // GroupBoxControl
      // 
      this.Size = new System.Drawing.Size(60, 23);
      this.ResumeLayout(false);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Pseudo-translation macro for messages
    /// </summary>
    /// <param name="stringToBeTranslated">the message string to "translate" for the purposes of UI</param>
    /// <returns>returns stringToBeTranslated</returns>
    public static string _n(string stringToBeTranslated)
    {
      return stringToBeTranslated;
    }

    #region IGrowParentAnchorFamilyControlClass Members

    [Category("GX_Parameters")]
    [Browsable(true)]
    [Description("Defines the behaviour(s) of a control when any of its siblings with this property defined is shifter or moved due to translation string growth.")]
    [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined)]
    public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; }

    #endregion
  }
}
