namespace Ixritra.Core
{
    /// <summary>
    /// Integer values are fixed at 0 and 1, so code that stores or compares them as numbers keeps
    /// working only while these values stay.
    /// </summary>
    public enum LineCategory
    {
        /// <summary>
        /// Flight line category (not grouped)
        /// </summary>
        Flight = 0,

        /// <summary>
        /// Group line category
        /// </summary>
        Group = 1
    }
}
