namespace Ixritra.Core
{
    /// <summary>
    /// Orientation of a coordinate system.
    /// </summary>
    public enum OrientationType
    {
        Default,
        Plan,
        Section,
        DepthSection,
        ThreeD,
        NormalSection,
        CrookedSection,
        Matrix,

        /// <summary>
        /// A plan (horizontal) orientation.
        /// </summary>
        Horizontal = Plan
    }
}
