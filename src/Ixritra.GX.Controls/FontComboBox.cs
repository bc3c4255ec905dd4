/*
 * Owner-drawn drop-down list of font names. Init fills it with the entries from GetFontList(1),
 * then with every installed font family that has a regular style, each given a "(TT)" suffix, and
 * selects the entry matching m_strDefault. MeasureItem and DrawItem strip that suffix and build a
 * real font for "(TT)" entries, while other entries are shown in 8.25 pt Tahoma, so theFont being
 * a different object from defFont marks a TrueType entry throughout. MeasureItem records the
 * widest item in m_maxwid, which the DropDown handler turns into the drop-down width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls.Properties;

namespace Ixritra.GX.Controls
{
  /// <summary>
  /// Summary description for FontComboBox.
  /// </summary>
  [TranslationAttribute("core", "GX/Controls")]
  [ToolboxItem(true)]
  [ToolboxBitmap(typeof(ComboBoxControl), "ComboBoxControl.bmp")]
  [Designer(typeof(Design.DesignContainerControlDesigner))]
  public class FontComboBox : ComboBoxControl
  {
    /// <summary>
    /// Set by Init; when true, TrueType entries are measured and drawn with the sample string after
    /// their name.
    /// </summary>
    bool m_both = false;
    /// <summary>
    /// Widest measured item in pixels, icon columns included; it only ever grows, and the DropDown
    /// handler adds 30 to it.
    /// </summary>
    int m_maxwid;

    /// <summary>
    /// Maps each key from GetFontList to the text shown for it; keys ending in "(GFN)" are looked
    /// up here while measuring and drawing.
    /// </summary>
    private Dictionary<string, string> m_GFNList = new Dictionary<string,string>();

    private String SAMPLE_STR = TranslateUserControl._n(" - Hello World");

    /// <summary>
    /// Summary description for FontComboBox.
    /// </summary>
    public FontComboBox()
    {
      this.m_cmbList.MaxDropDownItems = 20;
      this.m_cmbList.IntegralHeight = false;
      this.m_cmbList.Sorted = false;
      this.m_cmbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      // Variable owner draw makes the list raise MeasureItem per item, so each entry gets its own
      // height and width before DrawItem paints it.
      this.m_cmbList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;

      this.m_cmbList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(m_cmbList_MeasureItem);
      this.m_cmbList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(m_cmbList_DrawItem);
      this.m_cmbList.DropDown += new EventHandler(m_cmbList_DropDown);
    }
    /// <summary>
    /// Items are appended, because Sorted is false. defIdx keeps the last case-insensitive match
    /// with m_strDefault and stays 0 when nothing matches, which selects the first item.
    /// </summary>
    public void Init(Boolean bShowSample)
    {
      int defIdx = 0;
      m_both = bShowSample;

      m_GFNList = GetFontList(1);

      foreach(String gfn in m_GFNList.Keys)
      {
        int compIdx = this.Items.Add(new Item(gfn, gfn));
        if (String.Compare(gfn, m_strDefault, true) == 0)
        {
          defIdx = compIdx;
        }
      }

      foreach (System.Drawing.FontFamily fm in System.Drawing.FontFamily.Families )
        if (fm.IsStyleAvailable(FontStyle.Regular))
        {
          // The "(TT)" suffix is what MeasureItem and DrawItem test for; a family F becomes
          // "F(TT)", and dropping the last four characters gives "F" back.
          String FaceName = String.Format("{0}(TT)", fm.Name);
          int compIdx = this.Items.Add(new Item(String.Format("{0}(TT)", fm.Name), String.Format("{0}(TT)", fm.Name)));

          if (String.Compare(FaceName, m_strDefault, true) == 0)
          {
            defIdx = compIdx;
          }
        }

      if (this.Items.Count > 0)
      {
        this.SelectedIndex = defIdx;
      }
}

    private void m_cmbList_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
    {
      // Index -1 is skipped. Width first comes from the name alone; e.g. a 100-pixel name with a
      // 16-pixel icon gives cf = 100 + 32 = 132, and m_maxwid rises to 132 if it was smaller.
      if (e.Index > -1)
      {
        int cf = 0;

        String str = this.Items[e.Index].ToString().Trim();
        System.Drawing.Font theFont;
        System.Drawing.Font defFont = new System.Drawing.Font(TranslateUserControl._n("Tahoma"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        if (str.EndsWith("(TT)", StringComparison.InvariantCultureIgnoreCase))
        {
          // Get the real name
          str = str.Substring(0, str.Length - 4).Trim();
          theFont = new System.Drawing.Font(str, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        }
        else
        {
          if(str.EndsWith("(GFN)", StringComparison.InvariantCultureIgnoreCase))
          {
            // Swaps the key for its mapped text, so the text measured is the text DrawItem draws.
            str = m_GFNList[str];
          }
          theFont = defFont;
        }

        e.ItemHeight = (int)e.Graphics.MeasureString(str, theFont).Height;

        SizeF size = e.Graphics.MeasureString(str, theFont);
        cf = (int)size.Width;

        // Show sample
        if (m_both && defFont != theFont)
        {
          // Calculate the height of the sample font and the item font with custom properties.
          // Compare with the height of the item font is the same size for both Txt and TT fonts.
          SizeF SampleSize = e.Graphics.MeasureString(SAMPLE_STR, theFont);
          int Height1 = (int)SampleSize.Height;

          SizeF ItemSize = e.Graphics.MeasureString(this.Items[e.Index].ToString(), defFont);
          int Height2 = (int)ItemSize.Height;

          SizeF SampleSizeW = e.Graphics.MeasureString(SAMPLE_STR, theFont);
          int SampleWith = (int)SampleSizeW.Width;

          int ItemWidth = (int)e.Graphics.MeasureString(this.Items[e.Index].ToString(), defFont).Width;

          if (Height1 > Height2)
          {
            Height2 = Height1;
          }
          e.ItemHeight = Height2;

          // Width becomes the full item text in Tahoma plus the sample in the entry's own font,
          // since DrawItem puts the two side by side.
          cf = SampleWith + ItemWidth;
        }

        // Two icon widths are added because DrawItem starts the text at twice the icon width from
        // the left edge.
        cf += Resources.truefont.Width*2;

        if (cf > this.m_maxwid)
          this.m_maxwid = cf;

        // Row height is capped at 20 pixels, so large fonts are clipped instead of growing the
        // row.
        if (e.ItemHeight > 20)
          e.ItemHeight = 20;

        // Only the separately created TrueType font is disposed here; defFont is disposed once on
        // the next line, including when theFont refers to it.
        if (defFont != theFont)
          theFont.Dispose();
        defFont.Dispose();
      }
    }

    /// <summary>
    /// Picks fonts the same way as MeasureItem. The background fill starts one icon width in, the
    /// text two icon widths in, and the icon sits at the item's left edge.
    /// </summary>
    void m_cmbList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      if (e.Index > -1)
      {
        String str = this.Items[e.Index].ToString().Trim();
        Font theFont;
        Font defFont = new Font(TranslateUserControl._n("Tahoma"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        if (str.EndsWith("(TT)", StringComparison.InvariantCultureIgnoreCase))
        {
          // Get the real name
          str = str.Substring(0, str.Length - 4).Trim();
          theFont = new Font(str, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }
        else
        {
          if(str.EndsWith("(GFN)", StringComparison.InvariantCultureIgnoreCase))
          {
            str = m_GFNList[str];
          }
          theFont = defFont;
        }

        if (m_both && defFont != theFont)
        {
          // wd, the width of the stripped name in Tahoma, places the sample right after the name.
          int wd = (int)e.Graphics.MeasureString(str, defFont).Width;

          if ((e.State & System.Windows.Forms.DrawItemState.Focus) == 0)
          {
            e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), e.Bounds.X + Resources.truefont.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(str, defFont, new SolidBrush(SystemColors.WindowText), e.Bounds.X + Resources.truefont.Width * 2, e.Bounds.Y);
            e.Graphics.DrawString(SAMPLE_STR, theFont, new SolidBrush(SystemColors.WindowText), e.Bounds.X + wd + Resources.truefont.Width * 2, e.Bounds.Y);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds.X + Resources.truefont.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(str, defFont, new SolidBrush(SystemColors.HighlightText), e.Bounds.X + Resources.truefont.Width * 2, e.Bounds.Y);
            e.Graphics.DrawString(SAMPLE_STR, theFont, new SolidBrush(SystemColors.HighlightText), e.Bounds.X + wd + Resources.truefont.Width * 2, e.Bounds.Y);
          }
        }
        else
        {
          if ((e.State & System.Windows.Forms.DrawItemState.Focus) == 0)
          {
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush( System.Drawing.SystemColors.Window), e.Bounds.X + Resources.truefont.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(str, theFont, new System.Drawing.SolidBrush( System.Drawing.SystemColors.WindowText), e.Bounds.X + Resources.truefont.Width*2, e.Bounds.Y);
          }
          else
          {
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight), e.Bounds.X + Resources.truefont.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(str, theFont, new System.Drawing.SolidBrush( System.Drawing.SystemColors.HighlightText), e.Bounds.X + Resources.truefont.Width*2, e.Bounds.Y);
          }
        }

        // -- An icon is displayed
        {
          // truefont marks TrueType entries, geofont every other entry.
          if( defFont != theFont )
          {
            e.Graphics.DrawImageUnscaled( Resources.truefont, new Point( e.Bounds.X, e.Bounds.Y ) );
          }
          else
          {
            e.Graphics.DrawImageUnscaled( Resources.geofont, new Point( e.Bounds.X, e.Bounds.Y ) );
          }
        };

        if( defFont != theFont )
          theFont.Dispose();
        defFont.Dispose();
      }
    }

    void m_cmbList_DropDown(object sender, EventArgs e)
    {
      // Adds 30 pixels to the widest item found by MeasureItem.
      m_cmbList.DropDownWidth = m_maxwid + 30;
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // FontComboBox
      // 
      this.Name = "FontComboBox";
      this.ResumeLayout(false);

    }
  }
}
