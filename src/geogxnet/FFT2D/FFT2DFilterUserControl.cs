/*
 * Base control for filter dialogs. Subclasses supply the filter code, name, parameters, validation
 * and processing; the base returns empty codes, accepts every input and processes nothing. The
 * constructor reads the screen DPI once. When it is not 96, the constructor shrinks the spacing
 * and turns on ResizeControls, which realigns edit boxes and radio buttons in the first group box.
 * SetControlValue copies parameter strings into edit controls, and GetDate and isValidDate parse
 * date text, with rDUMMY meaning no date.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.FFT2D
{
    public partial class FFT2DFilterUserControl : TranslateDialogUserControl
    {
        /// <summary>The integer and real dummies the filters compare with</summary>
        public const int iDUMMY = -2147483647;
        /// <summary>
        /// GetDate returns this value when it cannot read a date, and compares the scanner's result
        /// against it.
        /// </summary>
        public const double rDUMMY = -1e32;

        public float dpiX = 96;
        public float dpiY;
        /// <summary>
        /// Only the constructor sets this, and only when DPI is not 96; otherwise ResizeControls
        /// returns at once.
        /// </summary>
        private bool adjustLocation;
        private int space = 22;

        public FFT2DFilterUserControl()
        {
            InitializeComponent();
            // The using block disposes the Graphics object once both DPI values are read.
            using (System.Drawing.Graphics graphics = this.CreateGraphics())
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
            if (dpiX !=96)
            {
                adjustLocation = true;
                // Because dpiX is a float, the division is not integer division: at 120 DPI, 22 *
                // 0.8 = 17.6, which is truncated to 17.
                space = (int)(22 * (96 / dpiX));
            } 
        }
        /// <summary>
        /// DPI x value - needed for forms scaling
        /// </summary>
        public float DPIX
        {
            get { return dpiX; }
        }

        /// <summary>
        /// Category control left/right spacing
        /// </summary>
        public int Spacing
        {
            get { return space; }
            set { space = value; }
        }

        /// <summary>
        /// 'brief' code identifying the filter
        /// </summary>
        public virtual string FilterCode
        {
            // The base returns empty strings, and HelpCode follows FilterCode, so both stay empty
            // unless overridden.
            get { return ""; }

        }

        /// <summary>
        /// Descriptive name of the filter being worked on
        /// </summary>
        public virtual string FilterName
        {
            get { return ""; }

        }
        /// <summary>
        /// The filter parameters to set the sliders to
        /// </summary>
        public virtual string[] Parameters
        {
            get;
            set;
        }
        /// <summary>
        /// Code to map to help - defaults to FilterCode
        /// </summary>
        public virtual string HelpCode
        {
            get { return FilterCode; }

        }
        /// <summary>
        /// Gets/sets the help topic ID
        /// </summary>
        public virtual string HelpTopicID { get; set; }

        /// <summary>
        /// Gets/Sets the filter name and full path
        /// </summary>
        public virtual string FilterFileName
        {
            get;
            set;
        }
        /// <summary>
        /// Validates the dialog
        /// </summary>
        /// <param name="control">Out - control left blank or with focus</param>
        /// <param name="errorMessage">Error if invalid</param>
        /// <returns>true if valid</returns>
        public virtual bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;
            // Valid by default, with no control and no message.
            return true;
        }
        /// <summary>
        /// Performs the filter creation process
        /// </summary>
        public virtual void Process()
        {

        }
        public virtual void FinalizeSetup()
        {

        }
        public void SetControlValue(string[] value, int index, BaseEditControl ctl)
        {
            // Indexes past the end of the array and empty strings leave the control's text
            // unchanged.
            if (value.Length > index && value[index].Length > 0)
                ctl.Text = value[index];
        }

        public double GetDate(string s)
        {
            string ds = s.Trim();
            // Blank or whitespace-only text returns rDUMMY without calling the scanner.
            double date = rDUMMY;
            if (!String.IsNullOrEmpty(ds))
            {

                // Modes 1, 2 and 3 are tried in order, and the first result that is not rDUMMY is
                // kept.
                date = GeoEngine.Core.GXNet.CSTR.rScanDate(ds, 1);
                if (date == rDUMMY)
                {
                    date = GeoEngine.Core.GXNet.CSTR.rScanDate(ds, 2);
                }
                if (date == rDUMMY)
                {
                    date = GeoEngine.Core.GXNet.CSTR.rScanDate(ds, 3);
                }


            }
            return date;
        }

        public bool isValidDate(string s)
        {
            string ds = s.Trim();
            double date = rDUMMY;
            // The pattern is anchored only at the start, so "2020/1/15" and "2020/1/15 10:00" both
            // go on to GetDate; anything else stays rDUMMY.
            if (System.Text.RegularExpressions.Regex.IsMatch(ds, TranslateUserControl._n("^\\d{4}[/]\\d{1,2}[/]\\d{1,2}")))
            {
                date = GetDate(ds);
            }
            return date != rDUMMY;
        }

        public virtual void ResizeControls()
        {
            if (!adjustLocation)
                return;
            // Only the first child is handled, and only if it is a GroupBoxControl.
            if (Controls.Count > 0 && Controls[0] is GroupBoxControl)
            {
                GroupBoxControl group = (GroupBoxControl)Controls[0];
                int leftWidth = 0;
                int rightWidth = 0;
                int location = 0;
                foreach (object o in group.Controls)
                {
                    if (o is LabelControl)
                    {
                        // leftWidth becomes the right edge of the rightmost label.
                        leftWidth = Math.Max(leftWidth, ((LabelControl)o).Right);
                    }
                    else if (o is RadioButtonControl)
                    {
                        rightWidth = Math.Max(rightWidth, ((RadioButtonControl)o).Width);
                    }

                }
                leftWidth = leftWidth + space;
                location = leftWidth;
                // With labels ending at 100, space 17, radio width 80 and group.Right 200, the sum
                // 117 + 80 + 17 = 214 is too wide, so the radio column moves to 200 - 80 - 17 =
                // 103.
                if (leftWidth + rightWidth + space > group.Right)
                {
                    location = group.Right - rightWidth - space;
                }
                foreach (object o in group.Controls)
                {

                    if (o is LabelControl)
                    {
                        LabelControl lbl = (LabelControl)o;
                        if (lbl.BuddyControl != null)
                        {
                            Control tb = lbl.BuddyControl;
                            // The width is set before Left moves so the buddy keeps its right
                            // edge: Right 300 with leftWidth 117 gives width 183.
                            tb.Size = new System.Drawing.Size(tb.Right - leftWidth, tb.Height);
                            tb.Left = leftWidth;
                        }
                    }
                    else if (o is RadioButtonControl)
                    {
                        RadioButtonControl rb = (RadioButtonControl)o;
                        // All radio buttons share one left edge.
                        rb.Left = location;
                    }

                }

            }
        }

    }
}
