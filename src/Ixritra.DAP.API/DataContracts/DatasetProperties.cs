using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// DataTransfer for Dataset Properties with defaults in the base class
    /// for GISProperties, DatabaseProperties, PictureProperties and PointProperties.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DatasetProperties : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the native max X.
        /// </summary>
        [DataMember(Order = 1)]
        public double NativeMaxX { get; set; }

        /// <summary>
        /// Gets or sets the native max Y.
        /// </summary>
        [DataMember(Order = 2)]
        public double NativeMaxY { get; set; }

        /// <summary>
        /// Gets or sets the native max Z.
        /// </summary>
        [DataMember(Order = 3)]
        public double NativeMaxZ { get; set; }

        /// <summary>
        /// Gets or sets the native min X.
        /// </summary>
        [DataMember(Order = 4)]
        public double NativeMinX { get; set; }

        /// <summary>
        /// Gets or sets the native min Y.
        /// </summary>
        [DataMember(Order = 5)]
        public double NativeMinY { get; set; }

        /// <summary>
        /// Gets or sets the native min Z.
        /// </summary>
        [DataMember(Order = 6)]
        public double NativeMinZ { get; set; }

        /// <summary>
        /// Gets or sets the native coordinate system.
        /// </summary>
        [DataMember(Order = 7)]
        public string CoordinateSystem { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// DataTransfer for Grid Dataset Properties
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class GridProperties : DatasetProperties
    {
        /// <summary>
        /// Gets or sets the x origin.
        /// </summary>
        [DataMember(Order = 1)]
        public double XOrigin { get; set; }

        /// <summary>
        /// Gets or sets the y origin.
        /// </summary>
        [DataMember(Order = 2)]
        public double YOrigin { get; set; }

        /// <summary>
        /// Gets or sets the x dim.
        /// </summary>
        [DataMember(Order = 3)]
        public int XSize { get; set; }

        /// <summary>
        /// Gets or sets the y dim.
        /// </summary>
        [DataMember(Order = 4)]
        public int YSize { get; set; }

        /// <summary>
        /// Gets or sets the x cell size.
        /// </summary>
        [DataMember(Order = 5)]
        public double XCellSize { get; set; }

        /// <summary>
        /// Gets or sets the y cell size.
        /// </summary>
        [DataMember(Order = 6)]
        public double YCellSize { get; set; }

        /// <summary>
        /// Data transfer object for GridProperties
        /// </summary>
        /// <param name="xOrigin">double, grid x origin</param>
        /// <param name="yOrigin">double. grid y origin</param>
        /// <param name="xSize">integer, grid x size</param>
        /// <param name="ySize">integer, grid y size</param>
        /// <param name="xCellSize">double, grid x cell size</param>
        /// <param name="yCellSize">double, grid y cell size</param>
        public GridProperties(double xOrigin, double yOrigin, int xSize, int ySize, double xCellSize, double yCellSize)
        {
            // This type has no parameterless constructor, but DataContractSerializer does not need
            // one and does not run this constructor when deserializing.
            this.XOrigin = xOrigin;
            this.YOrigin = yOrigin;
            this.XSize = xSize;
            this.YSize = ySize;
            this.XCellSize = xCellSize;
            this.YCellSize = yCellSize;
        }
    }

    /// <summary>
    /// DataTransfer for Voxel Dataset Properties
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class VoxelProperties : DatasetProperties
    {
        /// <summary>
        /// Gets or sets the available extraction resolutionValueList.
        /// </summary>
        [DataMember(Order = 1)]
        public IList<KeyValuePair<double, int>> ResolutionList { get; set; }

        /// <summary>
        /// Gets or sets the x budget and dimensionality.
        /// </summary>
        [DataMember(Order = 2)]
        public IList<KeyValuePair<double, int>> X { get; set; }

        /// <summary>
        /// Gets or sets the y budget and dimensionality.
        /// </summary>
        [DataMember(Order = 3)]
        public IList<KeyValuePair<double, int>> Y { get; set; }

        /// <summary>
        /// Gets or sets the z budget and dimensionality.
        /// </summary>
        [DataMember(Order = 4)]
        public IList<KeyValuePair<double, int>> Z { get; set; }

        /// <summary>
        /// Data transfer object for VoxelProperties
        /// </summary>
        /// <param name="resolutionList">Dictionary of doubles, available resolutions</param>
        /// <param name="x">Dictionary of doubles in grid coordinates</param>
        /// <param name="y">Dictionary of doubles in grid coordinates</param>
        /// <param name="z">Dictionary of doubles in grid coordinates</param>
        public VoxelProperties(IDictionary<double, int> resolutionList, IDictionary<double, int> x, IDictionary<double, int> y, IDictionary<double, int> z)
        {
            // ToList copies the pairs into a list, because the serializer sends the list and not
            // the dictionary. A null argument throws ArgumentNullException.
            this.ResolutionList = resolutionList.ToList();
            // Each axis list is a snapshot. Later changes to the source dictionary do not appear
            // here.
            this.X = x.ToList();
            this.Y = y.ToList();
            this.Z = z.ToList();
        }
    }

    /// <summary>
    /// DataTransfer for Map Dataset Properties
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class MapProperties : DatasetProperties
    {
        /// <summary>
        /// Gets or sets the available extraction resolutionValueList.
        /// </summary>
        [DataMember(Order = 1)]
        public IList<KeyValuePair<double, int>> ResolutionList { get; set; }

        /// <summary>
        /// Data Transfer object for MapProperties
        /// </summary>
        /// <param name="resolutionList">Dictionary of doubles, available resolutions</param>
        public MapProperties(IDictionary<double, int> resolutionList)
        {
            // A null dictionary throws ArgumentNullException. The pair order follows the
            // dictionary's enumeration order.
            this.ResolutionList = resolutionList.ToList();
        }
    }

    /// <summary>
    /// DataTransfer for Document Dataset Properties
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DocumentProperties : DatasetProperties
    {
        /// <summary>
        /// Gets or sets the document extension.
        /// </summary>
        [DataMember(Order = 1)]
        public string Extension { get; set; }

        /// <summary>
        /// DataTransfer to populate the DocumentProperties
        /// </summary>
        /// <param name="extension">The document extension</param>
        public DocumentProperties(string extension)
        {
            // The value is stored as given, null included.
            this.Extension = extension;
        }
    }

    /// <summary>
    /// DataTransfer for HXYZ Dataset Properties
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class HXYZProperties : DatasetProperties
    {
        /// <summary>
        /// Gets or sets the number of fields in the database.
        /// </summary>
        [DataMember(Order = 1)]
        public int Fields { get; set; }

        /// <summary>
        /// Gets or sets the number of records in the database.
        /// </summary>
        [DataMember(Order = 2)]
        public int Records { get; set; }

        /// <summary>
        /// DataTransfer object to populate HXYZProperties
        /// </summary>
        /// <param name="fields">Integer, the number of fields in the database</param>
        /// <param name="records">Integer, the number of records in the database</param>
        public HXYZProperties(int fields, int records)
        {
            // The counts are int, so they cannot go above int.MaxValue.
            Fields = fields;
            Records = records;
        }
    }
}
