using System;
using System.Linq;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    internal static class DatasetConnectorHelper
    {
        internal static Core.SWIG.IDapConnector.DatasetType ToSWIGType(this Extension.DatasetType type)
        {
            Core.SWIG.IDapConnector.DatasetType swigType;

            // Maps the client type to the native type by enum member name, so a client member with
            // no native member of the same spelling (including case) falls back to document.
            if (Enum.TryParse(type.ToString(), out swigType))
                return swigType;

            // Any name that does not parse lands here rather than throwing, so a misspelt or newly
            // added client type is silently treated as a plain document.
            return Core.SWIG.IDapConnector.DatasetType.document;
        }
    }

    /// <summary>
    /// Base connector class for all documents
    /// </summary>
    public class BaseDocument : DatasetConnector
    {
        /// <summary>
        /// Document handle.
        /// </summary>
        protected Core.SWIG.IDOCU m_oDOC;

        /// <summary>
        /// Enumerable to store the list of associated files for the document (include folders)
        /// </summary>
        protected System.Collections.Generic.IEnumerable<string> m_oAssociatedExtensions;

        /// <summary>
        /// Constructor for BaseDocument that initializes the document and metadata.
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier, such as 'geostring'</param>
        /// <param name="oExtension">Selection from the datasetExtensions.xml file; contains known extension for validation</param>
        /// <param name="clientType">One of the values contained in the PELNELIATypes enumeration, representing
        /// the dataset's type. This should not be confused with the type in the SWIG library at this level.</param>
        /// <param name="serverType">IDapConnector.DatasetType</param>
        protected BaseDocument(string strFileName, string strQualifiers,
            Extension oExtension, Extension.DatasetType clientType,
            Core.SWIG.IDapConnector.DatasetType serverType) : base(strFileName, clientType, serverType, strQualifiers)
        {
            // Load the associated file extensions list
            var extensions = new System.Collections.Generic.List<string>();

            // Associated file extensions and associated directory names share one list;
            // GetCustomData later probes each entry as either a file or a folder beside the
            // dataset.
            foreach (ExcludedExtension oTemp in oExtension.AssociatedExtensions)
                extensions.Add(oTemp.Extension);

            foreach (ExcludedExtension oTemp in oExtension.AssociatedDirectories)
                extensions.Add(oTemp.Extension);

            m_oAssociatedExtensions = extensions;

            // The debug stack depth is captured here so the finally block can unwind to it whether
            // construction succeeds or throws.
            int iStack = Context.iDebugStack();

            bool bCoordinateSystemExists = false;
            Engine.Core.SWIG.IUserMeta oUserMeta = null;
            Engine.Core.SWIG.GS_D3VOLUME V3Extents = new Engine.Core.SWIG.GS_D3VOLUME();

            try
            {
                // create the document handle
                m_oDOC = Core.SWIG.IDOCU.ipCreate();

                if (m_oDOC == null)
                    throw new ApplicationException("Error creating document handle");

                // open the document; a metafile seems to be required for documents like IPJ's, 
                // which otherwise look extremely similar to worldviewimage; if there really is
                // no meta file, there is no harm anyway (can be later if the meta data is an issue)
                string strDocType = System.IO.Path.GetExtension(strFileName).TrimStart(new char[] { '.' });

                // A '.map' file keeps its extension as the document type only when the qualifier
                // is also 'map'; otherwise the type is blanked and the native side works it out
                // from the file and its metafile.
                if ((string.Compare(strDocType, "map", true) == 0)
                    && (string.Compare(strQualifiers, "map", true) != 0))
                {
                    // datasets that output the correct document type don't need it passed in;
                    // the ones that don't, like those that are complicated or reuse a dataset
                    // output for a multiplicty of other data, do
                    strDocType = string.Empty;
                }

                // The same path is passed as both the file and the metafile argument.
                if (m_oDOC.sSetFileMeta(strDocType, strFileName, strFileName) != 0)
                    throw new ApplicationException("Error opening document");

                // retrieve the metadata for the document and store it with the library
                m_oMeta = Engine.Core.SWIG.IMETA.ipCreate();

                if (m_oDOC.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                // A document with any associated extensions or folders is published as a
                // multi-file set, so its metadata extension is rewritten to zip.
                if (m_oAssociatedExtensions.Count() > 0)
                    if (!Library.MetaData.Util.bSetExtension(m_oMeta, "zip"))
                        throw new ApplicationException("Error updating multifile document extension");

                // The sidecar user metadata is expected at the full file name plus '.xml', e.g.
                // 'survey.pdf' looks for 'survey.pdf.xml'.
                string sUserMetaFile = strFileName + ".xml";
                oUserMeta = Engine.Core.SWIG.IUserMeta.Create(Engine.Core.SWIG.IUserMeta.USERMETA_TYPE.XML, sUserMetaFile);

                if (oUserMeta != null)
                {
                    m_oIPJ = Engine.Core.SWIG.IIPJ.ipCreate();
                    if (oUserMeta.bGetIPJ(m_oIPJ))
                    {
                        // 2D extents are tried first; 3D extents are used only when no 2D extents
                        // exist, and then only their X and Y bounds are kept and Z is dropped.
                        bool bExtentsRetrieved = false;

                        if (oUserMeta.bGet2DExtents(m_oExtents))
                            bExtentsRetrieved = true;
                        else if (oUserMeta.bGet3DExtents(V3Extents))
                        {
                            // This is a horrible hack to convert a 3DVolume to GS_EXTENT, which the GeoBeans forces us to do
                            bExtentsRetrieved = true;
                            m_oExtents.dMaxX = V3Extents.dMaxX;
                            m_oExtents.dMaxY = V3Extents.dMaxY;
                            m_oExtents.dMinX = V3Extents.dMinX;
                            m_oExtents.dMinY = V3Extents.dMinY;
                        }

                        if (bExtentsRetrieved)
                        {
                            // A sidecar coordinate system counts only when it is not geographic; a
                            // geographic one, or one without extents, falls through to bInit below
                            // as if the sidecar were absent.
                            if (m_oIPJ.eSourceType() != Engine.Core.SWIG.IPJ_TYPE.GEO)
                            {
                                //make our coordinates the right way up
                                m_oIPJ.sFlattenOrientation(m_oExtents);

                                // Save normalized IPJ and extents to metadata
                                Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                                Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);

                                bCoordinateSystemExists = true;
                            }
                        }
                    }
                    // This handle is created whenever the sidecar opens, so it must be released
                    // here when it was not accepted, or bInit and the world fallback below would
                    // replace it and leak it.
                    if (!bCoordinateSystemExists)
                    {
                        // clean up
                        m_oIPJ.Destroy();
                        m_oIPJ = null;
                    }
                }

                // Reached when there is no sidecar, or its coordinate system or extents were
                // unusable.
                if(!bCoordinateSystemExists)
                {
                    // When bInit finds nothing the dataset is placed on WGS84 with whole-world
                    // extents (-180 to 180, -90 to 90), so every document still ends up with a
                    // coordinate system and extents.
                    if (!bInit())
                    {
                        // couldn't get extents or coordinate system
                        if (m_oIPJ != null)
                        {
                            // Releases any handle bInit may have left behind before the WGS84 one
                            // takes its place.
                            m_oIPJ.Destroy();
                            m_oIPJ = null;
                        }
                        m_oIPJ = Engine.Core.SWIG.IIPJ.ipCreate();
                        m_oIPJ.MakeWGS84();
                        m_oExtents.dMaxX = 180.0;
                        m_oExtents.dMaxY = 90.0;
                        m_oExtents.dMinX = -180.0;
                        m_oExtents.dMinY = -90.0;
                        Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                        Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                    }
                    else
                    { //we got a coordinate system

                        //make our coordinates the right way up
                        m_oIPJ.sFlattenOrientation(m_oExtents);

                        // Save IPJ and extents to metadata
                        Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                        // Both successful paths flatten the orientation before the extents are
                        // written, so the metadata always holds right-way-up extents; the world
                        // fallback skips this as it is already in that form.
                        Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                    }
                }

            }
            catch
            {
                // return our data to the garbage collection pool
                Dispose();

                // throw to the code sitting in our constructor
                throw;
            }
            finally // release our grip on the usermeta and reset the debug stack count
            {
                // The sidecar handle is needed only during construction and is released on both
                // success and failure.
                if (oUserMeta != null)
                {
                    oUserMeta.Destroy();
                    oUserMeta.Dispose();
                    oUserMeta = null;
                }
                Context.DebugUnstack(iStack);
            }       // finally
        }

        /// <summary>
        /// Document destructor.
        /// </summary>
        ~BaseDocument()
        {
            // Finalizer backstop; Dispose suppresses finalization, so this runs only when Dispose
            // was never called.
            Dispose();
        }

        /// <summary>
        /// Method to render a document type to a graphics context
        /// </summary>
        public void RenderDocumentTypeToBitmap(string strKey, IntPtr oGDIGraphics,
            int iBitmapWidth, int iBitmapHeight, Core.SWIG.IDapConnector.DatasetType type)
        {
            // A throwaway connector is built per render, keyed by the dataset type given, and
            // always destroyed afterwards.
            Core.SWIG.IDapConnector renderDAP = null;
            Core.SWIG.IRenderContext oRC = null;


            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oGDIGraphics");

            if (strKey == null)
                throw new ArgumentNullException("strKey");

            try
            {
                renderDAP = Core.SWIG.IDapConnector.ipCreate(Context.AP,
                    type,
                    m_strFileName, m_strQualifiers, null, null);

                oRC = Context.RenderContextFactory.ipGet();

                // Renders at scale 1.0 into the caller's GDI context using the extents and
                // coordinate system settled in the constructor.
                renderDAP.sInitializeRenderXPD(string.Empty, oGDIGraphics, oRC,
                    iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }       // try
            finally
            {
                // The render context is borrowed from a shared factory and must go back to it even
                // when rendering throws.
                if (oRC != null)
                    Context.RenderContextFactory.Release(oRC);

                if (renderDAP != null)
                    renderDAP.Destroy();

            }   // finally
        }

        /// <summary>
        /// Dispose method for the base document
        /// </summary>
        public override void Dispose()
        {
            // Base resources are released first, then the document handle; the handle is
            // nulled, so a second Dispose does not destroy it again.
            base.Dispose();

            if (m_oDOC != null)
                m_oDOC.Destroy();
            m_oDOC = null;

            System.GC.SuppressFinalize(this);
        }

        /// <param name="strKey">Not used</param>
        public override bool bSaveMeta(string strKey)
        {
            // Writes the in-memory metadata back through the document handle; a non-zero status
            // means failure.
            if (m_oDOC.sSetMETA(m_oMeta) == 0)
                return true;

            return false;
        }               // bSaveMeta()


        /// <param name="strKey">Not used</param>
        public override bool bHasCustomData(string strKey)
        {
            // Custom data exists only when the extension definition listed associated extensions
            // or directories, whether or not those files exist on disk.
            return m_oAssociatedExtensions.Count() > 0;
        }

        public override void GetCustomData(string strKey, Engine.Core.SWIG.IBF oBF)
        {
            // Used both to size the list (passed negated) and as the buffer length when each name
            // is read back.
            short len = 4096;

            Engine.Core.SWIG.IVV associatedFilesIVV = Engine.Core.SWIG.IVV.ipCreate((short)(-len), 0);

            try
            {
                int index = 0;

                // Associated entries missing from disk are skipped, so the serialized list can be
                // empty and its indices stay dense.
                foreach (string extension in m_oAssociatedExtensions)
                {
                    // ChangeExtension replaces only the last extension, e.g. 'a.b.shp' with 'dbf'
                    // gives 'a.b.dbf'.
                    string associatedFilePath = System.IO.Path.ChangeExtension(m_strFileName, extension);

                    if (!System.IO.File.Exists(associatedFilePath) && !System.IO.Directory.Exists(associatedFilePath))
                        continue;       //next...

                    // Only the bare file name is stored, not the folder, so the list stays valid
                    // when the files move together.
                    if (associatedFilesIVV.sSetE(index++, System.IO.Path.GetFileName(associatedFilePath)) != 0)
                        throw new ArgumentException("Error adding a filename to the list of associated files");

                    UTF8RefString retStr = new UTF8RefString(string.Empty, len);

                    // Each name is read back straight after writing, catching entries the native
                    // list truncated or altered.
                    associatedFilesIVV.sGetE(index - 1, ref retStr, len);   //validate string

                    if (retStr.m_strRef != System.IO.Path.GetFileName(associatedFilePath))
                        throw new ArgumentException(string.Format("Error validating filename in list of associated files: '{0}' stored, but '{1}' retrieved", associatedFilePath, retStr.m_strRef));
                }

                associatedFilesIVV.Serialize(oBF);
            }
            finally
            {
                // The list is destroyed in finally so it is released even when validation throws
                // partway through.
                if (associatedFilesIVV != null)
                {
                    associatedFilesIVV.Destroy();
                    associatedFilesIVV.Dispose();
                    associatedFilesIVV = null;
                }
            }
        }                       // GetCustomData()
    }

    /// <summary>
    /// Creates a geostring document
    /// </summary>
    public class Geostring : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public Geostring(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.Geostring,
            Core.SWIG.IDapConnector.DatasetType.geostring)
        { }

        /// <summary>
        /// Renders the geostring document to the graphics GDI context
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth,
            int iBitmapHeight)
        {
            RenderDocumentTypeToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight, Core.SWIG.IDapConnector.DatasetType.geostring);
        }       // RenderToBitmap()
    }

    /// <summary>
    /// Creates a VOXI document
    /// </summary>
    public class VOXI : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public VOXI(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.VOXI,
            Core.SWIG.IDapConnector.DatasetType.voxi)
        { }
    }


    /// <summary>
    /// Creates a 3DV document
    /// </summary>
    public class ThreeDV : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public ThreeDV(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.ThreeDV,
            Core.SWIG.IDapConnector.DatasetType.threedv)
        { }

        /// <summary>
        /// Renders the 3DV document to the graphics GDI context
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth,
            int iBitmapHeight)
        {
            RenderDocumentTypeToBitmap(strKey, oGDIGraphics, iBitmapWidth,
                iBitmapHeight, Core.SWIG.IDapConnector.DatasetType.threedv);
        }
    }

    /// <summary>
    /// Creates a document
    /// </summary>
    public class Document : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public Document(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.Document,
            Core.SWIG.IDapConnector.DatasetType.document)
        {
        }
    }

    /// <summary>
    /// Creates a GMSYS3D document
    /// </summary>
    public class GMSYS3D : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public GMSYS3D(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.GMSYS3D,
            Core.SWIG.IDapConnector.DatasetType.gmsys3d)
        {
        }
    }

    /// <summary>
    /// Creates a PDF document
    /// </summary>
    public class PDF : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public PDF(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.PDF,
            Core.SWIG.IDapConnector.DatasetType.pdf)
        { }

        /// <summary>
        /// Renders the PDF to the graphics context
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth,
            int iBitmapHeight)
        {
            RenderDocumentTypeToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight, Core.SWIG.IDapConnector.DatasetType.pdf);
        }
    }

    /// <summary>
    /// Creates a geosurface document
    /// </summary>
    public class Geosurface : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public Geosurface(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.Geosurface,
            Core.SWIG.IDapConnector.DatasetType.geosurface)
        { }

        /// <summary>
        /// Renders the geosurface document to the graphics context
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth,
            int iBitmapHeight)
        {
            RenderDocumentTypeToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight, Core.SWIG.IDapConnector.DatasetType.geosurface);
        }
    }

    /// <summary>
    /// Creates a GMSYS2D document
    /// </summary>
    public class GMSYS2D : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public GMSYS2D(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.GMSYS2D,
            Core.SWIG.IDapConnector.DatasetType.gmsys)
        {
        }
    }

    /// <summary>
    /// Creates a vector voxel document
    /// </summary>
    public class VectorVoxel : BaseDocument
    {
        /// <summary>
        /// This is the final mapFile that is passed back to the DapConnector
        /// </summary>
        /// <param name="strFileName">Document path and filename</param>
        /// <param name="strQualifiers">Document qualifier</param>
        /// <param name="oExtension">Created from the datasetsExtension.xml</param>
        public VectorVoxel(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, strQualifiers, oExtension, Extension.DatasetType.VectorVoxel,
            Core.SWIG.IDapConnector.DatasetType.vectorvoxel)
        { }

        /// <summary>
        /// Renders the VectorVoxel document to the graphics context
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth,
            int iBitmapHeight)
        {
            RenderDocumentTypeToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight, Core.SWIG.IDapConnector.DatasetType.vectorvoxel);
        }
    }
}
