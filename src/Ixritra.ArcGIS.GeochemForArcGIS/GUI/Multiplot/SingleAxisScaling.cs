namespace Ixritra.Geochemistry.GUI.Multiplot
{
    /// <summary>
    /// This enum defines the scaling option of a univariate charts.
    /// It is designed to be used as the Tag of MenuItem,
    /// which can be assigned value in DataSourceTreeView and be accessed in 
    /// onClick event method
    /// </summary>
    public enum SingleAxisScaling
    {
        /// <summary>
        /// Scaling for charts with one value axis; attribute_setting uses the stored attribute
        /// choice.
        /// </summary>
        linear,
        log,
        attribute_setting
    }
}
