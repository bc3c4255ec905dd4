/*
 * Makes a check box drawn as a button that paints its own one-pixel border and uses BackColor as a
 * highlight. The paint handler covers the edge with the parent's color, then draws a black border
 * while checked or an ActiveBorder border otherwise. The mouse handlers set the highlight color on
 * enter and restore the parent color on leave unless the control is checked.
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
	/// A CheckBox in Button mode that paints its own border and highlights
	/// itself while checked or hovered.
	/// </summary>
	public class ExpanderCheckButton : CheckBox
	{
		public ExpanderCheckButton()
		{
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Popup;
            this.Paint += new PaintEventHandler(ExpanderCheckButton_Paint);
            this.MouseEnter += new EventHandler(ExpanderCheckButton_MouseEnter);
            this.MouseLeave += new EventHandler(ExpanderCheckButton_MouseLeave);
		}

        private void ExpanderCheckButton_Paint(Object sender, PaintEventArgs e)
        {
			// Width - 1 and Height - 1 keep a one-pixel pen inside the client area. The
			// parent-colored rectangle goes down first so the state border drawn next fully covers
			// whatever was there.
			System.Drawing.Pen eraser = new Pen(Parent.BackColor, 1);
            e.Graphics.DrawRectangle(eraser, 0, 0, Width - 1, Height - 1);

			if (Checked)
			{
				System.Drawing.Pen pen = new Pen(Color.Black, 1);
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

				// A change of BackColor makes the control repaint, so the color is assigned only
				// when it differs rather than on every paint.
				if (!this.BackColor.Equals(SystemColors.InactiveCaptionText))
				{
					this.BackColor = SystemColors.InactiveCaptionText;
				}
			}
			else
			{
				System.Drawing.Pen penn = new Pen(SystemColors.ActiveBorder, 1);
				e.Graphics.DrawRectangle(penn, 0, 0, Width - 1, Height - 1);
			}
        }

		private void ExpanderCheckButton_MouseEnter(object sender, EventArgs e)
		{
			this.BackColor = SystemColors.InactiveCaptionText;
		}

		private void ExpanderCheckButton_MouseLeave(object sender, EventArgs e)
		{
			// A checked button keeps the highlight after the pointer leaves, so its state stays
			// visible.
			if (!Checked) this.BackColor = Parent.BackColor;
		}
    }
}
