namespace Ixritra.Core
{
    /// <summary>
    /// Edge Interpolation Methods
    /// </summary>
    public enum EdgeInterpolationMethod
    {
        /// <summary>
        /// Return Unchanged.
        /// </summary>
        None,
        /// <summary>
        /// Return edge value
        /// </summary>
        Same,
        /// <summary>
        /// Return nearest value along edge
        /// </summary>
        Nearest,
        /// <summary>
        /// Do Linear interpolation.
        /// </summary>
        Linear
    }
}
