/*
 * Extends IConnection with catalog calls: tokens, the catalog type, server configuration,
 * hierarchy browsing, discovery of structured query fields, property lookups for each kind of
 * dataset, browser map drawing, stylesheets and disclaimers. The property lookups all take the
 * same datasetIdentifier string as IConnection.GetMetadata. GetDatasetFileName takes a DapDataset,
 * while GetDisclaimer takes a Dataset.
 */
namespace Ixritra.PELNELIA.GX.Connection
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Xml;

    using Classes;

    using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;

    public interface ICatalogConnection : IConnection
    {
        string Token { get; }

        string IxritraIdToken { get; }

        CatalogType Type { get; }

        ServerConfiguration GetConfiguration();

        /// <summary>
        /// Takes filter inputs like IConnection.Search, with the metadata query given as an XML
        /// string.
        /// </summary>
        List<HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString, BoundingBox searchBoundingBox, bool entirelyWithin);

        string GetDatasetFileName(DapDataset dataset);

        IDictionary<string, string> GetStructuredQueryFields(); 

        /// <summary>
        /// Operators and values are each looked up for one field string.
        /// </summary>
        List<string> GetStructuredQueryFieldOperators(string field);

        List<string> GetStructuredQueryFieldValues(string field);

        DatasetProperties GetProperties(string datasetIdentifier);

        DocumentProperties GetDocumentProperties(string datasetIdentifier);

        GridProperties GetGridProperties(string datasetIdentifier);

        HXYZProperties GetHXYZProperties(string datasetIdentifier);

        MapProperties GetMapProperties(string datasetIdentifier);

        VoxelProperties GetVoxelProperties(string datasetIdentifier);

        Image DrawBrowserMap(BoundingBox bbox, DAPImageFormat format, Resolution resolution);

        XmlDocument GetStylesheet(string styleSheet);

        /// <summary>
        /// The SortedList keeps its entries ordered by string key.
        /// </summary>
        SortedList<string, string> ListStylesheets();

        string GetDisclaimer(Dataset dataset);
    }
}
