/*
 * Gives a PropertyBag two string helpers: one translates through LanguageUtil by the runtime type,
 * the other returns its input unchanged.
 */
using Ixritra.PropertyHelpers;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslatePropertyBag : PropertyBag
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
