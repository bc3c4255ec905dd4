using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Creates a GIS document
    /// </summary>
    public class GIS : DatasetConnector
    {
        /// <summary>
        /// GIS document handle
        /// </summary>
        protected Engine.Map.SWIG.IGIS m_oGIS;

        public GIS(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, Extension.DatasetType.GIS,
            Core.SWIG.IDapConnector.DatasetType.gis, strQualifiers)
        {
            int iStack = Context.iDebugStack();


            try
            {
                // Only .tab, .mif and .shp are accepted; any other extension throws before a
                // native handle is created.
                GIS_TYPE GIStype = GIS_TYPE.SHAPE;

                if (string.Compare(System.IO.Path.GetExtension(strFileName), ".tab", true) == 0)
                {
                    GIStype = GIS_TYPE.MAPINFO;
                }
                else if (string.Compare(System.IO.Path.GetExtension(strFileName), ".mif", true) == 0)
                {
                    GIStype = GIS_TYPE.MAPINFO;
                }
                else if (string.Compare(System.IO.Path.GetExtension(strFileName), ".shp", true) == 0)
                {
                    // A shapefile is refused unless its .dbf and .shx companions sit beside it, so
                    // the native open never sees an incomplete set.
                    string strAssociatedFilePath = System.IO.Path.ChangeExtension(strFileName, ".dbf");

                    if (!System.IO.File.Exists(strAssociatedFilePath))
                        throw new ApplicationException("Missing associated file " + strAssociatedFilePath);

                    strAssociatedFilePath = System.IO.Path.ChangeExtension(strFileName, ".shx");

                    if (!System.IO.File.Exists(strAssociatedFilePath))
                        throw new ApplicationException("Missing associated file " + strAssociatedFilePath);

                    GIStype = GIS_TYPE.SHAPE;
                }
                else
                    throw new ApplicationException("Unknown file extension");

                // Create a GIS handle
                m_oGIS = Engine.Map.SWIG.IGIS.ipCreate(strFileName, string.Empty, GIStype);

                if (m_oGIS == null)
                    throw new ApplicationException("Error creating GIS handle");

                // get the metadata from the GIS
                m_oMeta = Engine.Core.SWIG.IMETA.ipCreate();

                if (m_oGIS.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                // Missing coordinate system or extents are fatal only when the caller asks for
                // them; otherwise the connector is built without them.
                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                }
            }
            catch
            {
                // On any failure, native handles made so far are released before the exception
                // reaches the caller.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iStack);
            }       // finally
        }

        /// <summary>
        /// Constructor for GIS that applies a metfile to an existing GIS filename to create a new filetype (shape <-> MapInfo).
        /// GIS inside our zipfile should have the same name as the zip, with either or no extension
        /// </summary>
        /// <param name="strFileName">Name of the input GIS file</param>
        /// <param name="strQualifiers">Document qualifiers</param>
        /// <param name="oMeta">Metadata file</param>
        public GIS(string strFileName, string strQualifiers, Engine.Core.SWIG.IMETA oMeta)
            : base(strFileName, Extension.DatasetType.GIS,
            Core.SWIG.IDapConnector.DatasetType.gis, strQualifiers)
        {
            int iStack = Context.iDebugStack();
            Engine.Core.SWIG.IMETA oOriginalMETA = null;

            try
            {
                GIS_TYPE GIStype = GIS_TYPE.SHAPE;

                // Here only .tab selects MapInfo; every other extension, .mif included, is opened
                // as a shapefile, with no companion-file checks.
                if (string.Compare(System.IO.Path.GetExtension(strFileName), ".tab", true) == 0)
                {
                    GIStype = GIS_TYPE.MAPINFO;
                }

                // Create a GIS handle
                m_oGIS = Engine.Map.SWIG.IGIS.ipCreate(strFileName, string.Empty, GIStype);

                if (m_oGIS == null)
                    throw new ApplicationException("Error creating GIS handle");

                // Retrieve the metadata from this GIS
                oOriginalMETA = Engine.Core.SWIG.IMETA.ipCreate();
                if (m_oGIS.sGetMETA(oOriginalMETA) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                // Merge the two sets of metadata; our new set supersedes
                m_oMeta = Engine.Core.SWIG.IMETA.ipCreate();
                if (m_oMeta.sCopy(oMeta) != 0)
                    throw new ApplicationException("Error copying metadata");
                if (m_oMeta.sMerge(oOriginalMETA) != 0)
                    throw new ApplicationException("Error merging metadata");

                // Set the merged metadata back onto the GIS
                if (m_oGIS.sSetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error setting metadata");

                if (!bInit())
                {
                    // Unlike the other constructor, this overload always fails when no coordinate
                    // system or extents are found.
                    throw new ApplicationException("");
                }
            }
            catch
            {
                // return our data to the garbage collection pool
                Dispose();

                // throw to the code sitting in our constructor
                throw;
            }
            finally
            {
                // release the original metadata

                if (oOriginalMETA != null)
                    oOriginalMETA.Destroy();

                Context.DebugUnstack(iStack);
            }       // finally
        }               // constructor overload with MetaData param

        /// <summary>
        /// GIS Destructor that destroys and disposes of the GIS handle m_oGIS.
        /// </summary>
        ~GIS()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose of the GIS handle.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            // The GIS handle is destroyed and nulled, so a second Dispose does not destroy it
            // again.
            if (m_oGIS != null)
                m_oGIS.Destroy();
            m_oGIS = null;

            System.GC.SuppressFinalize(this);
        }       // Dispose()

        public override void RenderToBitmap(
            string strKey,
            IntPtr oGDIGraphics,
            int iBitmapWidth,
            int iBitmapHeight)
        {
            Core.SWIG.IDapConnector renderDAP = null;
            Core.SWIG.IRenderContext oRC = null;

            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oGDIGraphics");

            if (strKey == null)
                throw new ArgumentNullException("strKey");

            try
            {
                // A throwaway gis connector is made per render and always destroyed in finally,
                // with the render context returned to its factory.
                renderDAP = Core.SWIG.IDapConnector.ipCreate(Context.AP,
                    Core.SWIG.IDapConnector.DatasetType.gis,
                                                     m_strFileName, m_strQualifiers, null, null);

                oRC = Context.RenderContextFactory.ipGet();

                renderDAP.sInitializeRenderXPD(string.Empty, oGDIGraphics, oRC,
                    iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }       // try
            finally
            {
                if (oRC != null)
                    Context.RenderContextFactory.Release(oRC);

                if (renderDAP != null)
                    renderDAP.Destroy();
            }   // finally
        }       // RenderToBitmap()

        /// <param name="strKey">Not Used</param>
        public override bool bSaveMeta(string strKey)
        {
            if (m_oGIS.sSetMETA(m_oMeta) == 0)
                return true;

            return false;
        }       // bSaveMeta();

        public override bool HasRedirectImage(string strKey)
        {
            // Always true, so callers always try ProduceRedirectImage for GIS layers.
            return true;        // non resourceset wide metadata identifies how to show the GIS
        }

        public override bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            fileName = string.Empty;
            qualifiers = string.Empty;
            // Placeholder values the out parameters must carry when no image is produced and false
            // is returned.
            fileType = Extension.DatasetType.Document;      // shut up complier
            CreateRedirectImage redirectImg = new CreateRedirectImage(m_strFileName, m_oGIS);

            // Outputs are replaced only when the image is created; otherwise the empty strings and
            // Document type remain.
            if (redirectImg.CreateImage())
            {
                fileName = redirectImg.RedirectFilename;
                qualifiers = redirectImg.Qualifier;
                fileType = redirectImg.DatasetType;
                return true;
            }

            return false;
        }
    }
}
