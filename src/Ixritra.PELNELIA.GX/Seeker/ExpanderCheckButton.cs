/*
 * A checkbox drawn as a flat popup button whose frame and background show its state. The paint
 * handler draws a one-pixel frame, black when checked and the active-border colour otherwise. The
 * mouse handlers tint the background on hover, and on leave they restore the parent's colour only
 * while unchecked, so a checked button keeps its tint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.PELNELIA.GX.Seeker
{
    public class ExpanderCheckButton : CheckBox
    {
        public ExpanderCheckButton()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Popup;

            Paint += new PaintEventHandler(ExpanderCheckButton_Paint);
            MouseEnter += new EventHandler(ExpanderCheckButton_MouseEnter);
            MouseLeave += new EventHandler(ExpanderCheckButton_MouseLeave);
        }

        private void ExpanderCheckButton_Paint(object sender, PaintEventArgs e)
        {
            Pen parentPen = new Pen(Parent.BackColor);
            parentPen.Width = 1;
            // The parent-coloured rectangle is drawn first and then overdrawn by one of the two
            // frames below. Width - 1 and Height - 1 keep the one-pixel outline inside the client
            // area.
            e.Graphics.DrawRectangle(parentPen, 0, 0, Width - 1, Height - 1);
            
            if (Checked == true)
            {
                Pen blackPen = new Pen(Color.Black);
                blackPen.Width = 1;
                e.Graphics.DrawRectangle(blackPen, 0, 0, Width - 1, Height - 1);

                if (!BackColor.Equals(SystemColors.InactiveCaptionText))
                {
                    BackColor = SystemColors.InactiveCaptionText;
                }
            }
            else
            {
                Pen pen = new Pen(SystemColors.ActiveBorder);
                pen.Width = 1;
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        private void ExpanderCheckButton_MouseEnter(Object sender, EventArgs e)
        {
            BackColor = SystemColors.InactiveCaptionText;
        }

        private void ExpanderCheckButton_MouseLeave(Object sender, EventArgs e)
        {
            if (Checked == false)
            {
                BackColor = Parent.BackColor;
            }
        }
    }
}
