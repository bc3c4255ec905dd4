namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Enumerates download results for the reporting of download operations.
    /// </summary>
    public enum DownloadResult
    {
        /// <summary>
        /// Succesful download.
        /// </summary>
        Success,

        /// <summary>
        /// Download failure.
        /// </summary>
        Fail,

        /// <summary>
        /// If the download was denied.
        /// </summary>
        Denied
    };
}
