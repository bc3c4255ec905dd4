namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// This enum defines the data distribution method.
    /// </summary>
    public enum DistributionMethod
    {
        /// <summary>
        /// Linear is the first member and therefore the default distribution method.
        /// </summary>
        Linear,
        Log,
        Normal_Distribution,
        Equal_Area
    }
}
