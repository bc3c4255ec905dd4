namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Sementic for download operations.
    /// </summary>
    public interface IDownloadOperation
    {
        string Filename { get; }

        /// <summary>
        /// The returned value matches the result argument of the MarkDownloadComplete delegate;
        /// Denied is reported separately from Fail.
        /// </summary>
        DownloadResult Download();
    }
}
