/*
 * Declares grid operations in two styles. Some open or create IGrid objects. The rest are
 * file-to-file tasks that take an input grid name and write an output grid name, such as
 * reprojection, clipping, copying and resampling.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IGridMethods
    {
        IGrid OpenReadOnly(string fileName);
        IGrid OpenReadWrite(string fileName);
        IGrid OpenReadOrWrite(string fileName);
        IGrid Create(string fileName, Data.DataType dataType, int sizeX, int sizeY);
        void ReprojectAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea);
        void ClipToPolygon(string inputFileName, string outputFileName, IPolygonList polygon, bool resizeToData);
        void Copy(string inputFileName, string outputFileName);
        void Delete(string fileName);
        IStatistics GetPolygonStatistics(string gridFileName, string polygonFileName);

        void Math(string expression, System.Collections.Generic.IDictionary<string, IGrid> inputs);
        /// <summary>
        /// Takes the same inputs as ReprojectAndWindow plus output cell sizes for X and Y.
        /// </summary>
        void ReprojectReInterpolateAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea, double cellSizeX, double cellSizeY);
        /// <summary>
        /// Gives the output lattice as an origin, a spacing per axis and a cell count per axis, not
        /// as an Area.
        /// </summary>
        void Resample(string inputFileName, string outputFileName, double originX, double originY, double dX, double dY, int nX, int nY);
    }
}
