/*
 * Opens a vector GIS file (MapInfo TAB or MIF, or ESRI shapefile) through IGIS and gets its
 * metadata, coordinate system and extents for the connector. The first constructor chooses the
 * reader from the file extension and checks that a shapefile's companion files exist. The second
 * constructor merges metadata supplied by the caller with the file's own and writes the result
 * back into the file. Rendering goes through a separate IDapConnector opened on the same file, and
 * redirect images come from CreateRedirectImage using the open GIS handle.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class GIS : DatasetConnector
    {
        /// <summary>
        /// Native GIS handle created by either constructor; bSaveMeta and ProduceRedirectImage use
        /// it, and Dispose destroys it.
        /// </summary>
        protected IGIS              m_oGIS;

        public GIS(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, Extension.DatasetType.GIS, IDapConnector.DatasetType.GIS, strQualifiers)
        {
            int h = Context.iDebugStack();
            try
            {
                // Extensions are compared without regard to case; ".tab" and ".mif" both use
                // GIS_TAB, ".shp" uses GIS_SHP, and any other extension throws.
                GIS_TYPE eType = GIS_TYPE.GIS_SHP;
                if (string.Compare(System.IO.Path.GetExtension(strFileName), ".tab", true) == 0)
                    eType = GIS_TYPE.GIS_TAB;
                else if (string.Compare(System.IO.Path.GetExtension(strFileName), ".mif", true) == 0)
                    eType = GIS_TYPE.GIS_TAB;
                else if (string.Compare(System.IO.Path.GetExtension(strFileName), ".shp", true) == 0)
                {
                    // A shapefile is refused unless its ".dbf" and ".shx" files, with the same
                    // base name, are in the same folder.
                    string dbf = System.IO.Path.ChangeExtension(strFileName, ".dbf");
                    if (!System.IO.File.Exists(dbf))
                        throw new ApplicationException("Missing associated file " + dbf);
                    dbf = System.IO.Path.ChangeExtension(strFileName, ".shx");
                    if (!System.IO.File.Exists(dbf))
                        throw new ApplicationException("Missing associated file " + dbf);
                }
                else
                    throw new ApplicationException("Unknown file extension");

                m_oGIS = IGIS.ipCreate(strFileName, string.Empty, eType);
                if (m_oGIS == null)
                    throw new ApplicationException("Error creating GIS handle");

                m_oMeta = IMETA.ipCreate();
                if (m_oGIS.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                // bInit establishes the coordinate system and extents; failing it is fatal only
                // when the caller requires them.
                if (!bInit())
                {
                    // file doesn't have extents and projection information

                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                }

            }
            catch 
            { 
                // Releases the GIS handle and base resources before rethrowing, so a failed
                // constructor leaves nothing open.
                Dispose(); 
                throw;
            }
            finally
            {
                Context.DebugUnstack(h);
            }
        }

        public GIS(string strFileName, string strQualifiers, IMETA oMeta)
            : base(strFileName, Extension.DatasetType.GIS, IDapConnector.DatasetType.GIS, strQualifiers)
        {
            int h = Context.iDebugStack();
            IMETA oMetaNew = null;
            try
            {
                // Only ".tab" is told apart here; every other extension is opened as a shapefile,
                // without the companion-file check.
                GIS_TYPE eType = GIS_TYPE.GIS_SHP;
                if (string.Compare(System.IO.Path.GetExtension(strFileName), ".tab", true) == 0)
                    eType = GIS_TYPE.GIS_TAB;

                m_oGIS = IGIS.ipCreate(strFileName, string.Empty, eType);
                if (m_oGIS == null)
                    throw new ApplicationException("Error creating GIS handle");

                oMetaNew = IMETA.ipCreate();
                if (m_oGIS.sGetMETA(oMetaNew) != 0)
                    throw new ApplicationException("Error retrieving metadata");
 
                // Combine the new meta with what we are already working with
                m_oMeta = IMETA.ipCreate();

                // The caller's meta is copied first and the file's meta merged into that copy; the
                // caller keeps ownership of oMeta.
                if (m_oMeta.sCopy(oMeta) != 0)
                    throw new ApplicationException("Error copying metadata");
                if (m_oMeta.sMerge(oMetaNew) != 0)
                    throw new ApplicationException("Error merging metadata");

                //write combined meta to shapefile
                if (m_oGIS.sSetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error setting metadata");

                // The combined meta is already saved to the file before this check, so it stays
                // written even when initialization fails.
                if (!bInit())
                    throw new ApplicationException("");
            }
            catch 
            { 
                Dispose(); 
                throw;
            }
            finally
            {
                // The file's own meta is only needed for the merge and is destroyed on every path.
                if (oMetaNew != null)
                    oMetaNew.Destroy();
                Context.DebugUnstack(h);
            }
        }

        ~GIS()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();

            if (m_oGIS != null)
                m_oGIS.Destroy();
            m_oGIS = null;

            GC.SuppressFinalize(this);
        }

        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IDapConnector oConnector = null;
            IRenderContext oRC = null;

            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oGDIGraphics");
            if (strKey == null)
                throw new ArgumentNullException("strKey");

            try
            {
                // A separate connector is opened on the same file and qualifiers for each render,
                // and it uses this object's extents and coordinate system.
                oConnector = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.GIS, m_strFileName, m_strQualifiers, null, null);
                oRC = Context.RenderContextFactory.ipGet();

                oConnector.sInitializeRenderXPD(oConnector, string.Empty, oGDIGraphics, oRC, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }
            finally
            {
                // The render context is returned to the factory and the connector destroyed even
                // when rendering throws.
                if (oRC != null)
                    Context.RenderContextFactory.Release(oRC);
                if (oConnector != null)
                    oConnector.Destroy();
            }
        }

        /// <summary>
        /// Save meta in GIS database
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            if( m_oGIS.sSetMETA(m_oMeta) == 0 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// There is a custom redirect image for GIS
        /// </summary>
        public override bool HasRedirectImage(string strKey)
        {
            // Every GIS dataset reports a redirect image, whatever the key.
            return true;
        }

        /// <summary>
        /// Redirect image for GIS
        /// </summary>
        public override bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            // The outputs default to empty strings and the Document type, so a failed image build
            // returns false with those values.
            fileName = string.Empty;
            qualifiers = string.Empty;
            fileType = Extension.DatasetType.Document;
            CreateRedirectImage Image = new CreateRedirectImage(m_strFileName, m_oGIS);
            if (Image.CreateImage())
            {
                fileName = Image.RedirectFilename;
                qualifiers = Image.Qualifier;
                fileType = Image.DatasetType;

                return true;
            }

            return false;
        }
    }
}
