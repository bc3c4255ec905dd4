/*
 * Connects a HyperMap file to the dataset connector through a native IHMAP handle. The handle
 * supplies metadata at construction and receives the edited metadata in bSaveMeta. There is no
 * picture or custom-data handling. Each render borrows a render context from the shared factory
 * and returns it afterwards.
 */
using System;
using Ixritra.PELNELIA.Core.SWIG;
 using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map; using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    public class HyperMap : DatasetConnector
    {
        #region Constructors and Destructors

        /// <summary>
        /// Missing coordinate system or extents are fatal only when
        /// bRequireCoordinateSystemAndExtents is true; no section handling is done here.
        /// </summary>
        public HyperMap(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, FileMapping.Extension.DatasetType.HyperMap, IDapConnector.DatasetType.HyperMap, strQualifiers)
        {
            int iDS = Context.iDebugStack();
            try
            {
                m_oHMAP = IHMAP.ipCreate(strFileName);
                if (m_oHMAP == null)
                    throw new ApplicationException("Failed to open HyperMap");

                m_oMeta = IMETA.ipCreate();
                if (m_oHMAP.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");

                    // Normally this is never an error ...
                }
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

        ~HyperMap()
        {
            Dispose(); // in destructor
        }

        #endregion

        #region Methods

        /// <summary>
        /// The handle is destroyed and nulled, so a repeat call, or the finaliser's call, destroys
        /// nothing further.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_oHMAP != null)
                m_oHMAP.Destroy();
            m_oHMAP = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Obtains a new connector and a render context from Context.RenderContextFactory for each
        /// call. The context is released back to the factory before the connector is destroyed,
        /// whether or not rendering throws.
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IDapConnector iDAP = null;
            IRenderContext iRender = null;

            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oGDIGraphics");
            if (strKey == null)
                throw new ArgumentNullException("strKey");
            try
            {
                iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.HyperMap, m_strFileName, m_strQualifiers, null, null);
                iRender = Context.RenderContextFactory.ipGet();
                iDAP.sInitializeRenderXPD(string.Empty, oGDIGraphics, iRender, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }
            finally
            {
                if (iRender != null)
                    Context.RenderContextFactory.Release(iRender);
                if (iDAP != null)
                    iDAP.Destroy();
            }
        }

        /// <summary>
        /// The coordinate system is applied only if the metadata holds one, and its status is
        /// ignored. The result is true only when sSetMETA returns 0; any exception gives false.
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            var bRtn = false;
            IIPJ iIPJ = null;

            try
            {
                if (Util.bGetCoordinateSystem(m_oMeta, out iIPJ))
                    m_oHMAP.sSetIPJ(iIPJ);
                if (m_oHMAP.sSetMETA(m_oMeta) == 0)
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

        protected IHMAP m_oHMAP;

        #endregion

    }
}
