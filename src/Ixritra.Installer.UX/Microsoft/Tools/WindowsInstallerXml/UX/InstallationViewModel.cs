/*
 * Wires the UI's install commands to the Burn engine's detect, plan and apply cycle and mirrors
 * each engine result into the root view model's State. The constructor subscribes to the model's
 * bootstrapper events; Detect starts the cycle, DetectComplete prepares the model and, without a
 * full UI, plans the command-line action, PlanComplete applies or fails, and ApplyComplete stores
 * the status that Quit later hands to the engine. The completion title and shortcut helpers choose
 * their behaviour from CurrentAction.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Drives the Burn engine for the root view model: Detect, then Plan for the chosen action,
    /// then Apply, then Quit. Engine events arrive on the engine's thread and are handled on the
    /// UI dispatcher that created this object.
    /// </summary>
    public class InstallationViewModel : PropertyNotifyBase
    {
        private readonly RootViewModel root;
        private readonly Dispatcher dispatcher;
        private ICommand installCommand;
        private ICommand uninstallCommand;
        private ICommand repairCommand;
        private ICommand modifyCommand;

        public InstallationViewModel(RootViewModel root)
        {
            this.root = root;
            // Captured here, so the object must be built on the UI thread whose dispatcher runs
            // later; every event handler marshals onto it.
            this.dispatcher = Dispatcher.CurrentDispatcher;

            MontajBootstrapper.Model.Bootstrapper.DetectBegin += this.DetectBegin;
            MontajBootstrapper.Model.Bootstrapper.DetectComplete += this.DetectComplete;
            MontajBootstrapper.Model.Bootstrapper.PlanComplete += this.PlanComplete;
            MontajBootstrapper.Model.Bootstrapper.ApplyBegin += this.ApplyBegin;
            MontajBootstrapper.Model.Bootstrapper.ApplyComplete += this.ApplyComplete;
        }

        /// <summary>
        /// The action being planned or applied; set from the planned action when planning begins.
        /// </summary>
        public LaunchAction CurrentAction { get; set; }

        public string Version
        {
            get { return MontajBootstrapper.Model.Version.ToString(); }
        }

        public ICommand InstallCommand
        {
            // Each command is created on first read and then cached. Install is enabled only after
            // detect finds the bundle absent and the root allows installing; a DetectedPresent
            // state disables it.
            get { return installCommand ?? (installCommand = new RelayCommand(param => Plan(LaunchAction.Install), param => root.State == InstallationState.DetectedAbsent && root.CanInstall)); }
        }

        public ICommand UninstallCommand
        {
            // Uninstall, repair and modify share one condition: the bundle was detected as
            // present.
            get { return uninstallCommand ?? (uninstallCommand = new RelayCommand(param => Plan(LaunchAction.Uninstall), param => root.State == InstallationState.DetectedPresent)); }
        }

        public ICommand RepairCommand
        {
            get { return repairCommand ?? (repairCommand = new RelayCommand(param => Plan(LaunchAction.Repair), param => root.State == InstallationState.DetectedPresent)); }
        }

        public ICommand ModifyCommand
        {
            get { return modifyCommand ?? (modifyCommand = new RelayCommand(param => Plan(LaunchAction.Modify), param => root.State == InstallationState.DetectedPresent)); }
        }

        public void Detect()
        {
            MontajBootstrapper.Model.Engine.Detect();
        }

        public void Plan(LaunchAction action)
        {
            // Recorded on the model before the engine call, so it is already set when the engine
            // handles the plan.
            MontajBootstrapper.Model.PlannedAction = action;
            MontajBootstrapper.Model.Engine.Plan(action);
        }

        public void Quit()
        {
            // Result holds the status ApplyComplete stored; if apply never ran, it is whatever
            // value the model held before.
            MontajBootstrapper.Model.Engine.Quit(MontajBootstrapper.Model.Result);
        }

        public void SetInstallSuccessMessages()
        {
            // Any action other than Uninstall, Repair or Modify, Install included, gets the
            // installation title.
            switch (CurrentAction)
            {
                case LaunchAction.Uninstall:
                    root.InstallCompleteTitle = _("Uninstall Complete");
                    break;
                case LaunchAction.Repair:
                    root.InstallCompleteTitle = _("Repair Complete");
                    break;
                case LaunchAction.Modify:
                    // Modify takes its title from the root instead of a translated string.
                    root.InstallCompleteTitle = root.InstallModifyCompleteTitle;
                    break;
                default:
                    root.InstallCompleteTitle = _("Installation Complete");
                    break;
            }
        }

        public void SetInstallFailureMessages()
        {
            // The action's enum name fills the translated format; for example, Repair gives
            // "Repair Failed" with the English texts.
            root.InstallCompleteTitle = string.Format(_("{0} Failed"), CurrentAction);
        }

        /// <summary>
        /// Creates or updates the start menu shortcuts after an install or repair.
        /// </summary>
        public void SetupShortcuts()
        {
            if (CurrentAction != LaunchAction.Uninstall)
            {
                // Skipped for uninstall; the last argument is true only when this is not a product
                // upgrade.
                MainUtils.Utilities.ToggleStartMenuShortcuts(root, false, "", !root.IsProductUpgrade);
            }
        }

        /// <summary>
        /// Creates the desktop shortcuts through the post-install helper.
        /// </summary>
        public void CreateShortcuts()
        {
            MainUtils.Utilities.ToggleStartMenuShortcuts(root, false, MainUtils.Utilities.GenerateCommandLineForPostInstallPlugin(root, false, true));
        }

        private void DetectBegin(object sender, DetectBeginEventArgs e)
        {
            // Invoke blocks the engine thread until the UI thread has set the state, so State is
            // in place before DetectComplete reads it.
            dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => root.State = e.Installed ? InstallationState.DetectedPresent : InstallationState.DetectedAbsent));
        }

        private void DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                // A failed detect ends here, before the model is initialized or anything is
                // planned.
                if (!Hresult.Succeeded(e.Status))
                {
                    root.State = InstallationState.Failed;
                    return;
                }

                root.InitializeModel();
                // State was set by DetectBegin; fresh-install setup runs only when nothing was
                // detected as installed.
                if (root.State == InstallationState.DetectedAbsent)
                {
                    bool valid = false;
                    root.InitializeModelForFreshInstall(ref valid);
                }

                // Without a full UI the command line's action runs at once.
                if (MontajBootstrapper.Model.Command.Display != Display.Full)
                {
                    Plan(MontajBootstrapper.Model.Command.Action);
                }
            }));
        }

        private void PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            // Apply is started straight from the engine thread; only the failure state needs
            // marshalling to the UI.
            if (Hresult.Succeeded(e.Status))
            {
                // ViewWindowHandle is passed as the parent window for the apply.
                MontajBootstrapper.Model.Engine.Apply(root.ViewWindowHandle);
            }
            else
            {
                dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => root.State = InstallationState.Failed));
            }
        }

        private void ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => root.State = InstallationState.Applying));
        }

        private void ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            // Stored before the UI update and the shutdown below, so Quit finds it once the
            // dispatcher loop has ended.
            MontajBootstrapper.Model.Result = e.Status;
            dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => root.State = Hresult.Succeeded(e.Status) ? InstallationState.Applied : InstallationState.Failed));

            // Without a full UI nobody presses Finish: end the UI loop so that Run can quit.
            if (MontajBootstrapper.Model.Command.Display != Display.Full)
            {
                dispatcher.InvokeShutdown();
            }
        }

        private static string _(string str)
        {
            return LanguageUtilities.GetStringFromResource(str);
        }
    }
}
