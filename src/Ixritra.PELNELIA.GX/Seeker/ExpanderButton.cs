/*
 * A flat button that cannot take Tab focus and draws its own one-pixel border on every paint, set
 * by a Checked flag. When checked it gets a black border and the InactiveCaptionText background;
 * otherwise it gets an ActiveBorder-coloured border. Leaving the mouse resets the background to
 * the parent's colour, but only while unchecked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.PELNELIA.GX.Seeker
{
    public class ExpanderButton : System.Windows.Forms.Button
    {
        public ExpanderButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.TabStop = false;
            this.Paint += new PaintEventHandler(ExpanderButton_Paint);
            this.MouseEnter += new EventHandler(ExpanderButton_MouseEnter);
            this.MouseLeave += new EventHandler(ExpanderButton_MouseLeave);

            Checked = false;

        }

        public bool Checked
        {
            get;
            set;
        }

        private void ExpanderButton_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Parent.BackColor, 1);
            // The border is first painted in the parent's colour to erase the last one, then
            // redrawn by the branch below. Width - 1 and Height - 1 are used because a 1-pixel
            // DrawRectangle covers width + 1 pixels.
            e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);

            if (Checked)
            {
                p = new Pen(Color.Black, 1);
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);

                // The comparison means BackColor is set only when it differs, so paints where it
                // already matches leave it alone.
                if (!this.BackColor.Equals(SystemColors.InactiveCaptionText))
                {
                    this.BackColor = SystemColors.InactiveCaptionText;
                }
            }
            else
            {
                p = new Pen(SystemColors.ActiveBorder);
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private void ExpanderButton_MouseEnter( object sender, EventArgs e )
        {
        }

        private void ExpanderButton_MouseLeave(object sender, EventArgs e)
        {
            if (!Checked)
            {
                this.BackColor = Parent.BackColor;
            }
        }
    }
}
