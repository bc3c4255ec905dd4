namespace Ixritra.Geochemistry.GUI.Multiplot
{
    /// <summary>
    /// This enum defines the scaling option of a multiscatter graph.
    /// It is designed to be used as the Tag of MenuItem
    /// which can be assigned value in DataSourceTreeView and be accessed in 
    /// onClick event method
    /// </summary>
    public enum AxisScaling
    {
        /// <summary>
        /// Member names read as x axis then y axis, so lin_log means linear x and log y.
        /// </summary>
        lin_lin,
        lin_log,
        log_lin,
        log_log,
        /// <summary>
        /// Uses the scaling stored with the attribute instead of a fixed pair.
        /// </summary>
        attribute_setting
    }
}
