/*
 * Gives an Int32 converter two string helpers: one translates through LanguageUtil using GetType,
 * so a derived converter passes its own type, while the other returns input unchanged.
 */
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateInt32Converter : Int32Converter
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
