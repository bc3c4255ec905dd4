namespace Ixritra.PELNELIA.GX.Seeker
{
    /// <summary>
    /// Denotes the level of navagation with the wizard interface
    /// </summary>
    public enum Navigation
    {
        /// <summary>
        /// Default search navagation level
        /// </summary>
        Search,

        /// <summary>
        /// Results navigation level
        /// </summary>
        Results,

        /// <summary>
        /// Download navagation level
        /// </summary>
        Download,

        /// <summary>
        /// No Navagation level
        /// </summary>
        None
    }
}
