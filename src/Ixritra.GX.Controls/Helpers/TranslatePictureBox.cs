/*
 * A picture box with string translation helpers that translates its own controls through
 * ControlLanguageUtil.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class TranslatePictureBox : PictureBox, ITranslateControlsClass
    {
        protected string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }

        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        #region ITranslateControlsClass Members

        /// <summary>
        /// Makes TranslateControls run the translation at most once per instance, unless
        /// TranslateControl throws before this is set, in which case later calls retry.
        /// </summary>
        bool wasTranslated = false;

        public void TranslateControls()
        {
            if (!wasTranslated)
                ControlLanguageUtil.TranslateControl(this, this);
            wasTranslated = true;
        }

        #endregion
    }
}
