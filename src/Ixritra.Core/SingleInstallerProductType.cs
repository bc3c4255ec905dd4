namespace Ixritra.Core
{
    /// <summary>
    /// The product a single installer was built for.
    /// </summary>
    public enum SingleInstallerProductType
    {
        Generic,
        Core,
        Viewer,
        Educational,
        ArcGis,
        ArcPro,
        PluginForArcGIS,
        MapInfo,
        Target,
        TargetForArcGIS,
        DATABASEDESKTOP,
        DATABASEIP
    }
}
