using System;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface for the Ixritra grid class.
    /// </summary>
    public interface IGrid : IDisposable
    {
        /// <summary>
        /// Number of cells in x direction.
        /// </summary>
        int SizeX { get; }

        /// <summary>
        /// Number of cells in y direction.
        /// </summary>
        int SizeY { get; }

        /// <summary>
        /// Gets limit extents of the grid.
        /// </summary>
        Area Extents { get; }

        /// <summary>
        /// Gets or sets origin of the grid. Ignores the Z direction.
        /// </summary>
        Point2D Origin { get; set; }

        /// <summary>
        /// Gets or sets the size of each cell in the x direction.
        /// </summary>
        double CellSizeX { get; set; }

        /// <summary>
        /// Gets or sets the size of each cell in the y direction.
        /// </summary>
        double CellSizeY { get; set; }

        /// <summary>
        /// Gets or sets the rotation of the grid in degrees.
        /// </summary>
        double Rotation { get; set; }
  
        /// <summary>
        /// Gives paged access to the grid data, for reading or writing it without loading the whole
        /// grid.
        /// </summary>
        IPager GetPager();

        ICoordinateSystem GetCoordinateSystem();

        void SetCoordinateSystem(ICoordinateSystem coordinateSystem);

        string GetCoordinateSystemUnits();

        /// <summary>
        /// The point is read in the grid's own coordinate system.
        /// </summary>
        double GetValueAtPoint(Point2D point);

        bool ContainsData();

        bool ContainsDummies();

        /// <summary>
        /// Returns the minimum and maximum through the out parameters.
        /// </summary>
        void GetDataRange(out double min, out double max);

        /// <summary>
        /// Reports the statistics stored with the grid, so nothing is recomputed here.
        /// </summary>
        void GetStoredStatistics(out long validItemCount, out long dummyItemCount, out double min, out double max, out double mean, out double stdDev);
        
        IStatistics GetPolygonStatistics(IPolygon polygon);

        IStatistics GetPolygonStatistics(IPolygonList polygonList);

        /// <summary>
        /// The decimation factor thins the samples, which trades accuracy for speed.
        /// </summary>
        IStatistics GetDecimatedPolygonStatistics(IPolygon polygon, int decimationFactor);

        IStatistics GetDecimatedPolygonStatistics(IPolygonList polygonList, int decimationFactor);
        
        /// <summary>
        /// Returns the grid's default value-to-colour transform.
        /// </summary>
        IImageTransform GetDefaultTransform();

        [Obsolete("This will be either removed or go into a Utility.", false)]
        int GetCRC();

        IStatistics GetStatistics();
        IVector GetValuesAtPoints(IVector xV, IVector yV);
        void InheritCoordinateSystem(ICoordinateSystem coord, double cellSize, double pctExpansion);
        void InheritCoordinateSystem(IGrid source);
        void TransferPositionTo3DOrientation();
    }
}
