using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Ixritra.GX.Controls
{
	
	/// <summary>
	/// Summary description for BetterComboBox.
	/// </summary>
    public class BetterComboBox : ComboBox
    {
        private System.ComponentModel.Container components = null;
        // Must store this because the dropdown width could be initially larger
        private int initialDropDownWidth;
        /// <summary>
        /// With SWP_NOSIZE the cx and cy arguments are ignored.
        /// </summary>
        private const int SWP_NOSIZE = 0x0001;
        /// <summary>
        /// This message is sent before the drop-down list box is painted, and its LParam holds the
        /// list box handle.
        /// </summary>
        private const uint WM_CTLCOLORLISTBOX = 0x134;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Constructor
        /// </summary>
        public BetterComboBox()
        {
            InitializeComponent();
            // The starting width is a floor, so the list never shrinks below it.
            initialDropDownWidth = DropDownWidth;
            HandleCreated += new EventHandler(BetterComboBox_HandleCreated);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Figures out how wide the drop down list should be based upon the width of its largest entry
        /// </summary>
        public void UpdateDropDownWidth()
        {
            Graphics g = CreateGraphics();
            float finalWidth = 0;
            foreach (object obj in Items)
            {
                finalWidth = Math.Max(
                    finalWidth,
                    g.MeasureString(GetItemText(obj), Font).Width);
            }
            // If an edit control is in the control, be sure to add that width in as well
            finalWidth += 30;
            // decimal.Round rounds halves to even. For example, a longest entry of 92.4 plus 30
            // gives 122.4, which becomes 122.
            int roundedWidth = (int)decimal.Round((decimal)finalWidth, 0);
            // The width is capped at the working area of the screen that shows the control.
            if (roundedWidth > Screen.GetWorkingArea(this).Width)
            {
                roundedWidth = Screen.GetWorkingArea(this).Width;
            }
            // The width only grows. With no items the result is 30, which is kept only if it
            // exceeds the starting width.
            if (roundedWidth > initialDropDownWidth)
            {
                DropDownWidth = roundedWidth;
            }
            g.Dispose();
        }

        /// <summary>
        /// Catches the WM_CTLCOLORLISTBOX message and ensures the entire dropdown list is displayed on screen
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch ((uint)m.Msg)
            {
                case WM_CTLCOLORLISTBOX:
                    {
                        Point point = PointToScreen(new Point(0, 0));
                        int leftEdge = point.X;
                        Rectangle workingArea = Screen.GetWorkingArea(this);
                        // The list is moved only when it would cross the right edge of the working
                        // area.
                        if (DropDownWidth > (workingArea.X + workingArea.Width) - leftEdge)
                        {
                            Rectangle screenRect = RectangleToScreen(ClientRectangle);
                            // Calculate height of list
                            int listHeight = 0;
                            int y = 0;
                            int x = 0;
                            // At most MaxDropDownItems rows are counted. For example, 20 items
                            // with a maximum of 8 and an item height of 15 give 120.
                            for (int i = 0; i < Items.Count && i < MaxDropDownItems; i++)
                            {
                                listHeight += ItemHeight;
                            }
                            // Adjust position if we are off the bottom of the screen
                            if (listHeight > (workingArea.Y + workingArea.Height) - PointToScreen(new Point(0, 0)).Y)
                            {
                                // The list opens above the control with a 2-pixel gap.
                                y = screenRect.Top - listHeight - 2;
                            }
                            else
                            {
                                y = screenRect.Bottom;
                            }
                            // Position the dropdown left edge so that the list is entirely within the working area
                            x = screenRect.Left - (DropDownWidth - ((workingArea.X + workingArea.Width) - leftEdge));
                            // IntPtr.Zero without SWP_NOZORDER places the list at the top of the
                            // z-order.
                            SetWindowPos(m.LParam, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE);
                        }
                        break;
                    }
            }
            // The base handler still runs so the list is painted normally.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Forces the dropdown list width update to occur when the handle is created
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BetterComboBox_HandleCreated(Object sender, EventArgs e)
        {
            // Items added after the handle exists are not measured unless UpdateDropDownWidth is
            // called again.
            UpdateDropDownWidth();
        }
    }
}
