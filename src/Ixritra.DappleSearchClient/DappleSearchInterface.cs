using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Ixritra.DappleSearchClient
{
    /// <summary>
    /// Methods for communicating with a DappleSearch server.
    /// </summary>
    public class DappleSearchInterface
    {
        /// <summary>
        /// Base address; page names are resolved against it, so without a trailing slash its last
        /// path segment is replaced.
        /// </summary>
        readonly Uri serverUri;

        public DappleSearchInterface()
            : this(new Uri("http://search.example/"))
        {
        }

        public DappleSearchInterface(Uri dappleSearchServer)
        {
            this.serverUri = dappleSearchServer;
        }

        /// <summary>
        /// Gets the Uri for the server page used to post search requests.
        /// </summary>
        Uri SearchUri()
        {
            return new Uri(serverUri, new Uri("SearchInterfaceXML.aspx", UriKind.Relative));
        }

        /// <summary>
        /// Gets the Uri for the server page which returns layer thumbnails.
        /// </summary>
        Uri ThumbnailUri(int layerID)
        {
            UriBuilder uriBuilder = new UriBuilder(new Uri(serverUri, new Uri("Thumbnail.aspx", UriKind.Relative)));
            // Invariant culture keeps the ID free of culture-specific digit grouping, e.g.
            // layerid=1234.
            uriBuilder.Query = string.Format(CultureInfo.InvariantCulture, "layerid={0}", layerID);
            return uriBuilder.Uri;
        }

        /// <summary>
        /// Gets the Uri for the server page used to add new servers.
        /// </summary>
        Uri AddServerUri()
        {
            return new Uri(serverUri, new Uri("AddNewServer.aspx", UriKind.Relative));
        }

        /// <summary>
        /// Performs a new search with no constraints.
        /// </summary>
        public SearchResults Search()
        {
            // All shorthand overloads default to 20 results from offset 0 and start a new search
            // with the "[unset]" handle.
            return Search(null, null, 20, 0, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="keywords">The keywords to perform the new search with.</param>
        public SearchResults Search(string keywords)
        {
            return Search(keywords, null, 20, 0, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="AoI">The area of interest to constrain the new search with.</param>
        public SearchResults Search(BoundingBox AoI)
        {
            return Search(null, AoI, 20, 0, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="keywords">The keywords to perform the new search with.</param>
        /// <param name="AoI">The ara of interest to constrain the new search with.</param>
        public SearchResults Search(string keywords, BoundingBox AoI)
        {
            return Search(keywords, AoI, 20, 0, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="numResults">The maximum number of results to return</param>
        /// <param name="offset">The zero-based index of the first result to return. Useful for downloading large numbers of results.</param>
        public SearchResults Search(int numResults, int offset)
        {
            return Search(null, null, numResults, offset, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="keywords">The keywords to perform the new search with.</param>
        /// <param name="numResults">The maximum number of results to return.</param>
        /// <param name="offset">The zero-based index of the first result to return. Useful for downloading large numbers of results.</param>
        public SearchResults Search(string keywords, int numResults, int offset)
        {
            return Search(keywords, null, numResults, offset, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="AoI">The area of interest to constrain the new search with.</param>
        /// <param name="numResults">The maximum number of results to return.</param>
        /// <param name="offset">The zero-based index of the first result to return. Useful for downloading large numbers of results.</param>
        public SearchResults Search(BoundingBox AoI, int numResults, int offset)
        {
            return Search(null, AoI, numResults, offset, "[unset]");
        }

        /// <summary>
        /// Performs a new search with the given constraints.
        /// </summary>
        /// <param name="keywords">The keywords to perform the new search with.</param>
        /// <param name="AoI">The area of interest to constrain the new search with.</param>
        /// <param name="numResults">The maximum number of results to return.</param>
        /// <param name="offset">The zero-based index of the first result to return. Useful for downloading large numbers of results.</param>
        public SearchResults Search(string keywords, BoundingBox AoI, int numResults, int offset)
        {
            return Search(keywords, AoI, numResults, offset, "[unset]");
        }

        /// <summary>
        /// Performs a new or refines an existing search with the given constraints.
        /// </summary>
        /// <param name="keywords">The keywords to perform the search with, or null if this constraint is unset in the handled search. Supports '"' for bookending quoted phrases, '&amp;' for ANDing queries, and '|' for ORing queries.</param>
        /// <param name="AoI">The area of interest to constrain he search with, or null if this constraint is unset in the handled search.</param>
        /// <param name="numResults">The maximum number of results to return.</param>
        /// <param name="offset">The zero-based index of the first result to return. Useful for downloading large numbers of results.</param>
        /// <param name="handle">The handle of the search to perform, or "[unset]" to perform a new search.</param>
        public SearchResults Search(string keywords, BoundingBox AoI, int numResults, int offset, string handle)
        {
            // Each call uses a fresh cookie container, so no cookies carry over between requests.
            CookieContainer cookieJar = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(SearchUri());
            request.UseDefaultCredentials = true;
            request.CookieContainer = cookieJar;
            // The request XML travels in a header rather than the body, so it is sent as a single
            // unindented line.
            request.Headers["IxritraMapSearchRequest"] = Encoder.Search(keywords, AoI, numResults, offset, handle);

            XmlDocument resultDoc = new XmlDocument();
            using (WebResponse response = request.GetResponse())
            {
                // No resolver, so the response cannot pull in external DTDs or entities.
                resultDoc.XmlResolver = null;
                resultDoc.Load(response.GetResponseStream());
            }

            // A server error element becomes a DappleSearchException before decoding is tried.
            CheckIfError(resultDoc);

            return Decoder.Search(resultDoc);
        }

        /// <summary>
        /// Throws with the error node's first child value; an error element with no child content
        /// fails here instead.
        /// </summary>
        static void CheckIfError(XmlNode responseDoc)
        {
            XmlNode errorNode = responseDoc.SelectSingleNode("/ixritra_xml/error");

            if (errorNode != null)
            {
                throw new DappleSearchException(errorNode.FirstChild.Value);
            }
        }

        /// <summary>
        /// Downloads the thumbnail image for a layer.
        /// </summary>
        /// <param name="layerID">The DappleSearch ID of the layer</param>
        public Image GetThumbnail(int layerID)
        {
            CookieContainer cookieJar = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ThumbnailUri(layerID));
            request.UseDefaultCredentials = true;
            request.CookieContainer = cookieJar;
            using (WebResponse response = request.GetResponse())
            using (Bitmap image = new Bitmap(response.GetResponseStream()))
            {
                // The copy does not read from the response stream, which is disposed here.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// Adds the given server to the DappleSearch server.
        /// 
        /// If the server is already in the DappleSearch server's pool, the server will not be re-added and the method will return false.
        /// </summary>
        /// <returns>Returns true on success.</returns>
        public bool AddServer(Uri server, ServerType type)
        {
            CookieContainer cookieJar = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AddServerUri());
            request.UseDefaultCredentials = true;
            request.CookieContainer = cookieJar;
            request.Headers["IxritraAddServerRequest"] = Encoder.AddServer(server, type);
            

            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // Only this exact body text counts as failure; any other response, including an
                // empty one, returns true.
                return !reader.ReadToEnd().Equals("Failed to add server");
            }
        }
    }
}
