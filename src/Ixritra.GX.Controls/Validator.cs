using System;
using System.Text.RegularExpressions;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  [TranslationAttribute("core", "GX/Controls")]
  public class Validator: TranslateClass
  {
    public static Boolean IsChannelNameValid( String channelName)
    {
      // Anchored: IsMatch succeeds only if the whole upper-cased name matches the pattern. A
      // null name throws at ToUpper.
      Regex r = new Regex("^[A-Z]([A-Z]|[0-9]|_)*\\z", RegexOptions.Compiled);
      return r.IsMatch(channelName.ToUpper());
    }
  }
}
