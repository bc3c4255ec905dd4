// Property grid converters that geogxnet's map template editor names:
// choice lists and value ranges from the property bag's callback container
// (IEnumCallbackContainer, IDoubleRangeCallbackContainer, IInt32RangeCallbackContainer), and
// lengths given with a unit (mm, cm, in, m, pt) shown in the template's base unit.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>A drop-down of the choices the container gives for the property; only those are accepted.</summary>
    public class EnumCallbackConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            IEnumCallbackContainer container = context == null ? null : context.Instance as IEnumCallbackContainer;
            if (container == null || context.PropertyDescriptor == null)
                return new StandardValuesCollection(new string[0]);
            return new StandardValuesCollection(container.GetEnumDisplayList(context.PropertyDescriptor.Name));
        }
    }

    /// <summary>As EnumCallbackConverter, but other text may be typed too.</summary>
    public class EnumEditCallbackConverter : EnumCallbackConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
    }

    /// <summary>A real value within the range the container gives for the property.</summary>
    public class GeoRangeDoubleConverter : GeoDoubleConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object o = base.ConvertFrom(context, culture, value);
            IDoubleRangeCallbackContainer container = context == null ? null : context.Instance as IDoubleRangeCallbackContainer;
            if (container != null && context.PropertyDescriptor != null && o is double && (double)o != -1.0E32)
            {
                double dMin = double.MinValue, dMax = double.MaxValue;
                container.GetRange(context.PropertyDescriptor.Name, ref dMin, ref dMax);
                if ((double)o < dMin || (double)o > dMax)
                    throw new ArgumentException(string.Format(LanguageUtil.Translate("The value must be between {0} and {1}.", typeof(GeoRangeDoubleConverter)), dMin, dMax));
            }
            return o;
        }
    }

    /// <summary>An integer value within the range the container gives for the property.</summary>
    public class GeoRangeInt32Converter : GeoInt32Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object o = base.ConvertFrom(context, culture, value);
            IInt32RangeCallbackContainer container = context == null ? null : context.Instance as IInt32RangeCallbackContainer;
            if (container != null && context.PropertyDescriptor != null && o is int && (int)o != -2147483647)
            {
                int iMin = int.MinValue, iMax = int.MaxValue;
                container.GetRange(context.PropertyDescriptor.Name, ref iMin, ref iMax);
                if ((int)o < iMin || (int)o > iMax)
                    throw new ArgumentException(string.Format(LanguageUtil.Translate("The value must be between {0} and {1}.", typeof(GeoRangeInt32Converter)), iMin, iMax));
            }
            return o;
        }
    }

    /// <summary>
    /// A length with its unit ("12.5 mm", "1in"); a length without a unit is in millimetres.
    /// </summary>
    public class GeoBaseLengthMeasureConverter : StringConverter
    {
        private static readonly Regex s_Measure = new Regex(@"^\s*([-+]?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?)\s*([a-zA-Z]*)\s*$");

        /// <summary>Millimetres in one of the unit.</summary>
        private static double MillimetresPer(string strUnits)
        {
            switch ((strUnits ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "": case "mm": return 1.0;
                case "cm": return 10.0;
                case "m": return 1000.0;
                case "in": case "inch": case "inches": return 25.4;
                case "pt": return 25.4 / 72.0;
                default: throw new ArgumentException(string.Format(LanguageUtil.Translate("Unknown length unit \"{0}\".", typeof(GeoBaseLengthMeasureConverter)), strUnits));
            }
        }

        /// <summary>The length in the units asked for.</summary>
        public static double dGetConv(string strValue, string strUnits)
        {
            Match m = s_Measure.Match(strValue ?? string.Empty);
            if (!m.Success)
                throw new ArgumentException(string.Format(LanguageUtil.Translate("\"{0}\" is not a length.", typeof(GeoBaseLengthMeasureConverter)), strValue));
            double d = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            return d * MillimetresPer(m.Groups[2].Value) / MillimetresPer(strUnits);
        }

        /// <summary>The length written in the base units ("25.4 mm" in cm gives "2.54 cm"); an empty value stays empty.</summary>
        public static string ConvertString(string strValue, string strBaseUnits)
        {
            if (string.IsNullOrEmpty(strValue) || strValue.Trim().Length == 0)
                return string.Empty;
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", Math.Round(dGetConv(strValue, strBaseUnits), 6), strBaseUnits);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null && s.Trim().Length > 0)
                dGetConv(s, "mm");
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>A size (of text or symbols) with its unit, read as GeoBaseLengthMeasureConverter reads lengths.</summary>
    public class GeoBaseSizeMeasureConverter : GeoBaseLengthMeasureConverter
    {
    }
}
