using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using ixritra.GX.DotNETCommon;

namespace PostInstalls
{
    /// <summary>
    /// The post-install run over the configuration file that DoPostInstalls leaves: each component left in it goes through PostInstallDlg, shown once to remove a
    /// previous version where there is one, once to download it (or find it downloaded before)
    /// and once to install it; then the release notes open when asked for, and a restart is
    /// offered when the install asked for one.
    /// </summary>
    static class PostBootstrap
    {
        public static void RunPostInstall(string configFile, string productName, string workingDirectory, bool reboot,
            Language language, bool launchAfterInstaller, string releasenotesPath, string releasenotesURL)
        {
            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            int components = config.SelectNodes("/configurations/configuration/components/component").Count;

            for (int i = 0; i < components; i++)
            {
                using (PostInstallDlg dlg = new PostInstallDlg(configFile, workingDirectory, productName, i, language))
                {
                    bool done = (!dlg.bPreviousExist() || dlg.ShowDialog() == DialogResult.OK)
                        && dlg.ShowDialog() == DialogResult.OK
                        && dlg.ShowDialog() == DialogResult.OK;
                    if (!done)
                    {
                        if (!string.IsNullOrEmpty(dlg.ErrorMessage))
                            MessageBox.Show(dlg.ErrorMessage, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            string releaseNotes = string.IsNullOrEmpty(releasenotesURL) ? releasenotesPath : releasenotesURL;
            if (launchAfterInstaller && !string.IsNullOrEmpty(releaseNotes))
                Process.Start(releaseNotes);

            if (reboot && MessageBox.Show(Translate.TranslateString("Restart your computer now to complete the installation?", language),
                    productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Process.Start("shutdown", "/r /t 0");
        }
    }
}
