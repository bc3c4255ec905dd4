/*
 * A picture box that works as an expander toggle. Hovering and leaving swap its image for one of
 * four variants (plain, highlight, down, down-highlight), chosen from the control's Name and its
 * Checked flag. Each assignment of a different image stamps a caption onto that image. The
 * caption's text, orientation, size, position and colour all follow from which known GeneralUI
 * image is set. Apart from the constructor, nothing here changes Checked, so callers set it to
 * select the down variants. A Name other than the four handled ones leaves the image unchanged on
 * hover and leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public class ExpanderPictureBox : TranslatePictureBox
    {
        public ExpanderPictureBox()
        {
            BackColor = SystemColors.GradientInactiveCaption;
            MouseEnter += new EventHandler(ExpanderButton_MouseEnter);
            MouseLeave += new EventHandler(ExpanderButton_MouseLeave);

            Checked = false;
        }

        /// <summary>
        /// Checked
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// Gets or sets the image; setting a new image draws the expander caption on it.
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                // Comparing before assigning means that setting the same image again does not draw
                // the caption onto it a second time.
                if (base.Image != value)
                {
                    base.Image = value;
                    // DrawText runs after base.Image is set because it reads Image both to choose
                    // the caption and as the bitmap to draw into.
                    DrawText();
                }
            }
        }

        #region Private Methods
       
        private void ExpanderButton_MouseEnter(Object sender, EventArgs e)
        {
            // Checked selects the Down set. Each branch maps one of the four toggler names to the
            // highlight image of that set.
            if (Checked == true)
            {
                if (Name.Equals(TranslatePictureBox._n("advancedSearchToggler")))
                {
                    Image = GeneralUI.AdvancedSearchExtenderDownHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("previewMapToggler")))
                {
                    Image = GeneralUI.PreviewMapExtenderDownHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("metadataToggler")))
                {
                    Image = GeneralUI.MetadataExtenderDownHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("optionsToggler")))
                {
                    Image = GeneralUI.DownloadOptionsExtenderDownHighlight;
                }
            }
            else
            {
                if (Name.Equals(TranslatePictureBox._n("advancedSearchToggler")))
                {
                    Image = GeneralUI.AdvancedSearchExtenderHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("previewMapToggler")))
                {
                    Image = GeneralUI.PreviewMapExtenderHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("metadataToggler")))
                {
                    Image = GeneralUI.MetadataExtenderHighlight;
                }
                else if (Name.Equals(TranslatePictureBox._n("optionsToggler")))
                {
                    Image = GeneralUI.DownloadOptionsExtenderHighlight;
                }
            }
        }

        private void ExpanderButton_MouseLeave(Object sender, EventArgs e)
        {
            // Leaving restores the non-highlight image of the same set. Hover and leave therefore
            // pair up as Highlight/plain when unchecked and DownHighlight/Down when checked.
            if (Checked == true)
            {
                if (Name.Equals(TranslatePictureBox._n("advancedSearchToggler")))
                {
                    Image = GeneralUI.AdvancedSearchExtenderDown;
                }
                else if (Name.Equals(TranslatePictureBox._n("previewMapToggler")))
                {
                    Image = GeneralUI.PreviewMapExtenderDown;
                }
                else if (Name.Equals(TranslatePictureBox._n("metadataToggler")))
                {
                    Image = GeneralUI.MetadataExtenderDown;
                }
                else if (Name.Equals(TranslatePictureBox._n("optionsToggler")))
                {
                    Image = GeneralUI.DownloadOptionsExtenderDown;
                }
            }
            else
            {
                if (Name.Equals(TranslatePictureBox._n("advancedSearchToggler")))
                {
                    Image = GeneralUI.AdvancedSearchExtender;
                }
                else if (Name.Equals(TranslatePictureBox._n("previewMapToggler")))
                {
                    Image = GeneralUI.PreviewMapExtender;
                }
                else if (Name.Equals(TranslatePictureBox._n("metadataToggler")))
                {
                    Image = GeneralUI.MetadataExtender;
                }
                else if (Name.Equals(TranslatePictureBox._n("optionsToggler")))
                {
                    Image = GeneralUI.DownloadOptionsExtender;
                }
            }
        }

        /// <summary>
        /// Draws straight into the current image through Graphics.FromImage, so the caption becomes
        /// part of the bitmap itself. The image is matched with Equals against the GeneralUI
        /// images. An image matching none of them takes the vertical branch with an empty string.
        /// </summary>
        private void DrawText()
        {
            Graphics g = Graphics.FromImage(Image);
            string fontName = TranslatePictureBox._n("Arial"); /* hard coded on purpose */
            Brush brush = Brushes.Black;

            string stringToDraw = string.Empty;
            float sngFontSize;
            float sngXLocation;
            float sngYLocation;

            // handle the Metadata expander - horizontal
            if (Image.Equals(GeneralUI.MetadataExtender) ||
                Image.Equals(GeneralUI.MetadataExtenderDown) ||
                Image.Equals(GeneralUI.MetadataExtenderHighlight) ||
                Image.Equals(GeneralUI.MetadataExtenderDownHighlight))
            {
                // Horizontal caption example: untranslated "Metadata" has 8 characters, so the
                // helpers below give font size 15 and x 49. y is fixed at 4.
                stringToDraw = _("Metadata");
                sngFontSize = GetFontSizeForHorizontalText(stringToDraw);
                sngXLocation = GetXLocationForHorizontalText(stringToDraw);
                sngYLocation = 4;
            }
            // the rest will be vertically
            else
            {
                // Rotating by -90 degrees maps a drawing point (x, y) to device (y, -x), so text
                // runs bottom to top. A negative x therefore places the start of the text that
                // many pixels down, which is why the vertical x offsets are negative.
                g.RotateTransform(-90f);

                if (Image.Equals(GeneralUI.AdvancedSearchExtender) ||
                    Image.Equals(GeneralUI.AdvancedSearchExtenderDown) ||
                    Image.Equals(GeneralUI.AdvancedSearchExtenderHighlight) ||
                    Image.Equals(GeneralUI.AdvancedSearchExtenderDownHighlight))
                {
                    stringToDraw = _("Advanced");
                }
                else if (Image.Equals(GeneralUI.PreviewMapExtender) ||
                        Image.Equals(GeneralUI.PreviewMapExtenderDown) ||
                        Image.Equals(GeneralUI.PreviewMapExtenderHighlight) ||
                        Image.Equals(GeneralUI.PreviewMapExtenderDownHighlight))
                {
                    stringToDraw = _("Preview Map");
                }
                else if (Image.Equals(GeneralUI.DownloadOptionsExtender) ||
                        Image.Equals(GeneralUI.DownloadOptionsExtenderDown) ||
                        Image.Equals(GeneralUI.DownloadOptionsExtenderHighlight) ||
                        Image.Equals(GeneralUI.DownloadOptionsExtenderDownHighlight))
                {
                    stringToDraw = _("Options");
                }

                // Example: "Advanced" (8 characters) gives size 14 and x -112, so it starts 112
                // pixels down and runs upward. "Preview Map" (11) gives 14 and -122. "Options" (7)
                // gives 14 and -101.
                sngFontSize = GetFontSizeForVerticalText(stringToDraw);
                sngXLocation = GetXLocationForVerticalText(stringToDraw);
                // In the rotated frame this y becomes the device x, so vertical captions sit 6
                // pixels from the left edge.
                sngYLocation = 6;
            }

            // Plain and Down images keep the black brush. Highlight images get yellow and
            // down-highlight images get orange.
            if (Image.Equals(GeneralUI.MetadataExtenderHighlight) ||
                Image.Equals(GeneralUI.AdvancedSearchExtenderHighlight) ||
                Image.Equals(GeneralUI.PreviewMapExtenderHighlight) ||
                Image.Equals(GeneralUI.DownloadOptionsExtenderHighlight))
            {
                brush = Brushes.Yellow;
            }
            else if (Image.Equals(GeneralUI.MetadataExtenderDownHighlight) ||
                    Image.Equals(GeneralUI.AdvancedSearchExtenderDownHighlight) ||
                    Image.Equals(GeneralUI.PreviewMapExtenderDownHighlight) ||
                    Image.Equals(GeneralUI.DownloadOptionsExtenderDownHighlight))
            {
                brush = Brushes.Orange;
            }

            // The font uses the fixed family and the derived size. When the vertical branch ran,
            // the point is in rotated coordinates.
            g.DrawString(stringToDraw, new Font(fontName, sngFontSize), brush, new PointF(sngXLocation, sngYLocation));
        }

        /// <summary>
        /// Longer captions get smaller type: under 9 characters gives 15, 9 or 10 characters give
        /// 13, anything longer gives 11. The length is that of the translated string.
        /// </summary>
        private float GetFontSizeForHorizontalText(string stringToDraw)
        {
            int sizeFor = 11;

            if (stringToDraw.Length < 9)
            {
                sizeFor = 15;
            }
            else if (stringToDraw.Length < 11)
            {
                sizeFor = 13;
            }

            return sizeFor;
        }

        /// <summary>
        /// Vertical sizes step down with length: up to 11 characters gives 14, 12 or 13 give 13, 14
        /// gives 11, 15 or 16 give 10, and 17 or more give 8.
        /// </summary>
        private float GetFontSizeForVerticalText(string stringToDraw)
        {
            int sizeFor = 8;

            if (stringToDraw.Length < 12)
            {
                sizeFor = 14;
            }
            else if (stringToDraw.Length < 14)
            {
                sizeFor = 13;
            }
            else if (stringToDraw.Length < 15)
            {
                sizeFor = 11;
            }
            else if (stringToDraw.Length < 17)
            {
                sizeFor = 10;
            }

            return sizeFor;
        }

        /// <summary>
        /// Uses the same thresholds as GetFontSizeForHorizontalText, so size and start position
        /// change together. Under 9 characters gives 49, 9 or 10 give 46, anything longer gives 40,
        /// moving longer text left.
        /// </summary>
        private int GetXLocationForHorizontalText(string stringToDraw)
        {
            int xLocationFor = 40;

            if (stringToDraw.Length < 9)
            {
                xLocationFor = 49;
            }
            else if (stringToDraw.Length < 11)
            {
                xLocationFor = 46;
            }
            return xLocationFor;
        }

        /// <summary>
        /// Offsets by length: under 8 characters gives -101, 8 gives -112, 9 gives -119, 10 or 11
        /// give -122, 12 or 13 give -128, and 14 or more give -124. The value is the drawing x in
        /// the rotated frame, so a more negative offset starts the text lower.
        /// </summary>
        private int GetXLocationForVerticalText(string stringToDraw)
        {
            int xLocationFor = -124;

            if (stringToDraw.Length < 8)
            {
                xLocationFor = -101;
            }
            else if (stringToDraw.Length < 9)
            {
                xLocationFor = -112;
            }
            else if (stringToDraw.Length < 10)
            {
                xLocationFor = -119;
            }
            else if (stringToDraw.Length < 12)
            {
                xLocationFor = -122;
            }
            else if (stringToDraw.Length < 14)
            {
                xLocationFor = -128;
            }

            return xLocationFor;
        }        
        #endregion
    }
}
