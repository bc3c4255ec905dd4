/*
 * Collects error messages from the extraction and metadata steps. In normal mode each report
 * appends a translated paragraph to the shared static ListOfErrorsString, separated from the
 * previous one by a blank line; callers read that text and reset it with ClearErrors. In testing
 * mode the messages are appended instead to errorlog.txt in the application startup folder.
 * ReportExtractError also clears the CSYS error stack afterwards, while ReportError leaves it
 * untouched.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal static class ErrorHandling
    {
        private static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(ErrorHandling));
        }

        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// The text is static and shared by every download in the process. Null or empty means
        /// nothing is pending, and only ClearErrors or a direct assignment resets it.
        /// </summary>
        internal static string ListOfErrorsString { get; set; }

        internal static void ClearErrors()
        {
            ListOfErrorsString = null;
        }

        public static void ReportExtractError(Exception ex, string datasetName)
        {
            // An empty message while a stop is pending counts as a cancellation: nothing is
            // reported, and this path returns before the error stack is cleared.
            if (String.IsNullOrEmpty(ex.Message) && CSYS.iCheckStop() == 1)
                return;
            if (GlobalSettings.NotInTestingMode)
            {
                string message = ex.Message;
                // A known server storage message is replaced with a fixed explanatory text; the
                // search text and the replacement are both translated.
                if (message.Contains(_("Storage read failed for: STREAM Stream")))
                    message = _("The DAP server has encountered an error while retrieving your data. Please contact your DAP Administrator with the name of the dataset and area of interest so the issue can be investigated.");
                // The first entry reads "An error occurred while attempting to retrieve "Mag":"
                // followed by a newline and the message. Each later entry is appended after the
                // existing text and two newlines.
                if (string.IsNullOrEmpty(ListOfErrorsString))
                    ListOfErrorsString = String.Format(_("An error occurred while attempting to retrieve \"{0}\":{1} {2}"), datasetName, Environment.NewLine, message);
                else ListOfErrorsString = String.Format(_("{0}{2}{2}An error occurred while attempting to retrieve \"{1}\":{2} {3}"), ListOfErrorsString, datasetName, Environment.NewLine, message);
            }
            else
            {
                // Write errors to file only when running in test mode
                StringBuilder errorBuilder = new StringBuilder();
                errorBuilder.AppendLine(string.Format(CultureInfo.InvariantCulture, _n("Dataset '{0}'"), datasetName));

                // Testing mode logs each stacked CSYS error with its index, not ex.Message.
                for (int i = 0; i < CSYS.iNumErrorsAP(); i++)
                {
                    string errorMessage = String.Empty;
                    CSYS.IGetErrorMessageAP(i, ref errorMessage);

                    errorBuilder.AppendLine(string.Format(CultureInfo.InvariantCulture, _n("Stacked error {0}: {1}"), i, errorMessage));
                }
                errorBuilder.AppendLine();
                File.AppendAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, "errorlog.txt"), errorBuilder.ToString());
            }
            // The stack is cleared in both modes, so the next report does not log these entries
            // again.
            CSYS.iClearErrAP();
        }

        /// <summary>
        /// Logs ex.Message in both modes; the format is the same as ReportExtractError's, but with
        /// the operation text in place of the dataset name.
        /// </summary>
        public static void ReportError(Exception ex, string operation)
        {
            if (GlobalSettings.NotInTestingMode)
            {
                if (string.IsNullOrEmpty(ListOfErrorsString))
                    ListOfErrorsString = String.Format(_("An error occurred while {0}:{1}{2}"), operation, Environment.NewLine, ex.Message);
                else ListOfErrorsString = String.Format(_("{0}{2}{2}An error occurred while {1}:{2}{3}"), ListOfErrorsString, operation, Environment.NewLine, ex.Message);
            }
            else
                // Write errors to file only when running in test mode
                File.AppendAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, "errorlog.txt"), String.Format(_n("During {0}: {1}\r\n"), operation, ex.Message));
        }
    }
}
