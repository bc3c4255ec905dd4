/*
 * Provides the installer's account, telemetry and launch helpers, built on clients for a remote
 * identity service. Each client comes from a factory delegate bound to ServiceUrl, which re-reads
 * Settings on every access, so the selected service stack (development, staging or production)
 * decides every endpoint, page link and email subject. The sign-in paths (password, ADFS and
 * single sign-on) all end by writing the session ID, plus an email and identifier parsed from that
 * ID, to the shared settings store. The install, upgrade, uninstall and error loggers depend on
 * that stored session: LogActivity and GetProductAndStatus quietly return false or null until a
 * sign-in has stored one. Failures are mostly swallowed and turned into false, null or a fallback
 * action rather than thrown to the installer UI.
 */
using QualeRo.Utils;
using QualeRo.Models;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Ixritra.Id.Client.API;
using Ixritra.Installer;
using Ixritra.Services.Config;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Tools.WindowsInstallerXml.UX;
using System.Linq;
using System.Web;
using LogLevel = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel;
using System.Text;

namespace MainUtils
{
    public static class QualeRoUtilities
    {
        /// <summary>
        /// Identity providers offered for single sign-on; the values run from 0 in declaration
        /// order, so reordering the members changes their numbers.
        /// </summary>
        public enum OAuthProviders
        {
            Microsoft = 0,
            Google,
            LinkedIn,
            ADFS
        }

        /// <summary>
        /// WinINet option number for InternetSetOption that ends the current browser session, which
        /// makes WinINet discard the session cookies it holds for this process.
        /// </summary>
        public const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        [DllImport("wininet.dll", SetLastError = true)]
        public static extern Boolean InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, Int32 lpdwBufferLength);

        /// <summary>
        /// Each call builds a new client bound to ServiceUrl as read at that moment, so a stack
        /// change applies on the next call; because the fields are assignable, code in this
        /// assembly can swap how clients are built, and callers dispose every client they get.
        /// </summary>
        internal static Func<IAuthenticationClient> CreateAuthClient = () => { return new AuthenticationClient(ServiceUrl); };
        internal static Func<IActivityLogClient> CreateLoggingClient = () => { return new ActivityLogClient(ServiceUrl); };
        internal static Func<ILicenseKeyClient> CreateLicenseKeyClient = () => { return new LicenseKeyClient(ServiceUrl); };


        /// <summary>
        /// Get the Service Url for for the given service stack.
        /// </summary>
        private static string ServiceUrl
        {
            // Settings.Load runs on every read, so the URL follows the stored choice even if it
            // changed since the last call; any choice other than Development or Staging falls
            // through to production.
            get
            {
                Settings.Load();
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Development) // show development
                {
                    return "https://xid-dev.idservice.example/api/";
                }
                else if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Staging) // show staging
                {
                    return "https://xid-stage.idservice.example/api/";
                }
                else // show production
                {
                    return "https://xid.idservice.example/api/";
                }
            }
        }

        /// <summary>
        /// Gets the My Ixritra URL based on the Settings.ServiceStackChoice.
        /// </summary>
        public static string MyIxritraUrl
        {
            // The base URL ends with a slash, so callers append page paths with no separator, e.g.
            // "createnew" or "signin/key?...".
            get
            {
                Settings.Load();
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Development) // show development
                {
                    return "https://my.dev.portal.example/";
                }
                else if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Staging) // show staging
                {
                    return "https://my.stage.portal.example/";
                }
                else // show production
                {
                    return "https://my.portal.example/";
                }
            }
        }

        /// <summary>
        /// Gets the licence server ping url.
        /// </summary>
        public static string LicenseServerPingUrl
        {
            // Like the other stack-dependent properties, this reloads Settings and sends every
            // choice other than Development or Staging to the production value.
            get
            {
                Settings.Load();
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Development) // show development
                {
                    return "http://license-dev.portal.example/ping";
                }
                else if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Staging) // show staging
                {
                    return "http://license-dev.portal.example/ping";
                }
                else // show production
                {
                    return "http://license.portal.example/LicenseServer/ping";
                }
            }
        }

        /// <summary>
        /// Email subject - instead of using "userDetails", use  "generateLicense" subject line. The prefix will distinguish: DEV, STAGING, PRODUCTION.
        /// </summary>
        public static string SubjectLineForEmailLicensing
        {
            // The prefix names the stack so license request emails from test stacks can be told
            // apart; production gets no prefix.
            get
            {
                Settings.Load();
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Development) // show development
                {
                    return "[DEV] Email Installer License Request";
                }
                else if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Staging) // show staging
                {
                    return "[STAGE] Email Installer License Request";
                }
                else // show production
                {
                    return "Email Installer License Request";
                }
            }
        }


        /// <summary>
        /// Gets the create identifier page.
        /// </summary>
        /// <returns></returns>
        public static string MyIxritraCreateIDPage()
        {
            // With the Staging choice this is the staging portal base followed directly by
            // "createnew", because MyIxritraUrl already ends in a slash.
            return $"{MyIxritraUrl}createnew";
        }

        /// <summary>
        /// My ixritra forgot password page.
        /// </summary>
        /// <returns>The my ixritra forgot passwords service end.</returns>
        public static string MyIxritraForgotPasswordPage()
        {
            return $"{MyIxritraUrl}forgotpassword";
        }

        /// <summary>
        /// Check if the user is signed in.
        /// </summary>
        /// <returns>True if the user is signed in.</returns>
        public static bool IsSignedIn(ref string fullName)
        {
            // fullName is written only when the service confirms the session, so on false the
            // caller's value stays as it was.
            bool isSignedIn = false;
            try
            {
                using (IAuthenticationClient authClient = CreateAuthClient())
                {
                    // The stored session ID is wrapped in a new token; a missing stored token
                    // throws here and, like any service error, is reported as not signed in.
                    var sessionToken = new SessionToken(QualeRo.Settings.Store.Instance.SessionToken.SessionId);
                    isSignedIn = authClient.IsSignedIn(sessionToken);
                    if (isSignedIn)
                    {
                        // The name comes from claims packed inside the session ID itself, not from
                        // a further service call.
                        fullName = GetFullName(QualeRo.Settings.Store.Instance.SessionToken.SessionId);
                    }
                }
            }
            catch { isSignedIn = false; }
            return isSignedIn;
        }

 

        /// <summary>
        /// Handle Sign-in to Ixritra using user crededentias.
        /// </summary>
        /// <param name="username">The user's email address.</param>
        /// <param name="password">The user's password.</param>
        /// <param name="sessionToken">The resultant session token.</param>
        /// <returns>Return true if the user has signed in.</returns>
        public static bool RequestSignIn(string username, string password, ref SessionToken sessionToken)
        {
            // Cleared first so the caller sees null whenever SignIn throws before a token is
            // returned.
            sessionToken = null;
            bool result = false;
            try
            {
                using (IAuthenticationClient authClient = CreateAuthClient())
                {
                    sessionToken = authClient.SignIn(username, password);
                    // The returned token is checked with IsSignedIn instead of being trusted just
                    // because SignIn returned it.
                    result = authClient.IsSignedIn(sessionToken);
                    if (result)
                    {
                        // A new sign-in drops any saved share permission so it is not carried over
                        // from an earlier account.
                        QualeRo.Settings.Store.Instance.HasGeoFilesSharePermission = false;//SA-16520, Reset saved 
                        QualeRo.Settings.Store.Instance.SessionToken = new QualeRo.Settings.StoredSessionToken(sessionToken.SessionId);
                        // Email and identifier are parsed from claims inside the session ID; if no
                        // claim is found they are stored as empty strings.
                        QualeRo.Settings.Store.Instance.Email = GetEmail(sessionToken.SessionId);
                        QualeRo.Settings.Store.Instance.ExternalId = GetIdentifier(sessionToken.SessionId);
                        // Save runs only after all four fields are set, so the persisted store
                        // changes in a single step.
                        QualeRo.Settings.Store.Save();
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// The return value only says whether the service returned ADFS login details for the
        /// email; the actual sign-in outcome goes to success, which is left untouched when no
        /// details come back.
        /// </summary>
        public static bool RequestSignInADFS(string email, ref bool success)
        {
            bool result = false;
            try
            {
                using (IAuthenticationClient authClient = CreateAuthClient())
                {
                    ActiveDirectoryLoginResponse response = authClient.GetActiveDirectoryLoginDetails(email);
                    if (response != null)
                    {
                        result = true;
                        success = ActiveDirectoryUtil.SignInWithActiveDirectory(response);
                    }
                }
            }
            catch { }

            return result;
        }

        public static bool RequestSingleSignIn(RootView view, OAuthProviders provider)
        {
            bool success = false;
            try
            {
                // ShowDialog blocks until the window closes; the presenter holds the authorization
                // code and provider chosen during the dialog.
                var credentialsWindow = new QualeRo.Views.SingleSignOnWindow(view);
                credentialsWindow.Presenter = new QualeRo.Presenters.SingleSignOnPresenter(provider);
                credentialsWindow.ShowDialog();

                // An empty code means the user closed the window or the provider gave none, so no
                // exchange is tried and the result is false.
                if (!string.IsNullOrEmpty(credentialsWindow.Presenter.Code))
                {
                    success = SingleSignOn(credentialsWindow.Presenter.Code, credentialsWindow.Presenter.Provider);
                }
            }
            catch (Exception ex) { }

            return success;
        }

        public static bool SingleSignOn(string code, string providerString = "")
        {
            bool success = false;
            try
            {
                using (IAuthenticationClient authClient = CreateAuthClient())
                {
                    SessionToken sessionToken = null;

                    // An empty provider selects the Active Directory exchange; any other value is
                    // passed to the service as the provider name together with the code.
                    if (string.IsNullOrEmpty(providerString))
                    {
                        sessionToken = authClient.ActiveDirectorySingleSignOn(code);
                    }
                    else
                    {
                        sessionToken = authClient.SingleSignOn(providerString, code);
                    }

                    // A token without a session ID counts as a failure, so nothing is stored.
                    if (sessionToken != null && !string.IsNullOrEmpty(sessionToken.SessionId))
                    {
                        QualeRo.Settings.Store.Instance.HasGeoFilesSharePermission = false;//SA-16520, Reset saved 
                        QualeRo.Settings.Store.Instance.SessionToken = new QualeRo.Settings.StoredSessionToken(sessionToken.SessionId);
                        QualeRo.Settings.Store.Instance.Email = GetEmail(sessionToken.SessionId);
                        QualeRo.Settings.Store.Instance.ExternalId = GetIdentifier(sessionToken.SessionId);
                        QualeRo.Settings.Store.Save();
                        // success is set after Save, so an exception while parsing claims or
                        // saving leaves it false.
                        success = true;
                    }
                }
            }
            catch { }
            return success;
        }

        /// <summary>
        /// Splits the session ID into '&amp;'-separated pairs and takes the first whose name starts
        /// with "xid" in any case; its value is URL-decoded, base64-decoded as UTF-8 and split on
        /// '&amp;' into claim pairs. For example "a=1&amp;xid=V" where V decodes to
        /// "email=u&amp;id=7" gives ["email=u", "id=7"].
        /// </summary>
        private static string[] GetClaims(string sessionId)
        {
            string[] claims = sessionId.Split('&');
            foreach (string claim in claims)
            {
                if (claim.ToLower().StartsWith("xid"))
                {
                    string[] substrings = claim.Split('=');
                    // Only the text between the first and any second '=' is decoded; a pair with
                    // no '=' is skipped and the search goes on.
                    if (substrings.Length > 1)
                    {
                        string claimEncoded = HttpUtility.UrlDecode(substrings[1]);
                        // Convert.FromBase64String throws FormatException on invalid input, and
                        // that exception reaches the caller.
                        string claimDecoded = Encoding.UTF8.GetString(Convert.FromBase64String(claimEncoded));
                        string[] results = claimDecoded.Split('&');
                        return results;
                    }
                }
            }
            // With no matching pair the result is empty, so the claim readers return empty
            // strings.
            return new string[0];
        }

        /// <summary>
        /// Returns the value of the first claim whose name starts with "email" in any case, or an
        /// empty string.
        /// </summary>
        private static string GetEmail(string sessionId)
        {
            string[] claims = GetClaims(sessionId);
            foreach (string claim in claims)
            {
                if (claim.ToLower().StartsWith("email"))
                {
                    string[] substrings = claim.Split('=');
                    // Only the text up to any second '=' is kept, and a claim with no '=' yields
                    // an empty string.
                    string result = substrings.Length > 1 ? substrings[1] : string.Empty;
                    return result;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The loop does not stop at a match, so if a name claim appears twice the last one wins.
        /// </summary>
        public static string GetFullName(string sessionId)
        {
            string firstName = string.Empty;
            string lastName = string.Empty;
            string[] claims = GetClaims(sessionId);
            foreach (string claim in claims)
            {
                if (claim.ToLower().StartsWith("firstname"))
                {
                    var substrings = claim.Split('=');
                    firstName = substrings.Length > 1 ? substrings[1] : string.Empty;
                }
                if (claim.ToLower().StartsWith("lastname"))
                {
                    var substrings = claim.Split('=');
                    lastName = substrings.Length > 1 ? substrings[1] : string.Empty;
                }
            }
            // Missing parts stay empty, so with neither claim the result is a single space, and
            // with only "firstname=Ann" it is "Ann " with a trailing space.
            return $"{firstName} {lastName}";
        }

        /// <summary>
        /// Returns the value of the first claim whose lowercased text starts with "id", so the
        /// order of claims in the decoded list decides which one is used.
        /// </summary>
        private static string GetIdentifier(string sessionId)
        {
            string[] claims = GetClaims(sessionId);
            foreach (string claim in claims)
            {
                if (claim.ToLower().StartsWith("id"))
                {
                    string[] substrings = claim.Split('=');
                    string result = substrings.Length > 1 ? substrings[1] : string.Empty;
                    return result;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Test if we are online and can connect to the XID service.
        /// </summary>
        public static bool IsOnline()
        {
            // These strings are handed to IsAvailable along with the availability check.
            string proxyDialogTitle = "Setup Proxy Credentials";
            string proxyDialogMessage = "The proxy server requires a username and password.";

            // Any exception, including one raised while building the client or reading Settings,
            // counts as offline.
            try
            {
                using (IAuthenticationClient authClient = CreateAuthClient())
                {
                    return authClient.IsAvailable(proxyDialogTitle, proxyDialogMessage);
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Log activity using a preauthorised session.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private static bool LogActivity(ActivityLogMessage message)
        {
            try
            {
                // Without a stored session ID the service is never contacted and the result is
                // false, so telemetry is silently dropped before sign-in.
                if (QualeRo.Settings.Store.Instance != null &&
                    QualeRo.Settings.Store.Instance.SessionToken != null &&
                    !string.IsNullOrEmpty(QualeRo.Settings.Store.Instance.SessionToken.SessionId))
                {
                    using (IActivityLogClient logClient = CreateLoggingClient())
                    {
                        var sessionToken = new SessionToken(QualeRo.Settings.Store.Instance.SessionToken.SessionId);
                        bool boolToReturn = logClient.LogActivity(sessionToken, message);
                        // The token's session ID is copied back into the store after the call, so
                        // if the client replaced it the store keeps the new value; it is only
                        // saved to disk when another caller saves the store.
                        QualeRo.Settings.Store.Instance.SessionToken.SessionId = sessionToken.SessionId;
                        return boolToReturn;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Check the license key and get the product and status.
        /// </summary>
        internal static Tuple<string, LicenseKeyClient.LicenseStatus> GetProductAndStatus(string licenseKey)
        {
            // Returns null both when no session is stored and when anything throws, so callers
            // must treat null as "status unknown".
            try
            {
                if (QualeRo.Settings.Store.Instance != null &&
                    QualeRo.Settings.Store.Instance.SessionToken != null &&
                    !string.IsNullOrEmpty(QualeRo.Settings.Store.Instance.SessionToken.SessionId))
                {
                    using (ILicenseKeyClient client = CreateLicenseKeyClient())
                    {
                        SessionToken sessionToken = new SessionToken(QualeRo.Settings.Store.Instance.SessionToken.SessionId);
                        // The build date comes from the InstallBuildDate bootstrapper variable and
                        // is parsed with DateTime.Parse under the current culture; a missing or
                        // unparsable value throws and ends in the null return.
                        DateTime buildDate = DateTime.Parse(Engine.StringVariables[BurnVariables.InstallBuildDate]);
                        var v = client.GetProductAndStatus(sessionToken, licenseKey, buildDate);
                        // Copies back any session ID the client set on the token, as LogActivity
                        // does.
                        QualeRo.Settings.Store.Instance.SessionToken.SessionId = sessionToken.SessionId;
                        return v;
                    }
                }
            }
            catch (Exception e)
            {
                // Log error but don't throw back. Just let it quit normally - something has failed.
                Engine.Log(LogLevel.Verbose, "GetProductAndStatus Exception");
                // The stack trace and message are written as separate verbose entries after the
                // marker line.
                Engine.Log(LogLevel.Verbose, e.StackTrace);
                Engine.Log(LogLevel.Verbose, e.Message);
            }

            return null;
        }

        /// <summary>
        /// Do a full installation log.
        /// </summary>
        /// <param name="withArcEngine"></param>
        public static bool LogFullInstallation(bool withArcEngine, string installerType, List<Tuple<string, string>> products = null)
        {
            try
            {
                // Stays empty when withArcEngine is false, so the ArcEngineVersion property is
                // sent as an empty string.
                string arcVersion = string.Empty;//should never be empty, but just in case.
                if (withArcEngine)
                {
                    arcVersion = ArcDetection.GetEngineVersionString();
                }
                var language = "English";
                var propertyDictionary = new Dictionary<string, string>();
                // Name and version come from the bootstrapper's string variables; a missing
                // variable throws and the method returns false.
                propertyDictionary["ProductName"] = Engine.StringVariables[BurnVariables.MainProductName];//MAIN ARE NAMED DIFFERENTLY to other products
                propertyDictionary["Version"] = Engine.StringVariables[BurnVariables.InstallVersion];
                propertyDictionary["InstallArcEngine"] = withArcEngine.ToString();
                propertyDictionary["ArcEngineVersion"] = arcVersion;
                propertyDictionary["InstallType"] = installerType;
                propertyDictionary["Language"] = language;
                // Product entries are added after the fixed keys, so a product whose Item1 matches
                // a fixed key such as "Version" overwrites it, and for repeated Item1 values the
                // last one wins.
                if (products != null)
                {
                    foreach (Tuple<string, string> p in products)
                    {
                        propertyDictionary[p.Item1] = p.Item2;
                    }
                }

                // DateTime.Now stamps the message in the machine's local time.
                var activityLogMessage = new ActivityLogMessage("Install", "Full", string.Empty, "1.0", DateTime.Now, propertyDictionary);
                Engine.Log(LogLevel.Verbose, "Log a full install.");
                Engine.Log(LogLevel.Verbose, "ProductName: " + propertyDictionary["ProductName"]);
                Engine.Log(LogLevel.Verbose, "Version: " + propertyDictionary["Version"]);
                Engine.Log(LogLevel.Verbose, "InstallArcEngine: " + propertyDictionary["InstallArcEngine"]);
                Engine.Log(LogLevel.Verbose, "ArcEngineVersion: " + propertyDictionary["ArcEngineVersion"]);
                Engine.Log(LogLevel.Verbose, "InstallType: " + propertyDictionary["InstallType"]);
                Engine.Log(LogLevel.Verbose, "Language: " + propertyDictionary["Language"]);

                if (products != null)
                {
                    foreach (Tuple<string, string> p in products)
                    {
                        Engine.Log(LogLevel.Verbose, "Product [" + p.Item1 + "]: " + p.Item2);
                    }
                }
                // The result is only true if a session is stored and the service accepts the
                // message.
                return LogActivity(activityLogMessage);
            }
            catch
            {
                Engine.Log(LogLevel.Verbose, "Failed to log a full install.");
                return false;
            }
        }

        /// <summary>
        /// Do a modify installation log.
        /// </summary>
        public static bool LogUpdateInstallation()
        {
            try
            {

                var language = "English";
                var propertyDictionary = new Dictionary<string, string>();
                propertyDictionary["ProductName"] = Engine.StringVariables[BurnVariables.MainProductName];//MAIN ARE NAMED DIFFERENTLY to other products
                propertyDictionary["Version"] = Engine.StringVariables[BurnVariables.InstallVersion];
                propertyDictionary["InstallType"] = "modify";
                propertyDictionary["Language"] = language;
                // Unlike LogFullInstallation, the product list is gathered here rather than passed
                // in.
                var products = Utilities.GenerateProductLogsForInstall();
                if (products != null)
                {
                    foreach (Tuple<string, string> p in products)
                    {
                        // As in the full-install log, a product key equal to a fixed key
                        // overwrites it.
                        propertyDictionary[p.Item1] = p.Item2;
                    }
                }

                var activityLogMessage = new ActivityLogMessage("Install", "Modify", string.Empty, "1.0", DateTime.Now, propertyDictionary);
                Engine.Log(LogLevel.Verbose, "Log a modify install.");
                Engine.Log(LogLevel.Verbose, "ProductName: " + propertyDictionary["ProductName"]);
                Engine.Log(LogLevel.Verbose, "Version: " + propertyDictionary["Version"]);
                Engine.Log(LogLevel.Verbose, "InstallType: modify");
                Engine.Log(LogLevel.Verbose, "Language: " + propertyDictionary["Language"]);

                foreach(Tuple<string, string> p in products)
                {
                    Engine.Log(LogLevel.Verbose, "Product [" + p.Item1 + "]: " + p.Item2);
                }
                // Fails the same way as the other loggers: false when no session is stored or on
                // any exception.
                return LogActivity(activityLogMessage);
            }
            catch
            {
                Engine.Log(LogLevel.Verbose, "Failed to log a modify install.");
                return false;
            }
        }

        /// <summary>
        /// Log an uninstall.
        /// </summary>
        /// <returns></returns>
        public static bool LogUninstall()
        {
            try
            {
                var language = "English";                
                var propertyDictionary = new Dictionary<string, string>();
                propertyDictionary["ProductName"] = Engine.StringVariables[BurnVariables.MainProductName];//MAIN ARE NAMED DIFFERENTLY to other products
                propertyDictionary["Version"] = Engine.StringVariables[BurnVariables.InstallVersion];
                // Only the InstallType property marks this message as an uninstall; no product
                // entries are added.
                propertyDictionary["InstallType"] = "uninstall";
                propertyDictionary["Language"] = language;
                
                var activityLogMessage = new ActivityLogMessage("Install", "Modify", string.Empty, "1.0", DateTime.Now, propertyDictionary);
                Engine.Log(LogLevel.Verbose, "Log a modify install.");
                Engine.Log(LogLevel.Verbose, "ProductName: " + propertyDictionary["ProductName"]);
                Engine.Log(LogLevel.Verbose, "Version: " + propertyDictionary["Version"]);
                Engine.Log(LogLevel.Verbose, "InstallType: modify");
                Engine.Log(LogLevel.Verbose, "Language: " + propertyDictionary["Language"]);                
                // Returns false when no session is stored, so an uninstall after sign-out is not
                // reported.
                return LogActivity(activityLogMessage);
            }
            catch
            {
                Engine.Log(LogLevel.Verbose, "Failed to log a modify install.");
                return false;
            }
        }

        /// <summary>
        /// Do an upgrade installation log.
        /// </summary>
        public static bool LogUpgradeInstallation(string previousVersion, bool withArcEngine, string installerType, List<Tuple<string, string>> products = null)
        {
            try
            {
                // Empty unless withArcEngine is true, as in LogFullInstallation.
                string arcVersion = string.Empty;//should never be empty, but just in case.
                if (withArcEngine)
                {
                    arcVersion = ArcDetection.GetEngineVersionString();
                }
                var language = "English";
                
                var propertyDictionary = new Dictionary<string, string>();
                propertyDictionary["ProductName"] = Engine.StringVariables[BurnVariables.MainProductName];//MAIN ARE NAMED DIFFERENTLY to other products
                propertyDictionary["Version"] = Engine.StringVariables[BurnVariables.InstallVersion];
                // previousVersion is sent unchanged; a null value is stored as null and printed as
                // an empty string in the verbose line below.
                propertyDictionary["PreviousVersion"] = previousVersion;
                propertyDictionary["InstallArcEngine"] = withArcEngine.ToString();
                propertyDictionary["ArcEngineVersion"] = arcVersion;
                propertyDictionary["InstallType"] = installerType;
                propertyDictionary["Language"] = language;
                if (products != null)
                {
                    foreach (var p in products)
                    {
                        propertyDictionary[p.Item1] = p.Item2;
                    }
                }

                // Product entries were merged after the fixed keys above, so they can overwrite
                // them.
                var activityLogMessage = new ActivityLogMessage("Install", "Upgrade", string.Empty, "1.0", DateTime.Now, propertyDictionary);
                Engine.Log(LogLevel.Verbose, "Log an upgrade install.");
                Engine.Log(LogLevel.Verbose, "ProductName: " + propertyDictionary["ProductName"]);
                Engine.Log(LogLevel.Verbose, "Version: " + propertyDictionary["Version"]);
                Engine.Log(LogLevel.Verbose, "PreviousVersion: " + propertyDictionary["PreviousVersion"]);
                Engine.Log(LogLevel.Verbose, "InstallArcEngine: " + propertyDictionary["InstallArcEngine"]);
                Engine.Log(LogLevel.Verbose, "ArcEngineVersion: " + propertyDictionary["ArcEngineVersion"]);
                Engine.Log(LogLevel.Verbose, "InstallType: " + propertyDictionary["InstallType"]);
                return LogActivity(activityLogMessage);
            }
            catch
            {
                Engine.Log(LogLevel.Verbose, "Failed to log an upgrade install.");
                return false;
            }
        }

        /// <summary>
        /// Log installation error.
        /// </summary>
        public static bool LogInstallationError(Errors error, string productName, string version)
        {
            try
            {
                // A null error sends nothing and returns false.
                if (error != null)
                {
                    // Collect properties.
                    var propertyDictionary = new Dictionary<string, string>();
                    propertyDictionary["ProductName"] = productName;
                    propertyDictionary["Version"] = version;
                    propertyDictionary["MainLogFile"] = error.MainLogFile;
                    propertyDictionary["IxritraLogFile"] = error.IxritraLogFile;
                    propertyDictionary["MainErrorCode"] = error.MainErrorCode;   
                    // The resources error file is named in the properties only when it exists,
                    // while the attachment list below takes all three paths and relies on
                    // GetLogFileBytes to skip missing files.
                    if (File.Exists(error.InstallResourcesErrorFile))
                    {
                        propertyDictionary["ResourcesErrorFile"] = error.InstallResourcesErrorFile;
                    }

                    // Collect attachments.
                    var logFilenames = new List<string>();
                    logFilenames.Add(error.IxritraLogFile);
                    logFilenames.Add(error.MainLogFile);
                    logFilenames.Add(error.InstallResourcesErrorFile);
                    int i = 0;
                    foreach (var s in error.ErrorCodes)
                    {
                        // The cap allows 44 error codes: 44 plus the six fixed properties above
                        // make 50. With 60 codes, Error_0 to Error_43 are sent and the remaining
                        // 16 are dropped.
                        if (i == 44) // max of 50 properties
                        {
                            break;
                        }
                        propertyDictionary[string.Format("Error_{0}", i)] = s;
                        i += 1;
                    }
                    // The zipped logs travel as the message's byte payload; when none of the files
                    // exist that payload is null.
                    var activityLogMessage = new ActivityLogMessage("Install", "Failure", string.Empty, "1.0", DateTime.Now, propertyDictionary, GetLogFileBytes( logFilenames ));
                    return LogActivity(activityLogMessage);
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Log an utility error.
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool LogUtilityError(string utility, string errorMessage, string action)
        {
            try
            {
                // Collect properties.
                var propertyDictionary = new Dictionary<string, string>();
                propertyDictionary["ProductName"] = Engine.StringVariables[BurnVariables.MainProductName];
                propertyDictionary["Version"] = Engine.StringVariables[BurnVariables.InstallVersion];
                // The utility name is sent under the "Filename" key.
                propertyDictionary["Filename"] = utility;
                propertyDictionary["ErrorMessage"] = errorMessage;
                propertyDictionary["InstallAction"] = action;               



                // No attachments are sent; this records only the message text and the action.
                var activityLogMessage = new ActivityLogMessage("Install", "Error", string.Empty, "1.0", DateTime.Now, propertyDictionary);
                return LogActivity(activityLogMessage);
                
            }
            catch
            {
                Engine.Log(LogLevel.Verbose, "Failed to log utility error.");
            }

            return false;
        }

        /// <summary>
        /// Get the bytes for the zip file.
        /// </summary>
        /// <param name="filenames">the log files to add to the zip file.</param>
        /// <returns></returns>
        private static byte[] GetLogFileBytes(List<string> filenames)
        {
            // Returns null when the list is null or empty or none of the files exist, so callers
            // get null instead of an empty archive.
            byte[] zipBytes = null;
            using (MemoryStream outputStream = new MemoryStream())
            {
                if (filenames != null && filenames.Count > 0)
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // Zip64 is used only when sizes require it, and the alternate encoding
                        // only for entry names that need it.
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;                        
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        int i = 0;
                        foreach(string filename in filenames)
                        {
                            if (File.Exists(filename))
                            {
                                // Every file goes into the archive root, so entries keep only
                                // their file names and not their folders.
                                zip.AddFile(filename, "/");
                                i++;
                            }
                        }
                        // Saving is skipped when no file was added, which leaves the stream empty
                        // and the result null.
                        if (i > 0)
                        {
                            // put the data in the package
                            zip.Save(outputStream);
                        }
                    }
                    // The stream is read after the ZipFile is disposed; Save has already written
                    // the whole archive to it.
                    if (outputStream.Length > 0)
                    {
                        zipBytes = outputStream.ToArray();
                    }
                }
            }

            return zipBytes;
        }

        /// <summary>
        /// Install or upgrade Ixritra Connect, then run it.
        /// </summary>
        public static void InstallOrUpgradeQualeRo()
        {
            // The local installer is expected in the same folder as the executing assembly.
            var appFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var configProcess = new Process();
            configProcess.StartInfo.UseShellExecute = false;
            configProcess.StartInfo.FileName = Path.Combine(appFolder, "IxritraConnLocalInstaller.exe");
            // The language code from Utilities is passed together with the silent-upgrade switch.
            configProcess.StartInfo.Arguments = string.Format("-silent_upgrade -language={0}", Utilities.GetLanguageCode());
            configProcess.Start();

            // Waits at most 30000 ms, i.e. 30 seconds, then carries on whether or not the
            // installer has exited and without checking its exit code.
            configProcess.WaitForExit(30000);

            RunQualeRo();
        }

        /// <summary>
        /// Run Ixritra Connect.
        /// </summary>
        public static void RunQualeRo()
        {
            // The app is started from its per-user folder under LocalApplicationData, with that
            // folder as working directory.
            var location = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ixritra_Inc\\Ixritra Connect\\");
            var process = new Process();
            // With shell execution off, FileName must point to the executable itself; a missing
            // file makes Start throw, and nothing here catches it.
            process.StartInfo.UseShellExecute = false;            
            var exeLocation = System.IO.Path.Combine(location, "QualeRo.exe");
            process.StartInfo.FileName = exeLocation;
            process.StartInfo.WorkingDirectory = location; 
            process.StartInfo.UseShellExecute = false;
            process.Start();
        }

        /// <summary>
        /// Open links on My Ixritra and present authenticates, else just open the website.
        /// </summary>
        public static void AuthenticateAndNavigate(string url)
        {
            try
            {
                Uri uri = new Uri(url);

                // Stays null when offline or when the service issues no key, which selects the
                // plain sign-in link below.
                string singleUseKey = null;
                // Only links to the production portal host are rewritten; every other URL opens
                // unchanged.
                if (uri.Host.Equals("my.portal.example"))
                {
                    if (IsOnline())
                    {
                        using (IAuthenticationClient authClient = CreateAuthClient())
                        {
                            var storedSessionToken = QualeRo.Settings.Store.Instance.SessionToken;
                            // The stored session ID and refresh token are exchanged for a one-time
                            // key so the browser can sign in without asking for credentials; a
                            // missing stored token throws and ends in the fallback below.
                            singleUseKey = authClient.GetSingleUseKey(new SessionToken(storedSessionToken.SessionId, storedSessionToken.RefreshToken));
                        }
                    }

                    // A blank key counts as no key.
                    if (!string.IsNullOrWhiteSpace(singleUseKey))
                    {
                        // The return path is appended to MyIxritraUrl, so the link is rewritten
                        // onto the selected stack; the query string of the original link is
                        // dropped and the return URL is not encoded.
                        Navigate($"{MyIxritraUrl}signin/key?key={singleUseKey}&returnUrl={MyIxritraUrl}{uri.AbsolutePath.Substring(1)}");
                    }
                    else
                    {
                        // Without a key the user goes to the normal sign-in page, which returns to
                        // the same path after sign-in. Substring(1) drops the path's leading slash
                        // because MyIxritraUrl already ends with one, e.g. "/account/licenses"
                        // becomes "account/licenses".
                        Navigate($"{MyIxritraUrl}signin?returnUrl={MyIxritraUrl}{uri.AbsolutePath.Substring(1)}");

                    }
                }
                else
                {
                    Navigate(url);
                }
            }
            catch (Exception) // cannot parse 
            {
                // A malformed URL, or any failure while getting the key, still opens the original
                // link.
                Navigate(url);
            }
        }

        /// <summary>
        /// Present an url using the process.start.
        /// </summary>
        /// <param name="url"></param>
        public static void Navigate(string url)
        {
            // On .NET Framework, Process.Start with a string uses the shell, so a URL opens in the
            // default browser.
            Process.Start(url);
        }
    }
}
