using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Voxel class
    /// </summary>
    public static class Voxel
    {
        /// <summary>
        /// Static default implementation; every public member forwards through Interface, so
        /// swapping it redirects all voxel calls.
        /// </summary>
        static Ixritra.CoreMocking.IVoxelMethods myInterface = new VoxelMethodsImplementation();

        /// <summary>
        /// Gets the voxel methods interface
        /// </summary>
        static Ixritra.CoreMocking.IVoxelMethods Interface
        {
            get
            {
                // SetInterface(null) makes every later call throw here instead of raising a
                // NullReferenceException.
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("IVoxelMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Set the IVoxelMethods interface to a new object. This is used by the unit tests
        /// and should not be used elsewhere.
        /// </summary>
        /// <param name="interfaceObject"></param>
        internal static void SetInterface(Ixritra.CoreMocking.IVoxelMethods interfaceObject)
        {
            // Not synchronized; this changes the implementation for every caller in the process.
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Allocate disk space for a voxel file with the cell size specified. The spatial extents
        /// may be changed after the initial creation of data space using some editing functions.
        /// However, cell sizes are fixed by this statement. The cell size array defines the
        /// sizes of the cells in the units of measurement defined by mapInfo.Units.
        /// The other spatial parameters may also be specified after its creation. The minimum justified
        /// parameter may need some explanation. It is sometimes useful to "justify" grids for computational
        /// or editing purposes. In such cases, it is impossible to determine whether a selection includes
        /// part of an end point of a grid cell or not. Consider the case whereby a selection tool is used
        /// to cause selection of all the cells in a given "horizontal" slice in a 3D volume, where the
        /// horizontal could be equally well an X direction or a Y direction. When such a. selection is
        /// being made, it is impossible to say whether the left bounding position (for example) is or is
        /// not included, since the tool may clip the item being selected to straddle some fractional
        /// position within the cell. To circumvent this problem, it is usual to justify the grid so that
        /// only centred grid positions qualify to exist at the selection position. This leads to a
        /// corollary whereby each cell represents exactly the same amount of area or volume. The result
        /// is a resource which is properly justified. The minimum justified point flags those positions
        /// in the X and Y directions which qualify as justified positions.
        /// </summary>
        /// <param name="fileName">Name [and pathname] of voxel file</param>
        /// <param name="pager">Progress reporting manager or Null</param>
        /// <param name="origin">Origin of grid in units of measurement defined by coordinateSystem</param>
        /// <param name="cellSizes">Cell sizes in each direction in units of measurement defined by coordinateSystem</param>
        /// <param name="coordinateSystem">map coordinateSystem</param>
        public static void Generate(string fileName, IPager pager, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem)
        {
            // Forwards as is; no arguments are checked here, so any validation is left to the
            // implementation.
            Interface.Generate(fileName, pager, origin, cellSizes, coordinateSystem);
        }

        /// <summary>
        /// Create a new voxel file on disk versatile spatial information.
        /// </summary>
        /// <remarks>
        /// Allocate disk space for a grid file with the cell size specified. The 
        /// spatial extents may be changed after the initial creation of data space using some editing 
        /// functions. However, cell sizes are fixed by this statement. The cell size array defines the 
        /// sizes of the cells in the units of measurement defined by 'coordinateSystem'. The other 
        /// spatial parameters may also be specified after its creation. The minimum justified parameter may 
        /// need some explanation. It is sometimes useful to "justify" grids for computational or editing 
        /// purposes. In such cases, it is impossible to determine whether a selection includes part of 
        /// an end point of a grid cell or not. Consider the case whereby a selection tool is used to 
        /// cause selection of all the cells in a given "horizontal" slice in a 3D volume, where the 
        /// horizontal could be equally well an X direction or a Y direction. When such a. selection is 
		/// being made, it is impossible to say whether the left bounding position (for example) is or is not 
		/// included, since the tool may clip the item being selected to straddle some fractional position 
		/// within the cell. To circumvent this problem, it is usual to justify the grid so that only centred 
		/// grid positions qualify to exist at the selection position. This leads to a corollary whereby 
		/// each cell represents exactly the same amount of area or volume. The result is a resource which 
		/// is properly justified. The minimum justified point flags those positions in the X and Y directions 
		/// which qualify as justified positions.
        /// </remarks>
        /// <param name="fileName">Name [and pathname] of voxel file</param>
        /// <param name="pager">Progress reporting manager or Null</param>
        /// <param name="origin">Origin of grid in units of measurement defined by 'coordinateSystem'</param>
        /// <param name="cellsX">Cell sizes along X</param>
        /// <param name="cellsY">Cell sizes along Y</param>
        /// <param name="cellsZ">Cell sizes along Z</param>
        /// <param name="coordinateSystem">Map Coordinate System</param>
        public static void Generate(string fileName, IPager pager, Point3D origin, double[] cellsX, double[] cellsY, double[] cellsZ, ICoordinateSystem coordinateSystem)
        {
            // Forwards the per-axis cell size arrays as given; their lengths are not checked here.
            Interface.Generate(fileName, pager, origin, cellsX, cellsY, cellsZ, coordinateSystem);
        }

        /// <summary>
        /// Create an IVoxel resource object for use by the Ixritra GX API based on an IVOX handle.
        /// </summary>
        /// <param name="vox">SWIG IVOX handle</param>
        /// <returns>Ixritra IVoxel object</returns>
        public static IVoxel Create(IVOX vox)
        {
            // The vox handle is passed as is to the implementation; this method does not check it.
            return Interface.Create(vox);
        }

        /// <summary>
        /// Create an IVoxel resource object for use by the Ixritra GX API based on a voxel file.
        /// </summary>
        /// <param name="fileName">File name of the voxel file (needs extension).</param>
        /// <returns>Ixritra IVoxel object</returns>
        public static IVoxel Open(string fileName)
        {
            // Opening the file is left entirely to the implementation; a missing file or name is
            // not checked here.
            return Interface.Open(fileName);
        }

        /// <summary>
        /// Math on a voxel resource
        /// </summary>
        /// <param name="variables">Variable name in formula (key) and voxel file name (value) as follows:
        /// NAME = &lt;voxel_file_name&gt;  .VARIABLE if variable name ends with .variable, then use that variable
        ///                                         else .variable is appended to the end.
        ///                                         
        /// Variable $X is special and is used to number columns in grid (integers starting at 0 on left)
        /// Variable $Y is special and is used to number rows in grid (integers starting at 0 on bottom)
        /// If a specific variable is not defined in this file name, each channel from the input file will be added to the output voxel</param>
        /// <param name="formula">Parsable expression formula using only valid mathematical operators and input variables (optional: may be blank string)</param>
        /// <param name="masterVoxelName">Voxel that specifies the output size</param>
        /// <param name="masterVoxelVariable">Variable of masker voxel used to determine dummy cells</param>
        /// <param name="outputVoxelName">Name to use to save the output</param>
        /// <param name="outputVoxelVariable">Variable to be created, when specifying forumula as "variable == output_channel"</param>
        public static void Math(System.Collections.Generic.IDictionary<string, string> variables, string formula, string masterVoxelName,
            string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable)
        {
            // The output data type is left to the implementation's default for this overload.
            Interface.Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable);
        }

        /// <summary>
        /// Math on a voxel resource
        /// </summary>
        /// <param name="variables">Variable name in formula (key) and voxel file name (value) as follows:
        /// NAME = &lt;voxel_file_name&gt;  .VARIABLE if variable name ends with .variable, then use that variable
        ///                                         else .variable is appended to the end.
        ///                                         
        /// Variable $X is special and is used to number columns in grid (integers starting at 0 on left)
        /// Variable $Y is special and is used to number rows in grid (integers starting at 0 on bottom)
        /// If a specific variable is not defined in this file name, each channel from the input file will be added to the output grid</param>
        /// <param name="formula">Parsable expression formula using only valid mathematical operators and input variables (optional: may be blank string)</param>
        /// <param name="masterVoxelName">Voxel that specifies the output size</param>
        /// <param name="masterVoxelVariable">Variable of masker voxel used to determine dummy cells</param>
        /// <param name="outputVoxelName">Name to use to save the output</param>
        /// <param name="outputVoxelVariable">Variable to be created, when specifying forumula as "variable == output_channel"</param>
        /// <param name="outputVoxelDataType">Data type to use for the created voxel (defaults to DOUBLE)</param>
        public static void Math(System.Collections.Generic.IDictionary<string, string> variables, string formula, string masterVoxelName,
            string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable,
            Ixritra.Data.DataType outputVoxelDataType)
        {
            // Same as the overload above, with the output data type passed on explicitly.
            Interface.Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputVoxelDataType);
        }

        /// <summary>
        /// Create a subset voxel file from an input voxel file
        /// </summary>
        /// <param name="inputFileName">Input voxel file [with path]</param>
        /// <param name="outputFileName">Output voxel file [with path]; if empty string, subset in memory</param>
        /// <param name="originX">X origin of subset (positive integer in units of input voxel)</param>
        /// <param name="originY">Y origin of subset (positive integer in units of input voxel)</param>
        /// <param name="originZ">Z origin of subset (positive integer in units of input voxel)</param>
        /// <param name="sizeX">Horizontal size of subset (must be outside of input range in units of input voxel)</param>
        /// <param name="sizeY">Vertical size of subset (must be outside of input range in units of input voxel)</param>
        /// <param name="sizeZ">Z size of subset (must be outside of input range in units of input voxel; -1 to disable)</param>
        public static void Subset(string inputFileName, string outputFileName, int originX, int originY, int originZ, int sizeX, int sizeY, int sizeZ)
        {
            // All sizes and origins are forwarded unchanged, including -1 for sizeZ.
            Interface.Subset(inputFileName, outputFileName, originX, originY, originZ, sizeX, sizeY, sizeZ);
        }

        /// <summary>
        /// Clip a voxel to the boundary of a polygon
        /// </summary>
        /// <param name="inputFileName">input voxel file name (with path) for which to clip</param>
        /// <param name="polygon">polygon to use as a clip boundary</param>
        /// <param name="outputFileName">output clip file name (with path)</param>
        /// <param name="bClipDummies">true to also clip to boundary dummy values</param>
        public static void ClipToPolygon(string inputFileName, IPolygonList polygon, string outputFileName, bool bClipDummies)
        {
            // The polygon list and the dummy flag are passed through without checks.
            Interface.ClipToPolygon(inputFileName, polygon, outputFileName, bClipDummies);
        }
    }
}
