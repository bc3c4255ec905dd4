namespace Ixritra.PELNELIA.Client.Library.Logging
{
    /// <summary>
    /// Level of dialog content
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// The values leave gaps between levels, so a comparison must use order rather than
        /// adjacent numbers.
        /// </summary>
        Trace = 0,
        Debug = 5,
        Information = 10,
        Warning = 25,
        Error = 35,
        Critical = 50
    }
}
