using System.Collections.Generic;
using Ixritra.Core;
using static Ixritra.Core.Data;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface IVoxelMethods
    {
        /// <summary>
        /// Generates a voxel from a <see cref="IPager"/>.
        /// </summary>
        /// <param name="fileName">Output voxel name</param>
        /// <param name="pager">Input <see cref="IPager"/>. Must match dimensions to origin and cellSizes.</param>
        /// <param name="origin">Voxel origin.</param>
        /// <param name="cellSizes">Voxel cell sizes.</param>
        /// <param name="coordinateSystem">Voxel <see cref="ICoordinateSystem"/>.</param>
        void Generate(string fileName, IPager pager, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Generates a voxel from a <see cref="IPager"/>.
        /// </summary>
        /// <param name="fileName">Output voxel name</param>
        /// <param name="pager">Input <see cref="IPager"/>. Must match dimensions to origin and cellSizes.</param>
        /// <param name="origin">Voxel origin.</param>
        /// <param name="cellsX">Cell sizes on X-axis.</param>
        /// <param name="cellsY">Cell sizes on Y-axis.</param>
        /// <param name="cellsZ">Cell sizes on Z-axis.</param>
        /// <param name="coordinateSystem">Voxel <see cref="ICoordinateSystem"/>.</param>
        void Generate(string fileName, IPager pager, Point3D origin,
            double[] cellsX, double[] cellsY, double[] cellsZ, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Wraps a native voxel object.
        /// </summary>
        IVoxel Create(IVOX vox);
        IVoxel Open(string fileName);

        /// <summary>
        /// Variables map each formula name to a voxel file; the master voxel supplies the output
        /// geometry.
        /// </summary>
        void Math(IDictionary<string, string> variables, string formula,
                  string masterVoxelName, string masterVoxelVariable,
                  string outputVoxelName, string outputVoxelVariable);

        /// <summary>
        /// Same as above, with an explicit output data type.
        /// </summary>
        void Math(IDictionary<string, string> variables, string formula,
                  string masterVoxelName, string masterVoxelVariable,
                  string outputVoxelName, string outputVoxelVariable,
                  DataType outputVoxelDataType);

        /// <summary>
        /// Origin and sizes are in cell indices, not in coordinates.
        /// </summary>
        void Subset(string inputFileName, string outputFileName, int originX, int originY, int originZ, int sizeX, int sizeY, int sizeZ);

        /// <summary>
        /// bClipDummies controls whether dummy cells take part in the clip.
        /// </summary>
        void ClipToPolygon(string inputFileName, IPolygonList polygon, string outputFileName, bool bClipDummies);

        void CreateVectorVoxel(string xVoxel, string yVoxel, string zVoxel, double inc, double dec, bool rotated, string outputFileName);
        void ExtractRotatedVoxelsFromVectorVoxel(string vectorVoxelFileName, double inc, double dec, string xVoxel, string yVoxel, string zVoxel);
        void ExtractVoxelsFromVectorVoxel(string vectorVoxelFileName, bool rotated, string xVoxel, string yVoxel, string zVoxel, out double inc, out double dec);
        void GenerateConstantValue(string outputFilename, double value, Point3I cellCounts, Data.DataType type, Point3D origin, Point3D cellSizes, ICoordinateSystem ipj);
        void GetLimits(string inputFileName, out int minx, out int miny, out int minz, out int maxx, out int maxy, out int maxz);
        Volume GetLimitsXYZ(string inputFileName);
        void GetVectorVoxelRotationInfo(string vectorVoxelFileName, out bool rotated, out double inc, out double dec);
        bool HasSameGeometry(string voxel1, string voxel2);
        void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputDataType, VoxelInterpolationMethod interpolation);
        void WindowToCellIndices(string inputFileName, int minX, int minY, int minZ, int maxX, int maxY, int maxZ, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies);
        void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipDummies);
        void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies);
    }
}
