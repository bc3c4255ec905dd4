/*
 * Gives extraction code the owning dialog's parent form, its auto-extract flag and its extraction
 * and idle layout switches.
 */
using System.Windows.Forms;

namespace Ixritra.GX.DappleGetData
{
    internal interface IDownloadLink
    {
        bool PerformingAutoExtract { get; }
        Form GetParentForm();
        void ConfigureDialogForExtraction();
        void ConfigureDialogForIdle();
    }
}
