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
      // Unanchored: IsMatch succeeds if any letter appears anywhere in the upper-cased name. A
      // null name throws at ToUpper.
      Regex r = new Regex("[A-Z]([A-Z]|[0-9]|_)*", RegexOptions.Compiled);
      return r.IsMatch(channelName.ToUpper());
    }
  }
}
