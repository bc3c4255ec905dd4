/*
 * Defines the event handler signature that passes a sender and TextTranslateArgs to subscribers.
 */
namespace Ixritra.MetaDataEditor
{
    internal delegate void TextTranslateHandler(object sender, TextTranslateArgs e);
}
