using System;
using Ixritra.GX.Controls;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData
{
    /// <summary>
    /// Delegate for marking a download as complete.
    /// </summary>
    /// <param name="item">Item to mark as complete.</param>
    /// <param name="downloaded">true to indicate downloaded, false to
    /// indicate no longer exists on target.</param>
    public delegate void MarkDownloadComplete(string item, bool downloaded);

    /// <summary>
    /// Defines the interface that allows communication with the
    /// MetadataDapple form that is performing downloads.
    /// </summary>
    internal interface IDownloadLink
    {
        /// <summary>
        /// True while the form is extracting downloads automatically.
        /// </summary>
        bool PerformingAutoExtract { get; }
        Form GetParentForm();
        /// <summary>
        /// Returns the metadata properties for the item identified by url and id.
        /// </summary>
        CMETA GetProperties(string url, string id);
        void ConfigureDialogForExtraction();
        void ConfigureDialogForIdle();
    }
}
