namespace Ixritra.PELNELIA.GX.Connection
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Xml;

    using Classes;

    using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;

    /// <summary>
    /// Base contract for every catalog server connection. Search and GetSearchCount come in
    /// matching overloads; the second form of each also narrows to a hierarchy path and a folder
    /// depth. Both take the same paging pair, startIndex and maxResults, so a caller can fetch one
    /// page with Search and use GetSearchCount for the total. For example, a total of 230 with
    /// maxResults 100 gives pages starting at 0, 100 and 200, and the last page holds 30. When
    /// entirelyWithin is false, datasets that intersect bbox match; when it is true, only datasets
    /// lying fully inside bbox match. GetImage returns null when a dataset has no thumbnail, so
    /// callers must test for null before drawing the result. GetMetadata returns an XmlDocument for
    /// one dataset identifier.
    /// </summary>
    public interface IConnection
    {
        #region Properties

        /// <summary>
        /// Returns the URL of the server connected to
        /// </summary>
        string Url { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns dataset metadata based on a given search query
        /// </summary>
        /// <param name="keyword">The keyword to search for.</param>
        /// <param name="structureQuery">The structure query filter.</param>
        /// <param name="bbox">The bounding box to filter against.</param>
        /// <param name="entirelyWithin">False = intersecting filter, True = fully contained within bbox filter.</param>
        /// <param name="startIndex">The search starting point (for large results).</param>
        /// <param name="maxResults">The maximum number of requests to return (for large results).</param>
        /// <returns>The list of matching datasets.</returns>
        List<Dataset> Search(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults);

        /// <summary>
        /// Returns dataset metadata based on a given hierarchy path and search query
        /// </summary>
        /// <param name="path">The hierarchy path.</param>
        /// <param name="keyword">The keyword.</param>
        /// <param name="structureQuery">The custom XML query.</param>
        /// <param name="bbox">The spatial bounds.</param>
        /// <param name="entirelyWithin">False = intersecting filter, True = fully contained within bbox filter.</param>
        /// <param name="depth">Number of hierarchy folders down to return data for.</param>
        /// <param name="startIndex">The search starting point (for large results).</param>
        /// <param name="maxResults">The maximum number of requests to return (for large results).</param>
        /// <returns>The list of matching datasets.</returns>
        List<Dataset> Search(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults);

        /// <summary>
        /// Gets the search count.
        /// </summary>
        /// <param name="keyword">The keyword to search for.</param>
        /// <param name="structureQuery">The structure query filter.</param>
        /// <param name="bbox">The bounding box to filter against.</param>
        /// <param name="entirelyWidth">False = intersecting filter, True = fully contained within bbox filter.</param>
        /// <param name="startIndex">The search starting point (for large results).</param>
        /// <param name="maxResults">The maximum number of requests to return (for large results)d</param>
        /// <returns>The total results count.</returns>
        int GetSearchCount(string keyword, string structureQuery, BoundingBox bbox, bool entirelyWidth, int startIndex, int maxResults);

        /// <summary>
        /// Gets the search count.
        /// </summary>
        /// <param name="path">The hierarchy path.</param>
        /// <param name="keyword">The keyword to search for.</param>
        /// <param name="structureQuery">The structure query filter.</param>
        /// <param name="bbox">The bounding box to filter against.</param>
        /// <param name="entirelyWidth">False = intersecting filter, True = fully contained within bbox filter.</param>
        /// <param name="depth">Number of hierarchy folders down to return data for.</param>
        /// <param name="startIndex">The search starting point (for large results).</param>
        /// <param name="maxResults">The maximum number of requests to return (for large results)d</param>
        /// <returns>The total results count.</returns>
        int GetSearchCount(string path, string keyword, string structureQuery, BoundingBox bbox, bool entirelyWidth, int depth, int startIndex, int maxResults);

        /// <summary>
        /// Gets a thumbnail image if there is one available.
        /// </summary>
        /// <param name="dataSet">The dataset.</param>
        /// <param name="bbox">The target bounding box.</param>
        /// <param name="format">The target format.</param>
        /// <param name="resolution">The quality level of the generated image.</param>
        /// <returns>Image if there was a thumbnail image, null if there was no thumbnail image.</returns>
        Image GetImage(Dataset dataSet, BoundingBox bbox, DAPImageFormat format, Resolution resolution);

        /// <summary>
        /// Gets the XML of the metadata.
        /// </summary>
        /// <param name="datasetIdentifier">the dataset identification string</param>
        /// <returns>the metadata xml</returns>
        XmlDocument GetMetadata(string datasetIdentifier);
        #endregion
    }
}
