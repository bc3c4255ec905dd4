using System.Collections.Generic;
using Ixritra.Core;
using Ixritra.Core.Data;
using Ixritra.SWIG.Geolib;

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
    }
}
