using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface for a coordinate system.
    /// </summary>
    public interface ICoordinateSystem : IDisposable
    {
        /// <summary>
        /// Gets an independent copy of the coordinate system.
        /// </summary>
        ICoordinateSystem Clone();

        /// <summary>
        /// Gets the name of the projection.
        /// </summary>
        string ProjectionName { get; }

        /// <summary>
        /// Gets the abbreviated unit name.
        /// </summary>
        string AbbreviatedUnitName { get; }

        /// <summary>
        /// Gets the descriptive unit name.
        /// </summary>
        string DescriptiveUnitName { get; }

        /// <summary>
        /// Gets a boolean specifying if this is a valid coordinate system.
        /// </summary>
        bool HasCoordinateSystem { get; }

        /// <summary>
        /// Gets a boolean specifying if this is a valid projection.
        /// </summary>
        bool HasProjectedCoordinateSystem { get; }

        /// <summary>
        /// The actual IPJ values of this cordinate system.
        /// </summary>
        IIPJ IPJ { get; }

        /// <summary>
        /// Gets a xml representation of this coordinate system.
        /// </summary>
        string ToXml();

        /// <summary>
        /// Returns the offset of north at the given coordinate, in degrees from the positive X axis.
        /// </summary>
        /// <param name="point">Coordinate at which to measure the offset direction of North.</param>
        /// <returns>Angle in degrees of north, as measured counterclockwise from the positive X axis on a Cartesian plane.</returns>
        double GetNorthAzimuth(Point2D point);

        /// <summary>
        /// Test if this coordinate system is the same as the specified coordinate system.
        /// </summary>
        /// <param name="item">CS to test for same</param>
        /// <returns>true if they are the same, false if not</returns>
        /// <remarks>A coordinate system will be equal if all of their parameters exactly match, excluding Unit equivalents</remarks>
        bool IsSameAs(ICoordinateSystem item);

        /// <summary>
        /// Test if this coordinate system is exactly the same as the specified coordinate system.
        /// </summary>
        /// <param name="item">CS to test for exact matching values</param>
        /// <returns>True if exact match, excluding the dml, slt members.</returns>
        bool IsExactlySameAs(ICoordinateSystem item);

        /// <summary>
        /// Projects a point from one coordinate system to another.
        /// </summary>
        /// <param name="point">Point to be projected (must be in the current coordinate system)</param>
        /// <param name="coordinateSystem">CS which to which to project</param>
        void ProjectPoint(ref Point2D point, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Projects a vector of points in to another coordinate system
        /// </summary>
        /// <param name="points">Np array of points to be projected (must be in the current coordinate system)</param>
        /// <param name="coordinateSystem">CS to which to project</param>
        void ProjectPoints(Point2D[] points, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Projects a vector of points in to another coordinate system
        /// </summary>
        /// <param name="x">X Vector of points to be projected (must be in the current coordinate system)</param>
        /// <param name="y">Y Vector of points to be projected (must be in the current coordinate system)</param>
        /// <param name="coordinateSystem">CS to which to project</param>
        void ProjectVectors(IVector x, IVector y, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Projects the bounding volume from one coordinate system to another.
        /// </summary>
        /// <param name="volume">Volume to be projected (must be in the current coordinate system)</param>
        /// <param name="coordinateSystem">CS to which to project</param>
        void ProjectBoundingVolume(ref Volume volume, ICoordinateSystem coordinateSystem);

        /// <summary>
        /// Projects the bounding area from one coordinate system to another.
        /// </summary>
        /// <param name="area">Area to be projected (must be in the current coordinate system)</param>
        /// <param name="coordinateSystem">CS to which to project</param>
        void ProjectBoundingArea(ref Area area, ICoordinateSystem coordinateSystem);
        
        /// <summary>
        /// Convert the given value from one unit to another within the active coordinate system.
        /// </summary>
        /// <param name="newUnit">Unit to convert</param>
        double ConvertValueToUnit(string newUnit, double valueToConvert);
        
        /// <summary>
        /// Convert the given value from one unit to another within the active coordinate system.
        /// </summary>
        double ConvertValueFromUnit(string newUnit, double valueToConvert);
        
    }
}
