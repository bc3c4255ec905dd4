using System;

namespace Ixritra.Core
{
    /// <summary>
    /// An instance of ICoordinateSystem wraps Ixritra.GX.GXYX.IPJ object and exposes methods 
    /// that are required to manipulate the embedded datum, ellipsoid and projection properties.
    /// Most of these methods parallel the functionality achieved through Ixritra.GX.GXYX.IPJ.
    /// For an explanation of GXYX concepts of datum, ellipsoid and projection please refer to GXYX Class Library help file.</summary>
    /// <remarks>
    /// This interface is a wrapper over GXYX.Ixritra.GX.GXYX.IPJ interface. It provides methods to query reference system IPJ embedded object.
    /// The recomendation is to isolate the usage of Analyst API classes in one part of the U I assembly.</remarks>
    public interface ICoordinateSystem : IDisposable
    {
        #region Cloning all Other methods

        /// <summary>
        /// Clone this coordinate system.
        /// </summary>
        ICoordinateSystem Clone();

        #endregion

        #region GetProperties
        /// <summary>
        /// Name of the projection held by this coordinate system.
        /// </summary>
        string ProjectionName { get; }

        /// <summary>
        /// Short form of the unit name, next to the longer descriptive form below.
        /// </summary>
        string AbbreviatedUnitName { get; }

        /// <summary>
        /// Long form of the unit name.
        /// </summary>
        string DescriptiveUnitName { get; }

        #endregion
        
        /// <summary>
        /// Returns True if ICS has a ProjectedCoordinateSystem of some form.
        /// This property Returns False if the CoordinateSystem was created without a projection
        /// </summary>
        bool HasCoordinateSystem { get; }

        /// <summary>
        /// Returns True if the ICS has a ProjectedCoordinateSystem
        /// </summary>
        bool HasProjectedCoordinateSystem { get; }

        /// <summary>
        /// Gets the orientation type of the coordinate system
        /// </summary>
        OrientationType OrientationType { get; }

        /// <summary>
        /// Get the IPJ embedded object contained within the CoordinateSystem instance.
        /// </summary>
        Ixritra.Engine.Core.SWIG.IIPJ IPJ { get; }

        /// <summary>
        /// Returns a CoordinateSystem in Ixritra XML format
        /// </summary>
        /// <returns>Coordinate System in XML format</returns>
        string ToXml();

        #region AzimuthMethodology

        /// <summary>
        /// Calculates the Azimuth for a point.
        /// </summary>
        /// <param name="point"></param>
        /// <returns>Azimuth of the point</returns>
        double GetNorthAzimuth(Point2D point);

        #endregion
        
        /// <summary>
        /// Determines of the specified Coordinate System is the same as this
        /// </summary>
        /// <param name="item">The other Coordinate System with which to compare</param>
        /// <returns>True if the Coordinate Systems are the same; False if they are not</returns>
        bool IsSameAs(ICoordinateSystem item);

        /// <summary>
        /// Determines of the specified Coordinate System is exactly the same as this
        /// </summary>
        /// <param name="item">The other Coordinate System with which to compare</param>
        /// <returns>True if the Coordinate Systems are the same; False if they are not</returns>
        bool IsExactlySameAs(ICoordinateSystem item);

        #region ProjectXY
        /// <summary>
        /// Projects accepts a Point2D object as input, and returns a Point2D that has been re-projected to the given new CS. On input, the point uses the 
        /// CoordinateSystem property as its map projection; on return, the point uses the new CoordinateSystem as its map projection.
        /// </summary>
        /// <param name="point">The Point2D to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectPoint(ref Point2D point, ICoordinateSystem coordinateSystem);
        #endregion
        
        #region ProjectArrayXY
        /// <summary>
        /// Projects inputs a set of Point2D objects and returns an array of Point2D that has been re-projected to the given new CS. On input, the points uses the 
        /// CoordinateSystem property as their map projection; on return, the points now uses the new CoordinateSystem as their map projection.
        /// </summary>
        /// <param name="points">The Point2D to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectPoints(Point2D[] points, ICoordinateSystem coordinateSystem);
        #endregion
        
        #region ProjectXYZ
        /// <summary>
        /// Projects accepts a Point3D object as input, and returns a Point3D that has been re-projected to the given new CS. On input, the point uses the 
        /// CoordinateSystem property as its map projection; on return, the point uses the new CoordinateSystem as its map projection.
        /// </summary>
        /// <param name="point">The Point3D to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectPoint(ref Point3D point, ICoordinateSystem coordinateSystem);
        #endregion
        
        #region ProjectVector
        /// <summary>
        /// Returns the re-projection of the given Vector (form Document), which uses the current CS as its map projection, using the new CS as input.
        /// Also changes the VectorHandle stored in the Vector Document to the handle of the new georeferenced Vector.
        /// </summary>
        /// <param name="x">The X Vector to project from ICS to supplied Coordinate System</param>
        /// <param name="y">The Y Vector to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectVectors(IVector x, IVector y, ICoordinateSystem coordinateSystem);
        #endregion
        
        #region ProjectVolume
        /// <summary>
        /// Projects the corners of the provide bounding volume, and then returns an axis-aligned bounding volume that encompasses the projected corners.
        /// </summary>
        /// <param name="volume">The Volume to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectBoundingVolume(ref Volume volume, ICoordinateSystem coordinateSystem);
        #endregion

        #region ProjectArea
        /// <summary>
        /// Projects the corners of the provide bounding area, and then returns an axis-aligned bounding area that encompasses the projected corners.
        /// </summary>
        /// <param name="area">The Volume to project from ICS to supplied Coordinate System</param>
        /// <param name="coordinateSystem">The map projection to project to</param>
        void ProjectBoundingArea(ref Area area, ICoordinateSystem coordinateSystem);
        #endregion

        #region GetProjectOffsets
        /// <summary>
        /// Converts a value from one unit system to another on any axis of this Coordinate System
        /// For example, convert false easting from meters to feet.
        /// </summary>
        /// <param name="newUnit">The unit to convert the valueToConvert to</param>
        /// <param name="valueToConvert">The value we are converting (for example, a Scale value)</param>
        /// <returns>The converted value in the new unit</returns>
        double ConvertValueToUnit(string newUnit, double valueToConvert);
        #endregion
        
        #region ConvertValueFromUnit
        /// <summary>
        /// Converts a value from another unit system to this one on any axis of this Coordinate System
        /// For example, convert false easting from feet to meters
        /// </summary>
        /// <param name="newUnit">The unit to convert the valueToConvert from</param>
        /// <param name="valueToConvert">The value we are converting (for example, a Scale value)</param>
        /// <returns>The converted value in the new unit</returns>
        double ConvertValueFromUnit(string newUnit, double valueToConvert);
        #endregion
        
        #region Get/Set IPJ components
        /// <summary>
        /// Returns the components of the given IPJ Object
        /// </summary>
        /// <param name="projectionName">The name of the projection</param>
        void GetGXFStrings(ref string projectionName, ref string datumName, ref string methodName, ref string unitName, 
                           ref string localTransformName);
        /// <summary>
        /// Sets the components of the given IPJ object 
        /// </summary>
        /// <param name="projectionName">Name of the Projection</param>
        /// <param name="datumName">Name of the Datum. Defaults to "IPJ_SETUNKNOWN" if empty</param>
        /// <param name="methodName">Name of the Transformation method. Defaults to IPJ_TRANS_SETDEFAULT if empty</param>
        /// <param name="unitName">Name of the Projection unit. Defaults to "m" if empty</param>
        /// <param name="localTransformName">Name of the local transformation. Defaults to "" if empty</param>
        void SetGXFStrings(string projectionName, string datumName, string methodName, string unitName,
                                  string localTransformName);
        #endregion

        #region OrientedCoordinateSystem
        /// <summary>
        /// Returns true if Coordinate System is 2D Orientation, false otherwise.
        /// </summary>
        bool Is2DOrientedSystem();

        /// <summary>
        /// Useful to convert from 2D oriented system to 2D system
        /// </summary>
        void Convert2DOrientedSystemTo2DSystem();

        /// <summary>
        /// Sets the Z origin offset for 2D oriented coordinate system
        /// </summary>
        void Set2DOrientedZOffset(double value);

        /// <summary>
        /// Clears the oriented coordinate system
        /// </summary>
        void ClearOrientation();

        /// <summary>
        /// Gives you back the Ixritra.Core.OrientedCoordinateSystem Object
        /// </summary>
        OrientedCoordinateSystem GetOrientedCoordinateSystem();

        /// <summary>
        /// Returns back the oriented cPoordinate system as XML
        /// </summary>
        string GetOrientedCoordinateSystemAsString();

        /// <summary>
        /// Sets 3D orientation
        /// </summary>
        void Set3DOrientation(double originX, double originY, double originZ, double rotationX, double rotationY, double rotationZ);

        /// <summary>
        /// Sets 3D orientation
        /// </summary>
        void Set3DOrientation(double originX, double originY, double originZ, double rotationX, double rotationY, double rotationZ, double scaleX, double scaleY,
                              double scaleZ);


        #endregion
    }
}
