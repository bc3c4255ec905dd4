using System;
using System.Drawing;
using Ixritra.Dap.Common;
using Ixritra.Dap.Library.FileMapping.FileTypeConnector;
using Ixritra.Dap.Library.MetaData;
using Ixritra.Dap.Library.Render;
using Ixritra.SWIG.Dapserver;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// This encapsulates a HyperMap dataset
    /// </summary>
    /// <seealso cref="Ixritra.SWIG.Geolib.IHMAP" />
    public class HyperMap : DatasetConnector
    {
        /// <summary>
        /// The HyperMap handle
        /// </summary>
        protected IHMAP m_oHMAP;

        /// <summary>
        /// This constructor allows for the hypermap file to be passed in
        /// </summary>
        /// <param name="strFileName">filename</param>
        /// <param name="strQualifiers">qualifiers</param>
        /// <param name="bRequireCoordinateSystemAndExtents">flag to state if the coordinate system or extents are required</param>
        public HyperMap(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, Extension.DatasetType.HyperMap, IDapConnector.DatasetType.DATASET_GXFILE_HMAP,
            strQualifiers)
        {
            // Every exit from the constructor, including a throw, pairs this with the DebugUnstack
            // call in the finally block.
            int iDebugStack = Context.iDebugStack();

            try
            {
                m_oHMAP = IHMAP.ipCreate(strFileName);
                if (m_oHMAP == null)
                {
                    throw new ApplicationException("Failed to open HyperMap");
                }

                m_oMeta = IMETA.ipCreate();
                if (m_oHMAP.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // A false result is accepted when extents are optional, which leaves m_oExtents
                // and m_oIPJ unset for rendering.
                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                    {
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                    }
                }
            }
            catch
            {
                // The constructor throws, so the caller never gets an instance. Native handles are
                // released here.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugStack);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~HyperMap()
        {
            // Dispose calls GC.SuppressFinalize, so this runs only when Dispose was never called.
            Dispose();
        }

        /// <summary>
        /// Call this to cleanup
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (m_oHMAP != null)
            {
                m_oHMAP.Destroy();
                m_oHMAP = null;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Renders the specified key with the projectview.
        /// </summary>
        /// <param name="strKey">A Map name or a Grid file name.</param>
        /// <param name="oGDIGraphics">A GDI Graphics object.</param>
        /// <param name="iBitmapWidth">Width of the bitmap.</param>
        /// <param name="iBitmapHeight">Height of the bitmap.</param>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IDapConnector oConnector = null;

            IRenderContext oRenderContext = null;

            if (oGDIGraphics == IntPtr.Zero)
            {
                throw new ArgumentNullException("oGDIGraphics");
            }

            if (strKey == null)
            {
                throw new ArgumentNullException("strKey");
            }

            try
            {
                // A hyper-map connector takes no configuration or colour data, so both are passed
                // as null.
                oConnector = IDapConnector.ipCreate(Context.AP,
                    IDapConnector.DatasetType.DATASET_GXFILE_HMAP, m_strFileName, m_strQualifiers, null,
                    null);

                // The render context is borrowed from a shared factory, so it goes back through
                // Release rather than Destroy.
                oRenderContext = Context.RenderContextFactory.ipGet();

                // Hyper-maps are drawn through sInitializeRenderXPD, which needs a render context,
                // rather than through sRenderGRAPH.
                oConnector.sInitializeRenderXPD(oConnector, string.Empty, oGDIGraphics, oRenderContext, iBitmapWidth,
                    iBitmapHeight, m_oExtents, m_oIPJ, 1);
            }
            finally
            {
                if (oRenderContext != null)
                {
                    Context.RenderContextFactory.Release(oRenderContext);
                }
                if (oConnector != null)
                {
                    oConnector.Destroy();
                }
            }
        }

        /// <summary>
        /// Saves metadata to dataset, db, or dariling
        /// </summary>
        /// <param name="strKey">key string - used if parameter is a database/darling which holds multiple datasets - otherwise can use provided example</param>
        /// <returns>
        ///   <c>true</c> if successful; otherwise <c>false</c>.
        /// </returns>
        public override bool bSaveMeta(string strKey)
        {
            bool bRetVal = false;

            IIPJ oIPJ = null;

            try
            {
                // The status of sSetIPJ is ignored; only the metadata write decides the result.
                if (Util.bGetCoordinateSystem(m_oMeta, out oIPJ))
                {
                    m_oHMAP.sSetIPJ(oIPJ);
                }

                if (m_oHMAP.sSetMETA(m_oMeta) == 0)
                {
                    bRetVal = true;
                }
            }
            catch
            {
            }
            finally
            {
                if (oIPJ != null)
                {
                    oIPJ.Destroy();
                }
            }

            return bRetVal;
        }
    }
}
