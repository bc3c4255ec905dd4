namespace Ixritra.Geochemistry.GUI.Multiplot
{
    /// <summary>
    /// This enum defines the scaling option of a correlation graph,
    /// which has two layers.
    /// It is designed to be used as the Tag of MenuItem,
    /// which can be assigned value in DataSourceTreeView and be accessed in 
    /// onClick event method
    /// </summary>
    public enum DoubleAxisScaling
    {
        /// <summary>
        /// Same members and order as AxisScaling, but a separate type, so values must be converted
        /// by name.
        /// </summary>
        lin_lin,
        lin_log,
        log_lin,
        log_log,
        attribute_setting
    }
}
