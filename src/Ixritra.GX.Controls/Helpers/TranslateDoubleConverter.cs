/*
 * Gives a double converter two string helpers: one translates through LanguageUtil by the runtime
 * type, the other returns its input unchanged.
 */
using System.ComponentModel;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateDoubleConverter : DoubleConverter
    {
        protected string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }

        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
