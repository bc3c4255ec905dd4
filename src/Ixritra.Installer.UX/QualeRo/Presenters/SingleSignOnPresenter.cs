/*
 * Builds the provider sign-in URL for a single-sign-on window and interprets the reply.
 * GetAuthenticationUrl picks a template for the provider given at construction, records the
 * response page path and sets Provider. It must run before IsAuthenticationResponseUrl, whose path
 * field is null until then. Once Response is set, ParseGoogleAuthenticationResponse extracts the
 * authorization code into Code or the failure into Error.
 */
using System;
using System.Windows.Threading;
using Ixritra.Id.Client.API;
using Newtonsoft.Json;
using QualeRo.Utils;
using MainUtils;

namespace QualeRo.Presenters
{
	/// <summary>
	/// Presents the desktop single-sign-on views.
	/// </summary>
	internal class SingleSignOnPresenter
    {
        #region Fields

        /// <summary>
        /// The path that marks the provider's response page; it is empty for LinkedIn, so only an
        /// empty url matches there.
        /// </summary>
        private string authenticationResponseUrl;

        private static string MicrosoftLoginUrl = "https://login.live.com/oauth20_authorize.srf?client_id={0}&scope=wl.signin%20wl.emails&response_type=code&redirect_uri=https%3A%2F%2Flogin.live.com/oauth20_desktop.srf";

        private static string MicrosoftLoginPath = "/oauth20_desktop.srf";

        private static string MicrosoftSSOProvider = "liveDesktop";

        /// <summary>
        /// {0} takes the client id and {1}{2} two fresh GUIDs joined as the state value.
        /// </summary>
        private static string GoogleLoginUrl = "https://accounts.google.com/o/oauth2/auth?client_id={0}&response_type=code&scope=openid%20email%20https%3A%2F%2Fwww.googleapis.com%2Fauth%2Fplus.login&redirect_uri=urn:ietf:wg:oauth:2.0:oob&state={1}{2}";

        private static string GoogleLoginPath = "/o/oauth2/approval";

        private static string GoogleSSOProvider = "googleDesktop";

        /// <summary>
        /// {0} takes the client id, {1} the URL-encoded redirect, and {2}{3} two GUIDs joined as
        /// the state value.
        /// </summary>
        private static string LinkedInLoginUrl = "https://www.linkedin.com/uas/oauth2/authorization?client_id={0}&scope=r_basicprofile%20r_emailaddress&response_type=code&redirect_uri={1}&state={2}{3}";

        private static string LinkedInSSOProvider = "linkedin";

        private static string ADFSSSOProvider = "adfs";

        private static string ADFSLoginPath = "/v2/wsfederation";

        #endregion

        internal SingleSignOnPresenter(QualeRoUtilities.OAuthProviders provider)
        {
            this.OAuthProvider = provider;
        }

        internal QualeRoUtilities.OAuthProviders OAuthProvider { get; private set; }

        internal string Provider { get; set; }

        internal string Code { get; set; }

        internal string Error { get; set; }

        internal string Response { get; set; }

        internal string GetAuthenticationUrl()
        {
            var accountUrl = string.Empty;

            // Resetting first means a provider that no branch covers gives an empty path and an
            // empty URL, and leaves Provider unchanged.
            this.authenticationResponseUrl = string.Empty;

            if (this.OAuthProvider == QualeRoUtilities.OAuthProviders.Microsoft)
            {
                accountUrl = string.Format(MicrosoftLoginUrl, MicrosoftClientId);
                this.authenticationResponseUrl = MicrosoftLoginPath;
                Provider = MicrosoftSSOProvider;
            }
            else if (this.OAuthProvider == QualeRoUtilities.OAuthProviders.Google)
            {
                accountUrl = string.Format(GoogleLoginUrl, GoogleClientId, Guid.NewGuid(), Guid.NewGuid());
                this.authenticationResponseUrl = GoogleLoginPath;
                Provider = GoogleSSOProvider;
            }
            else if (this.OAuthProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
            {
                // The two parts are joined with no separator, so any slash between them must come
                // from MyIxritraUrl.
                var redirectUrl = string.Format("{0}{1}", QualeRoUtilities.MyIxritraUrl, LinkedInRedirectUrl);
                accountUrl = string.Format(LinkedInLoginUrl, LinkedInClientId, System.Web.HttpUtility.UrlEncode(redirectUrl), Guid.NewGuid(), Guid.NewGuid());
                this.authenticationResponseUrl = string.Empty;
                Provider = LinkedInSSOProvider;
            }
            else if (this.OAuthProvider == QualeRoUtilities.OAuthProviders.ADFS)
            {
                // This is read from ActiveDirectoryUtil, where SignInWithActiveDirectory stores it
                // before creating this presenter; the field starts empty.
                accountUrl = ActiveDirectoryUtil.ADFSLoginUrl;
                this.authenticationResponseUrl = ADFSLoginPath;
                Provider = ADFSSSOProvider;
            }

            return accountUrl;
        }

        internal virtual bool IsAuthenticationResponseUrl(string url)
        {
            // This is an exact whole-string match ignoring case, so the caller must pass just the
            // path; for Google, "/O/OAuth2/Approval" matches.
            return this.authenticationResponseUrl.Equals(url, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Neither Code nor Error is cleared, so a response with no matching part leaves earlier
        /// values in place.
        /// </summary>
        internal virtual void ParseGoogleAuthenticationResponse()
        {
            // The lowered copy is used only for the prefix tests; values are cut from the original
            // Response so the code keeps its case.
            var lowerResponse = Response.ToLowerInvariant();

            if (lowerResponse.StartsWith("success "))
            {
                // 'success code=<auth-code>&provider=google'
                var queryString = Response.Substring(8).Split('&');

                // For "success code=xyz&provider=google", Substring(8) gives
                // "code=xyz&provider=google" and the loop sets Code to "xyz".
                foreach (var part in queryString)
                {
                    var pairs = part.Split('=');

                    if (pairs[0].Equals("code", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Code = pairs[1];
                        break;
                    }
                }
            }
            else if (lowerResponse.StartsWith("error ") || lowerResponse.StartsWith("denied "))
            {
                // 'error access_denied&error_description=The+user+denied+you+access'
                var index = lowerResponse.IndexOf(' ');
                // Everything after the first space is split on '&', and only a part whose key is
                // exactly "error" sets Error.
                var queryString = Response.Substring(index + 1).Split('&');

                foreach (var part in queryString)
                {
                    var pairs = part.Split('=');

                    if (pairs[0].Equals("error", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Error = pairs[1];
                        break;
                    }
                }
            }
        }

        private static string MicrosoftClientId
        {
            get 
            {
                return "YOUR_MICROSOFT_CLIENT_ID";
            }
        }

        private static string GoogleClientId
        {
            get
            {
                return "YOUR_GOOGLE_CLIENT_ID";
            }
        }

        private static string LinkedInClientId
        {
            get
            {
                return "YOUR_LINKEDIN_CLIENT_ID";
            }
        }

        /// <summary>
        /// Appended to MyIxritraUrl to form the LinkedIn redirect, which is URL-encoded into the
        /// {1} slot.
        /// </summary>
        internal static string LinkedInRedirectUrl = "signin/LinkedInSingleSignOnCallback";
    }
}
