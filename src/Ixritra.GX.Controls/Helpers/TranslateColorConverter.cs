/*
 * Adds two string helpers to a color converter: one looks up a translation through LanguageUtil
 * keyed by the runtime type, so subclasses use their own type; the other returns input unchanged.
 */
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateColorConverter : System.Drawing.ColorConverter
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
