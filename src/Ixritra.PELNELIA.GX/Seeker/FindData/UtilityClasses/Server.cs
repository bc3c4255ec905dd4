// The servers of the seeker's lists: Server, DAPServer, DesktopServer and WMSServer (WebServer
// is in WebServer.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// A data source of the seeker: its address (without trailing '/'), name, kind and state.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    abstract class Server : TranslateClass
    {
        protected Server(string url, string name, bool enabled, ServerType type)
        {
            Url = (url ?? string.Empty).TrimEnd('/');
            Name = string.IsNullOrEmpty(name) ? Url : name;
            Enabled = enabled;
            Type = type;
        }

        public string Url { get; protected set; }

        public string Name { get; protected set; }

        public bool Enabled { get; set; }

        public ServerType Type { get; protected set; }

        public override string ToString() => Name;

        /// <summary>
        /// The overload without a path passes a null path and depth 0. DAPServer.Search takes a
        /// null path as the request for a flat search, where depth is not used.
        /// </summary>
        public virtual List<Dataset.Dataset> Search(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            return Search(null, keyword, structureQuery, bbox, entirelyWithin, 0, startIndex, maxResults);
        }

        public abstract List<Dataset.Dataset> Search(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults);

        public abstract int GetSearchCount(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults);

        public abstract List<HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString, BoundingBox searchBoundingBox, bool entirelyWithin);

        public abstract Image RenderDatasetThumbnail(Dataset.Dataset dataset, int width, int height);

        public abstract Image RenderDataset(Dataset.Dataset dataset, BoundingBox box, Resolution resolution);

        public abstract XmlNode GetMetadata(Dataset.Dataset dataset);

        public abstract string GetStylesheetName(Dataset.Dataset dataset);

        public abstract XmlDocument GetStylesheet(string stylesheetName);
    }

    /// <summary>
    /// A DAP server: its configuration is read from the server (or the cache of the last one read),
    /// and its catalog requests go through the connection of the server's version.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class DAPServer : Server
    {
        /// <summary>
        /// Chains through the next constructor with a null form.
        /// </summary>
        public DAPServer(string url, bool enabled, DapMetadataQuery query)
            : this(url, enabled, query, null)
        {
        }

        /// <summary>
        /// The form argument is not stored. Both public constructors end in the protected one with
        /// ServerType.DAP.
        /// </summary>
        public DAPServer(string url, bool enabled, DapMetadataQuery query, SeekerMainForm mainForm)
            : this(url, enabled, query, ServerType.DAP)
        {
        }

        /// <summary>
        /// DesktopServer reaches this constructor with ServerType.Desktop. The base gets a null
        /// name, so Name starts as the trimmed Url and is replaced only below.
        /// </summary>
        protected DAPServer(string url, bool enabled, DapMetadataQuery query, ServerType type)
            : base(url, null, enabled, type)
        {
            MetadataQuery = query;
            // The cached configuration wins. The server is asked only when the cache returns null.
            // If both return null, Configuration stays null, Name stays the Url, and the version
            // below stays at 12.2 or higher.
            Configuration = DapServerConfiguration.GetConfigurationFromCache(Url) ?? DapServerConfiguration.GetConfigurationFromServer(Url);
            // An empty ServerName is ignored, so a server whose configuration has no name keeps
            // its address as its display name.
            if (Configuration != null && !string.IsNullOrEmpty(Configuration.ServerName))
            {
                Name = Configuration.ServerName;
            }

            // Each token buffer is created with the same capacity that is passed to its create
            // call. The two values must stay equal when either is changed.
            UTF8RefString token = new UTF8RefString(string.Empty, 1040);
            IDapTaskConnector.CreateSecureToken(ref token, 1040);
            UTF8RefString idToken = new UTF8RefString(string.Empty, 1040);
            IDapTaskConnector.CreateIxritraIdToken(ref idToken, 1040);
            // The protocol generation comes from the configuration's major and minor numbers. For
            // example, 12.1 and 11.5 give DAP12_1_or_Lower, while 12.2, 13.0 or a null
            // configuration give DAP12_2_or_Higher.
            var version = Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_2_or_Higher;
            if (Configuration != null && (Configuration.MajorVersion < 12 || (Configuration.MajorVersion == 12 && Configuration.MinorVersion < 2)))
            {
                version = Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_1_or_Lower;
            }
            Version = version;
            // The connection is built once, from the trimmed Url, the two tokens and the version
            // chosen above. Every catalog call of this class goes through it, and its private
            // setter is assigned only here.
            Connection = CatalogConnection.CreateDapConnection(Url, token.ToString(), idToken.ToString(), version);
        }

        public ICatalogConnection Connection { get; private set; }

        /// <summary>The protocol generation of the server (12.1 or lower, 12.2 or higher).</summary>
        public Ixritra.PELNELIA.GX.Connection.ServerType Version { get; private set; }

        public ServerConfiguration Configuration { get; private set; }

        public DapMetadataQuery MetadataQuery { get; set; }

        /// <summary>
        /// A null path selects the connection's flat search, which ignores depth. Any other path,
        /// including an empty string, selects the path search with the given depth.
        /// </summary>
        public override List<Dataset.Dataset> Search(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {
            return path == null
                ? Connection.Search(keyword, structureQuery, bbox, entirelyWithin, startIndex, maxResults)
                : Connection.Search(path, keyword, structureQuery, bbox, entirelyWithin, depth, startIndex, maxResults);
        }

        public override int GetSearchCount(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            return Connection.GetSearchCount(keyword, structureQuery, bbox, entirelyWithin, startIndex, maxResults);
        }

        public override List<HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString, BoundingBox searchBoundingBox, bool entirelyWithin)
        {
            return Connection.GetCatalogHierarchy(searchText, metadataQueryXMLString, searchBoundingBox, entirelyWithin);
        }

        /// <summary>
        /// The thumbnail's box is the DapDataset's Boundary when that exists. Otherwise it is built
        /// from the dataset's extents, in the BoundingBox argument order of maxX, maxY, minX, minY.
        /// Unlike RenderDataset, the image returned here is not checked with ImageIsEmpty.
        /// </summary>
        public override Image RenderDatasetThumbnail(Dataset.Dataset dataset, int width, int height)
        {
            var resolution = new Resolution { Width = width, Height = height };
            var box = (dataset as Dataset.DapDataset)?.Boundary ?? new BoundingBox(dataset.MaxX, dataset.MaxY, dataset.MinX, dataset.MinY);
            return Connection.GetImage(dataset, box, DAPImageFormat.png, resolution);
        }

        public override Image RenderDataset(Dataset.Dataset dataset, BoundingBox box, Resolution resolution)
        {
            Image image = Connection.GetImage(dataset, box, DAPImageFormat.png, resolution);
            // A blank image and a missing image both come back as null, so callers check only for
            // null.
            return ImageIsEmpty(image) ? null : image;
        }

        public override XmlNode GetMetadata(Dataset.Dataset dataset)
        {
            // Metadata is requested by the dataset's ServerId, not by the dataset object.
            return Connection.GetMetadata(dataset.ServerId);
        }

        public override string GetStylesheetName(Dataset.Dataset dataset)
        {
            // Only a DapDataset has a stylesheet name. Any other dataset, or a null one, gives
            // null.
            return (dataset as Dataset.DapDataset)?.Stylesheet;
        }

        public override XmlDocument GetStylesheet(string stylesheetName)
        {
            return Connection.GetStylesheet(stylesheetName);
        }

        /// <summary>
        /// True when there is no image or all its pixels are one colour (what a server draws for
        /// a dataset it can't draw).
        /// </summary>
        public static bool ImageIsEmpty(Image image)
        {
            // A null image counts as empty. This is the case RenderDataset turns into a null
            // result.
            if (image == null)
            {
                return true;
            }
            // The image is copied into a Bitmap so that GetPixel works whatever the source Image
            // type is. The copy is disposed when the scan ends.
            using (var bitmap = new Bitmap(image))
            {
                // Every pixel is compared with the top-left one, and the first difference ends the
                // scan. In a 100×100 image whose only different pixel is at (5,0), the method
                // returns false after six reads. A one-colour image is read in full and returns
                // true.
                Color first = bitmap.GetPixel(0, 0);
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        if (bitmap.GetPixel(x, y) != first)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// A DAP server found on the desktop's network ("Find Dataset from desktop network").
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class DesktopServer : DAPServer
    {
        public DesktopServer(string url, bool enabled, DapMetadataQuery query)
            : base(url, enabled, query, ServerType.Desktop)
        {
        }
    }

    /// <summary>
    /// A Web Map Service: its layers are read from its capabilities by the DappleSearch WMS store.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class WMSServer : Server
    {
        public WMSServer(string url, string name, bool enabled)
            : base(url, name, enabled, ServerType.WMS)
        {
        }

        /// <summary>
        /// Every catalog call of a WMS server gives an empty list, zero or null. Searches and
        /// hierarchies over a mixed list of servers therefore get nothing from it.
        /// </summary>
        public override List<Dataset.Dataset> Search(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {
            return new List<Dataset.Dataset>();
        }

        public override int GetSearchCount(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            return 0;
        }

        public override List<HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString, BoundingBox searchBoundingBox, bool entirelyWithin)
        {
            return new List<HierarchyDirectory>();
        }

        /// <summary>
        /// A null thumbnail or render here is the same result DAPServer gives for an image it finds
        /// empty.
        /// </summary>
        public override Image RenderDatasetThumbnail(Dataset.Dataset dataset, int width, int height) => null;

        public override Image RenderDataset(Dataset.Dataset dataset, BoundingBox box, Resolution resolution) => null;

        public override XmlNode GetMetadata(Dataset.Dataset dataset) => null;

        public override string GetStylesheetName(Dataset.Dataset dataset) => null;

        public override XmlDocument GetStylesheet(string stylesheetName) => null;
    }
}
