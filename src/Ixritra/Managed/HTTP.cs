using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Ixritra.Managed
{
    /// <summary>
    /// Summary description for HTTP.
    /// </summary>
    public class HTTP
    {
        /// <summary>
        /// Sending data to a server callback (invoked from Send)
        /// </summary>
        /// <returns>true on success, false on error</returns>
        public delegate bool SendData();

        /// <summary>
        /// Receive data from a server callback (invoked from Send)
        /// </summary>
        /// <param name="contentLength">Per description from header</param>
        /// <param name="closeStream">Set true if you would like the stream auto closed after successful identification (default is true)</param>
        /// <returns>
        /// true on success, false on error, in which case the Error method will fetch an error message.
        /// </returns>
        /// <remarks>
        /// If you would like the stream to be kept alive after the callback returns, your callback
        /// must set closeStream to false. It will then be your responsability to do the following 
        /// when finished receiving data from the stream:
        /// 
        /// 	response.Close();
        ///     stream.Close();
        /// </remarks>
        public delegate bool ReceiveData(int contentLength, ref bool closeStream);

        /// <summary>
        /// Progress callback definition
        /// </summary>
        /// <param name="info">Opaque user object provided in SetProgressCallback</param>
        /// <param name="bytesRead">Number of bytes actually read</param>
        /// <param name="totalBytes">Expected number of bytes</param>
        public delegate void Progress(object info, long bytesRead, long totalBytes);

        /// <summary>
        /// Default stream timeout in seconds
        /// </summary>
        public static int DEFAULT_STREAM_TIMEOUT_SECONDS = 15;

        /// <summary>
        /// Gets or sets the ContentType
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// Gets or sets the ContentLength (a value between 0 and int.MaxValue will set the content length, otherwise chunked encoding is set)
        /// </summary>
        public int ContentLength { get; set; }

        ManualResetEvent m_allDone = new ManualResetEvent(false);
        string m_url;
        HttpWebRequest m_request = null;

        SendData m_sendFunc = null;
        ReceiveData m_receiveFunc = null;
        Progress m_progressFunc = null;
        object m_progressInfo;

        Stream m_requestStream = null;
        HttpWebResponse m_response = null;
        Stream m_streamResponse = null;
        bool m_closeStream;

        int m_responseLength;

        int m_bytesProcessed = 0;

        int m_streamTimeout;

        // construction
        
        public HTTP(string url, int streamTimeoutSeconds)
		{
            // Streaming timeout
            m_streamTimeout = streamTimeoutSeconds * 1000;
            // A trailing slash is removed so Send can always join the request with exactly one
            // '/'.
            m_url = url.TrimEnd('/');

            // Sensible defaults
            ContentType = _n("application/octet-stream");
            // Negative, so Send leaves the request ContentLength unset and the POST body goes out
            // without a declared length.
            ContentLength = Int32.MinValue + 1;
		}

        public HTTP(string url) : this(url, DEFAULT_STREAM_TIMEOUT_SECONDS) { }

        // Callbacks

        /// <summary>
        /// Set the callback for sending data - used mandatory if you would like to send data 
        /// </summary>
        /// <param name="sendFunc">the callback to invoke</param>
        public void SetSendCallback(SendData sendFunc)
        {
            m_sendFunc = sendFunc;
        }

        /// <summary>
        /// Set the callback used to receive data - mandatory if you would like to receive data.
        /// </summary>
        /// <param name="receiveFunc">the callback to invoke</param>
        /// <remarks>
        /// If you don't set this callback, the Send method will return as soon as the response object is available from GetResponse.  
        /// You can use GetResponseStream to get a handle to the response stream.
        /// </remarks>
        public void SetReceiveCallback(ReceiveData receiveFunc)
        {
            m_receiveFunc = receiveFunc;
        }

        /// <summary>
        /// Set the callback to use for reporting progress (optional)
        /// </summary>
        /// <param name="progressInfo">opaque progress object passed back from geolis</param>
        /// <param name="progressFunc">the callback to invoke</param>
        public void SetProgressCallback(object progressInfo, Progress progressFunc)
        {
            m_progressFunc = progressFunc;
            m_progressInfo = progressInfo;
        }

        // operations

        /// <summary>
        /// Send/receive data to a host.
        /// </summary>
        /// <param name="request">URL request string</param>
        /// <returns>true on success, false on error</returns>
        /// <remarks>
        /// The data portion is set using the callback set with SetSendCallback. The data portion is recevied through the
        /// callback defined in SetReceiveCallback.
        /// </remarks>
        public bool Send(string request)
        {
            // At most three attempts: the first 401/407 retries with default Windows credentials,
            // the second asks the user, and the third sends what the user entered.
            int retry=0;
            bool bResponseReceived = false;

            m_response = null;
            m_streamResponse = null;
            // Defaults to closing; a receive callback may clear it through its ref parameter to
            // keep the stream open after Send returns.
            m_closeStream = true;

            m_requestStream = null;

            // The basic url
            string url = m_url;

            // Set request url
            if (!string.IsNullOrEmpty(request))
                url = String.Format("{0}/{1}", m_url, request);
            
            // retry is incremented in the test, so inside the body it reads 1 on the first attempt,
            // 2 on the second and 3 on the third.
            while (retry++ < 3 && !bResponseReceived)
            {
                try
                {
                    m_request = WebRequest.Create(url) as HttpWebRequest;
                    ProxyHelper.SetupProxy(m_request);
                    m_request.ProtocolVersion = HttpVersion.Version11;
                    // Each attempt opens a fresh connection, so a retry after a credential change
                    // never reuses the old one.
                    m_request.KeepAlive = false;
                    m_request.ContentType = ContentType;
                    m_request.Method = "GET";
                    m_request.Timeout = m_streamTimeout;

                    // if sending, set the write timeout
                    if (m_sendFunc != null)
                    {
                        m_request.Method = "POST";
                        if (ContentLength >= 0)
                            m_request.ContentLength = ContentLength;
                        // The request stream must be open before the send callback runs, since
                        // WriteData writes only to this field.
                        m_requestStream = m_request.GetRequestStream();
                        m_requestStream.ReadTimeout = m_streamTimeout;
                        m_requestStream.WriteTimeout = m_streamTimeout;
                        
                        // Returning here still runs the finally block, which closes the request
                        // stream.
                        if (!m_sendFunc())
                            return false;
                        m_requestStream.Close();
                        // Cleared so the finally block does not close it a second time.
                        m_requestStream = null;
                    }

                    m_response = m_request.GetResponse() as HttpWebResponse;
                    bResponseReceived = true;

                    if (m_receiveFunc != null)
                    {
                        // Negative means the length is unknown; the receive callback and progress
                        // callback see this value when no header is present.
                        m_responseLength = Int32.MinValue + 1;
                        m_bytesProcessed = 0;
                        string lenStr = m_response.Headers["Content-Length"];
                        if (!string.IsNullOrEmpty(lenStr))
                            m_responseLength = Convert.ToInt32(lenStr);
                        
                        m_streamResponse = m_response.GetResponseStream();

                        // Set timeouts
                        m_streamResponse.ReadTimeout = m_streamTimeout;
                        m_streamResponse.WriteTimeout = m_streamTimeout;


                        
                        // The callback reads through ReadData while the response stream is stored
                        // in the field.
                        if (!m_receiveFunc(m_responseLength, ref m_closeStream))
                            return false;
                    }
                }
                catch (WebException ex)
                {
                    // If we are sending, rethrow
                    if (m_sendFunc != null)
                        throw;

                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        // With ProtocolError the response is expected to be present; only 401 and
                        // 407 lead to another attempt.
                        HttpWebResponse resp = ex.Response as HttpWebResponse;
                        if (resp.StatusCode == HttpStatusCode.Unauthorized ||
                            resp.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            // Set redirect url
                            url = resp.ResponseUri.AbsoluteUri;

                            // Try default net credentials first (integrated windows)
                            if (retry == 1)
                            {
                                // Credentials are stored on ProxyHelper so SetupProxy applies them
                                // to the next request.
                                ProxyHelper.Credentials = CredentialCache.DefaultNetworkCredentials;
                            }
                            else
                            {
                                // Try old-fashion http for which we can extract and check for cancellation
                                string username = string.Empty, password = string.Empty;
                                // Any result other than success or cancel falls through and the
                                // loop retries without new credentials.
                                Credentials.CredUIReturnCodes tWebCredentialsReturn = Credentials.AskCredit (url, ref username,ref  password);
                                if (tWebCredentialsReturn == Credentials.CredUIReturnCodes.NO_ERROR)
                                    ProxyHelper.Credentials = new NetworkCredential(username, password);
                                else if (tWebCredentialsReturn == Credentials.CredUIReturnCodes.ERROR_CANCELLED)
                                    throw;
                            }
                        }
                    }
                    else
                        throw;
                }
                finally
                {
                    if (m_requestStream != null)
                        m_requestStream.Close();

                    // Close response if we aren't supposed to stream
                    if (m_closeStream)
                    {
                        if (m_response != null)
                            m_response.Close();
                        m_response = null;

                        if (m_streamResponse != null)
                            m_streamResponse.Close();
                        m_streamResponse = null;
                    }
                }
            }


            // Also reached when every attempt ended in an authentication error, in which case no
            // response arrived.
            return bResponseReceived;
        }

        /// <summary>
        /// Write data to the current request stream (only valid from within a call to Send and callback registered with SetSendCallback)
        /// </summary>
        /// <param name="buffer">buffer to write</param>
        /// <param name="offset">offset in data</param>
        /// <param name="count">count of bytes to write</param>
        public void WriteData (byte[] buffer, int offset, int count)
        {
            // Outside a send callback there is no stream and the data is silently dropped.
            if (m_requestStream != null)
                m_requestStream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Read data from the current response stream (only valid from within a callback registered with SetReceiveCallback ).
        /// </summary>
        /// <param name="buffer">buffer to write</param>
        /// <param name="offset">offset in buffer</param>
        /// <param name="count">count of bytes to write</param>
        /// <returns>
        /// count of bytes read. Will be 0 if end-of-stream was encountered, -1 if error occured.
        /// </returns>
        public int ReadData(byte[] buffer, int offset, int count)
        {
            // Stays -1 when no response stream is open, and that -1 is still added to the running
            // byte count.
            int read = -1;

            if (m_streamResponse != null)
                read = m_streamResponse.Read(buffer, offset, count);

            // Running total across calls, reported to the progress callback with the header length
            // as the expected total.
            m_bytesProcessed += read;
            if (m_progressFunc != null)
                m_progressFunc(m_progressInfo, m_bytesProcessed, m_responseLength);

            return read;
        }

        /// <summary>
        /// Get the current open response stream (only valid during a callback not closing the stream, 
        /// or after a successful call to Send if no callbacks to SetReceiveCallback is set).
        /// </summary>
        /// <returns>current response stream, or null if not open</returns>
        public Stream GetResponseStream()
        {
            return m_streamResponse;
        }

        /// <summary>
        /// Close the response.
        /// </summary>
        public void Close()
        {
            if (m_response != null)
                m_response.Close();
            m_response = null;

            if (m_streamResponse != null)
                m_streamResponse.Close();
            m_streamResponse = null;
        }

        /// <summary>
        /// Detect the IE autodetected proxy
        /// </summary>
        /// <param name="strURL">Url that is to be used for the autodetection</param>
        /// <param name="strReturnedProxy">Returned proxy in "address:port" format</param>
        /// <param name="strReturnedBypass">Returned list of addresses that are to be bypassed by the proxy</param>
        public static bool bGetAutoDetectedProxy(string strURL, ref string strReturnedProxy, ref string strReturnedBypass)
        {
            try
            {
                // create a URI that used for determinging a proxy to use
                Uri oURI = new Uri(strURL);

                // get the WebProxy object and ask about the proxy for this URL
                IWebProxy oIWP = WebRequest.DefaultWebProxy;
                // GetProxy returns the target URI itself when no proxy applies, which the
                // comparison below relies on.
                Uri oUriProxy = oIWP.GetProxy(oURI);

                // if the oUriProxy is the same as oURI then a proxy was is not being used.
                if (!(oUriProxy.Equals(oURI)))
                {
                    string strURL1 = System.Convert.ToString(oUriProxy);
                    string[] words;
                    // Remove http:// and / from proxy server
                    if (strURL1.Length > 0)
                    {
                        words = strURL1.Split(':');
                        if (words.Length > 1)
                        {
                            string[] words1 = words[(words.Length - 2)].Split('/');
                            string strAddress = words1[(words1.Length - 1)];
                            string[] words2 = words[(words.Length - 1)].Split('/');
                            string strPort = words2[0];
                            if ((strAddress.Length > 0) && (strPort.Length > 0))
                            {
                                strReturnedProxy = string.Format ("{0}:{1}", strAddress, strPort);
                                //Now get the list of bypass protocols, storing this in strReturnedBypass
                                WebProxy wp1= new WebProxy(oUriProxy);
                                string[] bypass = wp1.BypassList;
                                for (int i = 0; i < bypass.Length; i++)
                                {
                                    if (i == 0)
                                    {
                                        // Appends to whatever the caller passed in, so callers
                                        // should pass an empty string.
                                        strReturnedBypass = strReturnedBypass + bypass[i];

                                    }
                                    else
                                    {
                                        // Bypass entries are joined with ';'.
                                        strReturnedBypass = string.Format ("{0};{1}", strReturnedBypass, bypass[i]);
                                    }
                                }
                                return true;

                            }
                        }

                    }
                }
                return false;
            }
            catch
            {
                // Any parse or lookup failure is reported as no proxy found.
                return false;
            }
        }

        /// <summary>
        /// Identity marker for translatable strings; it returns its argument unchanged.
        /// </summary>
        static string _n(string stringToBeTranslated)
        {
            // We cannot use the string externalization compiler, arcgis needs to compile without this
            return stringToBeTranslated;
        }
    }
}
