// Stand-in for the maker's DAP server: the REST services of the Ixritra.DAP.API contracts (authenticate,
// catalog, dataset, service, stream) over the folder catalog. Searches filter the catalog by the
// words and the area asked for; an extraction cuts the dataset to the area asked for, zips it under
// the file name asked for and hands it out block by block. What the catalog can't do (drawing in an
// XML coordinate system, structured metadata, profiles) answers "not supported".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Directory = Ixritra.DAP.API.DataContracts.Directory;

namespace Ixritra.DataServer.StandIn
{
    /// <summary>An error answer of the server: its HTTP status and message.</summary>
    public sealed class DapFault : Exception
    {
        /// <summary>
        /// No overview is given for this file; the comments below describe what this server does.
        /// </summary>
        public readonly HttpStatusCode Status;
        public DapFault(string message, HttpStatusCode status) : base(message) { Status = status; }
    }

    public sealed class DapService : IAuthenticateService, ICatalogService, IDatasetService, IService, IStreamingService
    {
        public const int BlockSize = 4096;
        private readonly Catalog catalog;
        private readonly Dictionary<string, byte[]> extractions = new Dictionary<string, byte[]>();
        private readonly HashSet<string> keys = new HashSet<string>();

        /// <summary>Every extraction begun, as "type id format box file".</summary>
        public readonly List<string> ExtractionsBegun = new List<string>();

        public DapService(Catalog catalog)
        {
            this.catalog = catalog;
        }

        private static DapFault Fault(string message, HttpStatusCode code = HttpStatusCode.BadRequest)
        {
            return new DapFault(message, code);
        }

        private static Exception NotSupported(string what)
        {
            return Fault(what + " is not supported by this server", HttpStatusCode.NotImplemented);
        }

        private CatalogEntry Entry(string id)
        {
            try { return catalog.Find(id); }
            catch (ArgumentException e) { throw Fault(e.Message, HttpStatusCode.NotFound); }
        }

        private static Dataset ToDataset(CatalogEntry e)
        {
            return new Dataset
            {
                Id = e.Id,
                Title = e.Title,
                Type = e.Type,
                Hierarchy = e.Hierarchy,
                Extents = Extents(e),
                HasOriginal = true,
            };
        }

        private static BoundingBox Extents(CatalogEntry e)
        {
            return new BoundingBox { MinX = e.MinX, MinY = e.MinY, MaxX = e.MaxX, MaxY = e.MaxY, CoordinateSystem = Catalog.CoordinateSystem };
        }

        private static Stream Text(string text, string contentType)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        // IAuthenticateService
        public string Authenticate(User user)
        {
            string key = Guid.NewGuid().ToString("N");
            lock (keys) keys.Add(key);
            return key;
        }

        // ICatalogService
        public string GetCurrentEdition(string key) { return catalog.Edition; }

        private List<CatalogEntry> Find(SearchFilter filter, string path)
        {
            filter = filter ?? new SearchFilter();
            double[] box = filter.BoundingBox == null ? null : new[] { filter.BoundingBox.MinX, filter.BoundingBox.MinY, filter.BoundingBox.MaxX, filter.BoundingBox.MaxY };
            return catalog.Search(filter.FreeTextQuery, box, filter.EntirelyWithIn, path);
        }

        private static SearchResults Page(IEnumerable<CatalogEntry> found, ResultFilter page)
        {
            var results = new SearchResults();
            IEnumerable<CatalogEntry> list = found;
            if (page != null)
            {
                // A negative StartIndex counts as 0, and a MaxResults of 0 or less returns all the
                // remaining results. For example, StartIndex 5 with MaxResults 0 over 8 entries
                // found gives the last 3.
                list = list.Skip(Math.Max(0, page.StartIndex));
                if (page.MaxResults > 0) list = list.Take(page.MaxResults);
            }
            results.AddRange(list.Select(ToDataset));
            return results;
        }

        public SearchResults Search(string key, SearchParameters parameters)
        {
            // Search and GetNumberOfSearchResults both take ResultFilter.Path as the directory to
            // search in, so the count equals the length of the unpaged search.
            return Page(Find(parameters == null ? null : parameters.SearchFilter, parameters == null || parameters.ResultFilter == null ? null : parameters.ResultFilter.Path), parameters == null ? null : parameters.ResultFilter);
        }

        public SearchResults SearchInADirectory(string key, SearchFilter searchFilter, string directoryPath)
        {
            return Page(Find(searchFilter, directoryPath), null);
        }

        public int GetNumberOfSearchResults(string key, SearchParameters parameters)
        {
            return Find(parameters == null ? null : parameters.SearchFilter, parameters == null || parameters.ResultFilter == null ? null : parameters.ResultFilter.Path).Count;
        }

        public Directory GetHierarchy(string key, SearchFilter filter)
        {
            var root = new Directory { Name = "/", Children = new DirectoryList() };
            foreach (var e in Find(filter, null))
            {
                var node = root;
                // A hierarchy such as "a/b/c" becomes the nested nodes a, b, c under "/", shared
                // with entries that have the same prefix. Empty segments from doubled or outer
                // slashes are dropped.
                foreach (string part in e.Hierarchy.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var child = node.Children.FirstOrDefault(c => c.Name == part);
                    if (child == null) node.Children.Add(child = new Directory { Name = part, Children = new DirectoryList() });
                    node = child;
                }
            }
            return root;
        }

        public ListOfKeyValueStrings ListStructuredMetadataQueryFieldsAndTypes(string key) { return new ListOfKeyValueStrings(); }
        public ListOfStrings ListStructuredMetadataQueryOperators(string key, string field) { return new ListOfStrings(); }
        public ListOfStrings ListStructuredMetadataQueryFieldValues(string key, string field) { return new ListOfStrings(); }

        // IDatasetService
        public string GetEdition(string key, string id) { return File.GetLastWriteTimeUtc(Entry(id).Path).Ticks.ToString(); }
        public BoundingBox GetExtents(string key, string id) { return Extents(Entry(id)); }
        public Stream GetMetadata(string key, string id) { return Text(catalog.Metadata(Entry(id)), "text/xml"); }

        private static T Native<T>(CatalogEntry e, T p) where T : DatasetProperties
        {
            p.NativeMinX = e.MinX; p.NativeMinY = e.MinY; p.NativeMaxX = e.MaxX; p.NativeMaxY = e.MaxY;
            p.CoordinateSystem = Catalog.CoordinateSystem;
            return p;
        }

        public DatasetProperties GetProperties(string key, string id) { return Native(Entry(id), new DatasetProperties()); }

        public GridProperties GetGridProperties(string key, string id)
        {
            var e = Entry(id);
            if (e.Type != DatasetType.Grid) throw Fault(e.Title + " is not a grid");
            return Native(e, new GridProperties(e.X0, e.Y0, e.NX, e.NY, e.DX, e.DY));
        }

        public HXYZProperties GetHXYZProperties(string key, string id)
        {
            var e = Entry(id);
            if (e.Type != DatasetType.Point) throw Fault(e.Title + " is not a point dataset");
            return Native(e, new HXYZProperties(e.Fields, e.Records));
        }

        public DocumentProperties GetDocumentProperties(string key, string id)
        {
            var e = Entry(id);
            return Native(e, new DocumentProperties(Path.GetExtension(e.Path)));
        }

        public VoxelProperties GetVoxelProperties(string key, string id) { throw Fault(Entry(id).Title + " is not a voxel"); }
        public MapProperties GetMapProperties(string key, string id) { throw Fault(Entry(id).Title + " is not a map"); }

        public Stream GetDisclaimer(string key, string id)
        {
            string file = Entry(id).Path + ".disclaimer.txt";
            if (!File.Exists(file)) throw Fault("No disclaimer for " + Entry(id).Title, HttpStatusCode.NotFound);
            return Text(File.ReadAllText(file), "text/plain");
        }

        public Stream DrawXmlCoordinateSystem(string key, string id, ImageParameters image) { throw NotSupported("Drawing in an XML coordinate system"); }

        public Stream DrawEPSGCoordinateSystem(string key, string id, int width, int height, double minx, double miny, double maxx, double maxy, string epsgcs)
        {
            var e = Entry(id);
            return new MemoryStream(catalog.Draw(e, width, height, minx, miny, maxx, maxy));
        }

        public DatasetSecurity GetPermission(string key, string id) { Entry(id); return DatasetSecurity.Extract; }

        public Stream GetLegend(string key, string id)
        {
            Entry(id);
            throw Fault("No legend", HttpStatusCode.NotFound);
        }

        public DatasetExtractionResolution GetExtractionResolution(string key, string id, BoundingBox boundingBox)
        {
            var e = Entry(id);
            double cell = e.Type == DatasetType.Grid ? e.DX : 0;
            return new DatasetExtractionResolution { Default = cell, Resolutions = new List<double> { cell } };
        }

        private string Begin(string type, string id, DatasetExtractionParameters parameters, string format)
        {
            var e = Entry(id);
            byte[] result;
            // The whole extraction is made here, before the key is returned. It stays in memory
            // until ExtractionComplete or ExtractionCancel removes it.
            try { result = catalog.Extract(e, parameters == null ? null : parameters.BoundingBox, parameters == null ? null : parameters.Filename); }
            catch (ArgumentException ex) { throw Fault(ex.Message); }
            string extractKey = Guid.NewGuid().ToString("N");
            lock (extractions)
            {
                extractions[extractKey] = result;
                var b = parameters == null ? null : parameters.BoundingBox;
                ExtractionsBegun.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", type, id, format,
                    b == null ? "all" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3}", b.MinX, b.MinY, b.MaxX, b.MaxY),
                    parameters == null ? null : parameters.Filename));
            }
            return extractKey;
        }

        private byte[] Extraction(string extractkey)
        {
            lock (extractions)
            {
                byte[] data;
                if (!extractions.TryGetValue(extractkey, out data)) throw Fault("No extraction " + extractkey, HttpStatusCode.NotFound);
                return data;
            }
        }

        public string ExtractionGISBegin(string key, string id, GISDatasetExtractionParameters parameters) { return Begin("gis", id, parameters, parameters.Format.ToString()); }
        public string ExtractionDatabaseBegin(string key, string id, DatabaseDatasetExtractionParameters parameters) { return Begin("database", id, parameters, parameters.Format.ToString()); }
        public string ExtractionGridBegin(string key, string id, GridDatasetExtractionParameters parameters) { return Begin("grid", id, parameters, parameters.Format.ToString()); }
        public string ExtractionPictureBegin(string key, string id, PictureDatasetExtractionParameters parameters) { return Begin("picture", id, parameters, parameters.Format.ToString()); }
        public string ExtractionPointBegin(string key, string id, PointDatasetExtractionParameters parameters) { return Begin("point", id, parameters, parameters.Format.ToString()); }
        public string ExtractionDocumentBegin(string key, string id, DocumentDatasetExtractionParameters parameters) { return Begin("document", id, parameters, "original"); }
        public string ExtractionVoxelBegin(string key, string id, VoxelDatasetExtractionParameters parameters) { throw NotSupported("Voxel extraction"); }
        public string ExtractionMapBegin(string key, string id, MapDatasetExtractionParameters parameters) { throw NotSupported("Map extraction"); }

        public void ExtractionCancel(string key, string extractkey) { lock (extractions) extractions.Remove(extractkey); }

        public ExtractionProgress ExtractionProgress(string key, string extractkey)
        {
            bool known;
            lock (extractions) known = extractions.ContainsKey(extractkey);
            // Because Begin finishes the work, every key still held reports 100 percent Complete.
            // A key that was removed or never issued reads as Cancelled, not as an error.
            return known
                ? new ExtractionProgress { PercentComplete = 100, Stage = ExtractionStage.Complete, Message = "Complete" }
                : new ExtractionProgress { PercentComplete = 0, Stage = ExtractionStage.Cancelled, Message = "No extraction " + extractkey };
        }

        public ExtractionDownloadInformation ExtractionDescribe(string key, string extractkey)
        {
            long size = Extraction(extractkey).Length;
            // This is a ceiling division: 10000 bytes in blocks of 4096 give (10000 + 4095) / 4096
            // = 3 blocks.
            return new ExtractionDownloadInformation { BlockSize = BlockSize, TotalSize = size, NumberOfBlocks = (size + BlockSize - 1) / BlockSize };
        }

        public void ExtractionComplete(string key, string extractkey) { lock (extractions) extractions.Remove(extractkey); }
        public bool ReleaseDataset(string key, string id) { Entry(id); return true; }
        public Dataset GetDatasetById(string key, string id) { return ToDataset(Entry(id)); }
        public void LogExternalExtraction(string key, string type, string id, string ip, string coordinateSystem, double minX, double minY, double maxX, double maxY, string format, double resolution, string message) { }

        // IStreamingService
        public Stream DownloadDatasetExtractionBlock(string key, string extractkey, string blockId)
        {
            byte[] data = Extraction(extractkey);
            int block = int.Parse(blockId);
            // For a 10000-byte extraction, block 2 starts at 8192 and holds 1808 bytes. A block id
            // that is not an integer throws FormatException, which RestCall answers with status
            // 500.
            long start = (long)block * BlockSize;
            if (start >= data.Length) throw Fault("No block " + blockId, HttpStatusCode.NotFound);
            return new MemoryStream(data, (int)start, (int)Math.Min(BlockSize, data.Length - start));
        }

        // IService
        public Stream DrawBrowserMapXmlCoordinateSystem(string key, ImageParameters image) { throw NotSupported("Drawing in an XML coordinate system"); }

        public Stream DrawBrowserMapEPSGCoordinateSystem(string key, int width, int height, double minX, double minY, double maxX, double maxY, string epsgCS)
        {
            var grid = catalog.Entries.FirstOrDefault(e => e.Type == DatasetType.Grid && e.Intersects(minX, minY, maxX, maxY));
            return new MemoryStream(grid == null ? catalog.Draw(new CatalogEntry(), width, height, minX, minY, maxX, maxY) : catalog.Draw(grid, width, height, minX, minY, maxX, maxY));
        }

        public ListOfKeyValueStrings ListStyleSheets(string key) { return new ListOfKeyValueStrings(); }
        public Stream GetStylesheet(string key, string name) { throw Fault("No stylesheet " + name, HttpStatusCode.NotFound); }

        public double GetDefaultExtractionResolutionBasedOnExtentsAndType(string key, DefaultExtractionResolutionParameters parameters)
        {
            var grids = catalog.Entries.Where(e => e.Type == DatasetType.Grid).ToList();
            return grids.Count == 0 ? 0 : grids.Min(e => e.DX);
        }

        public ServerConfiguration GetConfiguration(string key)
        {
            var all = catalog.Entries.Where(e => e.Type != DatasetType.Document).ToList();
            var aoi = all.Count == 0 ? new BoundingBox() : new BoundingBox
            {
                MinX = all.Min(e => e.MinX), MinY = all.Min(e => e.MinY), MaxX = all.Max(e => e.MaxX), MaxY = all.Max(e => e.MaxY),
                CoordinateSystem = Catalog.CoordinateSystem,
            };
            // the REST contracts served here are those of DAP 12.2 and later (clients pick their protocol by it)
            return new ServerConfiguration { Name = Path.GetFileName(catalog.Folder), IsSecure = false, AreaOfInterest = aoi, Regions = new RegionsList(), MajorVersion = 12, MinorVersion = 2 };
        }

        public IDictionary<string, string> GetProfileInfo(string profile, IList<string> settings) { throw NotSupported("Profiles"); }
        public void SetProfileInfo(string profile, IDictionary<string, string> settings) { throw NotSupported("Profiles"); }
    }
}
