/*
 * Provides a text-box editor whose value is a 32-bit integer, with the sentinel INT_DUMMY standing
 * for an empty box or an unset bound. The text box holds the real state: SetValue, DefaultValue
 * and the Value setter all write digits into it. The TextChanged handler parses the text back into
 * m_iValue and raises ValueChanged only when the parsed number differs. bIsValid checks the
 * required flag, integer syntax and the optional bounds from MinimumValue, MaximumValue and the
 * inclusive flags, and only then defers to the base validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// An edit control allowing only integer input.
    /// </summary>
    [Translation("core", "GX/Controls")]
    [ToolboxItem(true)]
    [Designer(typeof(DesignContainerControlDesigner))]
    [ToolboxBitmap(typeof(EditIntControl), "EditIntControl.bmp")]
    public class EditIntControl : BaseEditControl, Ixritra.GX.Controls.IIntControl, Ixritra.GX.Controls.IIniParameterControl
    {
        /// <summary>
        /// Sentinel meaning no value or no bound. It is one above int.MinValue, so typed text equal
        /// to this number reads back the same as an empty box, and a bound equal to it counts as
        /// unset.
        /// </summary>
        private const int INT_DUMMY = -2147483647;

        private int m_iValue = INT_DUMMY;
        private int m_iDefaultValue = INT_DUMMY;
        private int m_iMin = INT_DUMMY;
        private int m_iMax = INT_DUMMY;
        private bool m_bInternal = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public EditIntControl() : base()
        {
            // Keeps m_iValue in step with whatever is typed or written into the text box; without
            // this hook Value would not follow user edits.
            m_tbText.TextChanged += new EventHandler(m_tbText_TextChanged);
        }

        /// <summary>
        /// Standard Dispose.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the default value of the control.
        /// </summary>
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoInt32Converter))]
        [Browsable(false)]
        [Category("GX_Parameters")]
        [Description("Sets the default value. If 'required' is 'true', then this must be a list value.")]
        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            // Writes text only; m_iValue and the ValueChanged event follow through the TextChanged
            // handler, which turns the empty text for INT_DUMMY back into INT_DUMMY.
            set
            {
                m_iDefaultValue = value;
                if (m_iDefaultValue == INT_DUMMY)
                {
                    m_tbText.Text = "";
                }
                else
                {
                    m_tbText.Text = m_iDefaultValue.ToString();
                }
            }
        }

        /// <summary>
        /// Gets/Sets the value of the control.
        /// </summary>
        public int Value
        {
            get { return m_iValue; }
            set
            {
                // Raises ValueChanged exactly once: SetValue rewrites the text, the handler then
                // parses the same number it finds already stored, sees no change and stays silent,
                // and the event below fires instead.
                if (m_iValue != value)
                {
                    this.m_iValue = value;
                    this.SetValue(value);
                    this.OnValueChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Gets or sets the minimum value for the edit control.
        /// </summary>
        [Description("Gets or sets the minimum value for the edit control from the design view. Leave blank for no set minimum.")]
        [Browsable(true)]
        [Category("GX_Parameters")]
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoInt32Converter))]
        public int MinimumValue
        {
            // INT_DUMMY leaves the lower bound unset, and bIsValid then checks only the maximum.
            get { return m_iMin; }
            set { m_iMin = value; }
        }
        /// <summary>
        /// Gets o sets the maximum value for the edit control.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Gets or sets the maximum value for the edit control from the design view. Leave blank for no set maximum.")]
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoInt32Converter))]
        public int MaximumValue
        {
            get { return m_iMax; }
            set { m_iMax = value; }
        }

        /// <summary>
        /// Whether the minimum value is inclusive and valid within the range.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("GX_Parameters")]
        [Description("Gets or sets whether the minimum value is inclusive and should be allowed.")]
        public bool MinimumValueInclusive
        {
            get { return m_bMinIncl; }
            set { m_bMinIncl = value; }
        }
        /// <summary>
        /// Whether the maximum value is inclusive and valid within the range.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Gets or sets whether the maximum value is inclusive and should be allowed.")]
        public bool MaximumValueInclusive
        {
            get { return m_bMaxIncl; }
            set { m_bMaxIncl = value; }
        }

        /// <summary>
        /// Sets the initial contents of the edit control.
        /// </summary>
        public override string Text
        {
            // Empty or non-integer text yields INT_DUMMY, so this returns "-2147483647" rather
            // than an empty string.
            get { return iGetValue().ToString(); }
            set
            {
                int i;
                // Text that is not an integer, such as "1.5" or "abc", is ignored and leaves the
                // box unchanged.
                if (int.TryParse(value, out i))
                    this.SetValue(i);
            }
        }

        /// <summary>
        /// Set the initial or default value of the edit control.
        /// </summary>
        /// <param name="iValue">Integer value to set.</param>
        public void SetValue(int iValue)
        {
            // The TextChanged handler then syncs m_iValue and raises ValueChanged if the number
            // changed.
            if (iValue == INT_DUMMY)
            {
                m_tbText.Text = "";
            }
            else
            {
                m_tbText.Text = iValue.ToString();
            }
        }

        /// <summary>
        /// Gets the value of the edit control.
        /// </summary>
        /// <returns></returns>
        public int iGetValue()
        {
            int i;
            // Parses the text on each call rather than returning m_iValue; empty or malformed text
            // gives INT_DUMMY.
            if (int.TryParse(m_tbText.Text, out i))
                return i;
            else
                return INT_DUMMY;
        }

        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            // An empty box fails only when m_bRequired is set; an optional empty box skips every
            // numeric check and goes straight to the base validation.
            if (this.m_bRequired && m_tbText.Text.Length == 0)
            {
                strError = _("A value is required.");
                return false;
            }

            if (m_tbText.Text.Length > 0)
            {
                int val;

                // A failed integer parse is retried as a double only to choose the message.
                // "3000000000" parses as 3e9, above int.MaxValue, and gets the range error, while
                // "1.5" lies inside the range and falls through to the generic message.
                if (int.TryParse(m_tbText.Text, out val) == false)
                {
                    double testval;
                    if (double.TryParse(m_tbText.Text, out testval))
                    {
                        if (testval > int.MaxValue || testval < int.MinValue)
                        {
                            strError = string.Format(_("The input value is outside the range ({0} to {1}) allowed for an integer"), int.MinValue, int.MaxValue);
                            return false;
                        }
                    }
                    strError = _("A valid integer is required.");
                    return false;
                }

                // Each bound is optional. INT_DUMMY on one side narrows the check to the other
                // side, and the inclusive flags decide whether a value equal to a bound passes.
                if (this.m_iMin != INT_DUMMY || this.m_iMax != INT_DUMMY)
                {
                    if (this.m_iMin == INT_DUMMY)
                    {
                        // With max 10, the inclusive form rejects 11 but accepts 10, while the
                        // exclusive form rejects 10 as well.
                        if (this.m_bMaxIncl && val > this.m_iMax)
                        {
                            strError = string.Format(_("An integer less than or equal to {0} is required."), this.m_iMax);
                            return false;
                        }
                        else if (!this.m_bMaxIncl && val >= this.m_iMax)
                        {
                            strError = string.Format(_("An integer less than {0} is required."), this.m_iMax);
                            return false;
                        }
                    }
                    else if (this.m_iMax == INT_DUMMY)
                    {
                        if (this.m_bMinIncl && val < this.m_iMin)
                        {
                            strError = string.Format(_("An integer greater than or equal to {0} is required."), this.m_iMin);
                            return false;
                        }
                        else if (!this.m_bMinIncl && val <= this.m_iMin)
                        {
                            strError = string.Format(_("An integer greater than {0} is required."), this.m_iMin);
                            return false;
                        }
                    }
                    else if ((this.m_bMinIncl && val < this.m_iMin) || (!this.m_bMinIncl && val <= this.m_iMin) ||
                        (!this.m_bMaxIncl && val >= this.m_iMax) || (this.m_bMaxIncl && val > this.m_iMax))
                    {
                        // Builds the comparison text from fragments. With min 0 and max 10 both
                        // exclusive the message reads "0 < i < 10", and with only the maximum
                        // inclusive it reads "0 < i <= 10".
                        string mins = (this.m_bMinIncl ? Ixritra.GX.Controls.Helpers.TranslateUserControl._n("") : Ixritra.GX.Controls.Helpers.TranslateUserControl._n(" i <"));
                        string maxs = (this.m_bMaxIncl ? Ixritra.GX.Controls.Helpers.TranslateUserControl._n("= ") : Ixritra.GX.Controls.Helpers.TranslateUserControl._n(" "));

                        strError = string.Format(_("An integer in the range {0} <{1}{2}{3} is required."), this.m_iMin, mins, maxs, this.m_iMax);
                        return false;
                    }
                }
            }

            // Reached only when every local check passes, so the base rules run last.
            return base.bIsValid(ref strError);
        }

        /// <summary>
        /// Implementation of IIntControl.
        /// </summary>
        /// <returns></returns>
        public int CurrentValue()
        {
            // Reads the text through iGetValue rather than returning m_iValue.
            return this.iGetValue();
        }

        /// <summary>
        /// Implementation of IIntControl.
        /// </summary>
        public void SetCurrentValue(int newValue)
        {
            this.SetValue(newValue);
        }

        private void m_tbText_TextChanged(object sender, EventArgs e)
        {
            if (m_bInternal == false)
            {
                // Captures the value before parsing so only a real change in the number raises
                // ValueChanged; typing "07" after "7" changes the text but not the value, and no
                // event fires.
                int prevValue = this.Value;
                int i;
                if (int.TryParse(m_tbText.Text, out i))
                    this.m_iValue = i;
                else
                    this.m_iValue = INT_DUMMY;
                if(this.Value != prevValue)
                    this.OnValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Event triggered when the control's value changes.
        /// </summary>
        [Browsable(true)]
        public event EventHandler ValueChanged;
        /// <summary>
        /// Internal version of the ValueChanged function.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        protected void OnValueChanged(object o, EventArgs e)
        {
            // The o argument is ignored, so subscribers always receive this control as sender;
            // with no subscribers nothing happens.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        /// <summary>
        /// Explicit interface member that forwards to the control's own Name, so the interface and
        /// the control share one name.
        /// </summary>
        string IIniParameterControl.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
    }
}
