/*
 * Connects the program to a catalog server over WCF and turns server data contracts into the
 * program's own dataset, property, image and XML types. Authentication is lazy: each search, fetch
 * and listing method first calls EnsureIsAuthenticated, which exchanges the stored token and id
 * for a server user token through Authenticate and keeps it in user. That user token is then
 * passed as the first argument of every service call, each made on a client freshly built from
 * Url. Failures are handled per method: some return null, -1 or an empty string, the property
 * getters fill in fallback values when an ExtractionPermissionException comes out of the wrapped
 * download, and the rest let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

using Ixritra.DAP;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.Engine.Core.SWIG;

using BoundingBox = Ixritra.PELNELIA.GX.Classes.BoundingBox;
using DAPImageFormat = Ixritra.PELNELIA.GX.Classes.DAPImageFormat;
using DatasetProperties = Ixritra.PELNELIA.GX.Classes.DatasetProperties;
using DocumentProperties = Ixritra.PELNELIA.GX.Classes.DocumentProperties;
using GridProperties = Ixritra.PELNELIA.GX.Classes.GridProperties;
using HXYZProperties = Ixritra.PELNELIA.GX.Classes.HXYZProperties;
using MapProperties = Ixritra.PELNELIA.GX.Classes.MapProperties;
using VoxelProperties = Ixritra.PELNELIA.GX.Classes.VoxelProperties;
using ExtractionPermissionException = Ixritra.PELNELIA.GX.Classes.ExtractionPermissionException;

namespace Ixritra.PELNELIA.GX.Connection
{
#pragma warning disable S2376 // Write-only properties should not be used
#pragma warning disable S109 // Magic numbers should not be used

    /// <summary>
    /// ICatalogConnection implementation whose state is just the server address and credentials; it
    /// keeps no service client between calls.
    /// </summary>
    internal class WCFCatalogConnection : ICatalogConnection
    {
        /// <summary>
        /// Server-issued user token sent with every service call. It is filled by
        /// EnsureIsAuthenticated, or set directly by the constructor when it is given a ready-made
        /// authentication token. While it is null or empty, the next call authenticates again.
        /// </summary>
        private string user;
        private string ixritraId;
        /// <summary>
        /// Credential that Authenticate exchanges for the user token. It stays null when the
        /// constructor receives a ready-made authentication token.
        /// </summary>
        private string internalToken;

        public string Url { get; private set; }
        /// <summary>
        /// Returns the authenticated user token, not the credential passed to Setup, so it is null
        /// or empty until authentication has run or a ready-made token was supplied.
        /// </summary>
        public string Token { get { return user; } }
        public string IxritraIdToken { get { return ixritraId; } }
        public CatalogType Type { get { return CatalogType.WCF; } }

        /// <summary>
        /// Anonymous connection: with an empty token, Authenticate returns an empty user without
        /// contacting the server.
        /// </summary>
        public WCFCatalogConnection(string url)
            : base()
        {
            this.Setup(url, string.Empty, string.Empty);
        }

        /// <summary>
        /// When isAuthenticationToken is true, token is taken as an already-issued user token and
        /// stored in user, so EnsureIsAuthenticated never calls the server. Otherwise it is kept as
        /// a credential for later exchange.
        /// </summary>
        public WCFCatalogConnection(string url, string token, string ixritraIdToken, bool isAuthenticationToken = false)
        {
            if (isAuthenticationToken)
            {
                this.Url = url;
                this.user = token;
                this.ixritraId = ixritraIdToken;
            }
            else
            {
                this.Setup(url, token, ixritraIdToken);
            }
        }

        /// <summary>
        /// Leaves user untouched, so a connection that has already authenticated keeps its earlier
        /// session token after Setup is called again.
        /// </summary>
        public void Setup(string url, string token, string ixritraIdToken)
        {
            this.Url = url;
            this.internalToken = token;
            this.ixritraId = ixritraIdToken;
        }

        /// <summary>
        /// Contacts the server only while user is null or empty. For an anonymous connection
        /// Authenticate returns an empty string, so this check repeats on every call, but each
        /// repeat returns early with no server request. Any exception from the authentication
        /// service passes straight to the caller.
        /// </summary>
        private void EnsureIsAuthenticated()
        {
            if (string.IsNullOrEmpty(this.user))
                this.user = Authenticate(Url, this.internalToken, this.ixritraId);
        }

        #region SERVICE CLIENTS

        /// <summary>
        /// Each factory below returns a new client for the given URL on every call. Callers in this
        /// class build one client per operation and do not keep it.
        /// </summary>
        internal static IAuthenticateService GetAuthenticateClient(string url)
        {
            return DAPHelper.CreateAuthenticationClient(url);
        }

        internal static ICatalogService GetCatalogClient(string url)
        {
            return DAPHelper.CreateCatalogServiceClient(url);
        }

        internal static ICoordinateSystemService GetCoordinateClient(string url)
        {
            return DAPHelper.CreateCoordinateSystemServiceClient(url);
        }

        internal static IDatasetService GetDatasetClient(string url)
        {
            return DAPHelper.CreateDatasetServiceClient(url);
        }

        internal static IService GetServiceClient(string url)
        {
            return DAPHelper.CreateServiceClient(url);
        }

        internal static IDesktopCatalogerService GetDesktopCatalogerClient(string url)
        {
            return DAPHelper.CreateDesktopCatalogerServiceClient(url);
        }

        #endregion

        #region DATASET TRANSLATION

        /// <summary>
        /// converts a WCF version of the dataset to Seeker version
        /// </summary>
        /// <param name="dataset">the WCF dataset</param>
        /// <returns>the seeker version</returns>
        private Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.DapDataset ConvertWCFToDapDataset(Ixritra.DAP.API.DataContracts.Dataset dataset)
        {
            // Document is the fallback: any server type not listed in the switch becomes a
            // Document dataset, not an error.
            var dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Document;
            switch (dataset.Type)
            {
                case Ixritra.DAP.API.DataContracts.DatasetType.ArcGIS:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.ArcGIS;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Database:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Database;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Document:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Document;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Drillhole:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Drillhole;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Generic:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Generic;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Grid:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Grid;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.GridSection:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.GridSection;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.ImageServer:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.ImageServer;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Map:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Map;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.NoData:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.NoData;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Picture:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Picture;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.PictureSection:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.PictureSection;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Point:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Point;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.ProjectZip:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.ProjectZip;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.SPF:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.SPF;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Voxel:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Voxel;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.VOXI:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.VOXI;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.ThreeDV:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.ThreeDV;
                    break;

                case Ixritra.DAP.API.DataContracts.DatasetType.Geostring:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Geostring;
                    break;

                case Ixritra.DAP.API.DataContracts.DatasetType.GMSYS3D:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.GMSYS3D;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.PDF:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.PDF;
                    break;
                case Ixritra.DAP.API.DataContracts.DatasetType.Geosurface:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.Geosurface;
                    break;

                case Ixritra.DAP.API.DataContracts.DatasetType.GMSYS2D:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.GMSYS2D;
                    break;

                case Ixritra.DAP.API.DataContracts.DatasetType.VectorVoxel:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.VectorVoxel;
                    break;

                case Ixritra.DAP.API.DataContracts.DatasetType.IxritraOffline:
                    dsType = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset.DatasetType.IxritraOffline;
                    break;
            }


            //Trim off the rest so Ixritra Portale is treated as a GX4 DAP Server
            var url = this.Url;
            // The comparison is case-insensitive and needs the trailing slash. For example,
            // "host/dap/rest/" (14 characters) loses its last 5 and becomes "host/dap/", while
            // "host/dap/rest" stays unchanged. Only the URL given to the dataset is trimmed;
            // this.Url keeps its suffix.
            if (url.ToLower().EndsWith("rest/"))
                url = url.Substring(0, url.Length - 5);

            // The returned dataset carries the server id, which later calls such as GetImage,
            // GetDisclaimer and GetDatasetFileName send back to the server to identify it.
            return
                new Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.DapDataset(bbox: new Classes.BoundingBox(dataset.Extents),
                                                                       url: url,
                                                                       title: dataset.Title,
                                                                       serverId: dataset.Id,
                                                                       type: dsType,
                                                                       stylesheet: dataset.Stylesheet,
                                                                       hierarchy: dataset.Hierarchy,
                                                                       original: dataset.HasOriginal);
        }

        /// <summary>
        /// Packs the spatial, free-text and structured-metadata criteria into one server filter.
        /// bbox is dereferenced here, so a null box throws before any request is made.
        /// </summary>
        private Ixritra.DAP.API.DataContracts.SearchFilter CreateSearchFilter(Ixritra.PELNELIA.GX.Classes.BoundingBox bbox, bool entirelyWithin, string keywords, string structuredQuery)
        {
            return
                new Ixritra.DAP.API.DataContracts.SearchFilter()
                {
                    BoundingBox = bbox.ToWCFBoundingBox(),
                    FreeTextQuery = keywords,
                    StructuredMetadataQuery = structuredQuery,
                    EntirelyWithIn = entirelyWithin,
                    RequestVersion = 1
                };
        }

        /// <summary>
        /// Path starts as null. Only the path overload of GetSearchCount sets it after
        /// construction.
        /// </summary>
        private ResultFilter CreateResultFilter(int depth, int startIndex, int maxResults)
        {
            return
                new Ixritra.DAP.API.DataContracts.ResultFilter()
                {
                    Depth = depth,
                    MaxResults = maxResults,
                    StartIndex = startIndex,
                    Path = null
                };
        }

        #endregion

        #region ICatalogConnection Members

        /// <summary>
        /// Flat catalog search that returns one page of results: startIndex and maxResults select
        /// the slice, and the depth passed to the result filter is 0. Every returned contract is
        /// converted in order, so the list order follows the server's order.
        /// </summary>
        public List<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset> Search(string keywords, string structuredQuery,
                                                            BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {

            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var list = new List<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset>();
            var filter = CreateSearchFilter(bbox, entirelyWithin, keywords, structuredQuery);
            var range = CreateResultFilter(0, startIndex, maxResults);
            var searchResult = cat.Search(this.user, new SearchParameters()
                                                        {
                                                            SearchFilter = filter,
                                                            ResultFilter = range,
                                                        });
            foreach (Ixritra.DAP.API.DataContracts.Dataset ds in searchResult)
                list.Add(ConvertWCFToDapDataset(ds));
            return list;
        }

        /// <summary>
        /// Searches within a catalog directory. Only the filter and path go to SearchInADirectory,
        /// and every dataset the server returns is converted and added.
        /// </summary>
        public List<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset> Search(string path, string keyword, string structureQuery,
                                                            BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {

            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var list = new List<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset>();
            var filter = CreateSearchFilter(bbox, entirelyWithin, keyword, structureQuery);
            var searchResult = cat.SearchInADirectory(this.user, filter, path);
            foreach (Ixritra.DAP.API.DataContracts.Dataset ds in searchResult)
                list.Add(ConvertWCFToDapDataset(ds));
            return list;
        }

        /// <summary>
        /// Returns the number of matches for the same criteria as the flat Search, but with depth
        /// set to int.MaxValue. Any failure, including failed authentication or a network error,
        /// gives -1, so callers can tell an error apart from a real count of 0.
        /// </summary>
        public int GetSearchCount(string keywords, string structuredQuery,
                                  BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            try
            {
                EnsureIsAuthenticated();
                var cat = GetCatalogClient(this.Url);
                var filter = CreateSearchFilter(bbox, entirelyWithin, keywords, structuredQuery);
                var range = CreateResultFilter(int.MaxValue, startIndex, maxResults);
                var searchResult = cat.GetNumberOfSearchResults(user, new SearchParameters()
                                                                            {
                                                                                SearchFilter = filter,
                                                                                ResultFilter = range,
                                                                            });
                return searchResult;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Like the other count overload, but limits the count to the given directory path and the
        /// caller's depth, and also returns -1 on any failure.
        /// </summary>
        public int GetSearchCount(string path, string keywords, string structuredQuery,
                                 BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {
            try
            {
                EnsureIsAuthenticated();
                var cat = GetCatalogClient(this.Url);
                var filter = CreateSearchFilter(bbox, entirelyWithin, keywords, structuredQuery);
                var range = CreateResultFilter(depth, startIndex, maxResults);
                // Attaches the directory to the result filter, which CreateResultFilter leaves
                // null.
                range.Path = path;
                var searchResult = cat.GetNumberOfSearchResults(user, new SearchParameters()
                                                                            {
                                                                                SearchFilter = filter,
                                                                                ResultFilter = range,
                                                                            });
                return searchResult;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Renders one dataset as an image of the requested pixel size over the given box. Failed
        /// authentication and any failure while drawing or decoding both give null, never an
        /// exception.
        /// </summary>
        public Image GetImage(Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset dataSet, BoundingBox bbox, DAPImageFormat format, Classes.Resolution resolution)
        {
            try { EnsureIsAuthenticated(); } catch { return null; }

            var ds = GetDatasetClient(this.Url);
            ImageParameters parameters;
            Stream result;
            try
            {
                parameters = new ImageParameters();
                parameters.BoundingBox = bbox.ToWCFBoundingBox();
                parameters.Height = resolution.Height;
                parameters.Width = resolution.Width;
                // The server returns an encoded image stream, which Image.FromStream decodes into
                // a System.Drawing image.
                result = ds.DrawXmlCoordinateSystem(this.user, dataSet.ServerId, parameters);
                return Image.FromStream(result);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Draws the server's overview map for a box and size, with no dataset involved. Every
        /// failure, including authentication, gives null.
        /// </summary>
        public Image DrawBrowserMap(BoundingBox bbox, DAPImageFormat format, Classes.Resolution resolution)
        {
            try
            {
                EnsureIsAuthenticated();
                var ds = GetServiceClient(this.Url);

                var parameters = new ImageParameters();
                parameters.BoundingBox = bbox.ToWCFBoundingBox();
                parameters.Height = resolution.Height;
                parameters.Width = resolution.Width;
                var result = ds.DrawBrowserMapXmlCoordinateSystem(this.user, parameters);

                return Image.FromStream(result);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the dataset's metadata stream into an XmlDocument. Authentication failures are
        /// outside the try and always reach the caller.
        /// </summary>
        public XmlDocument GetMetadata(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            try
            {
                var doc = new XmlDocument();
                var stream = ds.GetMetadata(this.user, datasetIdentifier);
                doc.Load(stream);
                return doc;
            }
            catch (Exception ex)
            {
                // A missing metadata document is reported through an inner exception whose message
                // contains "404"; that case returns null. Any other error is rethrown with its
                // original stack trace.
                if (ex.InnerException != null && ex.InnerException.Message.Contains("404"))
                    return null;
                throw;
            }
        }

        /// <summary>
        /// Wraps the server's configuration record in the program's ServerConfiguration. No
        /// exceptions are caught here.
        /// </summary>
        public Classes.ServerConfiguration GetConfiguration()
        {
            EnsureIsAuthenticated();
            var service = GetServiceClient(this.Url);
            var info = service.GetConfiguration(this.user);
            return new Classes.ServerConfiguration(info);
        }

        /// <summary>
        /// Asks the server for the catalog directory tree that matches the same search criteria as
        /// Search, and flattens it into the program's hierarchy list.
        /// </summary>
        public List<Ixritra.PELNELIA.GX.Classes.HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString,
                                                              Ixritra.PELNELIA.GX.Classes.BoundingBox searchBoundingBox, bool entirelyWithin)
        {
            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var filter = CreateSearchFilter(searchBoundingBox, entirelyWithin, searchText, metadataQueryXMLString);
            var hierarchy = cat.GetHierarchy(this.user, filter);
            return Ixritra.PELNELIA.GX.Classes.HierarchyDirectoryHelpers.ToHierarchyList(hierarchy);
        }

        /// <summary>
        /// Gets the dataset's native extents and coordinate system. When an
        /// ExtractionPermissionException is caught, it returns whole-world geographic bounds
        /// instead, so callers always receive a usable box.
        /// </summary>
        public DatasetProperties GetProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.DatasetProperties props = null;
            var result = new DatasetProperties();
            try
            {
                // The request is wrapped in a delegate so that
                // WCFFileConnection.DownloadCatchSecurityException runs it. The catch below
                // handles the ExtractionPermissionException that comes out of that call. The same
                // pattern is used by every property getter that follows.
                Action download = () =>
                {
                    props = ds.GetProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);

                result.NativeMaxX = props.NativeMaxX;
                result.NativeMaxY = props.NativeMaxY;
                result.NativeMaxZ = props.NativeMaxZ;
                result.NativeMinX = props.NativeMinX;
                result.NativeMinY = props.NativeMinY;
                result.NativeMinZ = props.NativeMinZ;
                // Creates a coordinate-system object and fills it from the XML string the server
                // returned.
                result.CoordinateSystem = IIPJ.ipCreate();
                result.CoordinateSystem.sImportGeoXMLStr(props.CoordinateSystem);
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
                // Fallback extents of -180 to 180 by -90 to 90 with Z fixed at 0, paired with
                // WGS84, cover the whole globe in geographic degrees.
                result.NativeMaxX = 180;
                result.NativeMaxY = 90;
                result.NativeMaxZ = 0;
                result.NativeMinX = -180;
                result.NativeMinY = -90;
                result.NativeMinZ = 0;
                result.CoordinateSystem = IIPJ.ipCreate();
                result.CoordinateSystem.MakeWGS84();
            }

            return result;
        }

        /// <summary>
        /// Gets the document's file extension. When permission is refused, it returns an empty
        /// extension, not null.
        /// </summary>
        public DocumentProperties GetDocumentProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.DocumentProperties props = null;
            var result = new DocumentProperties();
            try
            {
                Action download = () =>
                {
                    props = ds.GetDocumentProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);

                result.Extension = props.Extension;
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
                result.Extension = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Copies grid origin, cell size and dimensions from the server. When permission is
        /// refused, every value is 0, so callers should treat a zero size as "no grid information".
        /// </summary>
        public GridProperties GetGridProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.GridProperties props = null;
            var result = new GridProperties();
            try
            {
                Action download = () =>
                {
                    props = ds.GetGridProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);
                

                result.XCellSize = props.XCellSize;
                result.XOrigin = props.XOrigin;
                result.XSize = props.XSize;
                result.YCellSize = props.YCellSize;
                result.YOrigin = props.YOrigin;
                result.YSize = props.YSize;
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
                result.XCellSize = 0;
                result.XOrigin = 0;
                result.XSize = 0;
                result.YCellSize = 0;
                result.YOrigin = 0;
                result.YSize = 0;
            }

            return result;
        }

        /// <summary>
        /// Gets field and record counts for an HXYZ dataset. Both are 0 when permission is refused.
        /// </summary>
        public HXYZProperties GetHXYZProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.HXYZProperties props = null;
            var result = new HXYZProperties();
            try
            {
                Action download = () =>
                {
                    props = ds.GetHXYZProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);

                result.Fields = props.Fields;
                result.Records = props.Records;
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
                result.Fields = 0;
                result.Records = 0;
            }

            return result;
        }

        /// <summary>
        /// The resolution list is created before the request, so a refused download returns an
        /// empty list, not null.
        /// </summary>
        public MapProperties GetMapProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.MapProperties props = null;
            var result = new MapProperties();
            result.ResolutionList = new SortedList<double, int>();
            try
            {
                Action download = () =>
                {
                    props = ds.GetMapProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);

                
                // Copies into a SortedList, so entries come out ordered by the double key. A
                // duplicate key would throw ArgumentException, which the permission catch does not
                // handle.
                foreach (var item in props.ResolutionList)
                    result.ResolutionList.Add(item.Key, item.Value);
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
            }

            return result;
        }

        /// <summary>
        /// Like GetMapProperties, but with three more axis lists. All four lists start empty, and a
        /// refused download leaves them empty.
        /// </summary>
        public VoxelProperties GetVoxelProperties(string datasetIdentifier)
        {
            EnsureIsAuthenticated();
            var ds = GetDatasetClient(this.Url);
            DAP.API.DataContracts.VoxelProperties props = null;
            var result = new VoxelProperties();
            result.ResolutionList = new SortedList<double, int>();
            result.X = new SortedList<double, int>();
            result.Y = new SortedList<double, int>();
            result.Z = new SortedList<double, int>();
            try
            {
                Action download = () =>
                {
                    props = ds.GetVoxelProperties(this.user, datasetIdentifier);
                };
                WCFFileConnection.DownloadCatchSecurityException(download);

                // Each list is copied separately, and SortedList.Add rejects duplicate keys in any
                // of them.
                foreach (var item in props.ResolutionList)
                    result.ResolutionList.Add(item.Key, item.Value);
                foreach (var item in props.X)
                    result.X.Add(item.Key, item.Value);
                foreach (var item in props.Y)
                    result.Y.Add(item.Key, item.Value);
                foreach (var item in props.Z)
                    result.Z.Add(item.Key, item.Value);
            }
            catch (ExtractionPermissionException) //This mean that the user doesn't have the rights to donwload the file
            {
            }

            return result;
        }

        /// <summary>
        /// Asks the desktop cataloger service, not the dataset service, for the file name linked to
        /// the dataset's server id.
        /// </summary>
        public string GetDatasetFileName(DapDataset dataset)
        {
            EnsureIsAuthenticated();
            var catalog = GetDesktopCatalogerClient(this.Url);
            var filename = catalog.GetFilename(this.user, dataset.ServerId);
            return filename;
        }

        /// <summary>
        /// Lists the structured-metadata query fields with their types, keyed by field name.
        /// Dictionary.Add throws if the server sends the same field twice.
        /// </summary>
        public IDictionary<string, string> GetStructuredQueryFields()
        {
            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var dict = new Dictionary<string, string>();
            var result = cat.ListStructuredMetadataQueryFieldsAndTypes(this.user);
            foreach (var item in result)
                dict.Add(item.Key, item.Value);
            return dict;
        }

        /// <summary>
        /// Lists the operators the server accepts for one structured-query field, in the server's
        /// order.
        /// </summary>
        public List<string> GetStructuredQueryFieldOperators(string field)
        {
            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var list = new List<string>();
            var result = cat.ListStructuredMetadataQueryOperators(this.user, field);
            foreach (var item in result)
                list.Add(item);
            return list;
        }

        /// <summary>
        /// Lists the values the server offers for one structured-query field, in the server's
        /// order.
        /// </summary>
        public List<string> GetStructuredQueryFieldValues(string field)
        {
            EnsureIsAuthenticated();
            var cat = GetCatalogClient(this.Url);
            var list = new List<string>();
            var result = cat.ListStructuredMetadataQueryFieldValues(this.user, field);
            foreach (var item in result)
                list.Add(item);
            return list;
        }

        /// <summary>
        /// Saves the dataset's disclaimer to a new temporary file and returns its path. Any failure
        /// after authentication returns an empty string, which callers must check before opening
        /// the file.
        /// </summary>
        public string GetDisclaimer(Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset dataset)
        {
            EnsureIsAuthenticated();

            var ds = GetDatasetClient(this.Url);
            try
            {
                var result = ds.GetDisclaimer(this.user, dataset.ServerId);
                // Path.GetTempFileName creates an empty file with a unique name. File.Create then
                // truncates and fills it from the server stream.
                string tempFile = Path.GetTempFileName();
                using (var outstream = File.Create(tempFile))
                    result.CopyTo(outstream);
                return tempFile;
            }
            catch
            {
                //Could be something on the server
                return string.Empty;
            }
        }

        /// <summary>
        /// Fetches a named stylesheet and parses it into an XmlDocument. Network and XML parsing
        /// errors are not caught here.
        /// </summary>
        public XmlDocument GetStylesheet(string styleSheet)
        {
            EnsureIsAuthenticated();

            var service = GetServiceClient(this.Url);
            var doc = new XmlDocument();
            var stream = service.GetStylesheet(user, styleSheet);
            doc.Load(stream);
            return doc;
        }

        /// <summary>
        /// Keys are compared without regard to case, using the invariant culture, so names
        /// differing only in case count as duplicates and Add would throw. The list is returned
        /// sorted by name.
        /// </summary>
        public SortedList<string, string> ListStylesheets()
        {
            EnsureIsAuthenticated();
            var cat = GetServiceClient(this.Url);
            var list = new SortedList<string, string>(StringComparer.InvariantCultureIgnoreCase);
            var styles = cat.ListStyleSheets(this.user);
            foreach (var s in styles)
            {
                list.Add(s.Key, s.Value);
            }
            return list;
        }

        #endregion ICatalogConnection Members


        /// <summary>
        /// Exchanges a token and id for a server user token. Both are sent as a user record of type
        /// Grid3D.
        /// </summary>
        internal static string Authenticate(string url, string token, string ixritraId)
        {
            if (string.IsNullOrEmpty(token))
                return string.Empty; // return blank string cause the anonymous user user automatically get selected on the server

            var user = string.Empty;
            IAuthenticateService service;
            // While CatalogConnection.IsInitialized is false, authentication runs under
            // CatalogConnection.SyncObject, so callers sharing that lock authenticate one at a
            // time. The flag is set only after the service call succeeds; if it throws, the flag
            // stays false and the next call takes the locked path again. Once the flag is true,
            // calls authenticate without locking.
            if (!CatalogConnection.IsInitialized)
            {
                //Make sure to lock so not both Download Catalog and seeker call it at the same time
                //The should be only called once anyhow
                lock (CatalogConnection.SyncObject)
                {
                    service = GetAuthenticateClient(url);
                    user = service.Authenticate(new User() { Type = UserType.Grid3D, Data1 = token, Data2 = ixritraId });
                    CatalogConnection.IsInitialized = true;
                }
            }
            else
            {
                service = GetAuthenticateClient(url);
                user = service.Authenticate(new User() { Type = UserType.Grid3D, Data1 = token, Data2 = ixritraId });
            }

            return user;
        }
    }

#pragma warning restore S109 // Magic numbers should not be used
#pragma warning restore S2376 // Write-only properties should not be used
}
