/*
 * Entry point that runs one copy at a time, guarded by a named mutex through SingleInstance. With
 * "reset" as the first argument, in any case, it resets the stored language through LanguageHelper
 * and reports the result in a message box without opening the dialog. Otherwise it runs
 * LanguageSettingsDialog. A second copy instead tries to bring the running copy to the front and
 * shows an error only when no such process is found.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using Ixritra.GX.Controls.Helpers;

namespace LanguageSettings
{
    [Translation("core", "Source/Language Settings")]
    public class LanguageSettingsApp
    {

        /// <summary>
        /// Looks the text up through LanguageUtil using this class's translation settings.
        /// </summary>
        static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(LanguageSettingsApp));
        }

        /// <summary>
        /// Returns the text unchanged, marking strings that stay untranslated.
        /// </summary>
        static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// Ixritra Tool entry point.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            using (SingleInstance application = new SingleInstance(_n("LanguageSettings")))
            {
                if (application.IsSingleInstance)
                {
                    if (args.Length > 0 && args[0].Equals(_n("reset"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!LanguageHelper.ResetLanguageSettings())
                        {
                            MessageBox.Show(_("Failed to reset language settings."),
                                _("Language Settings Reset Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The two translated sentences are joined with a space between them.
                            MessageBox.Show(string.Format(_n("{0} {1} "),
                                _("Language settings has been reset."),
                                _("Please restart your application for changes to be applied.")),
                                _("Language Settings Reset"),
                                MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        RunLanguageSettingsDialog();
                    }
                }

                else if (SingleInstance.ShowOtherInstance() == false)
                {
                    string message = string.Format(_("Another instance of {0} was found running."), _n("GeoLanguageSettings.exe"));

                    MessageBox.Show(message,
                        _("Language Settings"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        private static void RunLanguageSettingsDialog()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LanguageSettingsDialog());
        }

        private static bool CheckFile(string filename)
        {
            // True only when the file exists and cannot be opened exclusively.
            return File.Exists(filename) && FileInUse(filename);
        }

        private static bool FileInUse(string filename)
        {
            bool locked = false;

            try
            {
                // Opening with FileShare.None throws IOException while another handle holds the
                // file, which is treated as in use.
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                fs.Close();
            }
            catch (IOException)
            {
                locked = true;
            }
            return locked;
        }
    }
}
