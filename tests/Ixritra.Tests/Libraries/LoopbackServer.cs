using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ixritra.Tests.Libraries
{
    /// <summary>
    /// Test stand-in for the maker's web servers: an HttpListener on 127.0.0.1 that answers each
    /// request through the given handler and records what it was sent.
    /// </summary>
    sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Func<HttpListenerRequest, string> handler;
        readonly Thread thread;
        public readonly List<string> Paths = new List<string>();
        public readonly List<WebHeaderCollection> Headers = new List<WebHeaderCollection>();
        public readonly string BaseUrl;

        public LoopbackServer(Func<HttpListenerRequest, string> handler)
        {
            this.handler = handler;
            // Port 0 makes the system pick a free port. The probe is stopped so that HttpListener
            // can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            // As a background thread, a server that is never disposed does not keep the test
            // process alive.
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose stops the listener, which ends the loop.
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                // Paths and Headers are updated together under the one lock.
                lock (Paths)
                {
                    Paths.Add(context.Request.Url.PathAndQuery);
                    var headers = new WebHeaderCollection();
                    // The headers are copied into a new collection so they stay readable after the
                    // response is closed.
                    headers.Add(context.Request.Headers);
                    Headers.Add(headers);
                }
                byte[] body = Encoding.UTF8.GetBytes(handler(context.Request));
                // The length is set before the body is written.
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the serving thread's GetContext throw, so the thread
            // returns.
            listener.Stop();
            listener.Close();
        }
    }
}
