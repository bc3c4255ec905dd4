using System;


using System.Windows.Forms;
using System.ComponentModel;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Used by all new controls for automatic string translation.
    /// </summary>
    [ToolboxItem(false)]
    public class TranslateUserControl : UserControl, ITranslateControlsClass
    {
        bool wasTranslated = false;
        
        /// <summary>
        /// Translates the users strings input according to the active language
        /// </summary>
        /// <param name="stringToBeTranslated">String that should be translated to active language</param>
        /// <returns>Translated string</returns>
        protected string _(string stringToBeTranslated)
        {
            // GetType() gives the runtime type, so lookups use the derived control's type, not
            // this base class.
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }


        /// <summary>
        /// Translates the users strings input according to the active language, for error messsages. For grep string collecting.
        /// </summary>
        /// <param name="stringToBeTranslated">String that should be translated to active language</param>
        /// <returns>Translated string</returns>
        /// <remarks>
        /// This allows us to expose _() as protected and temporarily continue using grep for finding 
        /// strings that still haven't been updated to use the new _() interface for string translation.
        /// </remarks> 
        protected static string _n(string stringToBeTranslated)
        {
            // Returns the input unchanged. It only marks the string for collection.
            return stringToBeTranslated;
        }


        /// <summary>
        /// Translates all controls on the form
        /// </summary>
        public void TranslateControls()
        {
            // Later calls are no-ops, even if the language has changed since.
            if (!wasTranslated)
            {
                ControlLanguageUtil.TranslateControl(this, this);
            }
            wasTranslated = true;
        }

        /// <summary>
		/// Translate a particular control
		/// </summary>
		/// <param name="control"></param>
        protected void TranslateControl(Control control)
        {
            // Not guarded by wasTranslated, so every call translates again.
            ControlLanguageUtil.TranslateControl(control, this);
        }


    }
}
