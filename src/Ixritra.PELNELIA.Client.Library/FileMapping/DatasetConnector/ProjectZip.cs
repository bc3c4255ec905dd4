using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;
using Ixritra.PELNELIA.Core.SWIG;
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Zipped project. Metadata comes from the zip, while the coordinate system, extents and
    /// preview come from a TIF with the same base name.
    /// </summary>
    public class ProjectZip : DatasetConnector
    {
        #region Constructor

        public ProjectZip( String strFileName )
            : base(strFileName, Extension.DatasetType.ProjectZip, IDapConnector.DatasetType.ProjectZip, "COMPRESSED")
        {
            int iDebugLevel = Context.iDebugStack();
            try
            {
                // Create handle.
                m_oDOC = IDOCU.ipCreate();
                if (m_oDOC == null)
                {
                    throw new ApplicationException("Error creating document handle");
                }
                // The zip is opened with its file name passed as both source and target.
                if (m_oDOC.sSetFileMeta("zip", strFileName, strFileName) != 0)
                {
                    throw new ApplicationException("Error opening document");
                }

                // Extract meta data into memory.
                m_oMeta = IMETA.ipCreate();
                if (m_oDOC.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                if (!Util.bSetExtension(m_oMeta, "zip"))
                {
                    throw new ApplicationException("Error updating project zip extension");
                }

                // Create a handle for the picture archive.
                m_strPictureFilename = Path.ChangeExtension(m_strFileName, "tif");
                // The TIF must exist and carry a coordinate system, because the picture connector
                // is created with that requirement.
                m_oPicture = new Picture(m_strPictureFilename, "TIF", true, false);

                // Obtain picture coordinate system
                m_oIPJ = IIPJ.ipCreate();
                m_oIPJ.sCopy(m_oPicture.oCoordinateSystem(String.Empty));

                // Obtain picture extents.
                m_oExtents = m_oPicture.oExtents(String.Empty);

                if (!Util.bSetCoordinateSystem(m_oMeta, m_oIPJ))
                {
                    throw new ApplicationException("Error updating project zip coordinate system");
                }

                if (!Util.bSetExtents(m_oMeta, m_oExtents))
                {
                    throw new ApplicationException("Error updating project zip extents");
                }

                // Update the meta-data
                bSaveMeta(String.Empty);
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugLevel);
            }
        }

        ~ProjectZip()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();

            if (m_oDOC != null)
            {
                m_oDOC.Destroy();
                m_oDOC = null;
            }

            // If we used the tif as our picture, it would have been disposed here.
            if (m_oPicture != null)
            {
                m_oPicture.Dispose();
            }

            // Runs after the picture is disposed. Failures to delete are ignored so Dispose itself
            // never throws.
            DeleteExtraTifFiles();

            GC.SuppressFinalize(this);
        }

        // The picture connector generates temporary side files that it does not
        // remove on dispose, so clean them up here.
        private void DeleteExtraTifFiles()
        {
            string xmlFile = m_strPictureFilename + ".xml";
            string giFile = m_strPictureFilename + ".gi";
            try { if (File.Exists(xmlFile)) File.Delete(xmlFile); } catch { }
            try { if (File.Exists(giFile)) File.Delete(giFile); } catch { }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Save meta data for this dataset.
        /// </summary>
        /// <param name="strKey">Ignored for project zip.</param>
        /// <returns>Affirmation of success of saving meta data.</returns>
        public override bool bSaveMeta(String strKey)
        {
            return m_oDOC.sSetMETA(m_oMeta) == 0;
        }

        /// <summary>
        /// Render a dataset to a graphics object.
        /// </summary>
        /// <param name="strKey">The key.  The format depends on the specific type off dap connector.  NULL if not applicable.</param>
        /// <param name="oGDIGraphics">The graphics object.  This is really a generic pointer.  Cast to a System.Drawing.Graphics.</param>
        /// <param name="iBitmapWidth">The pixel width of the desired graphics object.</param>
        /// <param name="iBitmapHeight">The pixel height of the desired graphics object.</param>
        public override void RenderToBitmap(String strKey, IntPtr oGDIGraphics, Int32 iBitmapWidth, Int32 iBitmapHeight)
        {
            m_oPicture.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }
        #endregion

        #region Protected Members
        protected IDOCU m_oDOC = null;
        protected Picture m_oPicture = null;
        protected IEnumerable<String> m_oAssociatedExtensions = null;
        protected String m_strPictureFilename = null;
        #endregion
    }
}
