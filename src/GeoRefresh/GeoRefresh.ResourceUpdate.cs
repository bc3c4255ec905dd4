using System.IO;
using System.Windows.Forms;
using Ixritra.ResMan.Catalog;

namespace Ixritra.GeoRefresh
{
    public partial class GeoRefresh
    {
        /// <summary>
        /// Downloads the resource files of the folders found to need an update (m_UpdateBtn_Click
        /// calls it) beside their new catalogs in the temporary folder, then
        /// installs them into the product folder, with their catalogs as the new record in its
        /// user\resources folder.
        /// </summary>
        private void StartResourceUpdate()
        {
            bool downloadCancelled = false;
            foreach (ResourceDownloadInfo info in filesToUpdate.Values)
            {
                DownloadFile(info.SubDirUrl, info.FileName, info.DownloadedFileName, ref downloadCancelled);
                if (downloadCancelled)
                    return;
            }

            string productFolder = GetProductFolder();
            string errorMessage = string.Empty;
            if (!ClientUtil.InstallIxritraResources(null, m_sTempDirectory, Path.Combine(productFolder, "user", "resources"), productFolder, null,
                    ref errorMessage, CatalogType.Standard, false, null))
            {
                MessageBox.Show(errorMessage, _("Geoupdate Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
