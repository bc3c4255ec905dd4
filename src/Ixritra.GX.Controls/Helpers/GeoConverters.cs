using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Int32 converter for GX values: the integer dummy shows as blank, and blank reads back as
    /// the dummy ("leave blank for no set value").
    /// </summary>
    public class GeoInt32Converter : TranslateInt32Converter
    {
        private const int INT_DUMMY = -2147483647;

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string && ((string)value).Trim().Length == 0)
                return INT_DUMMY;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is int && (int)value == INT_DUMMY)
                return string.Empty;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Double converter for GX values: the real dummy shows as blank, and blank reads back as the
    /// dummy.
    /// </summary>
    public class GeoDoubleConverter : TranslateDoubleConverter
    {
        private const double REAL_DUMMY = -1.0E32;

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string && ((string)value).Trim().Length == 0)
                return REAL_DUMMY;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is double && (double)value == REAL_DUMMY)
                return string.Empty;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Conversions between .NET colours and GX colours: the packed integer (through ColAny) and
    /// the colour string (through GeoColourTypeConverter's RGB text).
    /// </summary>
    public static class GeoColourConverter
    {
        public static Color Geo2Colour(int iGeoColour)
        {
            return new ColAny(iGeoColour).GetColor();
        }

        public static Color Geo2Colour(string strGeoColour)
        {
            return (Color)new GeoColourTypeConverter().ConvertFrom(null, CultureInfo.InvariantCulture, strGeoColour);
        }

        public static int iColour2Geo(Color colour)
        {
            return new ColAny(ColAny.C_ANY_RGB, colour.R, colour.G, colour.B).GetGeoCol();
        }

        public static string Colour2Geo(Color colour)
        {
            return (string)new GeoColourTypeConverter().ConvertTo(null, CultureInfo.InvariantCulture, Color.FromArgb(colour.R, colour.G, colour.B), typeof(string));
        }
    }
}
