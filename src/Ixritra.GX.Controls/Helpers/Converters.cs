using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
using System.Drawing;
using GeoEngine.Core.GXNet;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GUI.SWIG;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Lazily built, process-wide map of font names for the property grid: each name maps to true
    /// for a Ixritra font and false for a true-type font.
    /// </summary>
    [Translation("core", "GX/Controls")]
    internal class FontHashtable : TranslateClass
    {
        /// <summary>
        /// Volatile so that a thread reading outside the lock in Instance never sees a reference to
        /// a half-built table.
        /// </summary>
        private static volatile FontHashtable instance;
        private static object syncRoot = new Object();
        private Hashtable m_Hashtable;
        private string[] m_arrFonts;

        /// <summary>
        /// Fills both the table and the ordered list from the GUI engine. Ixritra fonts come first,
        /// then true-type fonts.
        /// </summary>
        private FontHashtable()
        {
            int n;
            int nGeoCount;
            int nTTCount;
            IAPGUI oGUI = null;

            try
            {
                // The GUI object is needed only while the lists are read; the finally block
                // destroys it even if a read throws.
                oGUI = IAPGUI.ipCreate();
                GeoFontVector oGeoFonts = oGUI.GetGeoFontList(1);
                GeoFontVector oTrueFonts = oGUI.GetGeoFontList(0);
                nGeoCount = oGeoFonts.Count;
                nTTCount = oTrueFonts.Count;
                // The array is sized to hold both lists, Ixritra fonts at indices 0 to nGeoCount-1
                // and true-type fonts after them.
                m_arrFonts = new string[nGeoCount + nTTCount];
                m_Hashtable = new Hashtable(nGeoCount + nTTCount);
                
                for (n = 0; n < nGeoCount; n++)
                {
                    string strFontName = oGeoFonts[n].Value;
                    m_arrFonts[n] = strFontName;
                    // Hashtable.Add throws on a duplicate key, so a name repeated in either list
                    // makes the constructor throw and no instance is stored.
                    m_Hashtable.Add(strFontName, true);
                }

                for (n = 0; n < nTTCount; n++)
                {
                    string strFontName = oTrueFonts[n].Value;
                    
                    m_arrFonts[nGeoCount + n] = strFontName;
                    // A true-type font with the same name as a Ixritra font also throws here
                    // rather than overwriting the earlier entry.
                    m_Hashtable.Add(strFontName, false);
                }
            }
            finally
            {
                if (oGUI != null)
                    oGUI.Destroy();
            }
        }

        /// <summary>
        /// Returns the shared table itself, not a copy; callers that change it change it for every
        /// user.
        /// </summary>
        public static Hashtable Table
        {
            get {return Instance.m_Hashtable;}
        }

        /// <summary>
        /// Returns the shared array, in Ixritra-first order, which the font dropdown uses as its
        /// item order.
        /// </summary>
        public static string[] FontList
        {
            get {return Instance.m_arrFonts;}
        }

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the table exists, and the
        /// inner test stops two threads that both saw null from building it twice.
        /// </summary>
        public static FontHashtable Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FontHashtable();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Determine if a font name is the name of a Ixritra font.
        /// </summary>
        /// <param name="strFontName">The font name to examine.</param>
        /// <returns>True if the name is a ixritra font, false if it is a true-type font.</returns>
        public static bool bIsGeoFont(String strFontName)
        {
            // A name missing from the table counts as not a Ixritra font, so unknown names are
            // treated the same as true-type fonts.
            return (Instance.m_Hashtable.ContainsKey(strFontName) && (bool)Instance.m_Hashtable[strFontName]);
        }
    }


    /// <summary>
    /// Turns a font property into a dropdown of every font name the engine reports.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GeoFontConverter : TranslateStringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(FontHashtable.FontList);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the grid offers only the listed names and the user cannot type any
            // other font.
            return true;
        }
    }

    
    #region GeoColourTypeConverters

    /// <summary>
    /// Colour converter that also accepts typed RGB strings such as "R255G128" and writes back
    /// colours that are not known colours in the same form.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GeoColourTypeConverter : TranslateColorConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // A string that is not a colour name gives a colour whose R, G and B are all zero,
                // which is how unknown names are detected below.
                Color tmp = Color.FromName(value.ToString().Trim());
                
                // Only strings made of nothing but digits and the letters r, g and b reach the RGB
                // parser; anything else, spaces included, goes to the base converter.
                if (IsValidRGBString(value.ToString()))
                {
                    // All-zero channels with text other than "Black" means the name was not
                    // recognised, so the text is read as an RGB string instead.
                    if (value.ToString().Trim() != _n("Black") && tmp.R == 0 && tmp.G == 0 && tmp.B == 0) //Same as Black, but isn't acutally black, or no valid dictionary entry was found
                    {
                        string strTest = value.ToString().Trim();
                        char[] arrRPos = {'r', 'R'};
                        char[] arrGPos = {'g', 'G'};
                        char[] arrBPos = {'b', 'B'};

                        int rPos = strTest.IndexOfAny(arrRPos);
                        int gPos  = strTest.IndexOfAny(arrGPos);
                        int bPos = strTest.IndexOfAny(arrBPos);

                        // A string of only digits has no channel letter and falls through to the
                        // base converter.
                        if (rPos != -1 || gPos != -1 || bPos != -1)
                        {
                            int red = 0;
                            int blue = 0;
                            int green = 0;

                            // A channel letter with no digits after it reads as 255, and a missing
                            // letter reads as 0. So "RG" gives (255, 255, 0) and "R10B" gives (10,
                            // 0, 255).
                            red = iParseColorString(rPos, strTest);
                            green = iParseColorString(gPos, strTest);
                            blue = iParseColorString(bPos, strTest);

                            // Color.FromArgb throws ArgumentException for a channel above 255, so
                            // three digits such as "R300" fail here.
                            Color retCol = Color.FromArgb(red, green, blue);
                            return retCol;
                        }
                    }
                }
            }
            
            // Named colours, text that is not RGB, and non-string values all go to the standard
            // colour conversion.
            return base.ConvertFrom (context, culture, value);
        }

        /// <summary>
        /// Get a standard type converter, except when the destination is a string and the
        /// source is not named colour. Then, we convert to an RGB string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a Color going to a string gets RGB text; every other conversion uses the base
            // converter.
            if (  value is Color &&
                destinationType == typeof (System.String))
            {
                string strTmp = "";
                Color tmp = (Color)value;
                // Known colours keep their names. Only other colours are written as RGB text.
                if (!tmp.IsKnownColor)
                {
                    // Zero channels are left out, so (255, 0, 128) becomes "R255B128". That reads
                    // back the same way, because a missing letter means 0.
                    if (tmp.R > 0)
                        strTmp = String.Format("R{0}", tmp.R.ToString());
                    if (tmp.G > 0)
                        strTmp = String.Format("{0}G{1}", strTmp, tmp.G.ToString());
                    if (tmp.B > 0)
                        strTmp = String.Format("{0}B{1}", strTmp, tmp.B.ToString());

                    // Pure black that is not a known colour gives an empty string here.
                    return strTmp;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType); 
        }

        /// <summary>
        /// Reads up to three digits straight after the channel letter at Pos. It returns 255 when
        /// no digit follows, and 0 when Pos is -1 because the letter is missing.
        /// </summary>
        private int iParseColorString(int Pos, String inStr)
        {
            if (Pos != -1)
            {
                string outVal = "";

                // Reading stops after three characters or at the end of the string, so "R1234"
                // reads as 123 and the fourth digit is never checked.
                for (int i = Pos + 1; i < Pos + 4 && i < inStr.Length; i++)
                {
                    if (IsDigit(inStr[i]) == false)
                        break;
            
                    outVal += inStr[i];
                }

                if (outVal == "")
                    return 255;

                int outint = 0;
                
                // At most three ASCII digits are read, so this parse never overflows.
                int.TryParse(outVal, out outint);
                
                return outint;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Accepts ASCII 0 to 9 only, unlike char.IsDigit, which also accepts other Unicode digit
        /// characters.
        /// </summary>
        private bool IsDigit (char c)
        {
            switch (c)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True if every character is an ASCII digit or r, g or b in either case. An empty string
        /// also returns true.
        /// </summary>
        private bool IsValidRGBString(String strTest)
        {
            foreach (char c in strTest)
            {
                switch (c)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case 'r':
                    case 'R':
                    case 'g':
                    case 'G':
                    case 'b':
                    case 'B':
                        break;
                    default:
                        return false; // fail fast
                }
            }

            return true;
        }
    }
    #endregion GeoColourTypeConverters

}
