// Stands in for the DAP XML client library (Ixritra.DAP.Xml.Client): the client of the XML protocol
// that DAP servers before 12.2 speak. That protocol is not served here (the data-server stand-in
// speaks the Ixritra.DAP.API REST contracts, which the PELNELIA GX WCF connection uses): a request to a server that
// answers nothing fails as the connection does, to one that answers with the DAP error that the
// protocol is not served. Members are those the PELNELIA GX ISAPI connection calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace Ixritra.DAP.Xml.Client
{
    /// <summary>A coordinate system in GXF strings.</summary>
    public class CoordinateSystem
    {
        public string Projection { get; set; }
        public string Datum { get; set; }
        public string Method { get; set; }
        public string Units { get; set; }
        public string LocalDatum { get; set; }
    }

    /// <summary>An extent, given max before min as the callers do.</summary>
    public class BoundingBox
    {
        public BoundingBox() { }

        public BoundingBox(double maxX, double maxY, double minX, double minY)
        {
            MaxX = maxX; MaxY = maxY; MinX = minX; MinY = minY;
        }

        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MinZ { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MaxZ { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
    }

    public class Resolution
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class Format
    {
        public string Type { get; set; }
    }

    public class DataSet
    {
        public BoundingBox Boundary { get; set; }
        public string Url { get; set; }
        public string Hierarchy { get; set; }
        public string Name { get; set; }
        public bool Original { get; set; }
        public string Stylesheet { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
    }

    /// <summary>The server's configuration answer.</summary>
    public class Configuration
    {
        private readonly XmlNode meta;

        public Configuration(XmlNode meta)
        {
            this.meta = meta;
        }

        public void GetVersion(out int major, out int minor)
        {
            major = 0;
            minor = 0;
            var version = (meta?.SelectSingleNode("version") as XmlElement);
            if (version != null)
            {
                int.TryParse(version.GetAttribute("major"), out major);
                int.TryParse(version.GetAttribute("minor"), out minor);
            }
        }

        public void GetDefaultAOI(out double maxX, out double maxY, out double minX, out double minY, out string projection,
            out string datum, out string method, out string units, out string localDatum)
        {
            throw Command.NotServed();
        }

        public IList GetAreaList() => new ArrayList();

        public void GetBoundingBox(string area, out double maxX, out double maxY, out double minX, out double minY, out string localDatum)
        {
            throw Command.NotServed();
        }

        public string GetServerName() => (meta?.SelectSingleNode("name") as XmlElement)?.GetAttribute("value") ?? string.Empty;

        public bool bLogin() => false;

        public bool UseBingAsBrowserMap() => false;
    }

    /// <summary>The requests of the XML protocol.</summary>
    public class Command
    {
        public enum Version { V_1_0 }

        private readonly int timeout;

        public Command(string url, Version version, int timeout)
        {
            Url = url;
            this.timeout = timeout > 0 ? timeout : 100000;
        }

        public string Url { get; }

        internal static System.Exception NotServed()
        {
            return new Exception.DapException("The DAP XML protocol (servers before 12.2) is not served.");
        }

        /// <summary>Reaches the server (a connection error propagates), then answers that the protocol is not served.</summary>
        private System.Exception Fail()
        {
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Timeout = timeout;
            using (request.GetResponseNoThrow())
            {
            }
            return NotServed();
        }

        public void ChangeLogin(string token) { }

        public void GetCatalog(string path, int depth, int startIndex, int maxResults, string keyword, string structureQuery, BoundingBox bbox, out List<DataSet> results)
            => throw Fail();

        public void GetDataSetCount(string path, int depth, int startIndex, int maxResults, string keyword, string structureQuery, BoundingBox bbox, out int count)
            => throw Fail();

        public XmlDocument GetImageEx(Format format, BoundingBox bbox, Resolution resolution, bool basemap, bool legend, ArrayList datasets)
            => throw Fail();

        public XmlDocument GetImage(Format format, BoundingBox bbox, Resolution resolution, bool basemap, bool legend, ArrayList datasets)
            => throw Fail();

        public XmlDocument GetConfiguration() => throw Fail();

        public XmlDocument GetCatalogHierarchy(string keyword, string structureQuery, BoundingBox bbox) => throw Fail();

        public void GetDataSetFileName(DataSet dataset, out string fileName) => throw Fail();

        public void GetStructuredQueryFields(out IDictionary<string, string> fields, object filter) => throw Fail();

        public void GetStructuredQueryFieldOperators(string field, out List<string> operators) => throw Fail();

        public void GetStructuredQueryFieldValues(string field, out List<string> values) => throw Fail();

        public XmlReader GetDisclaimerEx(DataSet dataset, object arguments) => throw Fail();

        public XmlDocument GetXMLMetaData(string datasetIdentifier) => throw Fail();

        public XmlDocument GetStylesheet(string name) => throw Fail();

        public void ListStylesheets(out SortedList<string, string> stylesheets) => throw Fail();
    }
}

namespace Ixritra.DAP.Xml.Client.Exception
{
    /// <summary>An error the DAP server answered.</summary>
    public class DapException : System.Exception
    {
        public DapException(string message) : base(message) { }
    }
}

namespace Ixritra.DAP.Xml.Client
{
    internal static class WebRequestExtensions
    {
        /// <summary>The response, an error status's too; a connection failure throws.</summary>
        public static WebResponse GetResponseNoThrow(this HttpWebRequest request)
        {
            try
            {
                return request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return e.Response;
            }
        }
    }
}
