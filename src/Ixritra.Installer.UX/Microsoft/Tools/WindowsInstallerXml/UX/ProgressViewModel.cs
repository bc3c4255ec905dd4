/*
 * Turns bootstrapper engine events into the percentage, titles and status text of an install
 * progress screen, and answers the engine's acquire, progress and MSI-message callbacks with
 * Cancel or Ok from the root view model. Plan events set the action words, title and time
 * estimate, decide whether some packages are cached or skipped, and tune the divisor used to scale
 * execute progress. Cache events fill the first tenth of the bar and execute events the rest, both
 * through SetProgress, which never lets the value fall. MSI action-start messages set the status
 * line and detect rollback. During an install they also switch to counting resource steps with a
 * folder watcher. Engine event handlers take a lock on the instance around their work on the
 * shared counters and flags.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    public class ProgressViewModel : PropertyNotifyBase
    {
        private RootViewModel root;
        /// <summary>
        /// Known package ids mapped to a display name and a size in bytes; ids not found here read
        /// as an empty name and a size of 0.
        /// </summary>
        private Dictionary<string, InstallPackage> packageInfo;
        /// <summary>
        /// Position of each package the plan will execute, in the order PlanPackageComplete reports
        /// them; cleared at every PlanBegin so a new plan numbers again from 0.
        /// </summary>
        private Dictionary<string, int> executingPackageOrderIndex;
        private string progressMessage = _("0% Complete...");
        private string timeMessage = string.Empty;
        private string progressTitle = string.Empty;
        private string message = string.Empty;
        /// <summary>
        /// Bar value from 0 to 100; only SetProgress writes it, through the Progress property.
        /// </summary>
        private int progress;
        /// <summary>
        /// Base added to scaled execute progress in two-phase runs: 10 so execution starts where
        /// caching ends, raised to 50 once an install message arrives during rollback or from a
        /// package other than the main one.
        /// </summary>
        private int progressEstimateStart = 10;
        /// <summary>
        /// Divisor for execute progress: 2 by default, 10 once planning finds a second matched
        /// package, and 2 again when the base moves to 50. Example: 40% with base 10 and divisor 10
        /// shows 14.
        /// </summary>
        private int progressDenominator = 2;
        /// <summary>
        /// 1 for a layout and 2 for any other action; set in PlanBegin and read by SetProgress.
        /// </summary>
        private int numberOfPhases;
        /// <summary>
        /// verb fills "Preparing to {0}", and actionverb prefixes the execute messages; both are
        /// set per action in PlanBegin.
        /// </summary>
        private string verb = string.Empty;
        private string actionverb = string.Empty;
        /// <summary>
        /// While true, SetProgress leaves ProgressMessage alone, so the resource step counter stays
        /// on screen instead of the percentage text.
        /// </summary>
        private bool installingResourcesFlag;
        /// <summary>
        /// Counts resource-command messages seen before step counting starts. The first match only
        /// moves it from 0 to 1, and later matches turn on the watcher.
        /// </summary>
        private int resourceActionCounter;
        /// <summary>
        /// Holds -1 until SetInstallResourceWatcher counts the resource files.
        /// </summary>
        private int totalNumberOfResources = -1;
        private bool rollback;
        private int packagesToInstall;
        /// <summary>
        /// Package or container whose next progress event should post the downloading message; it
        /// is cleared after that, so the message is set once per acquisition.
        /// </summary>
        private string cachePackageId;

        /// <summary>
        /// Created at most once; it watches for *.installresources files, and its Created event
        /// advances the step counter.
        /// </summary>
        private FileSystemWatcher installResourcesWatcher;
        private int currentNumberOfResources;
        private bool showProgressMessage;

        /// <summary>
        /// The order dictionary and package table are built before any engine event is subscribed,
        /// because the handlers read both as soon as they fire.
        /// </summary>
        public ProgressViewModel(RootViewModel root)
        {
            this.root = root;
            executingPackageOrderIndex = new Dictionary<string, int>();
            InitializePackageSizes();
            this.root.PropertyChanged += RootPropertyChanged;


            // Each handler below runs when the engine raises its event. Those that set e.Result
            // pass the user's cancel choice back to the engine.
            MontajBootstrapper.Model.Bootstrapper.ExecuteBegin += ExecuteBegin;
            MontajBootstrapper.Model.Bootstrapper.ExecuteComplete += ExecuteComplete;
            MontajBootstrapper.Model.Bootstrapper.ExecutePackageBegin += ExecutePackageBegin;
            MontajBootstrapper.Model.Bootstrapper.ExecutePackageComplete += ExecutePackageComplete;
            MontajBootstrapper.Model.Bootstrapper.ExecuteMsiMessage += ExecuteMsiMessage;
            MontajBootstrapper.Model.Bootstrapper.ExecuteProgress += ExecuteProgress;
            MontajBootstrapper.Model.Bootstrapper.ExecutePatchTarget += ExecutePatchTarget;
            MontajBootstrapper.Model.Bootstrapper.ApplyBegin += ApplyBegin;
            MontajBootstrapper.Model.Bootstrapper.ApplyComplete += ApplyComplete;
            MontajBootstrapper.Model.Bootstrapper.Progress += GeneralProgress;
            MontajBootstrapper.Model.Bootstrapper.PlanBegin += PlanBegin;
            MontajBootstrapper.Model.Bootstrapper.PlanComplete += PlanComplete;
            MontajBootstrapper.Model.Bootstrapper.PlanMsiFeature += PlanMsiFeature;
            MontajBootstrapper.Model.Bootstrapper.PlanPackageBegin += PlanPackageBegin;
            MontajBootstrapper.Model.Bootstrapper.PlanPackageComplete += PlanPackageComplete;
            MontajBootstrapper.Model.Bootstrapper.PlanRelatedBundle += PlanRelatedBundle;
            MontajBootstrapper.Model.Bootstrapper.PlanTargetMsiPackage += PlanTargetMsiPackage;
            MontajBootstrapper.Model.Bootstrapper.CacheBegin += CacheBegin;
            MontajBootstrapper.Model.Bootstrapper.CacheAcquireBegin += CacheAcquireBegin;
            MontajBootstrapper.Model.Bootstrapper.CacheAcquireProgress += CacheAcquireProgress;
            MontajBootstrapper.Model.Bootstrapper.CacheAcquireComplete += CacheAcquireComplete;
            MontajBootstrapper.Model.Bootstrapper.CacheComplete += CacheComplete;

        }


        /// <summary>
        /// Picks the product display name from the first RootViewModel flag that is set, in the
        /// order tested, falling back to the default. It then fills the package table, where three
        /// entries share that name.
        /// </summary>
        private void InitializePackageSizes()
        {
            string productName = "Oasis montaj";
            if (RootViewModel.IsExtensionForArcGIS)
            {
                productName = "Extensions for ArcGIS";
            }
            else if (RootViewModel.IsPluginForArcGIS)
            {
                productName = "Plugin for ArcGIS";
            }
            else if (RootViewModel.IsTarget)
            {
                productName = "Target";
            }
            else if (RootViewModel.IsDapServer)
            {
                productName = "DAP Server";
            }
            else if (RootViewModel.IsDapPortal)
            {
                productName = "DAP Adminstration Portal";
            }
            else if (RootViewModel.IsGXDeveloper)
            {
                productName = "GX Developer";
            }
            else if (RootViewModel.IsPluginForMapInfo)
            {
                productName = "Plugin for MapInfo";
            }
            // Sizes are in bytes and only feed the downloading message. The resources entry has
            // size 0, so it shows as 0.0 MB.
            packageInfo = new Dictionary<string, InstallPackage>();
            
            packageInfo.Add("VC2005", new InstallPackage("Visual Studio 2005 Runtime", 2707352));
            packageInfo.Add("VC2008", new InstallPackage("Visual Studio 2008 Runtime", 4479832));
            packageInfo.Add("VC2010", new InstallPackage("Visual Studio 2010 Runtime", 8990552));
            packageInfo.Add("VC2012", new InstallPackage("Visual Studio 2012 Runtime", 6552288));
            packageInfo.Add("ESRI_103", new InstallPackage("ArcEngine 10.3", 545868717));
            packageInfo.Add("NetFx35Web", new InstallPackage(".NET Framework 3.5", 242743296));
            packageInfo.Add("WindowsInstaller45_XP", new InstallPackage("Windows Installer 4.5", 3086960));
            packageInfo.Add("WindowsInstaller45_Vista32", new InstallPackage("Windows Installer 4.5", 1768236));
            packageInfo.Add("WindowsInstaller45_Vista64", new InstallPackage("Windows Installer 4.5", 3327000));
            packageInfo.Add("Oasis", new InstallPackage(productName, 468836352));
            packageInfo.Add("TFA", new InstallPackage(productName, 268836352));
            packageInfo.Add("Resources", new InstallPackage(productName + " Resources", 0));

            ShowProgressMessage = true;
        }
        /// <summary>
        /// Returns 0 for ids missing from the table, so an unknown download shows as 0.0 MB.
        /// </summary>
        private int GetPackageSize(string packageID)
        {
            if (packageInfo.ContainsKey(packageID))
            {
                return packageInfo[packageID].bytes;
            }
            return 0;
        }

        private string GetPackageSizeString(string packageID)
        {
            string sizeString;
            
            // Converts bytes to mebibytes with one decimal in the current culture; for example,
            // 468836352 / 1048576 = 447.117... gives "447.1 MB".
            sizeString = ((double)(GetPackageSize(packageID)) / 1024.0 / 1024.0).ToString("0.0") + " MB";

            return sizeString;
        }

        /// <summary>
        /// Returns an empty string for unknown ids; ExecutePackageBegin checks the length to choose
        /// its message form.
        /// </summary>
        private string GetPackageName(string packageID)
        {
            if (packageInfo.ContainsKey(packageID))
            {
                return packageInfo[packageID].name;
            }
            return "";
        }


        /// <summary>
        /// Set value for ProgressAchieved.
        /// </summary>
        private void SetProgress(int currentPhase, int progressOfCurrentPhase)
        {
            // Maps a phase-relative percentage onto the bar. Layouts and uninstalls pass it
            // straight through. Phase 0 (caching) fills 0 to 10, e.g. 55% shows 5 because 55 / 10
            // truncates. Phase 1 adds a scaled value to progressEstimateStart.
            int progressToSet;

            if (numberOfPhases == 1 || MontajBootstrapper.Model.PlannedAction == LaunchAction.Uninstall)
            {
                progressToSet = progressOfCurrentPhase;
            }
            else if (currentPhase == 0)
            {
                //download phase should end at 10
                progressToSet = progressOfCurrentPhase / 10;
            }
            else
            {
                // Example: with base 10 and divisor 2, 40% gives 10 + 20 = 30, and at 100% the
                // result is exactly 100.
                int approx = GetApproxValue(progressOfCurrentPhase);
                progressToSet = progressEstimateStart + approx;
            }

            //Ensure that progress is not over 100 and not less than the previous value of Progress
            progressToSet = Math.Min(100, Math.Max(progressToSet, Progress));

            Progress = progressToSet;

            // Only updating ProgressMessage if we are not installing the resources. This is done to not have the messages for install resources overlapping
            if (!installingResourcesFlag)
            {
                ProgressMessage = string.Format(_("{0}% Complete..."), progressToSet);
            }
        }

        /// <summary>
        /// At or above 100, returns exactly what reaches 100 from the base. Below that, integer
        /// division truncates, so with divisor 10 any value under 10 adds nothing.
        /// </summary>
        private int GetApproxValue(int progressOfCurrentPhase)
        {
            
                if (progressOfCurrentPhase >= 100)
                {
                    return 100 - progressEstimateStart;
                }

                return progressOfCurrentPhase / progressDenominator;
        }


        /// <summary>
        /// How much progress has been achieved in the progress bar. This refers to the model.
        /// </summary>
        public int Progress
        {
            get
            {
                return progress;
            }

            set
            {
                // Notifies only on a real change; the other properties below follow the same
                // pattern.
                if (progress != value)
                {
                    progress = value;
                    OnPropertyChanged("Progress");
                }
            }
        }

        public bool ShowProgressMessage
        {
            get
            {
                return showProgressMessage;
            }

            set
            {
                if (showProgressMessage != value)
                {
                    showProgressMessage = value;
                    OnPropertyChanged("ShowProgressMessage");
                }
            }
        }
        

        public string ProgressMessage
        {
            get
            {
                return progressMessage;
            }

            set
            {
                if (progressMessage != value)
                {
                    progressMessage = value;
                    OnPropertyChanged("ProgressMessage");
                }
            }
        }

        public string ProgressTitle
        {
            get
            {
                return progressTitle;
            }

            set
            {
                if (progressTitle != value)
                {
                    progressTitle = value;
                    OnPropertyChanged("ProgressTitle");
                }
            }
        }

        public string TimeMessage
        {
            get
            {
                return timeMessage;
            }

            set
            {
                if (timeMessage != value)
                {
                    timeMessage = value;
                    OnPropertyChanged("TimeMessage");
                }
            }
        }

        public string Message
        {
            get
            {
                return message;
            }

            set
            {
                if (message != value)
                {
                    message = value;
                    OnPropertyChanged("Message");
                }
            }
        }


        /// <summary>
        /// Relays changes to root's State as a ProgressEnabled change notification, so bindings on
        /// that name re-read it.
        /// </summary>
        private void RootPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("State" == e.PropertyName)
            {
                OnPropertyChanged("ProgressEnabled");
            }
        }

        /// <summary>
        /// Plan Begin.
        /// </summary>
        private void PlanBegin(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PlanBeginEventArgs e)
        {
            // Runs before any package is planned. It resets the per-plan order index and fixes the
            // action words that later messages use.
            lock (this) {
                // A layout only caches, so SetProgress passes its percentages straight through
                // instead of squeezing them into 0 to 10.
                numberOfPhases = (LaunchAction.Layout == MontajBootstrapper.Model.PlannedAction) ? 1 : 2;                
                executingPackageOrderIndex.Clear();
                root.InstallationViewModel.CurrentAction = MontajBootstrapper.Model.PlannedAction;

                // Appends the enum name, e.g. "Install" or "Repair", after the product name.
                root.InstallerDescription = string.Format("{0} {1}", RootViewModel.ProductName, MontajBootstrapper.Model.PlannedAction.ToString());
                
                switch (MontajBootstrapper.Model.PlannedAction)
                {
                    case LaunchAction.Repair:
                        ProgressTitle = _("Repairing");
                        TimeMessage = string.Empty;
                        verb = _("Repair");
                        actionverb = _("Repairing");
                        // Cleared here, before the package plan callbacks; PlanPackageBegin reads
                        // this flag.
                        root.ArcInstallFlag = false;
                        // Each action calls its root callback only when one is set.
                        if (root.runRepairProcedures != null)
                        {
                            root.runRepairProcedures();
                        }
                        break;
                    case LaunchAction.Uninstall:
                        ProgressTitle = _("Uninstalling");
                        TimeMessage = string.Empty;
                        verb = _("Uninstall");
                        actionverb = _("Uninstalling");
                        if (root.runUninstallProcedures != null)
                        {
                            root.runUninstallProcedures();
                        }
                        break;
                    case LaunchAction.Modify:
                        ProgressTitle = _("Add/Remove Applications");
                        TimeMessage = string.Empty;
                        verb = _("Change");
                        actionverb = _("Change");
                        if (root.runChangeProcedures != null)
                        {
                            root.runChangeProcedures();
                        }
                        break;
                    // Covers Install and any action not listed above, including Layout.
                    default: // install
                        ProgressTitle = string.Format(_("Installing {0}"), MontajBootstrapper.Model.Engine.StringVariables[MainUtils.BurnVariables.MainProductName]);

                        // The time estimate depends on which product choice root marks as visible,
                        // tested in this order.
                        if (root.PluginForArcGISVisible || root.PluginForMapInfoVisible) {
                            TimeMessage = _("This may take 5 to 15 minutes");
                        } else if (root.ExtensionsForArcGISVisible || root.GXDeveloperVisible || root.DapPortalVisible || root.DapServerVisible) {
                            TimeMessage = _("This may take 5 to 25 minutes");
                        } else { 
                        TimeMessage = _("This may take 10 to 40 minutes");
                        }
                        
                        verb = _("Install");
                        actionverb = _("Installing");

                        if (root.runInstallProcedures != null)
                        {
                            root.runInstallProcedures();
                        }
                        break;
                }

                // Shown until caching or execution replaces it.
                Message = string.Format(_("Preparing to {0}"), verb);
            }
        }

        /// <summary>
        /// Plan Complete.
        /// </summary>
        private void PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            lock (this) {
            }
        }

        /// <summary>
        /// Plan MSI feature.
        /// </summary>
        private void PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            lock (this) {
            }
        }

        /// <summary>
        /// Plan Package Begin.
        /// </summary>
        private void PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            lock (this) {
                   //ArcEngine and .NET 3.5 packages are not executed during an install;
                   //they are only laid out: present when Arc is installed, cached otherwise.

                   if (e.PackageId.Contains("ESRI") || e.PackageId.Contains("NetFx35Full")) {
                        // For repair, uninstall and every other non-install action, these packages
                        // get no request at all.
                        if (MontajBootstrapper.Model.PlannedAction != LaunchAction.Install) {
                             e.State = RequestState.None;
                        } else if (root.ArcInstallFlag) {
                             e.State = RequestState.Present;
                        } else {
                             e.State = RequestState.Cache;
                        }
                   }
              }
         }

        /// <summary>
        /// Plan Package Complete.
        /// </summary>
        private void PlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {

            // Packages that will not run are neither indexed nor counted, and the lock is taken
            // only for those that will.
            if (e.Execute != ActionState.None) {
                lock (this) {
                    // The value is the count before adding, so indexes run 0, 1, 2 and so on.
                    // Dictionary.Add throws if the same id arrives twice within one plan.
                    executingPackageOrderIndex.Add(e.PackageId, executingPackageOrderIndex.Count);
                    MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "PlanPackageComplete [PackageID:" + e.PackageId +
                        "] [Requested:" + e.Requested.ToString() + "] [State:" + e.State.ToString() + "] [Rollback:" + e.Rollback.ToString() +
                        "] [Status:" + e.Status.ToString() + "]");

                    // Only packages whose lower-cased id contains one of these two substrings
                    // count, and only when the action is neither repair nor uninstall.
                    if (e.PackageId.ToLower().Contains("ixritra") || e.PackageId.ToLower().Contains("esri"))
                    {

                        if (MontajBootstrapper.Model.PlannedAction != LaunchAction.Repair && MontajBootstrapper.Model.PlannedAction != LaunchAction.Uninstall)
                        {
                            packagesToInstall++;
                            // The first match keeps the divisor at 2, and the second drops it to
                            // 10, so each execute percent moves the bar a tenth as far. Further
                            // matches leave it at 10.
                            if (packagesToInstall == 1)
                            {
                                progressDenominator = 2;
                            }
                            else if (packagesToInstall == 2)
                            {
                                progressDenominator = 10; //This value works for maximum for MO when it is installed in one package(no esri).
                            }
                        }
                    }
                } //lock
            } //exec != None
        }

        /// <summary>
        /// Plan Related Bundle.
        /// </summary>
        private void PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            lock (this) {
            }
        }

        /// <summary>
        /// Plan Target MSI Package.
        /// </summary>
        private void PlanTargetMsiPackage(object sender, PlanTargetMsiPackageEventArgs e)
        {
            lock (this) {
            }
        }

        /// <summary>
        /// Cache Begin.
        /// </summary>
        private void CacheBegin(object sender, CacheBeginEventArgs e)
        {
            lock (this) {
                // Replaced by the downloading message on the first acquire progress event.
                Message = _("Caching Install Data...");
            }
        }

        /// <summary>
        /// Cache Acquire Begin.
        /// </summary>
        private void CacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "CacheAquireBegin [PackageOrContainerID:" + e.PackageOrContainerId +
                  "] [PayloadId:" + e.PayloadId + "] [Result:" + e.Result.ToString() + "] [Source" + e.Source);

                // Remembered so the next progress event for this id posts the downloading message
                // once.
                cachePackageId = e.PackageOrContainerId;
                // Cancel if the user has already canceled; otherwise Ok lets the acquisition go
                // on.
                e.Result = (this.root.Canceled) ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Cache Acquire Progress.
        /// </summary>
        private void CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            lock (this) {
                // Only the first progress event after an acquire begin matches. Clearing the id
                // stops the message being rebuilt on every tick.
                if (e.PackageOrContainerId == cachePackageId)
                {
                    Message = string.Format(_("Downloading {0} ({1})..."), GetPackageName(e.PackageOrContainerId), GetPackageSizeString(e.PackageOrContainerId));
                    cachePackageId = null;
                }
                // While the cancel prompt is open, this callback waits in 100 ms steps while
                // holding the lock. The result below is therefore read only after the prompt
                // closes.
                while (root.CancelPrompt)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // Sends the overall cache percentage as phase 0; for example, 73% shows as 7 in a
                // two-phase run.
                SetProgress(0, e.OverallPercentage);
                e.Result = (this.root.Canceled) ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Cache Acquire Complete.
        /// </summary>
        private void CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "CacheAcquireComplete [PackageOrContainerID:" + e.PackageOrContainerId +
                   "] [PayloadId:" + e.PayloadId + "] [Result:" + e.Result.ToString() + "] [Status" + e.Status.ToString() + "]");
            }
        }

        /// <summary>
        /// Cache Complete.
        /// </summary>
        private void CacheComplete(object sender, CacheCompleteEventArgs e)
        {
            lock (this) {
                // Pins the bar at the end of the cache phase: 10 in two-phase runs and 100 for a
                // layout or uninstall, never lower than the current value.
                SetProgress(0, 100);
            }
        }

        /// <summary>
        /// Execute Begin.
        /// </summary>
        private void ExecuteBegin(object sender, ExecuteBeginEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecuteBegin [PackageCount:" + e.PackageCount + "] [Result:" + e.Result.ToString() + "]");

                // Shows, for example, "Installing..."; ExecutePackageBegin replaces it per
                // package.
                Message = actionverb + "...";

            }
        }

        /// <summary>
        /// Execute Complete.
        /// </summary>
        private void ExecuteComplete(object sender, ExecuteCompleteEventArgs e)
        {
            lock (this) {
                // Only logs the status; the bar and text are left as they are.
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecuteComplete [Status:" + e.Status.ToString() + "]");
            }
        }

        /// <summary>
        /// Execut Package Begin.
        /// </summary>
        private void ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecutePackageBegin [PackageId:" + e.PackageId +
                    "] [ShouldExecute:" + e.ShouldExecute.ToString() + "] [Result:" + e.Result.ToString() + "]");

                string packageName = GetPackageName(e.PackageId);

                // Unknown packages get the bare action word. Known ones show their display name
                // after it.
                if (packageName.Length > 0)
                {
                    Message = actionverb + " " + packageName + "...";
                }
                else
                {
                    Message = actionverb + "...";
                }
            }
        }

        /// <summary>
        /// Execute Package Complete.
        /// </summary>
        private void ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            lock (this) {
                // Only logs; the bar is driven by ExecuteProgress.
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecutePackageComplete [PackageId:" + e.PackageId +
                    "] [Restart:" + e.Restart.ToString() + "] [Result:" + e.Result.ToString() + "] [Status:" + e.Status.ToString() + "]");
            }
            
        }

        /// <summary>
        /// Execute Progress.
        /// </summary>
        private void ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ApplyExecuteProgress [PackageId:" + e.PackageId + "] [ProgressPercentage:" +
                    e.ProgressPercentage + "] [Result:" + e.Result.ToString() + "] [OverallPercentage:" + e.OverallPercentage.ToString() + "]");

                // overallPercentage for current package
                SetProgress(1, e.OverallPercentage);

                // Same wait as in CacheAcquireProgress, after the bar has been updated.
                while (root.CancelPrompt)
                {
                    System.Threading.Thread.Sleep(100);
                }

                e.Result = root.Canceled ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Returns true when the folder exists or was created, and false on any exception from the
        /// check or the creation.
        /// </summary>
        private Boolean TryToCreateFolderToWatch(string folder)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        

        

        /// <summary>
        /// Builds and starts the watcher once. The watched folder is the update package's bundle
        /// log path with its extension replaced, e.g. a path ending in ".log" becomes one ending in
        /// ".installresources". Nothing happens if the variable is absent or the folder cannot be
        /// made.
        /// </summary>
        private void SetInstallResourceWatcher()
        {
            // Name of the bundle log variable of the package
            String logFolder = "WixBundleLog_IxritraUpdatePackage";

            // Set the watcher on the log folder 
            if (MontajBootstrapper.Model.Engine.StringVariables.Contains(logFolder))
            {
                String bundleLogPath = MontajBootstrapper.Model.Engine.StringVariables[logFolder];
                String installResourcesFolder = Path.ChangeExtension(bundleLogPath, "installresources");
                if (TryToCreateFolderToWatch(installResourcesFolder))
                {
                    String filter = "*.installresources";

                    // Later calls find the watcher already set and change nothing, so the count is
                    // not reset.
                    if (installResourcesWatcher == null)
                    {
                        installResourcesWatcher = new FileSystemWatcher(installResourcesFolder, filter);
                        installResourcesWatcher.Created += new FileSystemEventHandler(installResourcesWatcher_Created);

                        // Determine the total number of resources to be installed
                        DirectoryInfo directory = new DirectoryInfo(Path.Combine(root.InstallDirectory, "resources"));
                        // The total is the number of files.ixritra_resources files anywhere under
                        // the install's resources folder. Each *.installresources file created in
                        // the watched folder counts as one finished step.
                        totalNumberOfResources = directory.GetFiles("files.ixritra_resources", SearchOption.AllDirectories).Length;

                        // Make the watcher begin to watch
                        installResourcesWatcher.EnableRaisingEvents = true;

                        // Shows "Step (0/N)", where N is the number of files counted above.
                        currentNumberOfResources = 0;
                        ProgressMessage = string.Format(_("Step ({0}/{1}): Installing resource bundle..."), currentNumberOfResources, totalNumberOfResources);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the watcher for each new *.installresources file, each counting as one
        /// finished step. Counts past the total are kept but not shown; with 3 resources, a fourth
        /// file leaves the text at "Step (3/3)".
        /// </summary>
        void installResourcesWatcher_Created(object sender, FileSystemEventArgs e)
        {
            currentNumberOfResources++;

            if (currentNumberOfResources <= totalNumberOfResources)
            {
                ProgressMessage = string.Format(_("Step ({0}/{1}): Installing resource bundle..."), currentNumberOfResources, totalNumberOfResources);
            }
        }

        /// <summary>
        /// Execute MSI Message.
        /// </summary>
        private void ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecuteMsiMessage [PackageId:" + e.PackageId + "] [Message:" + e.Message +
                    "] [MessageType:" + e.MessageType.ToString() + "] [Result:" + e.Result.ToString() + "] [Data:" +
                    e.Data.ToString() + "] [DisplayParameters:" + e.DisplayParameters.ToString() + "]");

                    // Show the started action and detect a rollback
                if ((int)InstallMessage.ActionStart == (int)e.MessageType)
                {
                    // Set the message.
                    var iPos = e.Message.IndexOf('.');
                    // The text after the first period becomes the status; for example, "X. Copying
                    // new files" shows "Copying new files...". A message with no period, or with
                    // nothing after it, leaves Message unchanged.
                    if (iPos >= 0)
                    {
                        string msg = e.Message.Substring(iPos + 1);
                        msg = msg.Trim();
                        if (msg.Length>0)
                        {
                            Message = string.Format("{0}...", msg);
                        }
                    }

                    //check and see if we've entered into rollback - for both MO and esri
                    if (e.Message.ToLower().Contains("rollback. rolling back action"))
                    {
                        rollback = true;
                    }


                        
                        
                }

                #region ixritra
                 // During an install, the title follows whichever package sends messages, and
                 // changes to "Rolling back" for the main package once rollback has been seen.
                 if (MontajBootstrapper.Model.PlannedAction == LaunchAction.Install)
                { //QtExecInstallResources_cmd or QtExecRepairResources_cmd or QtExecUninstallResources_cmd
                    if (e.PackageId.ToLower().Contains("ixritra"))
                    {
                        if (rollback)
                        {
                           ProgressTitle = _("Rolling back");
                        }
                        else
                        {
                            ProgressTitle = string.Format(_("Installing {0}"), MontajBootstrapper.Model.Engine.StringVariables[MainUtils.BurnVariables.MainProductName]);
                        }
                    }
                    else if (e.PackageId.ToLower().Contains("esri"))
                    {
                        ProgressTitle = _ ("Installing ArcEngine");
                    } 
                    else if(e.PackageId.ToLower().Contains("netfx")) 
                    {
                        ProgressTitle = _("Installing .NET 3.5");
                    }

                }



                if (MontajBootstrapper.Model.PlannedAction == LaunchAction.Install)
                {
                    RootViewModel view = this.root;
                    if (!rollback && e.PackageId.ToLower().Contains("ixritra"))
                    {
                        // Splits on spaces and drops empty tokens, so each word of the message can
                        // be matched case-insensitively.
                        string[] test = e.Message.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Messages naming the _cmd form of the resource actions are skipped; only
                        // tokens that name an action without that suffix count below.
                        string tst = Array.Find(test, s => s.ToLower().Contains("qtexecinstallresources_cmd") || s.ToLower().Contains("qtexecrepairresources_cmd") || s.ToLower().Contains("qtexecuninstallresources_cmd"));

                        if (string.IsNullOrEmpty(tst))
                        {
                            string cr1 = Array.Find(test, s => s.ToLower().Contains("qtexecinstallresources"));
                            string cr2 = Array.Find(test, s => s.ToLower().Contains("qtexecrepairresources"));
                            string cr3 = Array.Find(test, s => s.ToLower().Contains("qtexecuninstallresources"));

                            if (!string.IsNullOrEmpty(cr1) || !string.IsNullOrEmpty(cr2) || !string.IsNullOrEmpty(cr3))
                            {

                                // The first matching message only moves the counter to 1. From the
                                // second one on, percentage text is suppressed and the watcher is
                                // set up.
                                if (resourceActionCounter > 0)
                                {

                                    installingResourcesFlag = true;

                                    if (view != null)
                                    {
                                        SetInstallResourceWatcher();
                                    }
                                   

                                }

                                else if (resourceActionCounter == 0)
                                {
                                    resourceActionCounter++;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Reached during rollback or for a message from any other package. Step
                        // counting stops, percentage text resumes on the next SetProgress, and
                        // execute progress becomes 50 plus half the percentage, e.g. 60% shows 80
                        // unless the bar is already higher.
                        if (installingResourcesFlag || rollback)
                        {
                            if (installResourcesWatcher != null)
                            {
                                installResourcesWatcher.EnableRaisingEvents = false;
                            }
                            installingResourcesFlag = false;

                            ShowProgressMessage = true;
                        }

                        progressDenominator = 2;
                        progressEstimateStart = 50;
                    }
                }
            #endregion //ixritra

                    // Every MSI message passes the user's cancel choice back to the engine.
                    e.Result = (this.root.Canceled) ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Execute Patch Target.
        /// </summary>
        private void ExecutePatchTarget(object sender, ExecutePatchTargetEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ExecutePatchTarger [PackageId:" + e.PackageId + "] [TargetPRoductCode:" +
                    e.TargetProductCode + "] [Result:" + e.Result.ToString() + "]");

            }
        }

        /// <summary>
        /// Apply Begin.
        /// </summary>
        private void ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard, "ApplyBegin [Result:" + e.Result.ToString() + "]");
            }
        }

        /// <summary>
        /// Apply Complete.
        /// </summary>
        private void ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            lock (this) {
                MontajBootstrapper.Model.Engine.Log(LogLevel.Standard,
                    "ApplyComplete [Result:" + e.Result.ToString() + "] [Restart:" + e.Restart.ToString() + "] [Status:" + e.Status.ToString() + "]");
            }
        }

        /// <summary>
        /// General Progress.
        /// </summary>
        private void GeneralProgress(object sender, ProgressEventArgs e)
        {
            lock (this) {
                // Answers the engine's general progress callback with the cancel choice and
                // changes no display state.
                e.Result = (this.root.Canceled) ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Localizes by passing the English text to the resource lookup. Several results are used
        /// as format strings, so translations must keep their {0} and {1} placeholders.
        /// </summary>
        private static string _(string str)
        {
            return MainUtils.LanguageUtilities.GetStringFromResource(str);
        }

        /// <summary>
        /// Returns its argument unchanged; no lookup happens.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
