using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;
using System.Drawing.Imaging;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// Called once per dataset found during bIterate, with the hierarchy path under which the
	/// dataset should appear.
	/// </summary>
	public delegate bool AddDatasetHandler(Dataset oDataset, string strHierarchy);

    /// <summary>
    /// Implement this interface to map a directory or database of Gsdap datasets to a new file hierarchy.
    /// </summary>
    public interface IDatasetConnector : IDisposable
    {
        /// <summary>
        /// Iterates through the Datasets, this function will recurse through sub folders.
        /// </summary>
        /// <param name="oCallback">callback delegate for each ddataset.</param>
        bool bIterate(AddDatasetHandler oCallback);

        // --------- Dataset Methods for the Dataset Connector Mapper ------------

        /// <summary>
        /// Renders a bitmap of the selected dataset.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight);

        /// <summary>
        /// Load the Dataset and return it's Cyclic Redundancy Check for identification.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        int iCRC(string strKey);

        /// <summary>
        /// Checks to see if the dataset has an image that already exists that can be rereected.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>True/False if the object has a redirect image.</returns>
        bool HasRedirectImage(string strKey);

        /// <summary>
        /// Produces a redirected image from the original images taking into account projections and minor customizations
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <param name="fileName">Returned file name.</param>
        /// <param name="qualifiers">Returns the qualifiers for enhancement.</param>
        /// <param name="fileType">Returns the file type.</param>
        bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Ixritra.Dap.Library.Extension.DatasetType fileType);

        /// <summary>
        /// Creates a redirected image object that is scaled to a workspace.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <param name="strRedirectImage">Name of the redirected image for the thumbnails folder.</param>
        /// <returns>The output file name.</returns>
        string RedirectImage(string strKey, string strRedirectImage);

        /// <summary>
        /// Returns the file name of the dataset or Gsdap database map file.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>File name</returns>
        string FileName(string strKey);

        /// <summary>
        /// Optional: Meta file name for similar function to Extension.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>File name</returns>
        string MetaFileName(string strKey);

        /// <summary>
        /// Returns qualifiers accociated with the file.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>Returns the qualified enhancement of a Ixritra Geodatabase. An empty string is returned if no qualifier exists.</returns>
        string Qualifiers(string strKey);

        /// <summary>
        /// Returns the type of file this dataset or database connection is from.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>Client dataset type.</returns>
        Extension.DatasetType ClientType(string strKey);

        /// <summary>
        /// Returns the native DapServer connection type.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>Native DapServer connection type.</returns>
        IDapConnector.DatasetType ServerType(string strKey);

        /// <summary>
        /// Function for returning the coordinate sytem of a dataset or database layer.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>The coordinate system or NULL if the coordinate system is not known.</returns>
        IIPJ oCoordinateSystem(string strKey);

        /// <summary>
        /// Gets a GS_D2AREA structure for extents queries to a dataset.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>A GS_D2AREA structure for an extents query or NULL if the extents are not known.</returns>
        GS_D2AREA oExtents(string strKey);

        /// <summary>
        /// Gets the meta information of a dataset.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        IMETA oMeta(string strKey);

        /// <summary>
        /// Gets the border polygon for a given map.
        /// </summary>
        /// <param name="strKey">Unique key for the item.</param>
        /// <param name="ipPPLY">Pre allocated polygon array.</param>
        void BoundaryPolygon(string strKey, IPPLY ipPPLY);

        /// <summary>
        /// Saves the Dataset Meta information to a Dataset Database connection.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>bool value on if the database write was successfull.</returns>
        bool bSaveMeta(string strKey);

        /// <summary>
        /// Check to see if any custom data resides in the database.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        /// <returns>True/False if the object has custom data.</returns>
        bool bHasCustomData(string strKey);

        /// <summary>
        /// If custom data has been found in the database then get it.
        /// </summary>
        /// <param name="strKey">Hierarchical path to the map.</param>
        void GetCustomData(string strKey, IBF oBF);


        /// <summary>
        /// Copy a dataset or database.  Many of the supporting files could be in multiple directories
        /// so it makes sense to delegate this method to the connector object.
        /// </summary>
        /// <param name="strSrcDir">Source directory of parent object.</param>
        /// <param name="strDestDir">Destination directory for the parent object.</param>
        /// <param name="strHierarchy">Hierarchy location of the Dataset.</param>
        void Copy(string strSrcDir, string strDestDir, string strHierarchy);
    }
}
