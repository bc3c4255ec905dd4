/*
 * Presents a project zip as one compressed dataset. The constructor opens the zip through a native
 * document handle and reads its metadata, then takes the coordinate system and extents from a TIF
 * with the same base name beside the zip and writes the updated metadata back. Rendering is
 * delegated to that TIF. Dispose releases the handle and the picture and removes the .xml and .gi
 * side files next to the TIF.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixritra.DAP;
using Ixritra.DAP.FileMapping;
using Ixritra.DAP.FileMapping.DatasetConnector;

using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class ProjectZip : DatasetConnector
    {
        protected Ixritra.SWIG.Geolib.IDOCU m_oDOC;
        protected Picture m_oPicture;
        protected IEnumerable<string> m_oAssociatedExtensions;
        protected string m_strPictureFilename;

        public ProjectZip(string strFileName)
            : base(strFileName, Extension.DatasetType.ProjectZip, IDapConnector.DatasetType.COMPRESSED, "COMPRESSED")
        {
            int iFrame = Context.iDebugStack();
            IUserMeta ipMeta = null;
            
            try
            {
                m_oDOC = IDOCU.ipCreate();
                if (m_oDOC == null) { throw new System.ApplicationException("Error creating document handle"); }

                // A nonzero status from the native call means the zip could not be attached to the
                // document handle.
                if (m_oDOC.sSetFileMeta("zip", strFileName, strFileName) != 0) { throw new System.ApplicationException("Error opening document"); }

                m_oMeta = IMETA.ipCreate();
                if (m_oDOC.sGetMETA(m_oMeta) != 0) { throw new System.ApplicationException("Error retrieving metadata"); }

                if (!Ixritra.Dap.Library.MetaData.Util.bSetExtension(m_oMeta, "zip")) { throw new System.ApplicationException("Error updating project zip extension"); }

                // The picture is expected beside the zip, e.g. site.zip gives site.tif.
                m_strPictureFilename = Path.ChangeExtension(m_strFileName, "tif");
                m_oPicture = new Picture(m_strPictureFilename, "TIF", true, false);

                m_oIPJ = IIPJ.ipCreate();
                m_oIPJ.sCopy(m_oPicture.oCoordinateSystem(String.Empty));

                m_oExtents = m_oPicture.oExtents(String.Empty);

                // Extension, coordinate system and extents must all be in m_oMeta before bSaveMeta
                // writes it into the document.
                if (!Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ)) { throw new System.ApplicationException("Error updating project zip coordinate system"); }
                if (!Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents)) { throw new System.ApplicationException("Error updating project zip extents"); }

                bSaveMeta(String.Empty);
            }
            catch
            {
                // Releases the handle and picture created so far, since the caller never gets the
                // object to dispose.
                Dispose();
                throw;
            }
            finally
            {
                if (ipMeta != null) { ipMeta.Dispose(); }
                Context.DebugUnstack(iFrame);
            }
        }

        ~ProjectZip()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();

            if (m_oDOC != null) { m_oDOC.Destroy(); m_oDOC = null; }
            if (m_oPicture != null) { m_oPicture.Dispose(); }

            // The side files are removed even when they were never created, because each removal
            // first checks that the file exists.
            DeleteExtraTifFiles();

            GC.SuppressFinalize(this);
        }

        private void DeleteExtraTifFiles()
        {
            string strXmlFile = m_strPictureFilename + ".xml";
            string strGiFile = m_strPictureFilename + ".gi";

            try
            {
                // Separate try blocks let a failure on one file still allow the other to be
                // deleted.
                if (File.Exists(strXmlFile)) { File.Delete(strXmlFile); }
            }
            catch { }

            try
            {
                if (File.Exists(strGiFile)) { File.Delete(strGiFile); }
            }
            catch { }
        }

        public override bool bSaveMeta(string strKey)
        {
            // The key is ignored; there is only one dataset, and a zero status means the document
            // accepted the metadata.
            return (m_oDOC.sSetMETA(m_oMeta) == 0);
        }

        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            // Draws the TIF beside the zip, passing the key straight through.
            m_oPicture.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }
    }
}
