namespace Ixritra.DDDViewer.ToolPanels
{
    /// <summary>
    /// Specifies the type of axis of the clipping panels.
    /// </summary>
    public enum AxisType
    {
        /// <summary>
        /// The east axis.
        /// </summary>
        X,

        /// <summary>
        /// The north axix.
        /// </summary>
        Y,

        /// <summary>
        /// The vertical axis.
        /// </summary>
        Z,

        /// <summary>
        /// The undefined axis.
        /// </summary>
        undefined
    };
}
