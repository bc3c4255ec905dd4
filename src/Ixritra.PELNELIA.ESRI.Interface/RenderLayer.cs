/*
 * Renders one ArcGIS layer file to a PNG image. The constructor checks both paths and that the
 * layer file exists, then stores the settings. Render reads those fields to open the layer and add
 * it to a new map in the spatial reference built from the projection string. It sets the map's
 * visible extent, draws it through a PNG exporter sized to the pixel dimensions, and closes the
 * layer file in a finally block whether drawing succeeds or throws.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using System;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    /// <summary>
    /// Holds the layer file, output path, image size, extent and projection string checked and
    /// stored by the constructor.
    /// </summary>
    class RenderLayer
    {
        string filename;
        string outFilename;

        int width;
        int height;

        double minX;
        double minY;
        double maxX;
        double maxY;

        string coordinateSystem;

        /// <summary>
        /// Width, height, extent and coordinateSystem are stored as given, with no range or null
        /// check.
        /// </summary>
        public RenderLayer(string strFileName, string strOutFilename, 
            int width, int height, double minX, double minY, double maxX, double maxY, string coordinateSystem)
        {
            if (string.IsNullOrEmpty(strFileName))
            {
                throw new ArgumentNullException("strFileName");
            }
            if (string.IsNullOrEmpty(strOutFilename))
            {
                throw new ArgumentNullException("strOutFilename");
            }
            // The input layer file must exist when the object is built, so a missing file fails
            // before any work starts.
            if (!File.Exists(strFileName))
            {
                // The message is empty; the missing path is carried in the exception's file name.
                throw new FileNotFoundException(string.Empty, strFileName);
            }

            this.filename = strFileName;
            this.outFilename = strOutFilename;

            this.width = width;
            this.height = height;

            this.minX = minX;
            this.minY = minY;
            this.maxX = maxX;
            this.maxY = maxY;
            this.coordinateSystem = coordinateSystem;
        }

        /// <summary>
        /// Draws the layer file into a width x height image of the given extent, in the given
        /// coordinate system, and writes it to the output file as PNG.
        /// </summary>
        public void Render()
        {
            ILayerFile pLayerFile = null;
            try
            {
                pLayerFile = new LayerFileClass();
                pLayerFile.Open(filename);

                // An opened file that holds no layer stops here, before any map is built; the
                // finally block still closes the file.
                if (pLayerFile.Layer == null)
                {
                    throw new ApplicationException("No layer found");
                }

                SpatialReferenceEnvironmentClass srEnv = new SpatialReferenceEnvironmentClass();
                ISpatialReference spatialReference;
                int code;
                // The resulting spatial reference is used for both the map and the extent
                // envelope, so the extent's coordinates are read in the same system the map draws
                // in.
                srEnv.CreateESRISpatialReference(coordinateSystem, out spatialReference, out code);

                IMap map = new MapClass();
                map.SpatialReference = spatialReference;
                map.AddLayer(pLayerFile.Layer);

                EnvelopeClass extentEnvelope = new EnvelopeClass();
                extentEnvelope.XMin = minX;
                extentEnvelope.YMin = minY;
                extentEnvelope.XMax = maxX;
                extentEnvelope.YMax = maxY;
                extentEnvelope.SpatialReference = spatialReference;

                IActiveView activeView = (IActiveView)map;
                activeView.Extent = extentEnvelope;

                // Pixel bounds run from 0,0 to width,height, so a width of 800 and height of 600
                // give an 800 by 600 image.
                EnvelopeClass pixelBounds = new EnvelopeClass();
                pixelBounds.XMin = 0;
                pixelBounds.YMin = 0;
                pixelBounds.XMax = width;
                pixelBounds.YMax = height;

                IExport export = new ExportPNGClass();
                export.ExportFileName = outFilename;
                // The same 96 is passed as the resolution to Output below, so export and drawing
                // use one resolution.
                export.Resolution = 96;
                export.PixelBounds = pixelBounds;

                // Device rectangle of the same size, with its origin at the top left.
                tagRECT exportRect = new tagRECT();
                exportRect.left = 0;
                exportRect.top = 0;
                exportRect.right = width;
                exportRect.bottom = height;

                // The order is required: StartExporting yields the device context handle, Output
                // draws into it, FinishExporting writes the file, and Cleanup releases the
                // exporter.
                int hDC = export.StartExporting();
                activeView.Output(hDC, 96, ref exportRect, extentEnvelope, null);
                export.FinishExporting();
                export.Cleanup();
            }
            finally
            {
                // The layer file is null here if creating it threw, so Close is skipped.
                if (pLayerFile != null)
                {
                    pLayerFile.Close();
                }
                pLayerFile = null;
            }
        }
    }
}
