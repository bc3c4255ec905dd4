using System;

using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    /// <summary>
    /// Rectify an ESRI grid
    /// </summary>
    internal class RasterRectify
    {
        private string m_filename;
        private string m_outFilename;

        /// <summary>
        /// Both paths must be non-empty and the input file must already exist. The output file is
        /// not checked.
        /// </summary>
        public RasterRectify(string strFileName, string strOutFilename) {
            if(string.IsNullOrEmpty(strFileName)) { 
                throw new ArgumentNullException("strFileName"); 
            }
            if (string.IsNullOrEmpty(strOutFilename)) {
                throw new ArgumentNullException("strOutFilename"); 
            }
            if (!System.IO.File.Exists(strFileName)) { 
                throw new System.IO.FileNotFoundException(string.Empty, strFileName); 
            }

            m_filename = strFileName;
            m_outFilename = strOutFilename;
        }
        
        /// <summary>
        /// Rectify the ArcGrid at m_filename. In the process a TIFF raster will be
        /// generated at the m_outFilename.
        /// </summary>
        public void Rectify()
        {
            IRasterDataset rasterDataset = null; 
            IRaster raster = null;
            IRasterWorkspace rasterWorkspace = null;
            IWorkspaceFactory2 rasterWorkspaceFactory = null;

            // open the ArcGrid or Geodata raster
            rasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
            // The folder is opened as the raster workspace and the file name is used as the
            // dataset name within it.
            rasterWorkspace = (IRasterWorkspace)rasterWorkspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(m_filename), 0);
            rasterDataset = rasterWorkspace.OpenRasterDataset(System.IO.Path.GetFileName(m_filename));
            raster = rasterDataset.CreateDefaultRaster();

            //create a Rasterprocessorobject to save the ArcGrid
            RasterGeometryProcClass rasterGeometryProc = new RasterGeometryProcClass();

            //export the ArcGrid
            rasterGeometryProc.Rectify(m_outFilename, "TIFF", raster);
        }
    }
}
