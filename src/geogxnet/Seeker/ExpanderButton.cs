/*
 * A flat button with a toggled look. It paints its own border each time it is drawn: black, with
 * an inactive-caption background, when Checked, and a system border colour otherwise. Leaving the
 * mouse restores the parent's background only while the button is unchecked.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.GX.Seeker
{
	public class ExpanderButton : Button 
	{
		public ExpanderButton()
		{
			this.FlatStyle = FlatStyle.Flat;
			this.TabStop = false;

			base.Paint += new PaintEventHandler(ExpanderButton_Paint);
			base.MouseEnter += new System.EventHandler(this.ExpanderButton_MouseEnter);
			base.MouseLeave += new System.EventHandler(this.ExpanderButton_MouseLeave);

      Checked = false;
		}

    public bool Checked { get; set; }

		private void ExpanderButton_Paint(object sender, PaintEventArgs e)
		{
      // Overdraws the border with the parent's colour first, so the edge blends into the parent
      // before the state border is drawn.
      Pen p = new Pen(this.Parent.BackColor, 1);
			e.Graphics.DrawRectangle(p, 0, 0, this.Width-1, this.Height-1);
			
			if (Checked)
			{
				p = new Pen(System.Drawing.Color.Black, 1);
				e.Graphics.DrawRectangle(p, 0, 0, this.Width-1, this.Height-1);
				
				// Setting BackColor to a new value invalidates the control. The equality check
				// stops each paint from scheduling another one.
				if (!this.BackColor.Equals(SystemColors.InactiveCaptionText))
				{
					this.BackColor = SystemColors.InactiveCaptionText;
				}
			}
			else
			{
				p = new Pen(System.Drawing.SystemColors.ActiveBorder, 1);
				e.Graphics.DrawRectangle(p, 0, 0, this.Width-1, this.Height-1);		
			}
		}


		private void ExpanderButton_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void ExpanderButton_MouseLeave(object sender, System.EventArgs e)
		{
			if (!Checked)
			{
			  this.BackColor = this.Parent.BackColor;
			}
		}
	}
}
