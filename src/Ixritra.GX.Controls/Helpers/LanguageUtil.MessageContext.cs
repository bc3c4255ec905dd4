// Members of LanguageUtil that geogxnet's callers use: a message looked up in a translation
// domain under a context, and the context name of untranslated ("C") text.
namespace Ixritra.GX.Controls.Helpers
{
    public static partial class LanguageUtil
    {
        /// <summary>The message translated in the domain under the context; the message itself when none is found.</summary>
        public static string TranslateMessage(string domain, string context, string message)
        {
            string translated = Ixritra.SWIG.Geolib.ISys.TranslateMessage(domain, context, message);
            return string.IsNullOrEmpty(translated) ? message : translated;
        }
    }

    /// <summary>Translation contexts of language-neutral text.</summary>
    public static class Languages
    {
        public const string Language_C = "C";
    }
}
