using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Static facade; every call goes to the replaceable IGridMethods implementation.
    /// </summary>
    public static class Grid
    {
        #region Implementation 
        /// <summary>
        /// Guards against a null interface left by SetInterface, and throws
        /// InvalidOperationException instead.
        /// </summary>
        private static IGridMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IGridMethods interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// The default implementation is created when the class is first used.
        /// </summary>
        private static IGridMethods
            myInterface = new GridMethodsImplementation();

        /// <summary>
        /// Internal hook for replacing the implementation; it changes the behaviour of every Grid
        /// call in the process.
        /// </summary>
        internal static void SetInterface(IGridMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }
        #endregion

        #region Grid Routines
        /// <summary>
        ///   Opens a grid for read-only access.
        /// </summary>
        /// <param name="fileName">File name of the grid file. </param>
        /// <returns>
        /// Returns an open grid.  Null if the grid could not be opened.
        /// </returns>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="OpenReadOnly" lang="CS" />
        /// </example>
        public static IGrid OpenReadOnly(string fileName)
        {
            // Returns null rather than throwing when the grid cannot be opened, so callers must
            // check the result.
            return Interface.OpenReadOnly(fileName);
        }

        /// <summary>
        ///   Opens a grid for read-write access.
        /// </summary>
        /// <param name="fileName">File name of the grid file. </param>
        /// <returns>
        /// Returns an open grid for write access.  Null if the grid could not be opened for write access.
        /// </returns>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="OpenReadWrite" lang="CS" />
        /// </example>
        public static IGrid OpenReadWrite(string fileName)
        {
            // Returns null when write access cannot be had, so check the result.
            return Interface.OpenReadWrite(fileName);
        }

        /// <summary>
        ///   Opens a grid for read-write access.  If the grid is opened for read access, it will be open for writing.
        /// </summary>
        /// <param name="fileName">File name of the grid file. </param>
        /// <returns>
        /// Returns an open grid for write access.
        /// </returns>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="OpenReadOrWrite" lang="CS" />
        /// </example>
        public static IGrid OpenReadOrWrite(string fileName)
        {
            return Interface.OpenReadOrWrite(fileName);
        }

        /// <summary>
        ///   Creates a new grid file.  If a grid with the same name already exists it will be deleted.
        /// </summary>
        /// <param name="fileName">File name of the grid file. </param>
        /// <param name="dataType">Type of data to store in the file.  This cannot be IMAGE.</param>
        /// <param name="sizeX">Number of cells in the X direction.  Must be greater than 0.</param>
        /// <param name="sizeY">Number of cells in the Y direction.  Must be greater than 0.</param>
        /// <returns>
        /// Returns an open grid for write access.  This grid will have a unit cell size and zero orginx (0,0).  It will have
        /// a null CS as well.
        /// </returns>
        /// <example>
        /// <code source="Examples\CS\Ixritra.Core.Grid.cs" region="Create" lang="CS" />
        /// </example>
        public static IGrid Create(string fileName, Data.DataType dataType, int sizeX, int sizeY)
        {
            // Replaces any existing file of the same name. The grid starts with unit cells, a
            // (0,0) origin and a null coordinate system.
            return Interface.Create(fileName, dataType, sizeX, sizeY);
        }

        /// <summary>
        ///   Reproject and window a grid to a given extents
        /// </summary>
        /// <param name="inputFileName">File name of the input grid file.</param>
        /// <param name="outputFileName">
        ///   File name of the output grid file.  This grid will have the given
        ///   CS and area.
        /// </param>
        /// <param name="newCoordinateSystem">Coordinate system to reproject into</param>
        /// <param name="newArea">Original area to reproject from</param>
        /// <example>
        /// <code source="Examples\CS\Ixritra.Core.Grid.cs" region="ReprojectAndWindow" lang="CS" />
        /// </example>
        public static void ReprojectAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea)
        {
            // Writes a new file; the input file is left unchanged.
            Interface.ReprojectAndWindow(inputFileName, outputFileName, newCoordinateSystem, newArea);
        }

        /// <summary>
        /// Reproject, reinterpolate, and window a grid to a given extents
        /// </summary>
        /// <param name="inputFileName">File name of the input grid file.</param>
        /// <param name="outputFileName">
        ///   File name of the output grid file.  This grid will have the given
        ///   CS and area.
        /// </param>
        /// <param name="newCoordinateSystem">Coordinate system to reproject into</param>
        /// <param name="newArea">Original area to reproject from</param>
        /// <param name="cellSizeX">Cell size in the X direction</param>
        /// <param name="cellSizeY">Cell size in the Y direction</param>
        /// <example>
        /// <code source="Examples\CS\Ixritra.Core.Grid.cs" region="ReprojectReInterpolateAndWindow" lang="CS" />
        /// </example>
        public static void ReprojectReInterpolateAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea, double cellSizeX, double cellSizeY)
        {
            // Cell sizes are passed as given; this method does not check them.
            Interface.ReprojectReInterpolateAndWindow(inputFileName, outputFileName, newCoordinateSystem, newArea, cellSizeX, cellSizeY);
        }

        /// <summary>
        ///   Resample a grid to a specified grid resolution
        /// </summary>
        /// <param name="inputFileName">File name of the input grid file.</param>
        /// <param name="outputFileName">
        ///   File name of the output grid file.  This grid will have the in-CS as the input file and bounds based on inputs
        /// </param>
        /// <param name="originX">X coordinate of the lower left corner in ground coordinates (the origin)</param>
        /// <param name="originY">Y coordinate of the lower left corner in ground coordinates (the origin)</param>
        /// <param name="dX">X cell size</param>
        /// <param name="dY">Y cell size</param>
        /// <param name="nX">Number of cells in the X direction</param>
        /// <param name="nY">Number of cells in the Y direction</param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="Resample" lang="CS" />
        /// </example>
        public static void Resample(string inputFileName, string outputFileName, double originX, double originY, double dX, double dY, int nX, int nY)
        {
            // The output extent is originX..originX+nX*dX; with origin 100, dX 10 and nX 5, that
            // is 100..150.
            Interface.Resample(inputFileName, outputFileName, originX, originY, dX, dY, nX, nY);
        }

        /// <summary>
        ///   Clips a grid to a polygon
        /// </summary>
        /// <param name="inputFileName">Name of the grid file you want clipped</param>
        /// <param name="outputFileName">Name of the grid file containing clip results</param>
        /// <param name="polygon">The polygon array the grid will be clipped to</param>
        /// <param name="resizeToData">
        ///   True will cause the new area to enclose the polygon list, False the new area will remain the same as the input
        ///   area and dummy areas will fill the clipped out regions
        /// </param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="ClipToPolygon" lang="CS" />
        /// </example>
        public static void ClipToPolygon(string inputFileName, string outputFileName, IPolygonList polygon, bool resizeToData)
        {
            // With resizeToData false, cells outside the polygon become dummies in an output of
            // the same size.
            Interface.ClipToPolygon(inputFileName, outputFileName, polygon, resizeToData);
        }

        /// <summary>
        ///   Performs mathematical equations that may include grid operands that reside on disk.
        /// </summary>
        /// <param name="expression">
        ///   A user provided expression involving operands and functions that include the following:
        ///   Arthmetic Operators: +, -, *, /, ^
        ///   Algebraic Functions: sqrt 
        ///   Exponential Functions: exp, ln, log
        ///   Trigonometric Functions: sin, cos, tan
        ///   Inverse Trigonometric Functions: asin, acos, atan, atan2
        ///   Rounding Functions: floor, ceil, round
        ///   Comparison Functions: equal, lt, gt, leq, geq
        /// </param>
        /// <param name="inputs">The file names of the grids that are used as operands.  This file name must be the key.</param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="Math" lang="CS" />
        /// </example>
        public static void Math(string expression, IDictionary<string,IGrid> inputs)
       {
            // Operand names in the expression are looked up by the dictionary keys, which must be
            // the grid file names.
            Interface.Math(expression, inputs);
        }

        /// <summary>
        ///   Deletes a grid.  Any opened references to this grid will be invalid.
        /// </summary>
        /// <param name="fileName">
        ///   File name of the grid file.
        /// </param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.Grid.cs" region="Delete" lang="CS" />
        /// </example>
        public static void Delete(string fileName)
        {
            // Open references to this grid become invalid, so dispose them or stop using them
            // first.
            Interface.Delete(fileName);
        }
        #endregion

    }
}
