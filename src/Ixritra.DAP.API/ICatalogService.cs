using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;
using System.ComponentModel;
namespace Ixritra.DAP.API
{
    /// <summary>
    /// This interface describes the operations related to a catalog. This API defines a set of operation that
    /// are often used by the client application to search, get hierarchy structure of datasets stored in the catalog.
    /// </summary>
    [ServiceContract]
    public interface ICatalogService
    {
        /// <summary>
        /// Get the current edition of the catalog
        /// </summary>
        /// <param name="key">Authentication key</param>
        /// <returns>A string representing the catalog edition.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "edition?key={key}")]
        [Description("Get the current edition of the catalog")]
        string GetCurrentEdition(string key);

        /// <summary>
        /// Searches the database for dataset that match the requested criteria.
        /// </summary>
        /// <param name="parameters">The search parameters</param>
        /// <returns>Returns a list of datasets matching the search parameters.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "search?key={key}")]
        [Description("Search for datasets")]
        SearchResults Search(string key, SearchParameters parameters);

        /// <summary>
        /// Searches the database for datasets that match the search criteria encapusulated in 
        /// the SearchFilter in a given directory provided in the path.
        /// </summary>
        /// <param name="searchFilter">The criteria to be matched for the search.</param>
        /// <param name="directoryPath">The directory path within which the serach is to be run.</param>
        /// <returns>Returns a SearchResults object containing all the result sets returned for the serach.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "search/directory?key={key}&path={directoryPath}")]
        [Description("Search for datasets within a directory")]
        SearchResults SearchInADirectory(string key, SearchFilter searchFilter, string directoryPath);

        /// <summary>
        /// Count the number of results that will be returned by a call to Search() given parameters.
        /// </summary>
        /// <param name="parameters">The search parameters</param>
        /// <returns>The number of datasets matching the search parameters</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "count?key={key}")]
        [Description("Get the number of datasets for a particular search")]
        int GetNumberOfSearchResults(string key, SearchParameters parameters);

        /// <summary>
        /// Get the hierarchy of datasets of a particular search
        /// </summary>
        /// <param name="filter">The search filter.</param>
        /// <returns>A directory structure providing the directory/dataset stored in catalog for the search.</returns>
        [WebInvoke(Method = "POST", UriTemplate = "hierarchy?key={key}")]
        [OperationContract]
        [Description("Get the hierarchy structured for a particular search")]
        Directory GetHierarchy(string key, SearchFilter filter);

        /// <summary>
        /// Requests a list of structured metadata query fields and their associated types for the requested structured metadata dataset.
        /// </summary>
        /// <returns>A list of KeyValuePairs where the key is the field name and the value is the associated type of the requested field.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "structured_metadata_query/fields?key={key}")]
        [Description("List the structured metadata query fields for this server")]
        ListOfKeyValueStrings ListStructuredMetadataQueryFieldsAndTypes(string key);

        /// <summary>
        /// Requests a list of operators for the requested structured metadata query field.
        /// </summary>
        /// <param name="field">The field to list the operators for. The field type will be used to determine which operators to retrieve.</param>
        /// <returns>A list of operators for the requested field.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "structured_metadata_query/operators?key={key}&field={field}")]
        [Description("List the structured metadata query field operators for a requeted field")]
        ListOfStrings ListStructuredMetadataQueryOperators(string key, string field);

        /// <summary>
        /// Requests a list of structured metadata query field values for the requested structured metadata query field.
        /// </summary>
        /// <param name="field">The field to list the values for.</param>
        /// <returns>A list of values for the requested field.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "structured_metadata_query/values?key={key}&field={field}")]
        [Description("List the values for the requested structured metadata query field")]
        ListOfStrings ListStructuredMetadataQueryFieldValues(string key, string field);
    }
}
