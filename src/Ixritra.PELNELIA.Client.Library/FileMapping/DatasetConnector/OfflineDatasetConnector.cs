/*
 * Wraps an offline dataset around a Picture connector opened on the same file with the "TIF"
 * qualifier, copying that picture's metadata into its own IMETA. Rendering goes to the picture
 * connector. Construction either fully succeeds or disposes everything and rethrows, and Dispose
 * releases the base state before the picture connector.
 */
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using System;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Offline dataset shown through a Picture connector opened with the "TIF" qualifier, whose
    /// metadata it copies.
    /// </summary>
    public class OfflineDatasetConnector : DatasetConnector
    {
        #region Constructor

        public OfflineDatasetConnector(String strFileName, String strQualifiers, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion)
            : base(strFileName, Extension.DatasetType.IxritraOffline, IDapConnector.DatasetType.IxritraOffline, strQualifiers)
        {
            // The debug level is saved so the finally block restores it whether construction
            // succeeds or throws.
            int iDebugLevel = Context.iDebugStack();
            try
            {
                m_oPicConnector = new Picture(strFileName, "TIF", bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);

                // Extract picture meta data 
                m_oMeta = IMETA.ipCreate();
                // Copied so this connector owns its own metadata, independent of the picture's.
                m_oMeta.sCopy(m_oPicConnector.oMeta(""));

                if (!bInit())
                    throw new ApplicationException("Failed to initialize offline dataset connector");
            }
            catch
            {
                // This can run while m_oPicConnector is still null, if the Picture constructor
                // threw. Dispose also suppresses finalization, so the finalizer will not dispose
                // again.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugLevel);
            }
        }

        ~OfflineDatasetConnector()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();

            // Null when construction failed before the Picture connector was assigned.
            if (m_oPicConnector != null)
            {
                m_oPicConnector.Dispose();
            }

            GC.SuppressFinalize(this);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Answers false for every key without consulting the picture connector.
        /// </summary>
        public override bool bHasCustomData(String strKey)
        {
            return false;
        }

        public override void RenderToBitmap(String strKey, IntPtr oGDIGraphics, Int32 iBitmapWidth, Int32 iBitmapHeight)
        {
            m_oPicConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }
        #endregion

        #region Members

        private Picture m_oPicConnector;
        #endregion
    }
}
