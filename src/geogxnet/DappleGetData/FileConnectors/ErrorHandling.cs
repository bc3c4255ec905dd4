/*
 * Collects error text from extraction steps into one shared static string, or, in testing mode,
 * appends it to errorlog.txt in the application's start-up folder. ListOfErrorsString grows with
 * each report until ClearErrors resets it. ReportExtractError handles engine errors and clears the
 * engine's error stack; ReportError handles other exceptions with the name of the failed
 * operation.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Globalization;

using Ixritra.GX.Controls.Helpers;
using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	static class ErrorHandling
	{
		private static string _(string stringToBeTranslated)
		{
			return LanguageUtil.Translate(stringToBeTranslated, typeof(ErrorHandling));
		}

		private static string _n(string stringToBeTranslated)
		{
			// Returns the text untranslated, for strings such as file names and formats that must
			// stay as written.
			return stringToBeTranslated;
		}

		internal static string ListOfErrorsString { get; set; }

		internal static void ClearErrors()
		{
			ListOfErrorsString = null;
		}

		public static void ReportExtractError(SystemConstant.CERROR ex, String datasetName)
		{
			// A code -1 error from sCheckTerminate with no message while the stop check returns 1
			// is a stop, not a failure, and is not reported.
			if (ex.Code == -1 && ex.ModuleName.Equals(_n("sCheckTerminate")) && string.IsNullOrEmpty(ex.Message) && (SystemConstant.CSYS.iCheckStop() == 1))
				return;
			
			if (GlobalSettings.NotInTestingMode)
			{
				string errorMessage = ex.Message;
				// This storage failure message is swapped for the longer text that tells the user
				// what to do.
				if (errorMessage.Contains(_("Storage read failed for: STREAM Stream")))
					errorMessage = _("The DAP server has encountered an error while retrieving your data. Please contact your DAP Administrator with the name of the dataset and area of interest so the issue can be investigated.");
				if (string.IsNullOrEmpty(ListOfErrorsString))
				{
					ListOfErrorsString = string.Format(_("An error occurred while attempting to retrieve \"{0}\":{1} {2}"),
					                                   datasetName,
					                                   Environment.NewLine,
					                                   errorMessage
					                                  );
				} else
				{
					// {0} is the text so far, {1} the dataset, {2} the newline, {3} the message,
					// so each later entry follows a blank line.
					ListOfErrorsString = string.Format(_("{0}{2}{2}An error occurred while attempting to retrieve \"{1}\":{2} {3}"),
					                                   ListOfErrorsString,
					                                   datasetName,
					                                   Environment.NewLine,
					                                   errorMessage
					                                  );
				}
			}
			else
			{
				var message = new StringBuilder();
				message.AppendLine(string.Format(CultureInfo.InvariantCulture, _n("Dataset '{0}'"), datasetName));
				// The log lists the dataset and every stacked engine error, then a blank line.
				for (int i = 0; i < SystemConstant.CSYS.iNumErrorsAP(); i++)
				{
					string stackedMessage = string.Empty;
					SystemConstant.CSYS.IGetErrorMessageAP(i, ref stackedMessage);
					message.AppendLine(string.Format(CultureInfo.InvariantCulture, _n("Stacked error {0}: {1}"), i, stackedMessage));
				}
				message.AppendLine();
				File.AppendAllText(System.IO.Path.Combine(Application.StartupPath, "errorlog.txt"), message.ToString());
			}
			// The engine error stack is cleared on both paths so the next report starts empty.
			SystemConstant.CSYS.iClearErrAP();
		}

		public static void ReportError(Exception ex, string operation)
		{
			if (GlobalSettings.NotInTestingMode)
			{
				if (string.IsNullOrEmpty(ListOfErrorsString))
				{
					ListOfErrorsString = string.Format(_("An error occurred while {0}:{1}{2}"),
					                                   operation,
					                                   Environment.NewLine,
					                                   ex.Message
					                                  );
				} else
				{
					// Same joining as in ReportExtractError: a blank line separates each new entry
					// from the text so far.
					ListOfErrorsString = string.Format(_("{0}{2}{2}An error occurred while {1}:{2}{3}"),
					                                   ListOfErrorsString,
					                                   operation,
					                                   Environment.NewLine,
					                                   ex.Message
					                                  );
				}
				
			}
			else
			{
				// Testing mode writes one line per error, e.g. "During downloading X: message".
				File.AppendAllText(System.IO.Path.Combine(Application.StartupPath, "errorlog.txt"), string.Format(_n("During {0}: {1}\r\n"), operation, ex.Message));
			}
		}
	}
}
