/*
 * Configures the proxy, cookies and credentials of HttpWebRequest objects from the application's
 * proxy settings (ISys.GetProxySettings). Every SetupProxy call re-reads those settings through
 * EnsureInit and reinitializes when they changed. Reinitializing may switch on an auto-detected
 * system proxy and then probe a fixed site up to three times. The probe first tries the default
 * network credentials and then prompts the user through Credentials.AskCredit. All state is static
 * and shared by every request: Credentials, the cookie jar and the effective proxy flags.
 */
using System;
using System.IO;
using System.Net;

namespace Ixritra.Managed
{
    class ProxyHelper
    {
        /// <summary>
        /// Once the probe or the prompt sets this, it is used on every request; while null,
        /// requests use the default credentials.
        /// </summary>
        static NetworkCredential credentials;
        internal static NetworkCredential Credentials { get { return credentials; } set { credentials = value; } }
        static CookieContainer cookieJar;

        /// <summary>
        /// The *Setting fields hold the values last read from the settings, for change detection.
        /// useProxy and useWindowsProxySettings are the effective values, which auto-detection may
        /// switch on.
        /// </summary>
        static bool firstInit = true;
        static bool useProxy;
        static bool useProxySetting;
        static bool useWindowsProxySettings;
        static bool useWindowsProxySettingsSetting;

        static string proxyAddress;
        static long proxyPort;
        static void EnsureInit()
        {
            using (Ixritra.Engine.Core.SWIG.ProxySettings ps = Ixritra.Engine.Core.SWIG.ISys.GetProxySettings())
            {
                // Comparison uses the *Setting copies, not the effective flags, so an
                // auto-detected proxy (useProxy true, setting false) does not trigger a reinit on
                // every call.
                if (firstInit ||
                    useProxySetting != ps.useProxy ||
                    useWindowsProxySettingsSetting != ps.useWindowsProxySettings ||
                    proxyAddress != ps.proxyAddress ||
                    proxyPort != ps.proxyPort)
                {
                    // These fields are updated before SetupProxyCredentials because the probe
                    // calls SetupProxy, and so EnsureInit, again. Since the settings then match,
                    // that nested call skips reinitialization instead of recursing without end.
                    firstInit = false;

                    useProxySetting = useProxy = ps.useProxy;
                    useWindowsProxySettingsSetting = useWindowsProxySettings = ps.useWindowsProxySettings;

                    proxyAddress = ps.proxyAddress;
                    proxyPort = ps.proxyPort;

                    // A settings change drops old cookies; Credentials is not cleared, so
                    // credentials obtained earlier stay in use.
                    cookieJar = new CookieContainer();

                    SetupProxyCredentials();
                }
            }
        }

        private static void SetupProxyCredentials()
        {
            string proxy = string.Empty;
            string bypass = string.Empty;
            // If we are running tests we use a socket in our Mock version of HttpWebRequest which means
            // we cannot use any of the advanced stuff like Windows Credentials.
            if (!Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
            {
                // Auto-detection runs only outside bTestingSystemMode and when the settings ask
                // for no proxy. If the default proxy routes the probe URL elsewhere, both
                // effective flags are turned on and requests use the system proxy.
                if (!useProxy)
                {
                    // This may improve usability when proxy authentication  
                    // is used, and the settings under Connections -> LAN 
                    // settings are not filled.
                    if (GetAutoDetectedProxy("http://www.google.com/", ref proxy, ref bypass) && !string.IsNullOrEmpty(proxy))
                    {
                        useProxy = true;
                        useWindowsProxySettings = true;
                    }
                }

            }
            // Called in every mode; it returns at once when no proxy is in effect.
            SetupCredentialsBasicDigestIntegratedAuthentication();
        }


        #region Proxy for NTLM.

        static bool GetAutoDetectedProxy(
            string url, ref string ret, ref string bypass)
        {
            Uri uri = new Uri(url);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            Uri proxyUri = proxy.GetProxy(uri);
            // GetProxy returns the target itself when no proxy applies, so an equal URI means a
            // direct connection.
            if (!proxyUri.Equals(uri))
            {
                string s = Convert.ToString(proxyUri);
                if (s.Length > 0)
                {
                    string[] tmp = s.Split(':');
                    if (tmp.Length > 1)
                    {
                        string[] hostParts = tmp[tmp.Length - 2].Split('/');
                        string ip = hostParts[hostParts.Length - 1];
                        string[] portParts = tmp[tmp.Length - 1].Split('/');
                        string port = portParts[0];
                        if (ip.Length > 0 && port.Length > 0)
                        {
                            ret = string.Format("{0}:{1}", ip, port);

                            // Bypass entries are joined with ';' onto bypass, for example a and b
                            // give a;b.
                            WebProxy wp = new WebProxy(proxyUri);
                            string[] bypassList = wp.BypassList;
                            for (int i = 0; i < bypassList.Length; i++)
                            {
                                if (i == 0)
                                {
                                    bypass += bypassList[i];
                                }
                                else
                                {
                                    bypass = string.Format("{0};{1}", bypass,
                                        bypassList[i]);
                                }
                            }

                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static void SetupProxy(HttpWebRequest webReq)
        {
            EnsureInit();
            // All requests share cookieJar, so cookies set during proxy authentication persist
            // across requests.
            webReq.CookieContainer = cookieJar;
            // With no stored credentials, the request falls back to the current Windows user's
            // default credentials.
            if (Credentials == null)
            {
                webReq.UseDefaultCredentials = true;
            }

            // With a proxy, stored credentials go to the proxy. Without one, Proxy is set to null
            // to force a direct connection, and the credentials go to the request itself.
            if (useProxy)
            {
                // The explicit WebProxy is built from proxyAddress:proxyPort; its second argument
                // asks it to bypass local addresses except in bTestingSystemMode.
                if (useWindowsProxySettings)
                    // Using undocumented feature.
                    webReq.Proxy = WebRequest.GetSystemWebProxy();
                else
                    // Bypass lists are not supported in Windows proxy settings.
                    webReq.Proxy = new WebProxy(
                        string.Format(_n("{0}:{1}"), proxyAddress, proxyPort.ToString()), !Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode());


                if (Credentials != null)
                    webReq.Proxy.Credentials = Credentials;
            }
            else
            {
                webReq.Proxy = null;
                if (Credentials != null)
                {
                    webReq.Credentials = Credentials;
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Probes a fixed site through SetupProxy, so each try uses the current Credentials. After
        /// a 401 or 407 on the first try it stores the default network credentials; on later tries
        /// it prompts the user. A cancelled prompt stops the loop. Any other prompt result retries
        /// with Credentials unchanged. The loop ends on OK or after three tries, so credentials
        /// entered at the third prompt are stored without being tested.
        /// </summary>
        static void SetupCredentialsBasicDigestIntegratedAuthentication()
        {
            int numTries = 0;
            if (!useProxy)
                return;

            string site = _n(@"http://www.google.com");
            HttpWebResponse resp = null;
            HttpStatusCode status = 0;

            // Starts the probe with an empty cookie jar.
            cookieJar = new CookieContainer();

            // If n/w credentials were invalid, we would get an exception 
            // with message "(407) Proxy Authentication Required." but the 
            // Status property would be ProtocolError. And besides exception 
            // would be thrown, so it is easier to handle.
            while ((resp == null || status != HttpStatusCode.OK) && numTries < 3)
            {
                numTries++;
                try
                {

                    HttpWebRequest req = WebRequest.Create(site) as HttpWebRequest;
                    SetupProxy(req);

                    resp = req.GetResponse() as HttpWebResponse;

                    // Code which actually read the content.
                    using (Stream st = resp.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(st))
                        {
                            // The body is read and discarded; only the status code matters.
                            sr.ReadToEnd();
                            sr.Close();
                        }
                        st.Close();
                    }

                    status = resp.StatusCode;
                    resp.Close();
                }
                catch (WebException e)
                {
                    if (e.Status == WebExceptionStatus.ProtocolError)
                    {
                        resp = e.Response as HttpWebResponse;
                        if (resp.StatusCode == HttpStatusCode.Unauthorized ||
                            resp.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            // Later tries go to the URI that answered with the challenge.
                            site = resp.ResponseUri.AbsoluteUri;
                            if (numTries == 1)
                            {
                                Credentials = CredentialCache.DefaultNetworkCredentials;
                            }
                            else
                            {
                                // time to ask the user, lets assume its a token user
                                string username = string.Empty;
                                string password = string.Empty;

                                Ixritra.Managed.Credentials.CredUIReturnCodes returnCode = Ixritra.Managed.Credentials.AskCredit(site, ref username, ref password);

                                if (returnCode == Ixritra.Managed.Credentials.CredUIReturnCodes.NO_ERROR)
                                {
                                    Credentials = new NetworkCredential(username, password);
                                }
                                else if (returnCode == Ixritra.Managed.Credentials.CredUIReturnCodes.ERROR_CANCELLED)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any error other than a protocol error, such as a timeout, ends the loop
                        // by using up the try count.
                        numTries = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private static string _n(string stringToBeTranslated) { return stringToBeTranslated; }
    }
}
