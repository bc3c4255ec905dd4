namespace Ixritra.GX.FFT2D
{
    /// <summary>
    /// The untranslated-text marker written as a call on the text (e.g. "*"._n()), as the FFT2D
    /// filters use it: the text unchanged, no lookup made (as LanguageSupport._n).
    /// </summary>
    internal static class TranslationExtensions
    {
        internal static string _n(this string text)
        {
            return text;
        }
    }
}
