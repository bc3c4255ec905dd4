using ESRI.ArcGIS.Geometry;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// This is the spatial reference interface which defines
    /// 2 methods to be implemented by concrete GUI objects to 
    /// query spatial data reference and a tag specifying whether
    /// spatial reference information is present.
    /// </summary>
    public interface ISpatialRefGUI
    {
        /// <summary>
        /// Spatial reference of the dataset shown in the form, used when HasSpatialData returns
        /// true.
        /// </summary>
        ISpatialReference GetDatasetSpatialReference();

        /// <summary>
        /// True when the form's data carries spatial information; check this before asking for the
        /// spatial reference.
        /// </summary>
        bool HasSpatialData();
    }
}
