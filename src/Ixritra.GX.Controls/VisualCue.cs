using System;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    ///     This class is used to draw visual cues for a listbox item during drag and drop. If you draw
    ///     a visual cue over a listbox control, you may only clear the drawing over that same control.
    /// </summary>
    [TranslationAttribute("core", "GX/Controls")]
    public class VisualCue : TranslateClass
    {
        /// <summary>
        ///     Set item index to NoVisualCue to represent no visual cue.
        /// </summary>
        public const int NoVisualCue = -1;

        /// <summary>
        /// Only this control's client area is ever converted to screen coordinates, so a cue drawn
        /// here must be cleared through this same instance.
        /// </summary>
        private readonly ListBox _listBox; // the listbox that owns this visual cue.
        private int _index = -1; // index of item being dragged.

        /// <summary>
        ///     Called to initialize VisualCue.
        /// </summary>
        /// <param name="listBox">the ListBox that owns this visual cue.</param>
        public VisualCue(ListBox listBox)
        {
            _listBox = listBox;
        }

        /// <summary>
        ///     Current item index of a visual cue.
        /// </summary>
        public int Index { get { return _index; } }

        /// <summary>
        ///     Clear the visual cue.
        /// </summary>
        public void Clear()
        {
            // Drawing the same XOR line a second time restores the original pixels, so Clear
            // redraws at the saved index rather than repainting the list.
            if (_index != NoVisualCue)
            {
                Draw(_index);
                _index = NoVisualCue;
            }
        }

        /// <summary>
        ///     Draw a visual cue.
        /// </summary>
        /// <param name="itemIndex">ListBox item index. Use values greater than or equal to the number of items
        /// in the listbox to indicate a position after the last item.</param>
        public void Draw(int itemIndex)
        {
            // We draw a line between the items where the item will be inserted. We do this by XOR'ing next to the item.
            Rectangle sR;

            // A sorted list decides the insert position itself, so the cue is a vertical line down
            // the left edge instead of a line between items.
            if (_listBox.Sorted)
            {
                // If the list box is sorted, find out insert position and draw a cue that spans the width of the
                // ListBox control.
                sR = _listBox.ClientRectangle;
                // The line is drawn on the whole-screen device context, so every point has to be
                // in screen coordinates.
                sR = _listBox.RectangleToScreen(sR);
                Point start = new Point(sR.Left, sR.Top);
                Point end = new Point(sR.Left, sR.Bottom);
                // A second line one pixel over makes the cue two pixels wide; both lines are
                // XORed, so a second Draw erases both.
                Point start1 = new Point(sR.Left + 1, sR.Top);
                Point end1 = new Point(sR.Left + 1, sR.Bottom);

                // XOR a line onto the screen.
                IntPtr hdc = Win32.GetDC(IntPtr.Zero);
                // Mode 6 is the XOR raster operation, which is what lets Clear erase the cue by
                // drawing it again.
                Win32.SetROP2(hdc, 6); // XOR pen.
                Win32.MoveToEx(hdc, start.X, start.Y, IntPtr.Zero);
                Win32.LineTo(hdc, end.X, end.Y);
                Win32.MoveToEx(hdc, start1.X, start1.Y, IntPtr.Zero);
                Win32.LineTo(hdc, end1.X, end1.Y);
                // The device context taken from GetDC must be released after each draw, or the
                // handle is never returned.
                Win32.ReleaseDC(IntPtr.Zero, hdc);
            }
            else
            {
                // If the list box is not sorted, find the rectangle for the item being dragged over.
                if (_listBox.Items.Count == 0)
                    sR = _listBox.ClientRectangle;
                else if (itemIndex < _listBox.Items.Count)
                    sR = _listBox.GetItemRectangle(itemIndex);
                else
                {
                    // An index at or past the end places the cue just below the last item, for
                    // example at Y 64 for a last item at Y 48 with height 16.
                    sR = _listBox.GetItemRectangle(_listBox.Items.Count - 1);
                    sR.Y += sR.Height;
                }

                // Convert coordinates to screen coordinates.
                sR.Y -= 1;
                // Moving up one pixel puts the line between items; clamping keeps a cue above the
                // first item inside the client area.
                if (sR.Y < _listBox.ClientRectangle.Y)
                    sR.Y = _listBox.ClientRectangle.Y;
                sR = _listBox.RectangleToScreen(sR);
                Point start = new Point(sR.Left, sR.Top);
                Point end = new Point(sR.Right, sR.Top);
                // As in the sorted case, the second line makes the cue two pixels tall and the
                // same redraw removes it.
                Point start1 = new Point(sR.Left, sR.Top + 1);
                Point end1 = new Point(sR.Right, sR.Top + 1);

                // XOR a line onto the screen.
                IntPtr hdc = Win32.GetDC(IntPtr.Zero);
                Win32.SetROP2(hdc, 6); // XOR pen.
                Win32.MoveToEx(hdc, start.X, start.Y, IntPtr.Zero);
                Win32.LineTo(hdc, end.X, end.Y);
                Win32.MoveToEx(hdc, start1.X, start1.Y, IntPtr.Zero);
                Win32.LineTo(hdc, end1.X, end1.Y);
                Win32.ReleaseDC(IntPtr.Zero, hdc);
            }

            // Save the current draw index.
            _index = itemIndex;
        }
    }
}
