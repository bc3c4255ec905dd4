using System;
using Ixritra.GX.Controls.Helpers;

using _ = Ixritra.GX.Controls.Helpers.TranslateClass;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
  [Translation("core", "GX/Seeker")] 
  internal class Url : TranslateClass
  {
    /// <summary>
    /// Ensures the supplied URL begins with "http://", unless it already begins with "https://"
    /// </summary>
    /// <param name="url">The URL to modify</param>
    public static string EnsureBeginsWithHTTP(string url)
    {
      if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://"))
      {
        return string.Format("http://{0}", url);
      }

      return url;
    }

    /// <summary>
    /// Ensures the supplied URL begins with a scheme: "https://" is added when isSSL is set, otherwise "http://"
    /// </summary>
    /// <param name="url">The URL to modify</param>
    /// <param name="isSSL">Whether the URL should use https</param>
    public static string EnsureBeginsWithHTTP(string url, bool isSSL)
    {
      if (isSSL)
      {
        if (!url.ToLower().StartsWith("https://") && !url.ToLower().StartsWith("http://"))
        {
          return string.Format("https://{0}", url);
        }

        return url;
      }
      
      return EnsureBeginsWithHTTP(url);
    }
  }
}
