/*
 * Declares an empty class that carries only the translation attribute.
 */
using Ixritra.GX.Controls.Helpers;

[TranslationAttribute("core", "GX/Controls")]
class resfinder : TranslateClass
{
}
