using Ixritra.GX.Controls.Helpers;
using System;
using System.ServiceModel;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    [TranslationAttribute("core", "GX/Seeker")]
    class Url : Ixritra.GX.Controls.Helpers.TranslateClass
    {
        public static string EnsureBeginsWithHTTP(string url)
        {
            if ( !url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://") )
            {
                url = String.Format("http://{0}", url);
            }

            return url;

        }

        public static string EnsureBeginsWithHTTP(string url, bool isSSL)
        {
            if (isSSL)
            {
                if (!url.ToLower().StartsWith("https://") && !url.ToLower().StartsWith("http://"))
                {
                    url = String.Format("https://{0}", url);
                }
                return url;
            }
            else
            {
                return EnsureBeginsWithHTTP(url);
            }
        }
    }
}
