using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using MainUtils;

[assembly: BootstrapperApplication(typeof(Microsoft.Tools.WindowsInstallerXml.UX.MontajBootstrapper))]
[assembly: InternalsVisibleTo("Ixritra.Tests")]

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// The bootstrapper application that Burn loads: it builds the model and the root view, runs
    /// the UI until the view closes, and then quits the engine with the model's result.
    /// </summary>
    public class MontajBootstrapper : BootstrapperApplication
    {
        public static Model Model { get; private set; }

        /// <summary>
        /// The main window. Kept in an object field, so that this class (and with it Model and
        /// Culture, which the MainUtils helpers use) also loads where WPF can't.
        /// </summary>
        public static RootView View
        {
            get { return (RootView)view; }
            private set { view = value; }
        }

        private static object view;

        /// <summary>
        /// The interface language; null means the installer's own (English) texts.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        protected override void Run()
        {
            Model = new Model(this);

            string cultureName = LanguageUtilities.GetBurnBundleLanguageInRegistry();
            if (!string.IsNullOrEmpty(cultureName))
                Culture = CultureInfo.GetCultureInfo(cultureName);
            else
                LanguageUtilities.UseCurrentOSCultureIfValid();

            var viewModel = new RootViewModel();
            Engine.CloseSplashScreen();

            if (Command.Display == Display.Passive || Command.Display == Display.Full)
            {
                View = new RootView(viewModel);
                View.Closed += (sender, e) => Dispatcher.CurrentDispatcher.InvokeShutdown();
                View.Show();
            }

            viewModel.InstallationViewModel.Detect();
            Dispatcher.Run();

            viewModel.InstallationViewModel.Quit();
        }
    }
}
