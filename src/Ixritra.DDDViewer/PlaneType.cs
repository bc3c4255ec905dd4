namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Specifies the type of a 3D plane.
    /// </summary>
    public enum PlaneType
    {
        /// <summary>
        /// A normal plane.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// An oriented plane.
        /// </summary>
        Oriented = 1,
    }
}
