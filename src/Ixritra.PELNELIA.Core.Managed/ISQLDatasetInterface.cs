#pragma warning disable CA1822 // Mark members as static

using System;
using System.Collections.Generic;

namespace Ixritra.PELNELIA.Core.Managed
{
    /// <summary>
    /// The numeric values are fixed at 0 and 1, so any stored or exchanged setting maps by number.
    /// Reordering or renumbering the members would change what existing values mean.
    /// </summary>
    public enum SecurityType
    {
        /// <summary>
        /// Value 0 is also the default of an uninitialised SecurityType.
        /// </summary>
        ADFS = 0,
        /// <summary>
        /// Value 1, the only non-default member.
        /// </summary>
        IxritraID = 1
    }

    /// <summary>
    /// Callback method of the RegionList
    /// </summary>
    /// <param name="info">Passed from the RegionList method</param>
    /// <param name="name">Region name</param>
    /// <param name="minx">Geographical extent, minX</param>
    /// <param name="miny">Geographical extent, minY</param>
    /// <param name="maxx">Geographical extent, maxX</param>
    /// <param name="maxy">Geographical extent, maxY</param>
    /// <param name="coordinateSystem">Coordinate system of the extents</param>
    public delegate void RegionCallback(object info, string name, double minx, double miny, double maxx, double maxy, string coordinateSystem);

    /// <summary>
    /// Contract for the catalog store. Several members fill caller-supplied arrays or SWIG objects.
    /// Callers must size those arrays for the full dataset count, for example from
    /// GetNumberOfDatasets, before calling the Populate methods. The pDatasetIndexToPrimaryKey
    /// array maps positions in the extent arrays to database keys, so entry i in every array
    /// describes the same dataset. Dataset ids passed to the per-dataset getters are database keys,
    /// not those positions. The extent arrays are float while the per-dataset extents and log
    /// extents are double, so values copied into them lose precision. GetProfileData may return
    /// null values for keys in a failed state, so readers must check each value. SetProfileData
    /// clears existing entries for the profile before writing, so passing an empty dictionary
    /// leaves the profile empty. The RegionList callback receives the info object unchanged, and
    /// the extent it is given is in the coordinate system it is given.
    /// </summary>
    public interface ISQLDatasetInterface : IDisposable
    {
        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        string ServerName { get; }

        /// <summary>
        /// Gets the name of the database.
        /// </summary>
        /// <value>
        /// The name of the database.
        /// </value>
        string DatabaseName { get; }

        /// <summary>
        /// Return and write a new verification key for administrator's purpose
        /// </summary>
        /// <returns>
        /// The verification key.
        /// </returns>
        string GetAndChangeAdminKey();

        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        /// <returns>
        /// The server name.
        /// </returns>
        string GetServerName();

        /// <summary>
        /// Gets the number of datasets.
        /// </summary>
        /// <returns>
        /// The number of datasets.
        /// </returns>
        int GetNumberOfDatasets();

        /// <summary>
        /// Users the bing as browser map.
        /// </summary>
        bool UseBingAsBrowserMap();

        /// <summary>
        /// Populates the extents.
        /// </summary>
        /// <param name="pMinX">The minimum x.</param>
        /// <param name="pMinY">The minimum y.</param>
        /// <param name="pMaxX">The maximum x.</param>
        /// <param name="pMaxY">The maximum y.</param>
        /// <param name="pDatasetIndexToPrimaryKey">The dataset index to primary key.</param>
        /// <param name="boundingBoxOnlyDatasetIndex">Index of the bounding box only dataset.</param>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        bool PopulateExtents(
            float[] pMinX,
            float[] pMinY,
            float[] pMaxX,
            float[] pMaxY,
            int[] pDatasetIndexToPrimaryKey,
            Ixritra.PELNELIA.Core.SWIG.IBitList boundingBoxOnlyDatasetIndex);

        /// <summary>
        /// Populates the extents only for dapple search (do not check bounding box only datasets).
        /// </summary>
        /// <param name="pMinX">The minimum x.</param>
        /// <param name="pMinY">The minimum y.</param>
        /// <param name="pMaxX">The maximum x.</param>
        /// <param name="pMaxY">The maximum y.</param>
        /// <param name="pDatasetIndexToPrimaryKey">The dataset index to primary key.</param>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        bool PopulateExtentsForDappleSearch(
            float[] pMinX,
            float[] pMinY,
            float[] pMaxX,
            float[] pMaxY,
            int[] pDatasetIndexToPrimaryKey);

        /// <summary>
        /// Populates the hierarchy.
        /// </summary>
        /// <param name="arrayOfDatasetIndexToPrimaryKey">The array of dataset index to primary key.</param>
        /// <returns>
        /// Root ICatalogHierarchy
        /// </returns>
        ICatalogHierarchy PopulateHierarchy(
            int[] arrayOfDatasetIndexToPrimaryKey);

        /// <summary>
        /// Populates the large spatial index.
        /// </summary>
        /// <param name="plDatasetIndexToPrimaryKey">The position list dataset index to primary key.</param>
        /// <param name="storageFolder">The storage folder.</param>
        /// <param name="ipWorkingSpatialIndex">The ip working spatial index.</param>
        void PopulateLargeSpatialIndex(
            int[] plDatasetIndexToPrimaryKey,
            string storageFolder,
            Ixritra.PELNELIA.Core.SWIG.IWorkingSpatialIndex ipWorkingSpatialIndex);

        /// <summary>
        /// Creates the dataset information.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        bool CreateDatasetInformation(string directory);

        /// <summary>
        /// Gets the dataset information.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="title">The title.</param>
        /// <param name="stylesheet">The stylesheet.</param>
        /// <param name="hasOriginalFile">if set to <c>true</c> [has original file].</param>
        /// <param name="datasetType">Type of the dataset.</param>
        /// <param name="area">The area.</param>
        /// <returns>True if successful, false otherwise.</returns>
        bool GetDatasetInformation(
            int datasetId,
            out string hierarchy,
            out string title,
            out string stylesheet,
            out bool hasOriginalFile,
            out int datasetType,
            ref Ixritra.Engine.Core.SWIG.GS_D2AREA area);

        /// <summary>
        /// Gets the hierarchy.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>The hierarchy.</returns>
        string GetHierarchy(int datasetId);

        /// <summary>
        /// Gets the disclaimer.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>The disclaimer.</returns>
        string GetDisclaimer(int datasetId);

        /// <summary>
        /// Gets the stylesheet.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>The stylesheet.</returns>
        string GetStylesheet(int datasetId);

        /// <summary>
        /// Gets the filename.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>
        /// The filename.
        /// </returns>
        string GetFilename(int datasetId);

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>
        /// The key.
        /// </returns>
        string GetKey(int datasetId);

        /// <summary>
        /// Gets the type of the dataset.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>
        /// The data type.
        /// </returns>
        int GetDatasetType(int datasetId);

        /// <summary>
        /// Lists the dataset permissions for the given dataset.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="listOfActiveDirectoryIds">The list of active directory ids.</param>
        /// <returns>
        /// List of dataset permissions for the given dataset.
        /// </returns>
        List<string> GetDatasetPermissions(
            int datasetId,
            IList<Guid> listOfActiveDirectoryIds);

        /// <summary>
        /// Gets the qualifier.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>
        /// The qualifier.
        /// </returns>
        string GetQualifier(int datasetId);

        /// <summary>
        /// Gets the dataset information required to open.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="relativeFilename">Name of the file.</param>
        /// <param name="key">The key.</param>
        /// <param name="qualifier">The qualifier.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        bool ReadDatasetInformationRequiredToOpenDataset(
            int datasetId,
            out string relativeFilename,
            out string key,
            out string qualifier,
            out int dataType);

        /// <summary>
        /// Determines whether this instance [can serve the dataset] the specified dataset identifier.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>
        /// True if yes, false otherwise.
        /// </returns>
        bool IsDatasetIdValid(int datasetId);

        /// <summary>
        /// Populates the extents.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="pMinX">The p minimum x.</param>
        /// <param name="pMinY">The p minimum y.</param>
        /// <param name="pMaxX">The p maximum x.</param>
        /// <param name="pMaxY">The p maximum y.</param>
        /// <param name="coordinateSystem">The coordinate System.</param>
        /// <returns>
        /// True if yes, false otherwise.
        /// </returns>
        bool PopulatDataseteExtents(
            int datasetId,
            out double pMinX,
            out double pMinY,
            out double pMaxX,
            out double pMaxY,
            out string coordinateSystem);

        /// <summary>
        /// Determines whether security is enabled
        /// </summary>
        /// <returns>
        /// True if yes, false otherwise.
        /// </returns>
        bool IsSecurityEnabled();

        /// <summary>
        /// Security type
        /// </summary>
        SecurityType SecurityType();

        /// <summary>
        /// Determines whether active directory is enabled
        /// </summary>
        /// <returns>
        /// True if yes, false otherwise.
        /// </returns>
        bool IsADEnabled();

        /// <summary>
        /// Gets the active directory domains.
        /// </summary>
        /// <returns>
        /// The active directory domains.
        /// </returns>
        string ActiveDirectoryDomains();

        /// <summary>
        /// Determines whether [is browser map valid].
        /// </summary>
        /// <returns>
        /// True if yes, false otherwise.
        /// </returns>
        bool IsBrowserMapValid();

        /// <summary>
        /// Prepares the security.
        /// </summary>
        /// <returns>
        /// True if successful, false otherwise.
        /// </returns>
        bool PrepareSecurity();

        /// <summary>
        /// Lists the regions through the callback.
        /// </summary>
        /// <param name="callback">The callback function</param>
        /// <param name="info">The callback's information object</param>
        /// <returns>A boolean that indicates the status of the return</returns>
        bool RegionList(RegionCallback callback, object info);

        /// <summary>
        /// Limits the number of datasets accessible to user based on permission query.
        /// </summary>
        /// <param name="listOfActiveDirectoryIds">The list of active directory ids.</param>
        /// <param name="permissionList">The permission list.</param>
        /// <returns>
        /// Index of datasets accessible to user.
        /// </returns>
        IList<int> LimitResultsByPermissions(
            IList<Guid> listOfActiveDirectoryIds,
            string[] permissionList);

        /// <summary>
        /// Lists the datasets with no permissions.
        /// </summary>
        /// <returns>
        /// List of datasets with no permissions applied.
        /// </returns>
        List<int> ListOfDatasetsWithNoPermissions();

        /// <summary>
        /// Lists the default security group members.
        /// </summary>
        /// <returns>
        /// List of default security group members.
        /// </returns>
        List<Guid> ListOfDefaultSecurityGroupMembers();

        /// <summary>
        /// Determines whether [is allowed by permissions] [the specified dataset identifier].
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="listOfActiveDirectoryIds">The list of active directory ids.</param>
        /// <param name="permissionList">The permission list.</param>
        /// <returns>
        ///   <c>true</c> if yes, false otherwise.
        /// </returns>
        bool IsAllowedByPermissions(
            int datasetId,
            IList<Guid> listOfActiveDirectoryIds,
            string[] permissionList);

        /// <summary>
        /// Determines whether [is user assigned to security group] [the specified list of active directory ids].
        /// </summary>
        /// <param name="listOfActiveDirectoryIds">The list of active directory ids.</param>
        /// <returns>
        ///   <c>true</c> if [is user assigned to security group] [the specified list of active directory ids]; otherwise, <c>false</c>.
        /// </returns>
        bool IsUserAssignedToSecurityGroup(IList<Guid> listOfActiveDirectoryIds);

        /// <summary>
        /// Creates the index map.
        /// </summary>
        /// <param name="indexMapFilename">The index map filename.</param>
        /// <param name="listOfDatasetIds">The list of dataset ids.</param>
        /// <returns>
        ///   <c>true</c> if successful, <c>false</c> otherwise.
        /// </returns>
        bool CreateIndexMap(string indexMapFilename, string listOfDatasetIds);

        /// <summary>
        /// Gets the hierarchy from database.
        /// </summary>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <returns>The hierarchy.</returns>
        string GetHierarchyFromDatabase(int datasetId);

        /// <summary>
        /// Gets a collection of datasets in the same hierarchic folder
        /// </summary>
        /// <param name="datasetId">The dataset.</param>
        /// <returns>A collection of datasets, as key/value pairs (ID/Title).</returns>
        IList<KeyValuePair<int, string>> ListDatasetsInSameHierarchyFolder(int datasetId);

        /// <summary>
        /// Finds the duplicates.
        /// </summary>
        /// <param name="byName">if set to <c>true</c> [by name].</param>
        /// <param name="byHierarchy">if set to <c>true</c> [by hierarchy].</param>
        /// <param name="byExtents">if set to <c>true</c> [by extents].</param>
        /// <param name="allDatasets">if set to <c>true</c> [all datasets], otherwise, only hierarchic terminal datasets are returned.</param>
        /// <returns>
        /// List of duplicates.
        /// </returns>
        IList<Tuple<int, string, string, string, string>> FindDuplicates(bool byName, bool byHierarchy, bool byExtents, bool allDatasets);

        /// <summary>
        /// Structureds the query.
        /// </summary>
        /// <param name="smqQuery">The SMQ query.</param>
        /// <returns>A list of datasets matching query</returns>
        IList<int> StructuredQuery(string smqQuery);

        /// <summary>
        /// Returns field names and types from SMQ_FIELD (and associated lookup tables).
        /// </summary>
        /// <returns>Dictionary of field/type names.</returns>
        IDictionary<string, string> GetStructuredQueryFieldNamesAndTypes();

        /// <summary>
        /// Get valid SMQ operators for a field name.
        /// </summary>
        /// <param name="fieldName">The query field name (not the title).</param>
        /// <returns>A list of operator names.</returns>
        IList<string> GetStructuredQueryOperators(string fieldName);

        /// <summary>
        /// Get valid SMQ field values for a field name.
        /// </summary>
        /// <param name="fieldName">The query field name (not the title).</param>
        /// <returns>A list of valid terminal values.</returns>
        IList<string> GetStructuredQueryFieldValues(string fieldName);

        /// <summary>
        /// Returns a collection of profile entries from the profile table
        /// </summary>
        /// <param name="profileName">Name of the profile to read</param>
        /// <param name="profileKeys">A list of profile keys to read (may be empty, to read all bindings)</param>
        /// <returns>Collection of profiles from table (keys may be null, if they are in failed state!).</returns>
        IDictionary<string, string> GetProfileData(
            string profileName,
            IList<string> profileKeys);

        /// <summary>
        /// Writes a collection of profiles to the table
        /// </summary>
        /// <param name="profileName">Name of the profile to write</param>
        /// <param name="profileData">A dictionary of entries for the profile - any existing entries are clear first.</param>
        void SetProfileData(
            string profileName,
            IDictionary<string, string> profileData);
    }

    /// <summary>
    /// Tree of catalog folders. Add takes a hierarchy path plus a dataset index and files the index
    /// under the matching folder. ParentFolder lets callers walk up, so the root has no parent.
    /// MarkDatasetIndexes sets bits in the results list for this folder and for subfolders down to
    /// the given depth; depth counts the remaining levels, so smaller values stop sooner.
    /// FillInDatasetHierarchyIndex writes into the caller's array, which must be large enough for
    /// every dataset index stored in the tree.
    /// </summary>
    public interface ICatalogHierarchy
    {
        /// <summary>
        /// Gets the name of this instance.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets a list of associated dataset index integers.
        /// </summary>
        IList<int> DatasetIndexes { get; }

        /// <summary>
        /// Gets a list of subfolders List<ICatalogHierarchy>.
        /// </summary>
        IList<ICatalogHierarchy> SubFolders { get; }

        /// <summary>
        /// Parents the CatalogHierarchy of this instance.
        /// </summary>
        ICatalogHierarchy ParentFolder { get; }

        /// <summary>
        /// Adds the specified hierarchy.
        /// </summary>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="index">The dataset index.</param>
        void Add(string hierarchy, int index);

        /// <summary>
        /// Fills the in dataset hierarchy index with the dataset index. This is used when a hierarchic folder contains both datasets and subfolders.
        /// </summary>
        /// <param name="datasetHierarchyIndex">Index of the dataset hierarchy.</param>
        void FillInDatasetHierarchyIndex(
            int[] datasetHierarchyIndex);

        /// <summary>
        /// Gets a subfolder by name.
        /// </summary>
        /// <param name="name">name of subfolder to get.</param>
        /// <returns>ICatalogHierarchy get.</returns>
        ICatalogHierarchy FindChild(string name);

        /// <summary>
        /// Mark the results index of this folder and all children based on the given depth.
        /// </summary>
        /// <param name="results">The results representing if a dataset meets certain criteria.</param>
        /// <param name="depth">The remaining levels to parse.</param>
        void MarkDatasetIndexes(Ixritra.PELNELIA.Core.SWIG.IBitList results, int depth);
    }
}
