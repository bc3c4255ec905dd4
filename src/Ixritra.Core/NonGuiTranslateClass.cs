using Ixritra.GX.Controls.Helpers;

namespace Ixritra.Core
{
    /// <summary>
    /// Implements a simple translation interface.
    /// </summary>
    public class NonGuiTranslateClass
    {
        /// <summary>
        /// Translates the string into the translated language if a
        /// resource exists, otherwise returns it in english.
        /// Used to replace full gettext with gettext based on a file.
        /// </summary>
        /// <param name="stringToBeTranslated">
        /// The string to be translated.
        /// </param>
        /// <returns>
        /// The translated string, if exists. Otherwise return the
        /// untranslated one. 
        /// </returns>
        protected string _(string stringToBeTranslated)
        {
            // The type of the instance is passed, so a derived class looks up its translations
            // under its own type, not under this base class.
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }

        /// <summary>
        /// Marks a string for translation and returns it untranslated.
        /// </summary>
        protected static string _n(string stringToBeTranslated)
        {
            // This returns the text unchanged, so messages passed through it stay in their
            // untranslated form.
            return stringToBeTranslated;
        }
    }
}
