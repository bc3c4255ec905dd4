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
    /// This encapsulates a HyperXYZ dataset
    /// </summary>
    /// <seealso cref="Ixritra.SWIG.Geolib.IHXYZ" />
    public class HyperXYZ : DatasetConnector
    {
        /// <summary>
        /// The xyz handle
        /// </summary>
        protected IHXYZ m_oHXYZ;

        /// <summary>
        /// The render mview handle
        /// </summary>
        protected IMView m_oRenderMVIEW;

        /// <summary>
        /// The graphics handle
        /// </summary>
        protected Graphics m_oGraphics;

        /// <summary>
        /// The bitmap handle
        /// </summary>
        protected Bitmap m_oBitmap;

        /// <summary>
        /// The brush handle
        /// </summary>
        protected Brush m_oBrush;

        /// <summary>
        /// The bitmap width
        /// </summary>
        protected int m_iBitmapWidth;

        /// <summary>
        /// The bitmap height
        /// </summary>
        protected int m_iBitmapHeight;

        /// <summary>
        /// The minimum x value
        /// </summary>
        protected double m_dMinX;

        /// <summary>
        /// The minimum y value
        /// </summary>
        protected double m_dMinY;

        /// <summary>
        /// The maximum x value
        /// </summary>
        protected double m_dMaxX;

        /// <summary>
        /// The maximum y value
        /// </summary>
        protected double m_dMaxY;
        
        /// <summary>
        /// This constructor allows for the hyperXYZ file to be passed in
        /// </summary>
        /// <param name="oHXYZ">HyperXYZ</param>
        /// <param name="strFileName">filename</param>
        /// <param name="strQualifiers">qualifiers</param>
        public HyperXYZ(IHXYZ oHXYZ, string strFileName, string strQualifiers)
            : base(strFileName, Extension.DatasetType.HyperXYZ, IDapConnector.DatasetType.DATASET_GXFILE_HXYZ,
            strQualifiers)
        {
            // Every exit from the constructor, including a throw, pairs this with the DebugUnstack
            // call in the finally block.
            int iDebugStack = Context.iDebugStack();

            try
            {
                // The passed handle becomes owned by this instance and is destroyed by Dispose,
                // including when this constructor fails.
                m_oHXYZ = oHXYZ;

                m_oMeta = IMETA.ipCreate();
                if (m_oHXYZ.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // Missing extents are always fatal with an injected handle.
                if (!bInit())
                {
                    throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                }
            }
            catch
            {
                // Dispose also destroys the injected handle, so the caller must not reuse it after
                // a throw.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugStack);
            }
        }

        /// <summary>
        /// This constructor allows for the hyperXYZ file to be passed in
        /// </summary>
        /// <param name="strFileName">filename</param>
        /// <param name="strQualifiers">qualifiers</param>
        /// <param name="bRequireCoordinateSystemAndExtents">flag to state if the coordinate system or extents are required</param>
        public HyperXYZ(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, Extension.DatasetType.HyperXYZ, IDapConnector.DatasetType.DATASET_GXFILE_HXYZ,
            strQualifiers)
        {
            int iDebugStack = Context.iDebugStack();

            try
            {
                // A null return means the file could not be opened.
                m_oHXYZ = IHXYZ.ipOpen(strFileName);
                if (m_oHXYZ == null)
                {
                    throw new ApplicationException("Failed to open HyperXYZ");
                }

                m_oMeta = IMETA.ipCreate();
                if (m_oHXYZ.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // A false result is accepted when extents are optional.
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
        ~HyperXYZ()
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

            if (m_oHXYZ != null)
            {
                m_oHXYZ.Destroy();
                m_oHXYZ = null;
            }

            // m_oRenderMVIEW is released here if it was set.
            if (m_oRenderMVIEW != null)
            {
                m_oRenderMVIEW.Destroy();
                m_oRenderMVIEW = null;
            }

            // This stops the finalizer from destroying the native handles a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Renders the current project file view to the specified Bitmap with the selected source.
        /// </summary>
        /// <param name="strKey">A map name or a Grid file name</param>
        /// <param name="oGDIGraphics">A graphics object</param>
        /// <param name="iBitmapWidth">Width of the bitmap.</param>
        /// <param name="iBitmapHeight">Height of the bitmap.</param>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IDapConnector oConnector = null;
            
            if (oGDIGraphics == IntPtr.Zero)
            {
                // The exception names "oBitmap" although the checked argument is oGDIGraphics.
                throw new ArgumentNullException("oBitmap");
            }

            if (strKey == null)
            {
                throw new ArgumentNullException("strKey");
            }

            try
            {
                // A hyper-XYZ connector takes no configuration or colour data, so both are passed
                // as null.
                oConnector = IDapConnector.ipCreate(Context.AP,
                    IDapConnector.DatasetType.DATASET_GXFILE_HXYZ, m_strFileName, m_strQualifiers, null,
                    null);
                oConnector.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
            }
            finally
            {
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
                    m_oHXYZ.sSetIPJ(oIPJ);
                }

                if (m_oHXYZ.sSetMETA(m_oMeta) == 0)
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
