// Stand-in for the maker's data servers, on 127.0.0.1 only, over one folder catalog:
// - <base>dap/        the DAP server (Ixritra.DAP.API's REST contracts: REST/authenticate, REST/catalog, REST/dataset,
//                     REST/service, REST/stream), see DapService; requests are matched against the
//                     contracts' own UriTemplates and (de)serialized as WCF's web binding does (bare
//                     DataContract XML). Mono's WCF host listens on every address, or not at all
//                     when told the exact host, so the one HttpListener on 127.0.0.1 serves all.
// - <base>dapplesearch/ the DappleSearch server: the pages that Ixritra.DappleSearchClient calls, SearchInterfaceXML.aspx
//                     (the request in the IxritraMapSearchRequest header, read with Ixritra.DappleSearch.API's SearchParameters,
//                     answered with its SearchResults.ToXml), AddNewServer.aspx, Thumbnail.aspx?layerid=N,
//                     and its REST contract IDappleSearchService (search, addserver, thumbnail/N);
// - <base>wms         a WMS 1.1.1 server: GetCapabilities (the grids as layers) and GetMap (PNG).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using System.Xml;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Ixritra.DappleSearch.API;
using DS = Ixritra.DappleSearch.API.DataContracts;

namespace Ixritra.DataServer.StandIn
{
    public sealed class DataServerStandIn : IDisposable
    {
        private readonly List<Route> routes = new List<Route>();
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public readonly Catalog Catalog;
        public readonly DapService Dap;
        /// <summary>Servers added through the DappleSearch page, as "type url".</summary>
        public readonly List<string> AddedServers = new List<string>();

        public string BaseUrl { get; private set; }
        public string DapUrl { get { return BaseUrl + "dap/"; } }
        public string DappleSearchUrl { get { return BaseUrl + "dapplesearch/"; } }
        public string WmsUrl { get { return BaseUrl + "wms"; } }

        public DataServerStandIn(string folder, int port = 0)
        {
            if (port == 0)
            {
                // Port 0 lets the system pick a free loopback port, which is read and released
                // before HttpListener claims it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port);
            Catalog = new Catalog(folder, Catalog.LoadMappings(Path.Combine(Path.GetDirectoryName(typeof(Catalog).Assembly.Location), "file_mappings.xml")));
            Dap = new DapService(Catalog);

            AddRoutes(typeof(IAuthenticateService), Dap, DapUrl + "REST/authenticate/");
            AddRoutes(typeof(ICatalogService), Dap, DapUrl + "REST/catalog/");
            AddRoutes(typeof(IDatasetService), Dap, DapUrl + "REST/dataset/");
            AddRoutes(typeof(IService), Dap, DapUrl + "REST/service/");
            AddRoutes(typeof(IStreamingService), Dap, DapUrl + "REST/stream/");
            AddRoutes(typeof(IDappleSearchService), new DappleSearchService(this), DappleSearchUrl);

            listener.Prefixes.Add(DapUrl);
            listener.Prefixes.Add(DappleSearchUrl);
            listener.Prefixes.Add(WmsUrl + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        private sealed class Route
        {
            public string Method;
            public UriTemplate Template;
            public Uri Base;
            public MethodInfo Operation;
            public object Target;
        }

        private void AddRoutes(Type contract, object target, string baseUrl)
        {
            foreach (MethodInfo m in contract.GetMethods())
            {
                var invoke = m.GetCustomAttribute<WebInvokeAttribute>();
                var get = m.GetCustomAttribute<WebGetAttribute>();
                if (invoke == null && get == null) continue;
                routes.Add(new Route
                {
                    Method = invoke != null ? invoke.Method : "GET",
                    Template = new UriTemplate(invoke != null ? invoke.UriTemplate : get.UriTemplate),
                    Base = new Uri(baseUrl),
                    Operation = m,
                    Target = target,
                });
            }
        }

        /// <summary>One REST call: the operation whose UriTemplate matches, its arguments from the
        /// address and the body, its answer written as the web binding writes it.</summary>
        private void RestCall(HttpListenerContext context)
        {
            UriTemplateMatch match = null;
            // Routes are tried in the order they were added, and the first one whose HTTP method
            // and template both match wins. The match is assigned inside the lambda, so it belongs
            // to the route that was found.
            Route route = routes.FirstOrDefault(r => r.Method == context.Request.HttpMethod && (match = r.Template.Match(r.Base, context.Request.Url)) != null);
            if (route == null)
            {
                context.Response.StatusCode = 404;
                Write(context, "text/plain", Encoding.UTF8.GetBytes("Endpoint not found."));
                return;
            }
            ParameterInfo[] parameters = route.Operation.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                string name = parameters[i].Name;
                string value = match.BoundVariables.AllKeys.Where(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)).Select(k => match.BoundVariables[k]).FirstOrDefault();
                // A parameter named in the template takes its value from the address, or null when
                // its query variable is absent. Any other parameter is read from the request body
                // as DataContract XML.
                if (value != null || route.Template.ToString().IndexOf("{" + name + "}", StringComparison.OrdinalIgnoreCase) >= 0)
                    args[i] = value == null ? null : Convert.ChangeType(value, parameters[i].ParameterType, CultureInfo.InvariantCulture);
                else
                    args[i] = new DataContractSerializer(parameters[i].ParameterType).ReadObject(context.Request.InputStream);
            }
            object result;
            try
            {
                result = route.Operation.Invoke(route.Target, args);
            }
            catch (TargetInvocationException e)
            {
                var fault = e.InnerException as DapFault;
                // A DapFault keeps its own status, while any other exception from the operation
                // gives 500. In both cases the message is written as a serialized DataContract
                // string.
                context.Response.StatusCode = fault != null ? (int)fault.Status : 500;
                Write(context, "application/xml; charset=utf-8", Serialize(typeof(string), e.InnerException.Message));
                return;
            }
            if (route.Operation.ReturnType == typeof(void))
                return;
            if (result is Stream)
            {
                using (var ms = new MemoryStream())
                {
                    ((Stream)result).CopyTo(ms);
                    Write(context, contentTypes.TryGetValue(route.Operation.Name, out string type) ? type : "application/octet-stream", ms.ToArray());
                }
                return;
            }
            Write(context, "application/xml; charset=utf-8", Serialize(route.Operation.ReturnType, result));
        }

        private static readonly Dictionary<string, string> contentTypes = new Dictionary<string, string>
        {
            { "GetMetadata", "text/xml" }, { "GetDisclaimer", "text/plain" }, { "DrawEPSGCoordinateSystem", "image/png" },
            { "DrawBrowserMapEPSGCoordinateSystem", "image/png" }, { "Thumbnail", "image/png" },
        };

        private static byte[] Serialize(Type type, object value)
        {
            using (var ms = new MemoryStream())
            {
                new DataContractSerializer(type).WriteObject(ms, value);
                return ms.ToArray();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                // Each request runs on the thread pool. An exception there is answered with 500
                // and its message as plain text if the response can still be written, and the
                // response is closed in every case.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { Answer(context); }
                    catch (Exception e)
                    {
                        try
                        {
                            context.Response.StatusCode = 500;
                            Write(context, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                        }
                        catch { }
                    }
                    finally { context.Response.Close(); }
                });
            }
        }

        private static void Write(HttpListenerContext context, string contentType, byte[] body)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
            if (path.StartsWith("/wms"))
                Wms(context);
            else if (path.EndsWith("/searchinterfacexml.aspx"))
                Write(context, "text/xml", Encoding.UTF8.GetBytes(DappleSearch(new DS.SearchParameters(context.Request.Headers["IxritraMapSearchRequest"]))));
            else if (path.EndsWith("/addnewserver.aspx"))
                Write(context, "text/plain", Encoding.UTF8.GetBytes(AddServer(context.Request.Headers["IxritraAddServerRequest"])));
            else if (path.EndsWith("/thumbnail.aspx"))
                Write(context, "image/png", Thumbnail(context.Request.QueryString["layerid"]));
            else
                RestCall(context);
        }

        /// <summary>
        /// A DappleSearch search: every catalog dataset matching the words and touching the area, as
        /// a DAP layer (and each grid also as a WMS layer of this server's WMS); the rank is the
        /// share of the layer that lies inside the area.
        /// </summary>
        public string DappleSearch(DS.SearchParameters request)
        {
            return Search(request).ToXml();
        }

        internal DS.SearchResults Search(DS.SearchParameters request)
        {
            double[] box = request.BoundingBox == null ? null : new[] { request.BoundingBox.MinX, request.BoundingBox.MinY, request.BoundingBox.MaxX, request.BoundingBox.MaxY };
            var layers = new List<DS.Layer>();
            foreach (var e in Catalog.Search(request.FreeTextQuery, box, false, null))
            {
                int rank = Rank(e, box);
                string common = string.Format(CultureInfo.InvariantCulture,
                    "servertitle=\"{0}\" layertitle=\"{1}\" description=\"{2}\" obaselayerid=\"{3}\" minx=\"{4}\" miny=\"{5}\" maxx=\"{6}\" maxy=\"{7}\"",
                    Esc(Path.GetFileName(Catalog.Folder)), Esc(e.Title), Esc(e.Type + " " + e.Hierarchy), e.Number, e.MinX, e.MinY, e.MaxX, e.MaxY);
                var bbox = new DS.BoundingBox(e.MinX, e.MinY, e.MaxX, e.MaxY);
                layers.Add(new DS.Layer(e.Number, e.Id, e.Type.ToString(), e.Title, DapUrl, "DAP", "1", bbox, rank,
                    string.Format(CultureInfo.InvariantCulture, "<common type=\"DAP\" url=\"{0}\" {1}/><dap datasetname=\"{2}\" height=\"0\" size=\"256\" type=\"{3}\" edition=\"{4}\" hierarchy=\"{5}\" levels=\"5\" lvlzerotilesize=\"{6}\" layerdescription=\"{7}\"/>",
                        Esc(DapUrl), common, Esc(e.Id), e.Type.ToString().ToLowerInvariant(), File.GetLastWriteTimeUtc(e.Path).Ticks, Esc(e.Hierarchy), Math.Max(e.MaxX - e.MinX, e.MaxY - e.MinY), Esc(e.Title))));
                if (e.Type == DatasetType.Grid)
                    layers.Add(new DS.Layer(e.Number, e.Id, "WMS", e.Title, WmsUrl, "WMS", "1.1.1", bbox, rank,
                        string.Format(CultureInfo.InvariantCulture, "<common type=\"WMS\" url=\"{0}\" {1}/><wms cgitokens=\"\" layername=\"{2}\" serverversion=\"1.1.1\"/>", Esc(WmsUrl), common, Esc(e.Id))));
            }
            var results = new DS.SearchResults { TotalCount = layers.Count, Offset = request.Offset };
            // TotalCount counts every layer before paging, and a grid counts twice because it
            // appears as both a DAP and a WMS layer. A MaxCount of 0 or less means no limit.
            results.AddRange(layers.Skip(request.Offset).Take(request.MaxCount > 0 ? request.MaxCount : int.MaxValue));
            return results;
        }

        private static int Rank(CatalogEntry e, double[] box)
        {
            if (box == null) return 65535;
            double w = Math.Max(0, Math.Min(e.MaxX, box[2]) - Math.Max(e.MinX, box[0])), h = Math.Max(0, Math.Min(e.MaxY, box[3]) - Math.Max(e.MinY, box[1]));
            double area = (e.MaxX - e.MinX) * (e.MaxY - e.MinY);
            // For example, an entry spanning 0..10 by 0..10 with a box of 5..20 by 0..20 overlaps
            // 5 by 10, which is half its area. That gives Math.Round(32767.5) = 32768. With no
            // box, or for a zero-area entry, the rank is 65535.
            return area <= 0 ? 65535 : (int)Math.Round(65535 * Math.Min(1, w * h / area));
        }

        private static string Esc(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        /// <summary>Adds a server when its type is known and it answers; else "Failed to add server".</summary>
        private string AddServer(string requestXml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(requestXml);
            var node = (XmlElement)doc.SelectSingleNode("/ixritra_xml/add_server");
            return AddServer(node.GetAttribute("url"), node.GetAttribute("type")) ? "Server added" : "Failed to add server";
        }

        internal bool AddServer(string url, string type)
        {
            try
            {
                if (type != "DAP" && type != "WMS" && type != "ArcIMS") throw new ArgumentException(type);
                // A WMS server is probed with GetCapabilities, and the other types with a plain
                // request to the URL. An unknown type, an error status or a 10-second timeout all
                // give false.
                string probe = type == "WMS" ? url + (url.Contains("?") ? "&" : "?") + "SERVICE=WMS&REQUEST=GetCapabilities" : url;
                var request = (HttpWebRequest)WebRequest.Create(probe);
                request.Proxy = null;
                request.Timeout = 10000;
                using (request.GetResponse()) { }
            }
            catch (Exception)
            {
                return false;
            }
            lock (AddedServers) AddedServers.Add(type + " " + url);
            return true;
        }

        internal byte[] Thumbnail(string layerId)
        {
            var e = Catalog.Find(layerId);
            return Catalog.Draw(e, 100, 100, e.MinX, e.MinY, e.MaxX, e.MaxY);
        }

        private void Wms(HttpListenerContext context)
        {
            var q = context.Request.QueryString;
            string Get(string name) { return q.AllKeys.Where(k => k != null && k.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(k => q[k]).FirstOrDefault(); }
            string request = Get("REQUEST") ?? "";
            if (request.Equals("GetCapabilities", StringComparison.OrdinalIgnoreCase))
            {
                Write(context, "application/vnd.ogc.wms_xml", Encoding.UTF8.GetBytes(Capabilities()));
            }
            else if (request.Equals("GetMap", StringComparison.OrdinalIgnoreCase))
            {
                // Only the first name in LAYERS is drawn, and SRS, FORMAT and STYLES are never
                // read, whereas WMS 1.1.1 draws every listed layer in the requested format. A
                // missing or malformed BBOX, WIDTH or HEIGHT throws and is answered with 500 in
                // plain text, not with a ServiceExceptionReport.
                string layer = (Get("LAYERS") ?? "").Split(',')[0];
                double[] b = (Get("BBOX") ?? "").Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                int width = int.Parse(Get("WIDTH"), CultureInfo.InvariantCulture), height = int.Parse(Get("HEIGHT"), CultureInfo.InvariantCulture);
                var e = Catalog.Entries.FirstOrDefault(x => x.Id == layer && x.Type == DatasetType.Grid);
                if (e == null)
                {
                    Write(context, "application/vnd.ogc.se_xml", Encoding.UTF8.GetBytes(
                        "<?xml version=\"1.0\"?><ServiceExceptionReport version=\"1.1.1\"><ServiceException code=\"LayerNotDefined\">No layer " + Esc(layer) + "</ServiceException></ServiceExceptionReport>"));
                    return;
                }
                Write(context, "image/png", Catalog.Draw(e, width, height, b[0], b[1], b[2], b[3]));
            }
            else
            {
                Write(context, "application/vnd.ogc.se_xml", Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\"?><ServiceExceptionReport version=\"1.1.1\"><ServiceException code=\"OperationNotSupported\">" + Esc(request) + "</ServiceException></ServiceExceptionReport>"));
            }
        }

        /// <summary>WMS 1.1.1 capabilities: one layer a grid of the catalog, named by its id.</summary>
        public string Capabilities()
        {
            var grids = Catalog.Entries.Where(e => e.Type == DatasetType.Grid).ToList();
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("WMT_MS_Capabilities");
                w.WriteAttributeString("version", "1.1.1");
                w.WriteStartElement("Service");
                w.WriteElementString("Name", "OGC:WMS");
                w.WriteElementString("Title", Path.GetFileName(Catalog.Folder));
                w.WriteStartElement("OnlineResource");
                w.WriteAttributeString("xmlns", "xlink", null, "http://www.w3.org/1999/xlink");
                w.WriteAttributeString("xlink", "href", "http://www.w3.org/1999/xlink", WmsUrl);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteStartElement("Capability");
                w.WriteStartElement("Request");
                foreach (string op in new[] { "GetCapabilities", "GetMap" })
                {
                    w.WriteStartElement(op);
                    w.WriteElementString("Format", op == "GetMap" ? "image/png" : "application/vnd.ogc.wms_xml");
                    w.WriteStartElement("DCPType"); w.WriteStartElement("HTTP"); w.WriteStartElement("Get");
                    w.WriteStartElement("OnlineResource");
                    w.WriteAttributeString("xlink", "href", "http://www.w3.org/1999/xlink", WmsUrl + "?");
                    w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("Layer");
                w.WriteElementString("Title", Path.GetFileName(Catalog.Folder));
                w.WriteElementString("SRS", "EPSG:4326");
                foreach (var e in grids)
                {
                    w.WriteStartElement("Layer");
                    w.WriteAttributeString("queryable", "0");
                    w.WriteElementString("Name", e.Id);
                    w.WriteElementString("Title", e.Title);
                    w.WriteElementString("Abstract", e.Hierarchy);
                    w.WriteElementString("SRS", "EPSG:4326");
                    w.WriteStartElement("LatLonBoundingBox");
                    w.WriteAttributeString("minx", e.MinX.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteAttributeString("miny", e.MinY.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteAttributeString("maxx", e.MaxX.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteAttributeString("maxy", e.MaxY.ToString("R", CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }

    /// <summary>Ixritra.DappleSearch.API's REST contract of the DappleSearch server, over the same search as the pages.</summary>
    public sealed class DappleSearchService : IDappleSearchService
    {
        private readonly DataServerStandIn server;

        public DappleSearchService(DataServerStandIn server)
        {
            this.server = server;
        }

        public DS.SearchResults Search(DS.SearchParameters parameters)
        {
            return server.Search(parameters);
        }

        public void AddServer(DS.ServerParameters parameters)
        {
            if (!server.AddServer(parameters.URL, parameters.ServerType))
                throw new DapFault("Failed to add server", HttpStatusCode.BadRequest);
        }

        public Stream Thumbnail(string layerId)
        {
            try { return new MemoryStream(server.Thumbnail(layerId)); }
            catch (ArgumentException e) { throw new DapFault(e.Message, HttpStatusCode.NotFound); }
        }
    }
}
