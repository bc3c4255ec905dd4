using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    public static class Voxel
    {
        /// <summary>
        /// Defaults to the real implementation; SetInterface can replace it, for example with a
        /// mock in tests.
        /// </summary>
        private static IVoxelMethods myInterface = new VoxelMethodsImplementation();

        /// <summary>
        /// Raised after each Math call with the call's arguments, output type and elapsed time. It
        /// is not raised if the engine call throws.
        /// </summary>
        public static Action<IDictionary<string, string>, string, string, string, string, string, Data.DataType, TimeSpan> VoxelMathPerformed;

        private static IVoxelMethods Interface
        {
            get
            {
                // Only reachable after SetInterface(null).
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IVoxelMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Replaces the implementation for the whole process, because the field is static.
        /// </summary>
        internal static void SetInterface(IVoxelMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        #region Creation Routines

        /// <summary>
        ///     Generates (and overwrites) a voxel file using regular grid geometry.
        /// </summary>
        /// <param name="fileName">Name of file to create. </param>
        /// <param name="pager">IPager to extract data from for cell values. </param>
        /// <param name="origin">Origin of voxel. </param>
        /// <param name="cellSizes">Cell sizes. </param>
        /// <param name="coordinateSystem">Coordinate system of voxel. </param>
        public static void Generate(string fileName, IPager pager, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem)
        {
            Interface.Generate(fileName, pager, origin, cellSizes, coordinateSystem);
        }

        /// <summary>
        ///     Generates (and overwrites) a voxel file using a voxel of a rectangular geometry.
        /// </summary>
        /// <param name="fileName">Name of file to create. </param>
        /// <param name="pager">IPager to extract data from for cell values. </param>
        /// <param name="origin">Origin of voxel. </param>
        /// <param name="cellsX">X cell sizes. </param>
        /// <param name="cellsY">Y cell sizes. </param>
        /// <param name="cellsZ">Z cell sizes. </param>
        /// <param name="coordinateSystem">Coordinate system of voxel. </param>
        public static void Generate(string fileName, IPager pager, Point3D origin, double[] cellsX, double[] cellsY, double[] cellsZ, ICoordinateSystem coordinateSystem)
        {
            Interface.Generate(fileName, pager, origin, cellsX, cellsY, cellsZ, coordinateSystem);
        }

        /// <summary>
        ///     Create a new voxel from an existing IVOX pointer.
        /// </summary>
        /// <param name="vox">IVOX pointer. </param>
        /// <returns>IVoxel object.</returns>
        public static IVoxel Create(IVOX vox)
        {
            return Interface.Create(vox);
        }

        #endregion

        /// <summary>
        ///     Opens an existing voxel file.
        /// </summary>
        /// <param name="fileName">Voxel file name. </param>
        /// <returns>IVoxel object. </returns>
        public static IVoxel Open(string fileName)
        {
            return Interface.Open(fileName);
        }

        /// <summary>
        ///     Subsets an existing voxel file.
        /// </summary>
        /// <param name="inputFileName">Voxel file name. </param>
        /// <param name="outputFileName">Output file name. </param>
        /// <param name="originX">X index of starting cell. </param>
        /// <param name="originY">Y index of starting cell. </param>
        /// <param name="originZ">Z index of starting cell. </param>
        /// <param name="sizeX">X size. </param>
        /// <param name="sizeY">Y size. </param>
        /// <param name="sizeZ">Z size. </param>
        public static void Subset(string inputFileName, string outputFileName, int originX, int originY, int originZ, int sizeX, int sizeY, int sizeZ)
        {
            Interface.Subset(inputFileName, outputFileName, originX, originY, originZ, sizeX, sizeY, sizeZ);
        }

        /// <summary>
        ///     Clips an existing voxel file into an output voxel file. The data is clipped along horizontal polygon slices.
        /// </summary>
        /// <param name="inputFileName">Voxel file name. </param>
        /// <param name="polygon">Polygon for clipping. </param>
        /// <param name="outputFileName">Output file name. </param>
        /// <param name="bClipDummies">Clips the dummies. </param>
        public static void ClipToPolygon(string inputFileName, IPolygonList polygon, string outputFileName, bool bClipDummies)
        {
            Interface.ClipToPolygon(inputFileName, polygon, outputFileName, bClipDummies);
        }

        /// <summary>
        ///     Clips an existing voxel file into an output voxel file.
        /// </summary>
        /// <param name="inputFileName">Voxel file name. </param>
        /// <param name="volume">Volume. </param>
        /// <param name="outputFileName">Output file name. </param>
        /// <param name="bClipDummies">Clips the dummies. </param>
        public static void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipDummies)
        {
            Interface.WindowToVolume(inputFileName, volume, outputFileName, bClipDummies);
        }

        /// <summary>
        ///     Clips an existing voxel file into an output voxel file.
        /// </summary>
        /// <param name="inputFileName">Voxel file name. </param>
        /// <param name="volume">Volume. </param>
        /// <param name="outputFileName">Output file name. </param>
        /// <param name="bClipHorizontalDummies">Clip horizontal dummies. </param>
        /// <param name="bClipVerticalDummies">Clip vertical dummies. </param>
        public static void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies)
        {
            Interface.WindowToVolume(inputFileName, volume, outputFileName, bClipHorizontalDummies, bClipVerticalDummies);
        }

        /// <summary>
        ///     Clips an existing voxel file into an output voxel file.
        /// </summary>
        /// <param name="inputFileName">Voxel file name. </param>
        /// <param name="minX">X index of starting cell. </param>
        /// <param name="minY">Y index of starting cell. </param>
        /// <param name="minZ">Z index of starting cell. </param>
        /// <param name="maxX">X index of ending cell. </param>
        /// <param name="maxY">Y index of ending cell. </param>
        /// <param name="maxZ">Z index of ending cell. </param>
        /// <param name="outputFileName">Output file name. </param>
        /// <param name="bClipHorizontalDummies">Clip horizontal dummies. </param>
        /// <param name="bClipVerticalDummies">Clip vertical dummies. </param>
        public static void WindowToCellIndices(string inputFileName, int minX, int minY, int minZ, int maxX, int maxY, int maxZ, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies)
        {
            Interface.WindowToCellIndices(inputFileName, minX, minY, minZ, maxX, maxY, maxZ, outputFileName, bClipHorizontalDummies, bClipVerticalDummies);
        }

        #region Rotated ZXY Vector Methods

        /// <summary>
        ///     Creates a vector voxel out of 3 voxcels. If rotated=false they are 'x','y', and 'z' respectively.
        /// </summary>
        /// <param name="xVoxel">X voxel component. </param>
        /// <param name="yVoxel">Y voxel component. </param>
        /// <param name="zVoxel">Z voxel component. </param>
        /// <param name="inc">Inclination of rotated coordinate system. </param>
        /// <param name="dec">Declination of rotated coordinate system. </param>
        /// <param name="rotated"> </param>
        /// <param name="outputFileName">Name of output file. </param>
        public static void CreateVectorVoxel(string xVoxel, string yVoxel, string zVoxel, double inc, double dec, bool rotated, string outputFileName)
        {
            Interface.CreateVectorVoxel(xVoxel, yVoxel, zVoxel, inc, dec, rotated, outputFileName);
        }

        /// <summary>
        ///     Extract the 3 voxcels from a vector voxel. If rotated=false they are 'x','y', and 'z' respectivly.
        /// </summary>
        /// <param name="vectorVoxelFileName">Input vector voxel file. </param>
        /// <param name="rotated">rotation of given voxel </param>
        /// <param name="xVoxel">X voxel component. </param>
        /// <param name="yVoxel">Y voxel component. </param>
        /// <param name="zVoxel">Z voxel component. </param>
        /// <param name="inc">Inclination of rotated coordinate system [Mag North]. </param>
        /// <param name="dec">Declination of rotated coordinate system [Mag North]. </param>
        public static void ExtractVoxelsFromVectorVoxel(string vectorVoxelFileName, bool rotated, string xVoxel, string yVoxel, string zVoxel, out double inc, out double dec)
        {
            Interface.ExtractVoxelsFromVectorVoxel(vectorVoxelFileName, rotated, xVoxel, yVoxel, zVoxel, out inc, out dec);
        }

        /// <summary>
        ///     Extract the 3 voxcels from a vector voxel, setting inclination and declination to mag North.
        /// </summary>
        /// <param name="vectorVoxelFileName">Input vector voxel file. </param>
        /// <param name="inc">Inclination of rotated coordinate system [Mag North]. </param>
        /// <param name="dec">Declination of rotated coordinate system [Mag North]. </param>
        /// <param name="xVoxel">X voxel component. </param>
        /// <param name="yVoxel">Y voxel component. </param>
        /// <param name="zVoxel">Z voxel component. </param>
        public static void ExtractRotatedVoxelsFromVectorVoxel(string vectorVoxelFileName, double inc, double dec, string xVoxel, string yVoxel, string zVoxel)
        {
            Interface.ExtractRotatedVoxelsFromVectorVoxel(vectorVoxelFileName, inc, dec, xVoxel, yVoxel, zVoxel);
        }

        /// <summary>
        ///     Determines if the rotation of a vector voxel
        /// </summary>
        /// <param name="vectorVoxelFileName">name of the vector voxel file. </param>
        /// <param name="rotated">true if voxel is rotated false if not. </param>
        /// <param name="inc">Inclination of rotated coordinate system [Mag North]. </param>
        /// <param name="dec">Declination of rotated coordinate system [Mag North]. </param>
        public static void GetVectorVoxelRotationInfo(string vectorVoxelFileName, out bool rotated, out double inc, out double dec)
        {
            Interface.GetVectorVoxelRotationInfo(vectorVoxelFileName, out rotated, out inc, out dec);
        }

        #endregion

        /// <summary>
        ///     Determines if two voxel is of the same geometry.
        /// </summary>
        /// <param name="voxel1">Voxel file name 1. </param>
        /// <param name="voxel2">Voxel file name 2. </param>
        /// <returns>true if they are the same geometry. </returns>
        public static bool HasSameGeometry(string voxel1, string voxel2)
        {
            return Interface.HasSameGeometry(voxel1, voxel2);
        }

        #region GetLimits methods

        /// <summary>
        ///     Return the min and max values in each dimension.
        /// </summary>
        /// <param name="inputFileName">Input filename. </param>
        /// <param name="minx">Output min X limits. </param>
        /// <param name="miny">Output min Y limits. </param>
        /// <param name="minz">Output min Z limits. </param>
        /// <param name="maxx">Output max X limits. </param>
        /// <param name="maxy">Output max Y limits. </param>
        /// <param name="maxz">Output max Z limits. </param>
        public static void GetLimits(string inputFileName, out int minx, out int miny, out int minz, out int maxx, out int maxy, out int maxz)
        {
            Interface.GetLimits(inputFileName, out minx, out miny, out minz, out maxx, out maxy, out maxz);
        }

        /// <summary>
        ///     Return a volume filled with the values of min and max of each dimension.
        /// </summary>
        /// <param name="inputFileName">Input voxel filename. </param>
        /// <returns>Volume filled with the limits. </returns>
        public static Volume GetLimitsXYZ(string inputFileName)
        {
            return Interface.GetLimitsXYZ(inputFileName);
        }

        #endregion

        #region Write Methods

        /// <summary>
        ///     Generate and fill a voxel with a given constant value.
        /// </summary>
        /// <param name="outputFilename">Output voxel file name. </param>
        /// <param name="value">Constant value for all cells. </param>
        /// <param name="cellCounts">Number of cells to use in each dimension. </param>
        /// <param name="type">Data type of the new voxel. </param>
        /// <param name="origin">Origin of the new voxel. </param>
        /// <param name="cellSizes">Cell sizes of cells for new voxel. </param>
        /// <param name="coordinateSystem">Coordinate system for new voxel. </param>
        /// <exception cref="UnmanagedException"> </exception>
        public static void GenerateConstantValue(string outputFilename, double value, Point3I cellCounts, Data.DataType type, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem)
        {
            Interface.GenerateConstantValue(outputFilename, value, cellCounts, type, origin, cellSizes, coordinateSystem);
        }

        /// <summary>
        ///     Operates IMath on IVOX to produce a new voxel. Output style same and data type same as master.
        /// </summary>
        /// <param name="variables">Maps variable names to file paths. </param>
        /// <param name="formula">Formula to operate in IMath. </param>
        /// <param name="masterVoxelName">Voxel from which the new one takes its layout. </param>
        /// <param name="masterVoxelVariable">Voxel from the variables that is the master voxel. </param>
        /// <param name="outputVoxelName">Name of output voxel. </param>
        /// <param name="outputVoxelVariable">The output variable must be part of the formula. </param>
        public static void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable)
        {
            // Elapsed time is measured from the wall clock around the call. This overload always
            // reports DOUBLE as the output type.
            DateTime start = DateTime.Now;
            Interface.Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable);
            DateTime end = DateTime.Now;
            OnVoxelMathPerformed(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, Data.DataType.DOUBLE, end - start);
        }

        /// <summary>
        ///     Operates IMath on IVOX to produce a new voxel.
        /// </summary>
        /// <param name="variables">Maps variable names to file paths. </param>
        /// <param name="formula">Formula to operate in IMath. </param>
        /// <param name="masterVoxelName">Voxel from which the new one takes its layout. </param>
        /// <param name="masterVoxelVariable">Voxel from the variables that is the master voxel. </param>
        /// <param name="outputVoxelName">Name of output voxel. </param>
        /// <param name="outputVoxelVariable">The output variable must be part of the formula. </param>
        /// <param name="outputVoxelDataType">Output voxel data type. </param>
        public static void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputVoxelDataType)
        {
            // Timed the same way as the first Math overload, but it reports the output type the
            // caller requested.
            DateTime start = DateTime.Now;
            Interface.Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType);
            DateTime end = DateTime.Now;
            OnVoxelMathPerformed(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType, end - start);
        }

        /// <summary>
        ///     Operates IMath on IVOX to produce a new voxel.
        /// </summary>
        /// <param name="variables">Maps variable names to file paths. </param>
        /// <param name="formula">Formula to operate in IMath. </param>
        /// <param name="masterVoxelName">Voxel from which the new one takes its layout. </param>
        /// <param name="masterVoxelVariable">Voxel from the variables that is the master voxel. </param>
        /// <param name="outputVoxelName">Name of output voxel. </param>
        /// <param name="outputVoxelVariable">The output variable must be part of the formula. </param>
        /// <param name="outputVoxelDataType">Output voxel data type. </param>
        /// <param name="interpolationMethod">Interpolation method. </param>
        public static void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputVoxelDataType, VoxelInterpolationMethod interpolationMethod)
        {
            DateTime start = DateTime.Now;
            Interface.Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType, interpolationMethod);
            DateTime end = DateTime.Now;
            OnVoxelMathPerformed(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType, end - start);
        }

        private static void OnVoxelMathPerformed(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputVoxelDataType, TimeSpan duration)
        {
            // Reading into a local first would make this check safe against the delegate being
            // cleared concurrently; here the field is read twice.
            if (VoxelMathPerformed == null) return;
            VoxelMathPerformed(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType, duration);
        }

        #endregion
    }
}
