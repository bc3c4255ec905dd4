/*
 * Command that chooses a 3D DXF or compressed shapefile to import. Run reads a default path from
 * the DH_TFA_IMP3DVECT/FILE setting. Only in interactive mode does it show an open-file dialog
 * starting from that path. It then hands the path to Execute, which aborts with a message when no
 * file exists there.
 */
namespace Ixritra.GX.DrillHole
{
    using System;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using System.IO;
    using System.IO.Compression;
    using ESRI.ArcGIS.Geodatabase;
    using Ionic.Zip;
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Geometry;
    using ESRI.ArcGIS.Framework;

    [Translation("drillhole", "GX")]
    public class TfAImport3DVectors : TranslateClass, IDisposable
    {

        // library initialization
        CGXNETCore m_hGxNet;		// pointer to native library

        #region Translation

        /// <summary>
        /// Wraps the native pointer passed in, and the wrapper is released in Dispose.
        /// </summary>
        public TfAImport3DVectors(IntPtr pGeo)
        {
            m_hGxNet = new CGXNETCore(pGeo);
        }

        public void Dispose()
        {
            // Locking lets concurrent calls release the wrapper only once, and setting it to null
            // makes later calls do nothing.
            lock (this)
            {
                if (m_hGxNet != null)
                {
                    m_hGxNet.Dispose();
                }

                m_hGxNet = null;
            }
        }
        #endregion

        [CGXAttribute("")]
        public void Run()
        {
            // pick up default file
            string fileName = "";
            CSYS.GtString("DH_TFA_IMP3DVECT", "FILE", ref fileName);

            // Any nonzero value from iInteractive counts as interactive.
            bool interactive = (CSYS.iInteractive() == 0) ? false : true;

            if (interactive)
            {
                // The chosen path overwrites fileName, and a cancelled dialog calls CSYS.Cancel.
                if (!PathUI.bFileOpen(null, _("Choose 3D DXF or SHP File to Add"), new FileFilters[] { FileFilters.DXF3d, FileFilters.CompressedSHPFile }, fileName, ref fileName))
                    CSYS.Cancel();
            }
            Execute(fileName);
        }

        private void Execute(string importFileName)
        {
            // check if file exists
            if (!File.Exists(importFileName))
            {
                CSYS.Abort(string.Format(_("The file {0} does not exist"), importFileName));
                return;
            }
        }
    }
}
