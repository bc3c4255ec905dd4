// Building a server from its address, and the HTTP work of the data store (ArcXML requests, XML
// and image downloads).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using Ixritra.DappleSearch.DataStore;

namespace Ixritra.DappleSearch
{
    public static class Utility
    {
        /// <summary>Coordinate-system work runs one thread at a time under this lock.</summary>
        public static readonly object GlobalLockObj = new object();

        /// <summary>The time-out of every request, in milliseconds.</summary>
        public static int Timeout = 100000;

        private static readonly string[] WmsRequestParameters = { "SERVICE", "REQUEST", "VERSION" };

        /// <summary>
        /// The server at the address: a WMS server (the address's own query parameters but SERVICE,
        /// REQUEST and VERSION kept as its tokens) or an ArcIMS server (its host resolved). Null
        /// for an address that can't be read or a kind that can't be built from an address.
        /// </summary>
        public static ServerData CreateServerData(string url, ServerData.ServerType type)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url.Contains("://") ? url : "http://" + url, UriKind.Absolute, out uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return null;
            string host = uri.IsDefaultPort ? uri.Host : uri.Host + ":" + uri.Port.ToString(CultureInfo.InvariantCulture);

            switch (type)
            {
                case ServerData.ServerType.WMS:
                {
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    var tokens = query.AllKeys.Where(k => k != null && !WmsRequestParameters.Contains(k.ToUpperInvariant()))
                        .Select(k => k + "=" + query[k]);
                    return new WMSServerData(host, uri.AbsolutePath, string.Join("&", tokens));
                }
                case ServerData.ServerType.ArcIMS:
                {
                    IPAddress ip;
                    if (!IPAddress.TryParse(uri.Host, out ip))
                        ip = Dns.GetHostAddresses(uri.Host).First();
                    return new ArcIMSServerData(ip, host, uri.AbsolutePath);
                }
                default:
                    return null;
            }
        }

        private static HttpWebRequest Request(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            return request;
        }

        internal static XmlDocument downloadXmlDocument(string url, int cacheKey)
        {
            using (WebResponse response = Request(url).GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.Load(stream);
                return doc;
            }
        }

        /// <summary>The image at the address, scaled so that its longer side is iSize pixels.</summary>
        internal static Bitmap downloadAndResizeImage(string url, int iSize)
        {
            using (WebResponse response = Request(url).GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                buffer.Position = 0;
                using (var image = new Bitmap(buffer))
                {
                    int longer = Math.Max(image.Width, image.Height);
                    var result = new Bitmap(Math.Max(1, iSize * image.Width / longer), Math.Max(1, iSize * image.Height / longer));
                    using (Graphics g = Graphics.FromImage(result))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(image, 0, 0, result.Width, result.Height);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Posts an ArcXML request to the service of the ArcIMS server at http://host + path and
        /// returns the answer; an ERROR element of the answer is an ArcIMSException.
        /// </summary>
        internal static XPathNavigator SendArcXML(string host, string path, string service, string request)
        {
            string url = "http://" + host + path + (path.Contains("?") ? "&" : "?") +
                "ServiceName=" + HttpUtility.UrlEncode(service) + "&ClientVersion=4.0&Form=False&Encode=False";
            HttpWebRequest web = Request(url);
            web.Method = "POST";
            web.ContentType = "text/xml; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(request);
            web.ContentLength = body.Length;
            using (Stream s = web.GetRequestStream())
                s.Write(body, 0, body.Length);
            var doc = new XmlDocument { XmlResolver = null };
            using (WebResponse response = web.GetResponse())
            using (Stream stream = response.GetResponseStream())
                doc.Load(stream);
            XmlNode error = doc.SelectSingleNode("/ARCXML/RESPONSE/ERROR");
            if (error != null)
                throw new ArcIMSException(error.InnerText);
            return doc.CreateNavigator();
        }

        /// <summary>
        /// Has the ArcIMS service project the box from its coordinate system (an id, or a
        /// definition string) to latitude/longitude (EPSG:4326).
        /// </summary>
        internal static BoundingBox DoGetProject(string host, string path, string service, string crs, bool isID,
            float minx, float miny, float maxx, float maxy)
        {
            string request = string.Format(CultureInfo.InvariantCulture,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ARCXML version=\"1.1\"><REQUEST><GET_PROJECT>" +
                "<FROMCOORDSYS {0}=\"{1}\" /><TOCOORDSYS id=\"4326\" />" +
                "<ENVELOPE minx=\"{2}\" miny=\"{3}\" maxx=\"{4}\" maxy=\"{5}\" />" +
                "</GET_PROJECT></REQUEST></ARCXML>",
                isID ? "id" : "string", System.Security.SecurityElement.Escape(crs), minx, miny, maxx, maxy);
            XPathNavigator answer = SendArcXML(host, path, service, request);
            XPathNavigator envelope = answer.SelectSingleNode("/ARCXML/RESPONSE/PROJECT/ENVELOPE") ?? answer.SelectSingleNode("//ENVELOPE");
            if (envelope == null)
                throw new ReprojectException(crs + " could not be projected by " + host + path);
            Func<string, float> read = a => float.Parse(envelope.GetAttribute(a, string.Empty), CultureInfo.InvariantCulture);
            return new BoundingBox(read("minx"), read("miny"), read("maxx"), read("maxy"));
        }
    }
}
