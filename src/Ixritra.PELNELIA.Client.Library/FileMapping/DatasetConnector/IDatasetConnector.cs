using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// Delegate interface for passing DataTable(s) back to the report.
	/// </summary>
    /// <param name="strHierarchy">A list of hierarchies</param>
    /// <returns>True for Success, False for Failure</returns>
    public delegate bool AddDatasetHandler(Dataset oDataset, string strHierarchy);

    /// <summary>Access to the local database</summary>
    public interface IDatabaseDatasetConnector
    {
        /// <summary>The number of datasets</summary>
        int NumLines {
            // Each connector decides how to count its datasets, and this interface does not say
            // whether the count must match the number of callbacks bIterate makes.
            get;
        }
    }

    /// <summary>
    /// Connection interface for database searchable datasets
    /// </summary>
    public interface IDatasetConnector : IDisposable
    {
        /// <summary>
        /// Iterate over the datasets
        /// </summary>
        /// <param name="oCallback">A DataTable Callback delegate</param>
        /// <returns>True on succeess. False if callback returns false,or failure</returns>
        /// <remarks>The DataTable will be valid durring the callback</remarks>
        bool bIterate(AddDatasetHandler oCallback);
        /// <summary>
        /// Draws a preview of the dataset for strKey through a native GDI device context handle, so
        /// the handle must stay valid for the whole call at the given bitmap size.
        /// </summary>
        void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight);

        /// <summary>
        /// Get the CRC for the file specified by key
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <returns>CRC for file</returns>
        int iCRC(string strKey);

        /// <summary>
        /// Query to see if this dataset has a redirect image
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <returns>True if there is a redirect image</returns>
        bool HasRedirectImage(string strKey);

        /// <summary>
        /// Query it the connector wants to produce a redirect image
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <param name="fileName">Filename to use for the redirect image</param>
        /// <param name="qualifiers">Any qualifiers to use to export the dataset (via AttemptExport)</param>
        /// <param name="fileType">Filetype to use (via AttemptExport)</param>
        /// <returns>True if this connector can produce redirect images</returns>
        bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType);

        /// <summary>Use the redirect image to the database</summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <param name="strRedirectImage">The redirectimage as obtained into the database</param>
        /// <returns>True if the redirect image was valid</returns>
        string RedirectImage(string strKey, string strRedirectImage);

        /// <summary>
        /// Every per-key member takes a key that was matched against a file name during bIterate,
        /// so a key only has meaning after iteration.
        /// </summary>
        string FileName(string strKey);

        /// <summary>
        /// Gives the name of the metadata file that goes with the dataset, which may differ from
        /// FileName.
        /// </summary>
        string MetaFileName(string strKey);

        string Qualifiers(string strKey);

        /// <summary>
        /// The client and server dataset types come from two separate enums, so a connector must
        /// report both for the same key.
        /// </summary>
        Extension.DatasetType ClientType(string strKey);

        Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType ServerType(string strKey);

        /// <summary>
        /// Get the CoordinateSystem of a DataTable
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <returns>CoordinateSystem, null for undefined</returns>
        IIPJ oCoordinateSystem(string strKey);

        /// <summary>
        /// Get the spatial extents of a DataTable
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <returns>Extents, null for undefined</returns>
        GS_D2AREA oExtents(string strKey);

        /// <summary>
        /// Get the IMeta that provides meta data about the dataset
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <returns>Meta data</returns>
        IMETA oMeta(string strKey);

        /// <summary>
        /// Get boundary polygon that succinctly specifies the spatial extents of a DataTable
        /// </summary>
        /// <param name="strKey">strKey used to match fileName in callback</param>
        /// <param name="ipPPLY">PolyLines to fill with Polygon information</param>
        /// <remarks>Use oExtents if this function returns null</remarks>
        void BoundaryPolygon(string strKey, IPPLY ipPPLY);

        /// <summary>
        /// Returns whether the metadata for the dataset matching strKey was saved.
        /// </summary>
        bool bSaveMeta(string strKey);

        bool bHasCustomData(string strKey);

        /// <summary>
        /// Fills the supplied IBF with the dataset's custom data, so it is meant to be called after
        /// bHasCustomData returns true.
        /// </summary>
        void GetCustomData(string strKey, IBF oBF);

        /// <summary>
        /// Copies the dataset files from strSrcDir to strDestDir, with strHierarchy naming the
        /// hierarchy the dataset belongs to.
        /// </summary>
        void Copy(string strSrcDir, string strDestDir, string strHierarchy);
    }
}
