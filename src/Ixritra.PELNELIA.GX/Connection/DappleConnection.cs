/*
 * Implements IConnection against a DappleSearch web service through a REST channel that is built
 * on first use and then cached. Both Search overloads and both GetSearchCount overloads send only
 * the keyword, bounding box, start index and maximum count to the service. Search wraps each
 * result in a DappleDataset. Entries flagged as DAP are converted to DAP datasets, and any whose
 * conversion throws are left out. Failures of the service are caught: Search then gives an empty
 * list, GetSearchCount gives -1 and GetImage gives a 1x1 bitmap.
 */
using Ixritra.DAP.API;
using Ixritra.DappleSearch.API;
using Ixritra.DappleSearch.API.DataContracts;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.DAP.API.DataContracts;
using System.ServiceModel.Web;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.Services.Config;

using BoundingBox = Ixritra.PELNELIA.GX.Classes.BoundingBox;
using Dataset = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset;
namespace Ixritra.PELNELIA.GX.Connection
{
    using SearchParameters = Ixritra.DappleSearch.API.DataContracts.SearchParameters;
    using SearchResults = Ixritra.DappleSearch.API.DataContracts.SearchResults;
    internal class DappleConnection : IConnection
    {
        /// <summary>
        /// Cached channel; it stays null until dappleSearchConnection first builds it, and every
        /// later call reuses it.
        /// </summary>
        private IDappleSearchService dappleSearchInstance;

        /// <summary>
        /// The address given (the web server's setting, servers.xml) when it is an http address;
        /// else the stack's.
        /// </summary>
        private readonly string givenUrl;

        public string Url
        {
            get
            {
                // The given address wins only if it parses as an absolute URI whose scheme starts
                // with "http", which includes https. Anything else, such as the null left by the
                // parameterless constructor, falls through to the settings. Staging and
                // Development both give the test address, and any other choice gives the
                // production address.
                if (Uri.TryCreate(givenUrl, UriKind.Absolute, out Uri given) && given.Scheme.StartsWith("http"))
                {
                    return givenUrl;
                }
                // The settings are loaded on every read that falls through, before
                // ServiceStackChoice is checked.
                Settings.Load();
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Staging)
                {
                    return "http://dap-test.example/dapplesearch/";
                }
                if (Settings.Instance.ServiceStackChoice == ServiceStackChoice.Development)
                {
                    return "http://dap-test.example/dapplesearch/";
                }
                /* Production */
                return "http://dapplesearch.example";
            }
        }

        private IDappleSearchService dappleSearchConnection
        {
            get
            {
                // Once the channel exists it is returned without taking the lock.
                if (dappleSearchInstance != null)
                {
                    return dappleSearchInstance;
                }

                // The lock is the static CatalogConnection.SyncObject, so channel creation is
                // serialised across all DappleConnection instances.
                lock (CatalogConnection.SyncObject)
                {
                    dappleSearchInstance = CreateDappleSearchClient(this.Url);
                    return dappleSearchInstance;
                }
            }
        }
        #region Constructor

        public DappleConnection()
        {
        }

        public DappleConnection(string url)
        {
            givenUrl = url;
        }

        #endregion
        #region Methods
        private IDappleSearchService CreateDappleSearchClient(string url)
        {
            // The caller already holds this same lock. Taking it again does not block, because C#
            // Monitor locks are reentrant for the thread that owns them.
            lock (CatalogConnection.SyncObject)
            {
                var searchBinding = DAPHelper.GetBinding(url);
                WebChannelFactory<IDappleSearchService> searchFactory = new WebChannelFactory<IDappleSearchService>(searchBinding, new Uri(url));
                // WebHttpBehavior makes the channel send plain HTTP requests shaped by the web
                // attributes of the IDappleSearchService contract, on the binding that DAPHelper
                // chooses for the url.
                searchFactory.Endpoint.Behaviors.Add(new System.ServiceModel.Description.WebHttpBehavior());
                IDappleSearchService specificService = searchFactory.CreateChannel();
                return specificService;
            }
        }

        public void AddServer(string url, string type)
        {
            ServerParameters serverParameter = new ServerParameters(url, type);
            // Reading dappleSearchConnection creates the channel if this is the first call.
            dappleSearchConnection.AddServer(serverParameter);
        }

        /// <inheritdoc />
        public List<Dataset> Search(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            // structureQuery and entirelyWithin are not passed on to the private overload.
            return this.Search(keyword, bbox, startIndex, maxResults);
        }

        /// <inheritdoc />
        public List<Dataset> Search(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {
            // path, structureQuery, entirelyWithin and depth are not passed on to the private
            // overload.
            return this.Search(keyword, bbox, startIndex, maxResults);
        }

        private List<Dataset> Search(string keyword, BoundingBox bbox, int startIndex, int maxResults)
        {
            List<Dataset> datasets = new List<Dataset>();

            // These parameters are built outside the try. An exception while converting bbox
            // therefore reaches the caller, instead of producing an empty list.
            SearchParameters searchParameter = new SearchParameters(startIndex, maxResults, keyword, bbox.ToDappleSearchBoundingBox());

            SearchResults results = null;

            // Any exception from the service call gives the empty list.
            try
            {
                results = dappleSearchConnection.Search(searchParameter);
            }
            catch
            {
                return datasets;
            }

            foreach (var layer in results)
            {
                DappleDataset dataset = new DappleDataset(layer);
                // If the DAP conversion throws, the entry is dropped silently, so the list can be
                // shorter than the results the service returned.
                if (dataset.IsDap)
                {
                    try
                    {
                        datasets.Add(dataset.ToDapDataset());
                    }
                    catch 
                    { 
                    }
                }
                else
                {
                    datasets.Add(dataset);
                }
            }

            return datasets;
        }

        /// <inheritdoc />
        public int GetSearchCount(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
        {
            try
            {
                // Unlike in Search, the bbox conversion here is inside the try, so a failure there
                // also gives -1.
                SearchParameters searchParameter = new SearchParameters(startIndex, maxResults, keyword, bbox.ToDappleSearchBoundingBox());

                var results = dappleSearchConnection.Search(searchParameter);

                // Counts only what the service returned for this one request, which carries
                // startIndex and maxResults. The count is therefore the size of that page of
                // results.
                return results.Count();
            }
            catch
            {
                return -1;
            }
        }

        /// <inheritdoc />
        public int GetSearchCount(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
        {
            try
            {
                // path, structureQuery, entirelyWithin and depth do not reach the request; the
                // count is built exactly as in the other overload.
                SearchParameters searchParameter = new SearchParameters(startIndex, maxResults, keyword, bbox.ToDappleSearchBoundingBox());

                var results = dappleSearchConnection.Search(searchParameter);

                return results.Count();
            }
            catch
            {
                return -1;
            }
        }

        /// <inheritdoc />
        public XmlDocument GetMetadata(string datasetIdentifier)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public Image GetImage(Dataset dataSet, BoundingBox bbox, DAPImageFormat format, Resolution resolution)
        {
            Stream imgStream;
            Image img;
            try
            {
                // The thumbnail is fetched by DappleID alone. A dataSet that is not a
                // DappleDataset fails the cast inside the try, which yields the 1x1 bitmap, as
                // does any service or image-decoding failure.
                imgStream = dappleSearchConnection.Thumbnail(((DappleDataset)dataSet).DappleID.ToString());
                img = Image.FromStream(imgStream);
            }
            catch
            {
                img = new Bitmap(1, 1);
            }

            return img;
        }

        #endregion
    }
}
