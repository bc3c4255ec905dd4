/*
 * Gives a file name editor two string helpers: one translates through LanguageUtil using GetType,
 * so a subclass passes its own type, the other returns input unchanged.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;


namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateFileNameEditor : FileNameEditor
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
