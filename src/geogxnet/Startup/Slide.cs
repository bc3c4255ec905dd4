using System;
using System.Drawing;

namespace Ixritra.GX.Startup
{
  /// <summary>
  /// The class contains a single image slide for the marketing section on the startup-page.
  /// </summary>
  public class Slide
  {
    /// <summary>
    /// The identifier, to get the text for the image.
    /// </summary>
    public System.Guid Identifier { get; private set; }
    /// <summary>
    /// The image, that should be displayed.
    /// </summary>
    public Image DisplayImage { get; private set; }
    /// <summary>
    /// The URL, that can be opened by clicking the image.
    /// </summary>
    public String URL { get; private set; }
    /// <summary>
    /// The importance numer of the image. The higher, the more important,
    /// </summary>
    public int Importance { get; private set; }
    /// <summary>
    /// The language code of the language, it should be displayed in, e.g "en".
    /// </summary>
    public string LanguageCode { get; private set; }

    /// <summary>
    /// Creates a new slide
    /// </summary>
    /// <param name="identifier">The identifier, to get the text for the image.</param>
    /// <param name="displayImage">The image, that should be displayed.</param>
    /// <param name="url">The URL, that can be opened by clicking the image.</param>
    /// <param name="importance">The importance numer of the image. The higher, the more important.</param>
    /// <param name="languageCode">The language code of the language, it should be displayed in, e.g "en".</param>
    public Slide(Guid identifier, Image displayImage, String url, int importance, string languageCode)
    {
      // No argument is checked: a null image, URL or language code is stored as given. All setters
      // are private, so a slide never changes after construction.
      Identifier = identifier;
      DisplayImage = displayImage;
      URL = url;
      // Any int is accepted; a higher value means more important.
      Importance = importance;
      LanguageCode = languageCode;
    }
  }
}
