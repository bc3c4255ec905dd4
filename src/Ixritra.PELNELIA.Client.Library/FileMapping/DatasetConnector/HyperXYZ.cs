/*
 * Connects a HyperXYZ dataset to the dataset connector through a native IHXYZ handle, taken either
 * from an already-opened handle or by opening a file. The handle supplies metadata at construction
 * and receives the edited metadata in bSaveMeta. Rendering builds a separate connector from the
 * file name on each call. Dispose destroys the handle in every case, including a handle the caller
 * passed in.
 */
using System;
using System.Drawing;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.Engine.Core; using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map; using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    public class HyperXYZ : DatasetConnector
    {
        #region Constructors and Destructors

        /// <summary>
        /// The connector takes ownership of oHXYZ: Dispose destroys it, including when this
        /// constructor fails, so the caller must not destroy it afterwards. On this path the
        /// coordinate system and extents are always required.
        /// </summary>
        public HyperXYZ(IHXYZ oHXYZ, string strFileName, string strQualifiers)
            : base(strFileName, FileMapping.Extension.DatasetType.HyperXYZ, IDapConnector.DatasetType.HyperXYZ, strQualifiers)
        {
            int iDS = Context.iDebugStack();
            try
            {
                m_oHXYZ = oHXYZ;
                m_oMeta = IMETA.ipCreate();
                if (m_oHXYZ.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                if (!bInit())
                    throw new ApplicationException("Error unable to retrieve coordinate system or extents");
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDS);
            }
        }

        /// <summary>
        /// Opens the file itself; missing coordinate system or extents fail construction only when
        /// bRequireCoordinateSystemAndExtents is true.
        /// </summary>
        public HyperXYZ(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, FileMapping.Extension.DatasetType.HyperXYZ, IDapConnector.DatasetType.HyperXYZ, strQualifiers)
        {
            int iDS = Context.iDebugStack();
            try
            {
                m_oHXYZ = IHXYZ.ipOpen(strFileName);
                if (m_oHXYZ == null)
                    throw new ApplicationException("Failed to open HyperXYZ");

                m_oMeta = IMETA.ipCreate();
                if (m_oHXYZ.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                    
                    // Normally this isn't an error
                }
            }
            catch
            {
                // Releases the handle opened above before rethrowing, because the caller never
                // receives the object.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDS);
            }
        }

        ~HyperXYZ()
        {
            Dispose(); // in destructor
        }
        #endregion

        #region Methods

        /// <summary>
        /// Native handles are destroyed and nulled, and the finaliser is suppressed, so a second
        /// call destroys nothing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_oHXYZ != null)
                m_oHXYZ.Destroy();
            m_oHXYZ = null;
            if (m_oRenderMVIEW != null)
                m_oRenderMVIEW.Destroy();
            m_oRenderMVIEW = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unlike the grid connectors, no configuration object is passed; the connector is created
        /// and destroyed within the call.
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IDapConnector iDAP = null;

            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oBitmap");
            if (strKey == null)
                throw new ArgumentNullException("strKey");
            try
            {
                iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.HyperXYZ, m_strFileName, m_strQualifiers, null, null);
                iDAP.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }
            finally
            {
                if (iDAP != null)
                    iDAP.Destroy();
            }
        }
        
        /// <summary>
        /// The coordinate system is applied only if the metadata holds one, and its status is
        /// ignored. True means sSetMETA returned 0; any exception gives false.
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            var bRtn = false;
            IIPJ iIPJ = null;

            try
            {
                if (Util.bGetCoordinateSystem(m_oMeta, out iIPJ))
                    m_oHXYZ.sSetIPJ(iIPJ);
                if (m_oHXYZ.sSetMETA(m_oMeta) == 0)
                    bRtn = true;
            }
            catch
            {
            }
            finally
            {
                if (iIPJ != null)
                    iIPJ.Destroy();
            }
            return bRtn;
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Owned native handle, destroyed and nulled in Dispose.
        /// </summary>
        protected IHXYZ m_oHXYZ;
        protected IMView m_oRenderMVIEW;
        protected Graphics m_oGraphics;
        protected Bitmap m_oBitmap;
        protected Brush m_oBrush;
        protected int m_iBitmapWidth;
        protected int m_iBitmapHeight;
        
        protected double m_dMinX;
        protected double m_dMinY;
        protected double m_dMaxX;
        protected double m_dMaxY;
        
        #endregion

    }
}
