/*
 * A dockable window that offers string translation helpers and can translate its own controls
 * through ControlLanguageUtil, passing itself as both arguments.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateDockContent : DockContent, ITranslateControlsClass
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
        /// Set only after the call returns, so if TranslateControl throws it stays false and the
        /// next call tries again.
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
