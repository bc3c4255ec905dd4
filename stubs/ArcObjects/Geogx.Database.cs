// Stand-in for the ArcObjects members that geogxnet's database, IP and drill-hole packages
// call: ArcGIS Engine/ArcMap, called members only. The licence refuses as everywhere
// in this stand-in, so these are reached only behind a licence that is never granted.
namespace ESRI.ArcGIS.Framework
{
    /// <summary>Creates objects in the ArcMap process from their class id ("{GUID}").</summary>
    public interface IObjectFactory
    {
        object Create(string progID);
    }
}

namespace ESRI.ArcGIS.Carto
{
    /// <summary>A layer over a CAD file's feature class.</summary>
    public class CadFeatureLayer : FeatureLayer
    {
    }

    public class CadFeatureLayerClass : CadFeatureLayer
    {
    }
}
