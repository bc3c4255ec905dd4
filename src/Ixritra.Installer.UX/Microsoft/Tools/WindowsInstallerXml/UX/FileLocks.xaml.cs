/*
 * A window that finds applications holding product files open and asks the user to close them
 * before the install, uninstall, repair or modify continues. Loading or Retry calls
 * CheckForOpenApplications, which hides this window by opacity, shows the shared wait window, and
 * starts the worker with messages that Run builds. worker_DoWork returns a formatted list of
 * blocking applications. worker_RunWorkerCompleted then either shows that list, or closes both
 * windows when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
	/// <summary>
	/// Asks the user to close the applications that keep product files in use.
	/// </summary>
	public partial class FileLocks : Window
	{
		private string installLocation;
		private InstallerAction action;
		private RootViewModel viewModel;
		private WaitWindow waitWindow;
		/// <summary>
		/// One worker is reused for every check, and RunWorkerAsync throws if it is still busy.
		/// </summary>
		private BackgroundWorker worker = new BackgroundWorker();

		public FileLocks(RootViewModel viewModel, InstallerAction action, WaitWindow waitWindow)
		{
			this.DataContext = viewModel;
			this.viewModel = viewModel;
			InitializeComponent();
			installLocation = viewModel.InstallDirectory;
			this.action = action;
			// The window stays transparent until the worker reports applications to close, so a
			// check that finds none never shows it.
			MainWindow.Opacity = 0;
			this.waitWindow = waitWindow;
			worker.DoWork += worker_DoWork;
			worker.RunWorkerCompleted += worker_RunWorkerCompleted;
		}

		public enum InstallerAction
		{
			install = 0,
			uninstall = 1,
			repair = 2,
			modify = 3,
		}

		public void CheckForOpenApplications()
		{
			appsToClose.Text = string.Empty;
			MainWindow.Opacity = 0;
			waitWindow.Show();
			Run();
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The wait window is hidden rather than closed so a later Retry can Show it again; it
			// is closed only on the final path below.
			if (waitWindow.IsVisible)
			{
				waitWindow.Visibility = Visibility.Hidden;
			}

			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				MessageBox.Show(e.Error.StackTrace);
				MessageBox.Show(_("An error occured while checking for open applications. Install action has failed."), _("Installer Failed"), MessageBoxButton.OK, MessageBoxImage.Hand);
			}

			// Reading Result when Error is set throws, so a failed check is treated as no
			// applications and the windows close.
			var applications = e.Error == null ? e.Result as string : null;

			if (!string.IsNullOrEmpty(applications))
			{
				appsToClose.Text = applications;
				MainWindow.Opacity = 1;
				return;
			}

			waitWindow.Close();
			Close();
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			var messages = e.Argument as Tuple<string, string, string>;
			var result = new StringBuilder();
			var errorMessage = string.Empty;

			// With no install directory on the view model, the location is looked up from the MSI
			// product code stored in the Burn variables.
			if (string.IsNullOrEmpty(installLocation) && MontajBootstrapper.Model.Engine.StringVariables.Contains(BurnVariables.MainProductCode))
			{
				installLocation = MSI.GetInstallLocation(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductCode]);
			}

			var openApplications = FileChecker.CloseApplicationsWithNoUIReturnApplicationsWithUI(installLocation, MontajBootstrapper.Model.ProductInstallFolders, action == InstallerAction.install, false, ref errorMessage);

			// A null list means the newer check failed and filled errorMessage; the error is
			// logged and the older method supplies the list instead.
			if (openApplications == null)
			{
				QualeRoUtilities.LogUtilityError(FileChecker.Utility, errorMessage, action.ToString());
				openApplications = FileChecker.CloseApplicationsWithNoUIReturnApplicationsWithUIOldMethod(installLocation, MontajBootstrapper.Model.ProductInstallFolders, action == InstallerAction.install, false);
			}

			// During an install with IsProductUpgradePreEightThree set, the older method also runs
			// with no location or folders, and its results are appended.
			if (viewModel.IsProductUpgradePreEightThree && action == InstallerAction.install)
			{
				var otherApplications = FileChecker.CloseApplicationsWithNoUIReturnApplicationsWithUIOldMethod(string.Empty, "", false, false);
				openApplications.AddRange(otherApplications);
			}

			// For one open application the text is the Item1 heading, a blank line, then "  - "
			// and its name; with none it stays empty, which closes the window.
			if (openApplications.Count > 0)
			{
				result.AppendLine(messages.Item1);
				result.AppendLine();

				foreach (var application in openApplications)
				{
					result.AppendLine(string.Format("  - {0}", application));
				}
			}

			e.Result = result.ToString();
		}

		private void Run()
		{
			// The enum name, for example "install", fills each {0} slot; the strings are built
			// here on the UI thread and passed to the worker as a tuple.
			var closeApplicationsMessage = string.Format(_("Please close the following application(s) before the {0} can continue:"), action.ToString());
			var filesInUseMessage = string.Format(_("The following files(s) are in use, please close the applications using them before the {0} can continue:"), action.ToString());
			var adviceMessage = _("If you are not sure which application is using the listed files we recommend you close all applications.");

			var messages = new Tuple<string, string, string>(closeApplicationsMessage, filesInUseMessage, adviceMessage);
			worker.RunWorkerAsync(messages);
		}

		private void Button_Cancel(object sender, RoutedEventArgs e)
		{
			var answer = MessageBox.Show(string.Format(_("Are you sure you want to cancel the {0}?"), action.ToString()), _("Programs and Features"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

			// Answering No keeps the dialog open for another retry.
			if (answer == MessageBoxResult.No)
			{
				return;
			}

			var rootViewModel = this.DataContext as RootViewModel;
			rootViewModel.Canceled = true;
			Close();
		}

		private void Button_Retry(object sender, RoutedEventArgs e)
		{
			CheckForOpenApplications();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			CheckForOpenApplications();
		}

		private static string _(string str)
		{
			return LanguageUtilities.GetStringFromResource(str);
		}

		private static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
	}
}
