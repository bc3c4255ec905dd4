/*
 * A dialog for licensing by e-mail. The user first sends a request composed from the license keys,
 * which enlarges the window. The user then pastes the e-mailed response, which is parsed. If it is
 * valid, each product is shown, the text is stored as the view model's licensing payload, and the
 * dialog closes with a true result.
 */
using System.Text;
using System.Windows;
using System.Windows.Input;
using Bootstrapper.Utilities;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
	/// <summary>
	/// Dialog that licenses the products from an e-mailed license response.
	/// </summary>
	public partial class LicenseEmailView : Window
	{
		public LicenseEmailView(RootViewModel viewModel)
		{
			this.DataContext = viewModel;
			InitializeComponent();
			viewModel.LicenseEmailInfoEnabled = true;
			EmailLicenseDialogWindow.Height = 300;
			viewModel.ValidatingOverlayRectangleEnabled = true;
			viewModel.IsEmailResponseInvalid = false;
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			var viewModel = this.DataContext as RootViewModel;
			viewModel.ValidatingOverlayRectangleEnabled = false;
			DialogResult = false;
			Close();
		}

		private void Background_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// DragMove throws unless the left button is pressed, so a released-button event is
			// ignored.
			if (e.ButtonState == MouseButtonState.Released)
			{
				return;
			}

			DragMove();
		}

		private void ValidateOkButton_Click(object sender, RoutedEventArgs e)
		{
			var viewModel = this.DataContext as RootViewModel;
			viewModel.IsEmailResponseInvalid = false;

			var response = EmailLicensingResponse.Parse(EmailResponseTextBox.Text);

			// An unparsable response sets the flag and leaves the dialog open for another try.
			if (response == null)
			{
				viewModel.IsEmailResponseInvalid = true;
				return;
			}

			foreach (var product in response.Products)
			{
				viewModel.ShowLicensedProducts(product);
			}

			// The raw pasted text is stored rather than the parsed response, and any non-ASCII
			// character in it becomes '?'.
			viewModel.EmailLicensingPayload = Encoding.ASCII.GetBytes(EmailResponseTextBox.Text);
			viewModel.ValidatingOverlayRectangleEnabled = false;
			// Setting DialogResult requires the window to have been opened with ShowDialog.
			DialogResult = true;
			Close();
		}

		private void EmailButton_Click(object sender, RoutedEventArgs e)
		{
			var viewModel = this.DataContext as RootViewModel;
			EmailLicenseDialogWindow.Height = 400;

			var userName = MainUtils.Utilities.GetUsernameForLicenseEmail(MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallDisplayVersion]);
			EmailLicensingRequest.ComposeLicenseRequest(viewModel.LicenseKey1Value, viewModel.LicenseKey2Value, GeolicenseUtilities.GetOrCreateInstallerNonce(), userName);

			viewModel.LicenseEmailInfoEnabled = false;
		}
	}
}
