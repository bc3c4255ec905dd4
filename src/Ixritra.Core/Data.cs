using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Provides access to constants as well as to both the unmanaged core 
    /// library's Data type model and dummied data.
    /// </summary>
    public static class Data
    {
        /// <summary>
        /// Data type choices.
        /// </summary>
		public  enum DataType
        {
            /// <summary>
            /// signed byte
            /// </summary>
            SBYTE = 0,

            /// <summary>
            /// unsigned short integer (2 bytes)
            /// </summary>
            USHORT = 1,

            /// <summary>
            /// signed short integer (2 bytes)
            /// </summary>
            SHORT = 2,

            /// <summary>
            /// signed integer (4 bytes)
            /// </summary>
            INT = 3,

            /// <summary>
            /// float (4 bytes)
            /// </summary>
            FLOAT = 4,

            /// <summary>
            /// double (8 bytes)
            /// </summary>
            DOUBLE = 5,

            /// <summary>
            /// unsigned byte
            /// </summary>
            BYTE = 6,

            /// <summary>
            /// unsigned int (4 bytes)
            /// </summary>
            UINT = 7,

            /// <summary>
            /// signed 64 bit integer (8 bytes)
            /// </summary>
            LONG = 8,

            /// <summary>
            /// unsigned 64 bit integer (8 bytes)
            /// </summary>
            ULONG = 9,

            /// <summary>
            /// One-dimensional array stored in 32bits
            /// Read/Write as covariance 
            /// </summary>
            FLOAT3D = 10,

            /// <summary>
            /// Internal use only
            /// </summary>
            Variable = 11,

            /// <summary>
            /// The native record type of the object (GS_TYPE_DEFAULT)
            /// </summary>
            RECORD = -32767,
        }


		private static double doubleDummy;
		private static float floatDummy;
		private static int intDummy;
		private static bool initialized = false;

        private static Ixritra.CoreMocking.IDataMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IDataMethods interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// Allows access to the managed interface.
        /// </summary>
        /// <remarks>This method should never be called by the user.</remarks>
        /// <param name="interfaceObject">Interface for this class.</param>
        public static void SetInterface(Ixritra.CoreMocking.IDataMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static Ixritra.CoreMocking.IDataMethods myInterface = new DataMethodsImplementation();


        /// <summary>
        /// The dummy values are read from the interface on first use. A SetInterface call after
        /// that first use does not change them.
        /// </summary>
        private static void Initialize()
		{
			if (!initialized)
			{
                doubleDummy = Interface.GetDoubleDummy();
                floatDummy = Interface.GetFloatDummy();
                // The int dummy is a fixed constant, not read from the interface.
                intDummy = -2147483647;
                initialized = true;
			}
		}

        /// <summary>
        /// Limit the precision of a double value.
        /// </summary>
        /// <param name="value">The value to limit.</param>
        /// <param name="sigFigures">The the maximum number of significant figures after (large numbers) or 
        /// before (small numbers) the decimal place.</param>
        /// <returns>The limited double precision value.</returns>
        public static double LimitSignificantDigits(this double value, int sigFigures)
        {
            if (value == 0.0) { return value; }
            if (Double.IsNaN(value)) { return Double.NaN; }
            if (Double.IsPositiveInfinity(value)) { return Double.PositiveInfinity; }
            if (Double.IsNegativeInfinity(value)) { return Double.NegativeInfinity; }
            // The range is 1 to 14 inclusive. The upper limit keeps the rounding digits within the
            // 15 that Math.Round accepts.
            if (sigFigures < 1 || sigFigures > 14) { throw new ArgumentOutOfRangeException("The sigFigures argument must be between 0 and 15 exclusive."); }

            // This is the number of decimal places that keeps sigFigures digits. For 0.012345 with
            // 2 figures: floor(log10) = -2, so 2-1+2 = 3 places, which gives 0.012.
            int decimalPosition = sigFigures - 1 - (int)Math.Floor(Math.Log10(Math.Abs(value)));
            // A position of zero or less means rounding falls on or left of the decimal point,
            // which Math.Round cannot do with decimal places.
            if (decimalPosition > 0 && decimalPosition < 15) { return Math.Round(value, decimalPosition, MidpointRounding.AwayFromZero); }

            // The value is scaled into [0.1, 1), rounded, then scaled back. For 1234.567 with 3
            // figures: comp = 10^4, 0.1234567 rounds to 0.123, and the result is 1230.
            double comp = Math.Pow(10, Math.Ceiling(Math.Log10(Math.Abs(value))));
            return Math.Round(value / comp, sigFigures, MidpointRounding.AwayFromZero) * comp;
        }

        /// <summary>
        /// Gets the double dummy.
        /// </summary>
        public static double DoubleDummy
        {
            get
            {
                Initialize();
                return doubleDummy;
            }
        }

        /// <summary>
        /// Gets the float dummy.
        /// </summary>
        public static float FloatDummy
        {
            get
            {
                Initialize();
                return floatDummy;
            }
        }

        /// <summary>
        /// Gets the int dummy.
        /// </summary>
        public static int IntDummy
        {
            get
            {
                Initialize();
                return intDummy;
            }
        }

        /// <summary>
        /// Formats the data size of a long value into going from bytes up to gigabytes.
        /// </summary>
        /// <param name="bytes">Long value to format.</param>
        /// <returns>String representing the formatted data size.</returns>
        public static string FormatBytes(long bytes)
        {
            string[] Suffix = { "GB", "MB", "KB", "Bytes" };

            // The loop starts at 1024^3 and divides by 1024 for each suffix, so the unit matches
            // the suffix in use.
            long unit = (long)Math.Pow(1024, Suffix.Length - 1);
            foreach (string s in Suffix)
            {
                // The test is strictly greater, so exactly 1024 gives "1024 Bytes", not "1 KB".
                // The ## format drops trailing zeros: 1536 gives "1.5 KB".
                if (bytes > unit)
                    return String.Format("{0:##.##} {1}", decimal.Divide(bytes, unit), s);

                unit /= 1024;
            }
            // This is reached only for zero or negative byte counts.
            return "0 Bytes";
        }

        /// <summary>
        /// Format the duration in a human-readable format.
        /// </summary>
        /// <param name="span">The <see cref="TimeSpan"/> to format.</param>
        /// <returns>A one-line string that describes the duration.</returns>
        public static string FormatTimeSpan(TimeSpan span)
        {
            // Only the two largest nonzero units are shown. For example, 2 days 3 hours 5 minutes
            // gives "2 days 3 hours".
            if (span.Days > 0)
            {
                return (span.Hours == 0) ? string.Format("{0} days", span.Days)
                                         : string.Format("{0} days {1} hours", span.Days, span.Hours);
            }
            if(span.Hours > 0)
            {
                return (span.Minutes == 0) ? string.Format("{0} hours", span.Hours)
                                           : string.Format("{0} hours {1} minutes", span.Hours, span.Minutes);
            }
            if (span.Minutes > 0)
            {
                return (span.Seconds == 0) ? string.Format("{0} minutes", span.Minutes)
                                           : string.Format("{0} minutes {1} seconds", span.Minutes, span.Seconds);
            }
            // Under a minute, milliseconds are folded into one decimal place. For example, 2 s 450
            // ms gives "2.5 seconds".
            return string.Format("{0:0.0} seconds", span.Seconds + span.Milliseconds / 1000.0);
        }

        /// <summary>
        /// Check if the float data value is a dummy value.
        /// </summary>
        /// <param name="value">data value to test.</param>
        /// <returns><c>true</c> if the data value is a dummy.</returns>
        public static bool IsDummy(this float value)
        {
            // This is an exact equality test, so a value computed near the dummy does not count as
            // dummy.
            return value == Data.FloatDummy;
        }

        /// <summary>
        /// Check if the double data value is a dummy value.
        /// </summary>
        /// <param name="value">data value to test.</param>
        /// <returns><c>true</c> if the data value is a dummy.</returns>
        public static bool IsDummy(this double value)
        {
            return value == Data.DoubleDummy;
        }

        /// <summary>
        /// Check if the DateTime is a null value (equal to DateTime.MinValue).
        /// </summary>
        /// <param name="date">The date to check.</param>
        /// <returns><c>true</c> if the data value is a dummy.</returns>
        public static bool IsNull(this DateTime date)
        {
            // default(DateTime) equals DateTime.MinValue, so this checks for the minimum date.
            return date.CompareTo(new DateTime()) == 0;
        }

        private static System.Globalization.DateTimeFormatInfo GetIxritraFormat()
        {
            // Only the short date pattern is set; the other patterns keep the DateTimeFormatInfo
            // defaults.
            var fullDateTimePattern = new System.Globalization.DateTimeFormatInfo { ShortDatePattern = "yyyy/MM/dd" };

            return fullDateTimePattern;
        }

        /// <summary>
        /// Convert the date to a text string in Ixritra standard format.
        /// </summary>
        /// <param name="date">The date to convert.</param>
        /// <returns>The string representation of the DateTime.</returns>
        public static string ToIxritraDate(this DateTime date)
        {
            // The invariant culture keeps the "/" separator whatever the current culture.
            return date.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parse a string in Ixritra standard date format into the appropriate DateTime representation.
        /// </summary>
        /// <param name="text">The data as text.</param>
        /// <returns>A <see cref="DateTime"/> representation of the date.</returns>
        public static DateTime ToIxritraDate(this string text)
        {
            // Convert.ToDateTime throws FormatException on unparsable text; a null string returns
            // DateTime.MinValue.
            return Convert.ToDateTime(text, GetIxritraFormat());
        }
	}
}
