/*
 * Provides a text-box editor for a double value, where -1.0E32 stands for an empty box and for an
 * unset bound. Unlike the integer editor, m_dValue holds the real state: SetValue, DefaultValue
 * and the Value setter store the number, and FormatValue renders it, optionally rounded to
 * DecimalPlaces. While FormatValue writes, m_bInternal stops the TextChanged handler from reading
 * that display back. User typing flows the other way and is parsed with the invariant culture into
 * m_dValue. bIsValid checks syntax on the text but checks the range on the stored full-precision
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// An edit control for real value input.
    /// </summary>
    [Designer(typeof(DesignContainerControlDesigner))]
    [Translation("core", "GX/Controls")]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(EditRealControl), "EditRealControl.bmp")]
    public class EditRealControl : BaseEditControl, IRealControl, Ixritra.GX.Controls.IIniParameterControl
    {
        /// <summary>
        /// -1.0E32 is the sentinel for no value. It is compared with == throughout, so only this
        /// exact double counts as unset.
        /// </summary>
        private double m_dValue = -1.0E32;
        private double m_dDefaultValue = -1.0E32;
        private double m_dMin = -1.0E32;
        private double m_dMax = -1.0E32;
        /// <summary>
        /// True only while FormatValue writes the box, so the control's own edits are not parsed
        /// back into m_dValue.
        /// </summary>
        private bool m_bInternal = false;
        /// <summary>
        /// A negative value means the number is shown unrounded.
        /// </summary>
        private int m_iDecimalPlaces = -1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EditRealControl()
            : base()
        {
            // Parses user edits into m_dValue; writes made by FormatValue are filtered out by
            // m_bInternal.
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
        /// Gets or sets the default value. Can be NA_Real8.
        /// </summary>
        [DefaultValue(-1.0E32)]
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoDoubleConverter))]
        [Description("Sets the default value.")]
        [Browsable(false)]
        [Category("GX_Parameters")]
        public double DefaultValue
        {
            get { return m_dDefaultValue; }
            set
            {
                m_dDefaultValue = value;
                // Goes through SetValue, so the display updates but ValueChanged is not raised.
                this.SetValue(m_dDefaultValue);
            }
        }

        /// <summary>
        /// Gets/Sets the value of the control.
        /// </summary>
        public double Value
        {
            get { return m_dValue; }
            set
            {
                // Raises ValueChanged once per real change; the handler ignores the text written
                // by FormatValue, so no second event follows.
                if (m_dValue != value)
                {
                    this.m_dValue = value;
                    this.FormatValue();
                    this.OnValueChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Gets or sets the minimum value for the edit control.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoDoubleConverter))]
        [Description("Gets or sets the minimum value for the edit control from the design view. Leave blank for no set minimum.")]
        [DefaultValue(-1.0E32)]
        public double MinimumValue
        {
            // -1.0E32 leaves the lower bound unset, and bIsValid then checks only the maximum.
            get { return m_dMin; }
            set { m_dMin = value; }
        }
        /// <summary>
        /// Gets o sets the maximum value for the edit control.
        /// </summary>
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoDoubleConverter))]
        [Description("Gets or sets the maximum value for the edit control from the design view. Leave blank for no set maximum.")]
        [DefaultValue(-1.0E32)]
        [Category("GX_Parameters")]
        [Browsable(true)]
        public double MaximumValue
        {
            get { return m_dMax; }
            set { m_dMax = value; }
        }
        /// <summary>
        /// Specifies the number of decimal places to display. Set to -1 to not restrict/truncate the decimal places.
        /// </summary>
        [Browsable(true)]
        [Category("GX_Parameters")]
        [DefaultValue(-1)]
        public int DecimalPlaces
        {
            get { return m_iDecimalPlaces; }
            // Clamped to 15 because Math.Round accepts at most 15 fractional digits; any negative
            // value turns rounding off. Changing this reformats the current value at once.
            set { m_iDecimalPlaces = Math.Min(15, value); FormatValue(); }
        }
        /// <summary>
        /// Whether the minimum value is inclusive and valid within the range.
        /// </summary>
        [Description("Gets or sets whether the minimum value is inclusive and should be allowed.")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("GX_Parameters")]
        public bool MinimumValueInclusive
        {
            get { return m_bMinIncl; }
            set { m_bMinIncl = value; }
        }
        /// <summary>
        /// Whether the maximum value is inclusive and valid within the range.
        /// </summary>
        [Description("Gets or sets whether the maximum value is inclusive and should be allowed.")]
        [DefaultValue(true)]
        [Browsable(true)]
        [Category("GX_Parameters")]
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
            // Uses the stored value, unrounded and without FormatDouble's trimming, so with
            // nothing set this returns "-1E+32".
            get { return DoubleToString(dGetValue()); }
            set
            {
                double d;
                // Parsed with NumberStyles.Any and the invariant culture, the same way as the
                // handler; unparsable text is ignored and the control keeps its value.
                if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    this.SetValue(d);
            }
        }

        /// <summary>
        /// Sets the value of the control.
        /// </summary>
        /// <param name="dValue"></param>
        public void SetValue(double dValue)
        {
            // Stores the value directly and bypasses the Value setter, so no ValueChanged is
            // raised, and even an unchanged value is reformatted.
            m_dValue = dValue;
            this.FormatValue();
        }

        private void FormatValue()
        {
            // Set before writing so the TextChanged handler does not parse the rounded display
            // back. With Value 3.14159 and DecimalPlaces 2, the box shows "3.14" while m_dValue
            // keeps 3.14159.
            m_bInternal = true;
            if (this.Value == -1.0E32)
            {
                m_tbText.Text = "";
            }
            else if (this.DecimalPlaces >= 0)
            {
                m_tbText.Text = FormatDouble(Math.Round(Value, DecimalPlaces));
            }
            else
            {
                m_tbText.Text = FormatDouble(Value);
            }
            m_bInternal = false;
        }

        /// <summary>
        /// Utility function used to format the double for display and input. Will round near-misses.
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public static string FormatDouble(double dValue)
        {
            // Only strings longer than 10 characters that contain a decimal point are changed. The
            // last character is left out of the test so a trailing noise digit does not hide a run
            // of nine zeros or nines.
            string s = DoubleToString(dValue);

            if (s.Length > 10)
            {
                string sTest = s.Substring(0, s.Length - 1);
                if (sTest.IndexOf('.') != -1 && sTest.EndsWith("000000000"))
                {
                    // Trace for "0.30000000000000004": cutting nine characters gives "0.30000000",
                    // then the loop strips zeros, always dropping at least one character, down to
                    // "0.3". A bare trailing point would also be removed.
                    s = s.Substring(0, s.Length - 9);
                    do
                    {
                        s = s.Substring(0, s.Length - 1);
                    }
                    while (s.EndsWith("0"));
                    if (s.EndsWith("."))
                    {
                        s = s.Substring(0, s.Length - 1);
                    }
                }
                else if (sTest.IndexOf('.') != -1 && sTest.EndsWith("999999999"))
                {
                    // Trace for "0.19999999999999998": cutting nine characters gives "0.19999999",
                    // the loop strips nines down to "0.1", and the last digit is then bumped to
                    // give "0.2".
                    s = s.Substring(0, s.Length - 9);
                    do
                    {
                        s = s.Substring(0, s.Length - 1);
                    }
                    while (s.EndsWith("9"));
                    if (s.EndsWith("."))
                    {
                        // Every fractional digit was a nine, so the integer part moves one step
                        // away from zero: "-2." becomes -3 and "0." becomes 1.
                        int i = int.Parse(s.Substring(0, s.Length - 1));
                        if (s.StartsWith("-"))
                            i--;
                        else
                            i++;
                        s = DoubleToString(i);
                    }
                    else
                    {
                        // After the loop the last character cannot be a 9, so incrementing it
                        // still gives a digit; for example '4' becomes '5'.
                        char[] cs = s.ToCharArray();
                        char c = cs[s.Length - 1];
                        s = s.Substring(0, s.Length - 1);
                        c++;
                        s += c;
                    }
                }
            }
            return s;
        }

        static string DoubleToString(double dValue)
        {
            string s = dValue.ToString("G", CultureInfo.InvariantCulture);

            // Set the Text to be its invariant value thereby using the decimal point as 
            // delimeter to avoid and converting to the local culture delimeter
            return s;
        }

       /// <summary>
        /// Gets the value of the edit control, as a double. Can return GS.SWIG.gx.NA_Real8
        /// </summary>
        /// <returns></returns>
        public double dGetValue()
        {
            // Returns the stored value, not a parse of the box, so a rounded display still yields
            // full precision; -1.0E32 means empty.
            return this.Value;
        }

        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            // An empty box fails only when m_bRequired is set; otherwise it skips to the base
            // validation.
            if (this.m_bRequired && m_tbText.Text.Length == 0)
            {
                strError = _("A value is required.");
                return false;
            }

            if (m_tbText.Text.Length > 0)
            {
                double val;
                // This parse only checks syntax. The range tests below use Value, which the
                // handler keeps equal to the typed number and FormatValue leaves unrounded. With
                // max 10 inclusive and DecimalPlaces 2, a stored 9.996 shown as "10" passes.
                if (double.TryParse(m_tbText.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out val) == false)
                {
                    strError = _("A valid real value is required.");
                    return false;
                }

                // Either bound may be -1.0E32, meaning unset; the inclusive flags decide whether a
                // value equal to a bound passes.
                if (m_dMin != -1.0E32 || m_dMax != -1.0E32)
                {
                    if (this.m_dMin == -1.0E32)
                    {
                        if (m_bMaxIncl && Value > this.m_dMax)
                        {
                            // Formatted with the invariant culture so bounds print with a point,
                            // matching what the box accepts.
                            strError = string.Format(CultureInfo.InvariantCulture, _("A value less than or equal to {0} is required."), this.m_dMax);
                            return false;
                        }
                        else if (!m_bMaxIncl && Value >= this.m_dMax)
                        {
                            strError = string.Format(CultureInfo.InvariantCulture, _("A value less than {0} is required."), this.m_dMax);
                            return false;
                        }
                    }
                    else if (this.m_dMax == -1.0E32)
                    {
                        if (this.m_bMinIncl && Value < this.m_dMin)
                        {
                            strError = string.Format(CultureInfo.InvariantCulture, _("A value greater than or equal to {0} is required."), this.m_dMin);
                            return false;
                        }
                        else if (!this.m_bMinIncl && Value <= this.m_dMin)
                        {
                            strError = string.Format(CultureInfo.InvariantCulture, _("A value greater than {0} is required."), this.m_dMin);
                            return false;
                        }
                    }
                    else if ((this.m_bMinIncl && Value < this.m_dMin) || (!this.m_bMinIncl && Value <= this.m_dMin) ||
                        (!this.m_bMaxIncl && Value >= this.m_dMax) || (this.m_bMaxIncl && Value > this.m_dMax))
                    {
                        // With min 0 and max 1 both exclusive the message reads "0 < x < 1"; with
                        // only the maximum inclusive it reads "0 < x <= 1".
                        string mins = (this.m_bMinIncl ? TranslateUserControl._n("") : TranslateUserControl._n(" x <"));
                        string maxs = (this.m_bMaxIncl ? TranslateUserControl._n("= ") : TranslateUserControl._n(" "));

                        strError = string.Format(CultureInfo.InvariantCulture, _("A value in the range {0} <{1}{2}{3} is required."), this.m_dMin, mins, maxs, this.m_dMax);
                        return false;
                    }
                }
            }

            // Reached only when every local check passes, so the base rules run last.
            return base.bIsValid(ref strError);
        }

        /// <summary>
        /// Implementation of IRealControl.
        /// </summary>
        /// <returns></returns>
        public double CurrentValue()
        {
            // Returns the stored full-precision value, the same as Value.
            return this.dGetValue();
        }

        /// <summary>
        /// Implementation of IRealControl.
        /// </summary>
        public void SetCurrentValue(double newValue)
        {
            this.SetValue(newValue);
        }

        private void m_tbText_TextChanged(object sender, EventArgs e)
        {
            if (m_bInternal == false)
            {
                double testVal;
                // Runs only for edits not made by FormatValue. Text that does not parse, including
                // an empty box, stores -1.0E32. ValueChanged fires only if the number differs from
                // before, so typing "1.50" after "1.5" raises no event.
                double prevValue = this.Value;
                if (double.TryParse(m_tbText.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out testVal))
                    this.m_dValue = testVal;
                else
                    this.m_dValue = -1.0E32;
                if(this.Value != prevValue)
                    this.OnValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The event is triggered whenever the control's value changes.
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
        /// Explicit interface member that forwards to the control's own Name.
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
