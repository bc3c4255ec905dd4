/*
 * Wires the installer's main window to its view model. The constructor sets the data context and
 * gives the three single sign-on controls this window and their provider. It also hands the view
 * model two kinds of callbacks: one for taskbar progress, and one each for the install, uninstall,
 * repair and modify procedures. Each procedure callback opens a FileLocks dialog on the window's
 * thread through the dispatcher. The sign-in handlers call QualeRoUtilities; on success they
 * refresh the view model's signed-in state and user name, and otherwise they show the view model's
 * sign-in error text. Once the native window exists, its handle is stored in the view model.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Shell;
using Ixritra.Id.Client.API;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// The bootstrapper's main window: sign-in, licence, progress and finish, bound to the root
    /// view model. It opens the licence options, e-mail licensing, agreement and open-file dialogs.
    /// </summary>
    public partial class RootView : Window
    {
        private readonly RootViewModel viewModel;

        public RootView(RootViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.DataContext = viewModel;
            // The named sign-in controls are created inside InitializeComponent, so it must run
            // before their View and SSOProvider are set or those fields are still null.
            InitializeComponent();

            GoogleSignIn.View = this;
            GoogleSignIn.SSOProvider = QualeRoUtilities.OAuthProviders.Google;
            LinkedInSignIn.View = this;
            LinkedInSignIn.SSOProvider = QualeRoUtilities.OAuthProviders.LinkedIn;
            MicrosoftSignIn.View = this;
            MicrosoftSignIn.SSOProvider = QualeRoUtilities.OAuthProviders.Microsoft;

            viewModel.taskBarStateCallBack = (title, state) =>
            {
                TaskbarItemInfo.Description = title;
                TaskbarItemInfo.ProgressState = state;
            };
            viewModel.runInstallProcedures = () => CheckForOpenApplications(FileLocks.InstallerAction.install);
            viewModel.runUninstallProcedures = () => CheckForOpenApplications(FileLocks.InstallerAction.uninstall);
            viewModel.runRepairProcedures = () => CheckForOpenApplications(FileLocks.InstallerAction.repair);
            viewModel.runChangeProcedures = () => CheckForOpenApplications(FileLocks.InstallerAction.modify);

            // A WPF window has no native handle until SourceInitialized fires, so reading it in
            // the constructor would give IntPtr.Zero.
            SourceInitialized += (sender, e) => viewModel.ViewWindowHandle = new WindowInteropHelper(this).Handle;
        }

        /// <summary>
        /// Called after a successful sign-in: reads the signed-in state and the user's name again.
        /// </summary>
        public void SignInAndUpdateQualeRoStatus()
        {
            string fullName = string.Empty;
            // IsSignedIn fills fullName by reference, and the name is copied only when signed in,
            // so a failed check leaves the previous UserFullName in place.
            viewModel.IsSignedIn = QualeRoUtilities.IsSignedIn(ref fullName);
            if (viewModel.IsSignedIn)
                viewModel.UserFullName = fullName;
        }

        private void CheckForOpenApplications(FileLocks.InstallerAction action)
        {
            // Dispatcher.Invoke runs the delegate synchronously on the window's thread. The view
            // model can therefore call these procedures from another thread, and the call returns
            // only after the modal FileLocks dialog closes.
            Dispatcher.Invoke(new Action(() =>
            {
                var fileLocks = new FileLocks(viewModel, action, new WaitWindow(viewModel)) { Owner = this };
                // The open applications are checked before the dialog is shown, so the dialog
                // opens with that result already known.
                fileLocks.CheckForOpenApplications();
                fileLocks.ShowDialog();
            }));
        }

        private void SignInButton_Click(object sender, RoutedEventArgs e)
        {
            SessionToken sessionToken = null;
            if (QualeRoUtilities.RequestSignIn(IxritraIdTextBox.Text, PasswordBox.Password, ref sessionToken))
                SignInAndUpdateQualeRoStatus();
            else
                MessageBox.Show(this, viewModel.SignInError, viewModel.SignInErrorTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void BusinessEmailButton_Click(object sender, RoutedEventArgs e)
        {
            bool success = false;
            // Sign-in counts only when the call returns true and also sets success to true; either
            // being false shows the warning.
            if (QualeRoUtilities.RequestSignInADFS(BusinessEmailTextBox.Text, ref success) && success)
                SignInAndUpdateQualeRoStatus();
            else
                MessageBox.Show(this, viewModel.SignInError, viewModel.SignInErrorTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void LicenseOptionsButton_Click(object sender, RoutedEventArgs e)
        {
            new LicenseOptionsView(viewModel) { Owner = this }.ShowDialog();
        }

        private void LicenseEmailButton_Click(object sender, RoutedEventArgs e)
        {
            new LicenseEmailView(viewModel) { Owner = this }.ShowDialog();
        }

        private void LicenseAgreementButton_Click(object sender, RoutedEventArgs e)
        {
            new LicenseAgreementView(viewModel) { Owner = this }.ShowDialog();
        }
    }
}
