using System;
using Ixritra.Core.GridImageTransforms;
using Ixritra.CoreMocking;
using Ixritra.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// Helper functions for grids
    /// </summary>
    public static class Grid
    {
        /// <summary>
        /// The implementation can be replaced through SetInterface, for example for tests. Every
        /// call goes through the Interface property.
        /// </summary>
        static IGridMethods myInterface = new GridMethodsImplementation();

        static IGridMethods Interface
        {
            get
            {
                // A null implementation makes every grid call throw InvalidOperationException.
                if (myInterface == null)
                    throw new System.InvalidOperationException("IGridMethods interface not implemented");
                return myInterface;
            }
        }

        /// <summary>
        /// This affects every caller in the process, because the field is static.
        /// </summary>
        internal static void SetInterface(IGridMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Opens a grid for read access
        /// </summary>
        /// <param name="fileName">Grid file name</param>
        /// <returns>An image item</returns>
        public static IGrid OpenReadOnly(string fileName)
        {
            return Interface.OpenReadOnly(fileName);
        }

        /// <summary>
        /// Opens a grid for read/write access
        /// </summary>
        /// <param name="fileName">Grid file name</param>
        /// <returns>An image item</returns>
        public static IGrid OpenReadWrite(string fileName)
        {
            return Interface.OpenReadWrite(fileName);
        }

        /// <summary>
        /// Opens a grid for read/write access, or for read access if it cannot be written
        /// </summary>
        /// <param name="fileName">Grid file name</param>
        /// <returns>An image item</returns>
        public static IGrid OpenReadOrWrite(string fileName)
        {
            return Interface.OpenReadOrWrite(fileName);
        }

        /// <summary>
        /// Create a new grid file
        /// </summary>
        /// <param name="fileName">The .gridtype data file name for the new grid</param>
        /// <param name="dataType">Numeric data type for data elements in the grid</param>
        /// <param name="sizeX">Size in the X direction, at least one</param>
        /// <param name="sizeY">Size in the Y direction, at least one</param>
        /// <returns>IGrid instance</returns>
        public static IGrid Create(string fileName, DataType dataType, int sizeX, int sizeY)
        {
            // The sizes are passed through without any check here. The documented minimum of one
            // is not enforced by this wrapper.
            return Interface.Create(fileName, dataType, sizeX, sizeY);
        }

        /// <summary>
        /// Project a grid by cell sampling that grid onto an arbitrary 2D grid. 
        /// No grid boundary enhancement is performed, nor will cell values be upsampled by this method in the case of a decimation.
        /// If all of the cells of that grid were to be projected individually onto this new grid, all of the grids cells would 
        /// project into an area less than the minimum of the cell size of this new grid.
        /// Short note: faster, lousy for decimation.
        /// </summary>
        /// <param name="inputFileName">The name of the input file.</param>
        /// <param name="outputFileName">The name of the output file.</param>
        /// <param name="newCoordinateSystem">The coordinate system of the new grid: cell centers remain as cell centers.</param>
        /// <param name="newArea">Area of the new grid; the cell size should be defined in this area object.</param>
        public static void ReprojectAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea)
        {
            // The new coordinate system must be the concrete implementation type, because the
            // implementation casts it to get at its native handle.
            Interface.ReprojectAndWindow(inputFileName, outputFileName, newCoordinateSystem, newArea);
        }

        /// <summary>
        /// General 2D grid coordinate clipper. This method clips a grid to a polygon and stores
        /// the clipped grid as being entirely within the bounding box of the randomly oriented polygons.
        /// No other grid preparation is required by this method for the input file.
        /// </summary>
        /// <param name="inputFileName">Input grid file name</param>
        /// <param name="outputFileName">Output grid file name</param>
        /// <param name="polygon">Polygon list used for clipping.</param>
        public static void ClipToPolygon(string inputFileName, string outputFileName, IPolygonList polygon)
        {
            Interface.ClipToPolygon(inputFileName, outputFileName, polygon);
        }
    }
}
