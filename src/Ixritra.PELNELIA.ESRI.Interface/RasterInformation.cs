/*
 * Reads a raster's coordinate system and extent and writes them to a small text file: the ESRI
 * projection string, then XMin,YMin,XMax,YMax, then a blank line. The constructor checks its
 * arguments and that the raster file exists; GetInformation then opens the raster from its folder
 * and writes the output.
 */
using System;
using System.Globalization;
using System.IO;

using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    /// <summary>
    /// Get the information from a raster and export into text file
    /// </summary>
    internal class RasterInformation
    {
        private string m_filename;
        private string m_outFilename;

        public RasterInformation(string strFileName, string strOutFilename) {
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
        /// Get spatial information of raster and write the information to a file
        /// </summary>
        public void GetInformation()
        {
            IRasterProps rasterProps = null; 
            IRasterDataset rasterDataset = null; 
            IRaster raster = null;
            IRasterWorkspace rasterWorkspace = null;
            IWorkspaceFactory2 rasterWorkspaceFactory = null;

            // open the ArcGrid or Geodata raster
            rasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
            // The raster workspace is the containing folder, and the dataset is opened by file
            // name.
            rasterWorkspace = (IRasterWorkspace)rasterWorkspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(m_filename), 0);
            rasterDataset = rasterWorkspace.OpenRasterDataset(System.IO.Path.GetFileName(m_filename));
            raster = rasterDataset.CreateDefaultRaster();
            rasterProps = raster as IRasterProps;
    
            // The output is opened, and so truncated, before the coordinate-system checks, so a
            // failing check leaves an empty file behind.
            using (StreamWriter str = new StreamWriter(m_outFilename, false))
            {
                IESRISpatialReferenceGEN spatialRef = rasterProps.SpatialReference as IESRISpatialReferenceGEN;
                // Spatial references that cannot export to an ESRI string are rejected.
                if (spatialRef == null) { throw new ApplicationException("Missing coordinate system"); }

                string prj;
                int i;
                spatialRef.ExportToESRISpatialReference(out prj, out i);
                if (string.Compare(prj, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0) { 
                    // this is the ESRI gcs unknown pattern
                    throw new ApplicationException("Unknown coordinate system"); 
                }
                str.WriteLine(prj);

                IEnvelope extentEnvelope = rasterProps.Extent;
                // Values use the invariant culture, so 1234.5 is written as 1234.5 even where the
                // locale uses a comma as decimal separator. The order is XMin, YMin, XMax, YMax,
                // unlike the XMin, XMax, YMin, YMax order AddRasterToFileMosaic reads its extents
                // in.
                str.WriteLine(
                    "{0},{1},{2},{3}", 
                    extentEnvelope.XMin.ToString(CultureInfo.InvariantCulture),
                    extentEnvelope.YMin.ToString(CultureInfo.InvariantCulture),
                    extentEnvelope.XMax.ToString(CultureInfo.InvariantCulture),
                    extentEnvelope.YMax.ToString(CultureInfo.InvariantCulture));
                
                str.WriteLine(string.Empty);
            }
        }
    }
}
