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
    }
}
