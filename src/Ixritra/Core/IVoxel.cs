using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Voxel interface
    /// </summary>
    public interface IVoxel : IDisposable
    {
        #region Methods

        /// <summary>
        /// Return this voxel's coordinate system
        /// </summary>
        /// <returns><see cref="ICoordinateSystem"/> interface of co-ordinate system</returns>
        ICoordinateSystem GetCoordinateSystem();

        /// <summary>
        /// Get volume.
        /// </summary>
        Volume Volume { get; }

        /// <summary>
        /// Voxel origin.
        /// </summary>
        Point3D Origin { get; }

        /// <summary>
        /// Voxel extension.
        /// </summary>
        Point3D Corner { get; }

        /// <summary>
        /// Voxel cell sizes.
        /// </summary>
        Point3I Sizes { get; }

        /// <summary>
        /// Number of cells in the X-axis.
        /// </summary>
        int SizeX { get; }

        /// <summary>
        /// Number of cells in the Y-axis.
        /// </summary>
        int SizeY { get; }
        
        /// <summary>
        /// Number of cells in the Z-axis.
        /// </summary>
        int SizeZ { get; }
        
        /// <summary>
        /// Individual cell sizes on the X-axis.
        /// </summary>
        double[] CellSizesX { get; }
        
        /// <summary>
        /// Individual cell sizes on the Y-axis.
        /// </summary>
        double[] CellSizesY { get; }
        
        /// <summary>
        /// Individual cell sizes on the Z-axis.
        /// </summary>
        double[] CellSizesZ { get; }

        /// <summary>
        /// Voxel datatype.
        /// </summary>
        Data.DataType DataType { get; }

        /// <summary>
        /// Returns the <see cref="IPager"/> interface of the entire voxel.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// The data type is the original datatype of the voxel file.  There is no option to return data as
        /// a specified type because this type of processing can be very slow on very big voxels.  Also, double
        /// precision voxels can be very large, so conversion can lead to out of memory situations.
        /// </remarks>
        /// <example>
        /// Use <see cref="GetPager"/>, followed by a manual copy with data type convesion, for
        /// fine data control over memory footprints and slow conversions.
        /// </example>
        IPager GetPager();

        /// <summary>
        /// Returns the data converted to dataType; on large or double precision voxels this can be
        /// slow and use much memory.
        /// </summary>
        IPager GetPager(Data.DataType dataType);

        /// <summary>
        /// Copy this entire voxel into a <see cref="IPager"/> 
        /// </summary>
        /// <param name="pager"><see cref="IPager"/> object.</param>
        void CopyToPager(IPager pager);

        /// <summary>
        /// Get statistics for the entire voxel, all layers.
        /// </summary>
        /// <returns></returns>
        IStatistics GetStatistics();

        /// <summary>
        /// Interpolates over the 'dummies' in a voxel.
        /// </summary>
        /// <param name="outputFileName">Name of the output file that will contain the interpolated voxel.  Can be the same's as the original voxel's to interpolate in place.</param>
        /// <param name="fillValue">Dummies value to fill in with.</param>
        void Interpolate(string outputFileName, int interpOption, double fillValue);

        /// <summary>
        /// True if this is a thematic voxel.
        /// </summary>
        bool IsThematic { get; }

        #endregion

        void GridFillInterpolate(string outputFileName, double fillValue);
        bool IsVectorVoxel { get; }
        void SetCoordinateSystem(ICoordinateSystem cs);
        void SetOrigin(Point3D origin);
        IStatistics GetExactStatistics();
        void ExtractDEM(string outputGridFileName);
        void GetVectorVoxelVectors(IVector locations, IVector vectors, double cutoff, int maxVectors, out int decimation);
        void TransferPositionTo3DOrientation();
        void ExportXml(string destination);
        void LinearInterpolateAlongAxis(string outputFilename, int axis, int edgeControl, double fillValue);
        void GenerateConstantCopy(string outputFilename, double value);
    }
}
