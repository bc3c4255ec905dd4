using Ixritra.GX.DappleGetData.FileConnectors;

namespace Ixritra.GX.DappleGetData
{
    /// <summary>
    /// Function delegate sementic of methods for marking downloads as complete.
    /// </summary>
    /// <param name="item">The target item in the download list.</param>
    /// <param name="downloadResult">The result of the download.</param>
    public delegate void MarkDownloadComplete(string item, DownloadResult downloadResult);
}
