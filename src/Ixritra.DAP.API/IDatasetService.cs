using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;
using System.ComponentModel;
using System.IO;

namespace Ixritra.DAP.API
{
    /// <summary>
    /// This interface includes operation related to a specific dataset including
    /// exporting data from a given dataset, exporting metadata, preview, etc.
    /// </summary>
    [ServiceContract]
    public interface IDatasetService
    {
        /// <summary>
        /// Get the edition of the specified dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The dataset's edition</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "edition/{id}?key={key}")]
        [Description("Get the current version of the requested dataset")]
        string GetEdition(string key, string id);

        /// <summary>
        /// Get the native extent and coordinate system of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The dataset's native extents and coordinate system.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "extents/{id}?key={key}")]
        [Description("Get the native extents and coordinate system of the requested dataset")]
        BoundingBox GetExtents(string key, string id);

        /// <summary>
        /// Get the metadata of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The metadata in raw Xml format for the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "metadata/{id}?key={key}", ResponseFormat = WebMessageFormat.Xml)]
        [Description("Get the metadata of the requested dataset")]
        Stream GetMetadata(string key, string id);

        /// <summary>
        /// Get the properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The properties of the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "properties/{id}?key={key}")]
        [Description("Get the properties of the requested dataset")]
        DatasetProperties GetProperties(string key, string id);

        /// <summary>
        /// Get the grid properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The grid properties of the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "properties/grid/{id}?key={key}")]
        [Description("Get the grid properties of the requested dataset if it is a grid")]
        GridProperties GetGridProperties(string key, string id);

        /// <summary>
        /// Get the voxel properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The voxel properties of the requested dataset.</returns>
        [WebInvoke(Method = "GET", UriTemplate = "properties/voxel/{id}?key={key}")]
        [OperationContract]
        [Description("Get the voxel properties of the requested dataset if it is a voxel")]
        VoxelProperties GetVoxelProperties(string key, string id);

        /// <summary>
        /// Get the map properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The map properties of the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "properties/map/{id}?key={key}")]
        [Description("Get the map properties of the requested dataset if it is a map")]
        MapProperties GetMapProperties(string key, string id);

        /// <summary>
        /// Get the document properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The document properties of the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "properties/document/{id}?key={key}")]
        [Description("Get the document properties of the requested dataset if it is a document")]
        DocumentProperties GetDocumentProperties(string key, string id);

        /// <summary>
        /// Get the point properties of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The point properties of the requested dataset.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "properties/hxyz/{id}?key={key}")]
        [Description("Get the point properties of the requested dataset if it is a point")]
        HXYZProperties GetHXYZProperties(string key, string id);

        /// <summary>
        /// Get the disclaimer of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The disclaimer in transition form stored in Stream for the requested dataset.</returns>
        [OperationContract]
        [FaultContract(typeof(DisclaimerDoesNotExistFault))]
        [WebInvoke(Method = "GET", UriTemplate = "disclaimer/{id}?key={key}")]
        [Description("Get the disclaimer of the requested dataset")]
        Stream GetDisclaimer(string key, string id);

        /// <summary>
        /// Draw a preview with the given dataset and the area requested using a Ixritra XML Coordinate System string
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <param name="image">The image size, area and coordinate system of the preview.</param>
        /// <returns>A reference to the stream containing the image in bytes.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "draw/xml/{id}?key={key}")]
        [Description("Draw the requested dataset in the requested area using a Ixritra XML coordinate system")]
        Stream DrawXmlCoordinateSystem(string key, string id, ImageParameters image);

        /// <summary>
        /// Draw a preview with the given dataset and the area requested using an EPSG string as the Coordinate String
        /// to specify the coordinate system the requested area is going to be checked against.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "draw/epsg/{id}?key={key}&width={width}&height={height}&minX={minx}&minY={miny}&maxX={maxx}&maxY={maxy}&epsgCS={epsgcs}")]
        [Description("Draw the requested dataset in the requested area using an EPSG coordinate system")]
        Stream DrawEPSGCoordinateSystem(string key, string id, int width, int height,
            double minx, double miny, double maxx, double maxy, string epsgcs);

        /// <summary>
        /// Requests the permission level of the requested dataset against quota of the calling user
        /// </summary>
        /// <param name="id">The database ID of requested dataset</param>
        /// <returns>Return the DataSetSecurity which contains permission flags of requested dataset for calling user</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "permission/{id}?key={key}")]
        [Description("Get the permission you are allowed for the requested dataset")]
        DatasetSecurity GetPermission(string key, string id);

        /// <summary>
        /// Request the legend of the requested dataset.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <returns>The reference to the stream containing the legend image in bytes.</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "legend/{id}?key={key}")]
        [Description("Get the legend of the requested dataset")]
        [FaultContract(typeof(LegendDoesNotExistFault))]
        Stream GetLegend(string key, string id);

        /// <summary>
        /// Requests the expected extraction resolution given the database ID of the requested dataset and
        /// the boundingBox of the extraction.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset.</param>
        /// <param name="boundingBox">The requested boundingBox of the extraction</param>
        /// <returns>DatasetExtractionResolution containing the per axis resolution and unit of the extraction.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "extract/resolution/{id}?key={key}")]
        [Description("Get the default extraction resolution of the requested dataset for the requested area")]
        DatasetExtractionResolution GetExtractionResolution(string key, string id, BoundingBox boundingBox);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.GIS dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/gis/{id}?key={key}")]
        [Description("Begin extraction for the requested GIS dataset")]
        string ExtractionGISBegin(string key, string id, GISDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.DATABASE dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/database/{id}?key={key}")]
        [Description("Begin extraction for the requested database dataset")]
        string ExtractionDatabaseBegin(string key, string id, DatabaseDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Grid dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/grid/{id}?key={key}")]
        [Description("Begin extraction for the requested grid dataset")]
        string ExtractionGridBegin(string key, string id, GridDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Picture dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/picture/{id}?key={key}")]
        [Description("Begin extraction for the requested raster dataset")]
        string ExtractionPictureBegin(string key, string id, PictureDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Point dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/point/{id}?key={key}")]
        [Description("Begin extraction for the requested point dataset")]
        string ExtractionPointBegin(string key, string id, PointDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Document dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/document/{id}?key={key}")]
        [Description("Begin extraction for the requested document dataset")]
        string ExtractionDocumentBegin(string key, string id, DocumentDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Voxel dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/voxel/{id}?key={key}")]
        [Description("Begin extraction for the requested voxel dataset")]
        string ExtractionVoxelBegin(string key, string id, VoxelDatasetExtractionParameters parameters);

        /// <summary>
        /// Requests server begin extracting data from a DatasetType.Map dataset with the speicifed ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <param name="parameters">The requested extraction parameters</param>
        /// <returns>The extraction key of the started extraction</returns>
        [OperationContract]
        [FaultContract(typeof(ExtractionFormatNotSupportedFault))]
        [WebInvoke(Method = "POST", UriTemplate = "extract/map/{id}?key={key}")]
        [Description("Begin extraction for the requested map dataset")]
        string ExtractionMapBegin(string key, string id, MapDatasetExtractionParameters parameters);

        /// <summary>
        /// Calling this function will force the server cancal any extraction in progress that matches the extractkey, releasing
        /// it's data and removing from the server's memory cache.
        /// </summary>
        /// <param name="extractkey">The extraction key of the extraction</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "extract/cancel/{extractkey}?key={key}")]
        [Description("Cancel a running extraction")]
        void ExtractionCancel(string key, string extractkey);

        /// <summary>
        /// Request the extraction result for the server progress and return to client to track the process of extraction
        /// </summary>
        /// <param name="extractkey">The extraction key of the extraction</param>
        /// <returns>The extraction progress class that contains the percent compplete out of the total extraction</returns> 
        [WebInvoke(Method = "GET", UriTemplate = "extract/progress/{extractkey}?key={key}")]
        [OperationContract]
        [Description("Get progress for a running extraction")]
        ExtractionProgress ExtractionProgress(string key, string extractkey);

        /// <summary>
        /// Request the extraction infomation and return the extraction download information to client to further download extraction.
        /// </summary>
        /// <param name="extractkey">The extraction key of the extraction</param>
        /// <returns>The extraction download information that contains the download filename, destination filename and uri to download
        /// the extraction result</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "extract/describe/{extractkey}?key={key}")]
        [Description("Describe the extraction result")]
        ExtractionDownloadInformation ExtractionDescribe(string key, string extractkey);

        /// <summary>
        /// Notify the server that download extraction is finish and release the resource
        /// </summary>
        /// <param name="extractkey">The extraction key of the extraction</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "extract/complete/{extractkey}?key={key}")]
        [Description("Notify server you are finished download extraction result")]
        void ExtractionComplete(string key, string extractkey);
        
        /// <summary>
        /// Release all memories allocated for a dataset
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <returns>If dataset get released, return True. If testing for cache status, no if no in cache, yes if dataset is in cache.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "release/{id}?key={key}")]
        [Description("Release a dataset if cached")]
        bool ReleaseDataset(string key, string id);

        /// <summary>
        /// Request the dataset information given a particular database ID.
        /// </summary>
        /// <param name="id">The database ID of the requested dataset</param>
        /// <returns>The requested dataset information</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "info/{id}?key={key}")]
        [Description("Get dataset information given the dataset ID")]
        Dataset GetDatasetById(string key, string id);

        /// <summary>
        /// Log an extraction by an external module, for example through ExtractLibClient
        /// </summary>
        /// <param name="type">Type of extraction eg. "EXTRACT", "GRID", "MAP"</param>
        /// <param name="id">dataset ID</param>
        /// <param name="ip">IP address or other origin identifier eg. module name</param>
        /// <param name="coordinateSystem">Coordinate system of extraction</param>
        /// <param name="minX">Extraction extent X min</param>
        /// <param name="minY">Extraction extent Y min</param>
        /// <param name="maxX">Extraction extent X max</param>
        /// <param name="maxY">Extraction extent Y max</param>
        /// <param name="format">Extraction format eg. "ai", "grd"</param>
        /// <param name="resolution">Extraction resolution</param>
        /// <param name="message">Free text of extraction comment or description</param>
        [OperationContract]
        [WebInvoke(Method ="POST", UriTemplate ="extract/logexternal/{id}?key={key}&type={type}&ip={ip}&cs={coordinateSystem}&minx={minX}&miny={minY}&maxx={maxX}&maxy={maxY}&format={format}&resolution={resolution}&message={message}")]
        [Description("Logs an extraction by an external module")]
        void LogExternalExtraction(string key, string type, string id, string ip, string coordinateSystem, double minX, double minY, double maxX, double maxY, string format, double resolution, string message);
    }
}
