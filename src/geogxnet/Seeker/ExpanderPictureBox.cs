/*
 * Shows a toggler image that switches between plain, down, hover-highlight and down-highlight
 * variants and stamps a caption into each image it is given. The mouse handlers pick the variant
 * from the control's Name and the Checked flag, which other code sets, and assign it through
 * Image. The Image setter calls DrawText only when the image changes. DrawText works out which
 * toggler the image belongs to by comparing it with the GeneralUI images, then draws the caption.
 * The Metadata set gets horizontal text and the others get text rotated to run upward, with font
 * size and position taken from the caption length and the color from the variant.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.Properties;
using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// Simulates a pickup/expander circle button. Used on the left side of the Search results page.
	/// </summary>
	[Translation("core", "GX/Seeker")]
    public class ExpanderPictureBox : TranslatePictureBox
    {
        public ExpanderPictureBox()
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
			MouseEnter += new EventHandler(ExpanderButton_MouseEnter);
			MouseLeave += new EventHandler(ExpanderButton_MouseLeave);
            // Starting unchecked means the first hover picks the non-down highlight image.
            Checked = false;
        }

        /// <summary>
        /// Nothing in this class sets Checked; it is read only by the hover handlers to choose the
        /// down variant.
        /// </summary>
        public bool Checked { get; set; }

		/// <summary>
		/// Because this member is declared with new, only assignments made through an
		/// ExpanderPictureBox reference run DrawText; an assignment through a PictureBox reference
		/// skips the caption.
		/// </summary>
		new public Image Image 
        {
            get { return base.Image; }
            set 
            {
                // The change check stops a repeated assignment of the same image from drawing the
                // caption again over itself.
                if (base.Image != value) 
                {
                    base.Image = value;
                    DrawText();
                }
            }
        }

		private void ExpanderButton_MouseEnter(object sender, EventArgs e)
		{
			if (Checked)
			{
                // A Name that matches none of the four togglers leaves Image unchanged.
                if (Name.Equals(_n("advancedSearchToggler"))) Image = GeneralUI.AdvancedSearchExtenderDownHighlight;
                else if (Name.Equals(_n("previewMapToggler"))) Image = GeneralUI.PreviewMapExtenderDownHighlight;
                else if (Name.Equals(_n("metadataToggler"))) Image = GeneralUI.MetadataExtenderDownHighlight;
				else if (Name.Equals(_n("optionsToggler"))) Image = GeneralUI.DownloadOptionsExtenderDownHighlight;
			}
			else
			{
				if (Name.Equals(_n("advancedSearchToggler"))) Image = GeneralUI.AdvancedSearchExtenderHighlight;
                else if (Name.Equals(_n("previewMapToggler"))) Image = GeneralUI.PreviewMapExtenderHighlight;
				else if (Name.Equals(_n("metadataToggler"))) Image = GeneralUI.MetadataExtenderHighlight;
				else if (Name.Equals(_n("optionsToggler"))) Image = GeneralUI.DownloadOptionsExtenderHighlight;
			}
		}

		private void ExpanderButton_MouseLeave(object sender, EventArgs e)
		{
			if (Checked)
			{
                if (Name.Equals(_n("advancedSearchToggler"))) Image = GeneralUI.AdvancedSearchExtenderDown;
                else if (Name.Equals(_n("previewMapToggler"))) Image = GeneralUI.PreviewMapExtenderDown;
				else if (Name.Equals(_n("metadataToggler"))) Image = GeneralUI.MetadataExtenderDown;
				else if (Name.Equals(_n("optionsToggler"))) Image = GeneralUI.DownloadOptionsExtenderDown;
			}
			else
			{
				if (Name.Equals(_n("advancedSearchToggler"))) Image = GeneralUI.AdvancedSearchExtender;
                else if (Name.Equals(_n("previewMapToggler"))) Image = GeneralUI.PreviewMapExtender;
				else if (Name.Equals(_n("metadataToggler"))) Image = GeneralUI.MetadataExtender;
				else if (Name.Equals(_n("optionsToggler"))) Image = GeneralUI.DownloadOptionsExtender;
			}
		}

        private void DrawText()
        {
            // The Graphics comes from the image itself, so the caption becomes part of that
            // bitmap's pixels, not an overlay on the control.
            Graphics graphics = Graphics.FromImage(Image);

		    string fontName = _n("Arial");
			Brush brush = Brushes.Black;


			string stringToDraw = string.Empty;
			float fontSize;
			float xLocation;
			float yLocation;
			if (Image.Equals(GeneralUI.MetadataExtender) || Image.Equals(GeneralUI.MetadataExtenderDown) || Image.Equals(GeneralUI.MetadataExtenderHighlight) || Image.Equals(GeneralUI.MetadataExtenderDownHighlight))
			{
				stringToDraw = _("Metadata");
				fontSize = GetFontSizeForHorizontalText(stringToDraw);
				xLocation = GetXLocationForHorizontalText(stringToDraw);
				yLocation = 4;
			}
			else // the rest of these need to be rotated
			{
				// After a -90 degree rotation a point (x, y) lands on screen at (y, -x), and text
				// runs upward. For example, x = -101 and y = 6 start the caption 6 pixels from the
				// left edge and 101 pixels down, reading bottom to top. This is why every vertical
				// x location is negative.
				graphics.RotateTransform(-90);

				if (Image.Equals(GeneralUI.AdvancedSearchExtender) || Image.Equals(GeneralUI.AdvancedSearchExtenderDown) || Image.Equals(GeneralUI.AdvancedSearchExtenderHighlight) || Image.Equals(GeneralUI.AdvancedSearchExtenderDownHighlight))
				{
					stringToDraw = _("Advanced");
				}
                else if (Image.Equals(GeneralUI.PreviewMapExtender) || Image.Equals(GeneralUI.PreviewMapExtenderDown) || Image.Equals(GeneralUI.PreviewMapExtenderHighlight) || Image.Equals(GeneralUI.PreviewMapExtenderDownHighlight))
				{
                    stringToDraw = _("Preview Map");
				}
				else if (Image.Equals(GeneralUI.DownloadOptionsExtender) || Image.Equals(GeneralUI.DownloadOptionsExtenderDown) || Image.Equals(GeneralUI.DownloadOptionsExtenderHighlight) || Image.Equals(GeneralUI.DownloadOptionsExtenderDownHighlight))
				{
					stringToDraw = _("Options");
				}

				// If the image matches none of the sets, stringToDraw stays empty, so the length
				// rules give size 14 and x -101 and nothing visible is drawn.
				fontSize = GetFontSizeForVerticalText(stringToDraw);
				xLocation = GetXLocationForVerticalText(stringToDraw);
				yLocation = 6;
			}

			// Hover highlight images get yellow text, down-highlight images get orange text, and
			// plain and down images keep the black default.
			if (Image.Equals(GeneralUI.MetadataExtenderHighlight) || Image.Equals(GeneralUI.AdvancedSearchExtenderHighlight) || Image.Equals(GeneralUI.PreviewMapExtenderHighlight) || Image.Equals(GeneralUI.DownloadOptionsExtenderHighlight)) brush = Brushes.Yellow;
			else if (Image.Equals(GeneralUI.MetadataExtenderDownHighlight) || Image.Equals(GeneralUI.AdvancedSearchExtenderDownHighlight) || Image.Equals(GeneralUI.PreviewMapExtenderDownHighlight) || Image.Equals(GeneralUI.DownloadOptionsExtenderDownHighlight)) brush = Brushes.Orange;


			graphics.DrawString(stringToDraw, new Font(fontName, fontSize), brush, new PointF(xLocation, yLocation));
        }


		/// <summary>
		/// The thresholds apply to the translated caption length. An 8-character caption gets size
		/// 15, 9 or 10 characters get 13, and 11 or more get 11.
		/// </summary>
		private float GetFontSizeForHorizontalText(string stringToDraw)
		{
            int fontSize = 11;
            if (stringToDraw.Length < 9) fontSize = 15;
			else if (stringToDraw.Length < 11) fontSize = 13;

			return fontSize;
		}

		/// <summary>
		/// Shorter captions get bigger text. Under 12 characters gives 14, 12 to 13 gives 13, 14
		/// gives 11, 15 to 16 gives 10, and 17 or more gives 8.
		/// </summary>
		private float GetFontSizeForVerticalText(string stringToDraw)
		{
            int fontSize = 8;
            if (stringToDraw.Length < 12) fontSize = 14;
			else if (stringToDraw.Length < 14) fontSize = 13;
			else if (stringToDraw.Length < 15) fontSize = 11;
            else if (stringToDraw.Length < 17) fontSize = 10;
            return fontSize;
		}

		/// <summary>
		/// Pairs with the horizontal font sizes. An 8-character caption starts at x 49, 9 or 10
		/// characters start at 46, and longer ones start at 40.
		/// </summary>
		private int GetXLocationForHorizontalText(string stringToDraw)
		{
			int xLocation = 40;
			if (stringToDraw.Length < 9) xLocation = 49;
			else if (stringToDraw.Length < 11) xLocation = 46;
			return xLocation;
		}

		private int GetXLocationForVerticalText(string stringToDraw)
		{
			// In the rotated frame, a more negative x starts the text lower on screen. A
			// 7-character caption starts 101 pixels down and a 14-character or longer one starts
			// 124 pixels down, leaving room for the text to run upward.
			int xLocation = -124;
			if (stringToDraw.Length < 8) xLocation = -101;
			else if (stringToDraw.Length < 9) xLocation = -112;
			else if (stringToDraw.Length < 10) xLocation = -119;
			else if (stringToDraw.Length < 12) xLocation = -122;
			else if (stringToDraw.Length < 14) xLocation = -128;
			return xLocation;
		}

    }
}
