/*
 * Dialog that takes a pack file and an install folder and installs the pack. It unzips the pack
 * into a fresh temporary folder and hands that folder to ClientUtil.InstallIxritraResources, with
 * the folder's user\resources as the catalog target. The constructor prefills the folder when a
 * product folder can be found. Pressing Install validates the dialog, installs, and then either
 * reports success and closes with OK or shows the error and stays open. The temporary folder is
 * removed whatever the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.ResMan.Catalog;

namespace Ixritra.GeoRefresh
{
    /// <summary>
    /// The offline resource update (GeoRefresh.Main shows it for -offline_resource_update):
    /// installs a resource pack file (a zip of catalogs and their
    /// resource files, as the resource pack builder makes them) into an install folder, the
    /// product's folder by default. The files go under the folder and the catalogs are kept as
    /// the install's record in its user\resources folder, where the online update reads them.
    /// </summary>
    [Translation("core", "Installs/Updates")]
    public class OfflineResourceUpdate : BaseForm
    {
        private LabelControl labelPack;
        private FileEditControl filePack;
        private LabelControl labelFolder;
        private FolderEditControl folderInstall;
        private ButtonControl buttonInstall;
        private ButtonControl buttonCancel;

        private static string _(String stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(OfflineResourceUpdate));
        }

        public OfflineResourceUpdate()
        {
            InitializeComponent();
            TranslateControls();

            // GetProductFolder can throw; any exception is swallowed so the dialog still opens,
            // with the folder left as InitializeComponent set it.
            try
            {
                folderInstall.SetCurrentValue(GeoRefresh.GetProductFolder());
            }
            catch
            {
                // no installed product: the folder is left for the user to give
            }
        }

        /// <summary>
        /// Installs the pack's catalogs (standard and custom) into the folder; false with the
        /// reason when it could not.
        /// </summary>
        private static bool InstallPack(string pack, string folder, ref string errorMessage)
        {
            // A new GUID per call gives every install its own extraction folder, so it cannot mix
            // with files from another run.
            string packFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                using (ZipFile zip = ZipFile.Read(pack))
                {
                    zip.ExtractAll(packFolder);
                }
                // The result is returned directly; the finally block still runs before the caller
                // gets it. Compared with StartResourceUpdate, this call passes packFolder where
                // that one passes null and true where that one passes false.
                return ClientUtil.InstallIxritraResources(null, packFolder, Path.Combine(folder, "user", "resources"), folder, packFolder,
                    ref errorMessage, CatalogType.Standard, true, null);
            }
            catch (Exception ex)
            {
                // Any exception from reading, extracting or installing becomes a false result
                // carrying its message, which buttonInstall_Click shows to the user.
                errorMessage = ex.Message;
                return false;
            }
            finally
            {
                // Runs after either return, so extracted files are removed on success and on
                // failure. The Exists check covers a failure before anything was extracted, such
                // as an unreadable pack.
                if (Directory.Exists(packFolder))
                    Directory.Delete(packFolder, true);
            }
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            // When validation fails nothing is read or installed and the dialog stays as it is.
            if (!bValidateDialog())
                return;

            string errorMessage = string.Empty;
            if (InstallPack(filePack.CurrentValue(), folderInstall.CurrentValue(), ref errorMessage))
            {
                MessageBox.Show(_("The resources have been installed."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DialogResult is set before Close so a caller of ShowDialog sees OK. On failure
                // neither is set and the user can correct the inputs and try again.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(string.Format(_("Failed to install the resource pack: {0}"), errorMessage), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter presses buttonInstall through AcceptButton. Escape and the Cancel button close the
        /// dialog with DialogResult.Cancel through CancelButton and the button's DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            labelPack = new LabelControl();
            filePack = new FileEditControl();
            labelFolder = new LabelControl();
            folderInstall = new FolderEditControl();
            buttonInstall = new ButtonControl();
            buttonCancel = new ButtonControl();
            SuspendLayout();

            labelPack.BuddyControl = filePack;
            labelPack.Location = new System.Drawing.Point(12, 15);
            labelPack.Size = new System.Drawing.Size(100, 20);
            labelPack.Text = "Resource pack:";

            filePack.FileMustExist = FileMustExistEnum.Yes;
            filePack.FileOpenSave = FileOpenSaveEnum.Open;
            filePack.Filters = new FileFilters[] { FileFilters.RES };
            filePack.Location = new System.Drawing.Point(115, 12);
            filePack.Size = new System.Drawing.Size(300, 23);
            filePack.Name = "filePack";

            labelFolder.BuddyControl = folderInstall;
            labelFolder.Location = new System.Drawing.Point(12, 45);
            labelFolder.Size = new System.Drawing.Size(100, 20);
            labelFolder.Text = "Install folder:";

            folderInstall.Location = new System.Drawing.Point(115, 42);
            folderInstall.Size = new System.Drawing.Size(300, 23);
            folderInstall.Name = "folderInstall";
            folderInstall.Value = "";

            buttonInstall.Location = new System.Drawing.Point(254, 80);
            buttonInstall.Size = new System.Drawing.Size(75, 23);
            buttonInstall.Name = "buttonInstall";
            buttonInstall.Text = "&Install";
            buttonInstall.Click += new EventHandler(buttonInstall_Click);

            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(340, 80);
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "&Cancel";

            AcceptButton = buttonInstall;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(430, 115);
            Controls.Add(labelPack);
            Controls.Add(filePack);
            Controls.Add(labelFolder);
            Controls.Add(folderInstall);
            Controls.Add(buttonInstall);
            Controls.Add(buttonCancel);
            ExternalAppMainForm = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OfflineResourceUpdate";
            ShowInTaskbar = true;
            Text = "Offline Resource Update";
            ResumeLayout(false);
        }
    }
}
