// Stand-in for the maker's ID service (/api/...: availability, sign-in, licence key class,
// activity log, notifications, software update, tickets, licence migration) and for the licence
// server's ping. It listens on loopback only. It refuses every sign-in, answers every licence key
// as Invalid, never sends the licence server's pong, and offers no update, ticket or migration.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ixritra.IdService.StandIn
{
    public sealed class IdServiceStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        /// <summary>Every request seen, as "METHOD /path?query | Authorization".</summary>
        public readonly List<string> Requests = new List<string>();

        /// <summary>Base address, e.g. http://127.0.0.1:PORT/ .</summary>
        public string BaseUrl { get; private set; }

        public IdServiceStandIn(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = string.Format("http://127.0.0.1:{0}/", port);
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                try { Answer(context); }
                catch { }
                finally { context.Response.Close(); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
            lock (Requests)
                Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " | " + context.Request.Headers["Authorization"]);

            if (path == "/api/available")
                Send(context, 200, "true");
            else if (path == "/api/authentication/issignedin")
                Send(context, 200, "false");
            else if (path == "/api/authentication/activedirectory")
                Send(context, 404, "{\"Message\":\"No directory sign-in for this domain.\"}");
            else if (path.StartsWith("/api/authentication/"))
                Send(context, 401, "{\"Message\":\"Sign-in refused by the stand-in ID service.\"}");
            else if (path == "/api/license/class")
                Send(context, 200, "{\"m_Item1\":\"\",\"m_Item2\":2}"); // (no product, LicenseStatus.Invalid), Tuple as Web API writes it
            else if (path == "/api/licensemigration")
                Send(context, 403, "{\"Message\":\"No licence migration at the stand-in ID service.\"}");
            else if (path == "/api/activitylog")
                Send(context, 200, "true");
            else if (path == "/api/notification/count" || path == "/api/notification/available")
                Send(context, 200, "0");
            else if (path == "/api/notification" || path == "/api/notification/all")
                Send(context, 200, "{}");
            else if (path.StartsWith("/api/notification/"))
                Send(context, 200, "true");
            else if (path == "/api/ticket" || path == "/api/quote")
                Send(context, 403, "{\"Message\":\"No rights for this service at the stand-in ID service.\"}");
            else if (path.EndsWith("/ping"))
                Send(context, 200, "no licence server here"); // never the 1,2,3,4,5 pong
            else
                Send(context, 404, "{\"Message\":\"Not found.\"}");
        }

        private static void Send(HttpListenerContext context, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Close();
        }
    }
}
