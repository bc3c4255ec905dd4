/*
 * A dialog for the license server options: it edits Temp copies of the shared RootViewModel's
 * server flags, URL and pool name, and writes them back only when OK validation passes. The
 * constructor loads the Temp copies and turns the overlay on. OK and the Enter-key command run the
 * same check; on success they commit, clear the overlay, set PoolValidated and close. The Close
 * button clears the overlay and leaves the live values as they were.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Interaction logic for LicenseOptionsView.xaml
    /// </summary>
    public partial class LicenseOptionsView : Window
    {
        /// <summary>
        /// Set to true only by an accepted OK. It stays false if the dialog is left through the
        /// Close button.
        /// </summary>
        public bool PoolValidated;

        public LicenseOptionsView(RootViewModel viewModel)
        {
            this.DataContext = viewModel;
            InitializeComponent();

            // Snapshot the live values so that closing without OK leaves them unchanged.
            viewModel.IxritraServerFlagTemp = viewModel.IxritraServerFlag;
            viewModel.LocalServerFlagTemp = viewModel.LocalServerFlag;
            viewModel.ServerURLTextboxTemp = viewModel.ServerURLTextbox;
            viewModel.PoolNameTextboxTemp = viewModel.PoolNameTextbox;
            viewModel.ValidatingOverlayRectangleEnabled = true;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            RootViewModel viewModel = this.DataContext as RootViewModel;
            viewModel.ValidatingOverlayRectangleEnabled = false;
            this.Close();
        }

        private void Background_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down, so it is
            // only called while it is pressed.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private ICommand licensePoolEnterKeyCommand = null;
        public ICommand LicensePoolEnterKeyCommand
        {
            get
            {
                // Created on first access, and the same instance is returned after that.
                if (licensePoolEnterKeyCommand  == null)
                {
                    // The command parameter is ignored; Enter runs exactly the OK-button
                    // validation.
                    licensePoolEnterKeyCommand = new RelayCommand(param => this.OptionsOkButton_Click(this, new RoutedEventArgs()));
                }
                return licensePoolEnterKeyCommand;
            }
        }

        private void OptionsOkButton_Click(object sender, RoutedEventArgs e)
        {
            RootViewModel viewModel = this.DataContext as RootViewModel;
            bool hasError = false;

            if (   viewModel.LocalServerFlagTemp
                && !viewModel.ServerURLTextboxTemp.ToLowerInvariant().StartsWith(_n("http://"))
                && !viewModel.ServerURLTextboxTemp.ToLowerInvariant().StartsWith(_n("https://")))
            {
                this.ServerTextBoxError.Content = _("Enter a valid URL");
                hasError = true;
            }
            else
            {
                this.ServerTextBoxError.Content = string.Empty;
            }

            // Needs at least 8 characters: "pool123" (7) fails, "pool1234" passes. Both checks
            // always run, so both errors can show at once, and a passing check clears its old
            // message.
            if (viewModel.LocalServerFlagTemp && viewModel.PoolNameTextboxTemp.Length < 8)
            {
                this.PoolTextBoxError.Content = _("Pool name must have 8 characters");
                hasError = true;
            }
            else
            {
                this.PoolTextBoxError.Content = string.Empty;
            }

            // On any error the window stays open with the messages shown and nothing is committed.
            if (!hasError)
            {
                viewModel.IxritraServerFlag = viewModel.IxritraServerFlagTemp;
                viewModel.LocalServerFlag = viewModel.LocalServerFlagTemp;
                viewModel.ServerURLTextbox = viewModel.ServerURLTextboxTemp;
                viewModel.PoolNameTextbox = viewModel.PoolNameTextboxTemp;
                viewModel.ValidatingOverlayRectangleEnabled = false;
                PoolValidated = true;

                this.Close();
            }
        }

        /// <summary>
        /// Looks up the translated text for a resource key through LanguageUtilities.
        /// </summary>
        private static string _(string str)
        {
            return LanguageUtilities.GetStringFromResource(str);
        }

        /// <summary>
        /// Returns the text unchanged, so the URL prefixes are compared exactly as written.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
