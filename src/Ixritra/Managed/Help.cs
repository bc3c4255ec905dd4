/*
 * Opens MadCap help systems, each in its own STA thread that runs a HelpViewer form, keyed by a
 * lowercased path with doubled backslashes collapsed. The launching thread passes file, topic and
 * entry page through static fields and waits on an AutoResetEvent until the new thread has copied
 * them. A second request for an open system sends the new topic to the existing viewer, marshalled
 * onto its thread with Invoke. On shutdown the viewer is disposed, its size and location are
 * stored for the next launch, and the thread entry is removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Help")]
    public static class Help
    {
        #region Private declarations
        /// <summary>
        /// helpViewers is filled by each viewer thread itself, while helpViewerThreads is filled by
        /// the launching thread.
        /// </summary>
        private static Dictionary<string, HelpViewer> helpViewers = new Dictionary<string, HelpViewer>();
        /// <summary>
        /// Sizes and locations outlive shutdown, so reopening the same help system restores the
        /// last window geometry.
        /// </summary>
        private static Dictionary<string, Size> helpViewerLastSizes = new Dictionary<string, Size>();
        private static Dictionary<string, Point> helpViewerLastLocations = new Dictionary<string, Point>();
        private static Dictionary<string, Thread> helpViewerThreads = new Dictionary<string, Thread>();

        private static string currentHelpSystemFile = string.Empty;
        private static string currentHelpTopicID = string.Empty;
        private static string currentHtmFile = string.Empty;
        /// <summary>
        /// Signalled by the new thread once it has copied the three current* fields, so the
        /// launcher cannot overwrite them for another launch too early.
        /// </summary>
        private static readonly AutoResetEvent currentFieldsCopied = new AutoResetEvent(false);
        #endregion
        #region Public methods
        /// <summary>
        /// Failures such as a missing help file or a missing _CSH.htm page come back as false plus
        /// a message, not as an exception.
        /// </summary>
        public static bool DisplayMadCapHelpTopicReturnTrueIfSuccessful(string helpSystemFile, string helpTopicID, ref string errorMessageIfUnsuccessful)
        {
            try
            {
                errorMessageIfUnsuccessful = "";
                Help.LaunchHelpViewer(helpSystemFile, helpTopicID);
                return true;
            }
            catch (Exception ex)
            {
                errorMessageIfUnsuccessful = ex.Message;
                return false;
            }
        }

        public static void ShutdownHelpSystems()
        {
            // The keys are copied first because ShutdownHelpSystem removes entries from
            // helpViewers during the loop.
            foreach (string helpSystemFile in helpViewers.Keys.ToArray())
            {
                ShutdownHelpSystem(helpSystemFile);
            }
        }

        public static void ShutdownHelpSystem(string helpSystemFile)
        {
            if (helpViewers.ContainsKey(helpSystemFile))
            {
                HelpViewer helpViewer = helpViewers[helpSystemFile];
                // The geometry is read before the form is disposed.
                helpViewerLastSizes[helpSystemFile] = helpViewer.Size;
                helpViewerLastLocations[helpSystemFile] = helpViewer.Location;
                DisposeHelpViewer(helpViewer);
                helpViewers.Remove(helpSystemFile);
            }

            // Removing the thread entry lets the next LaunchHelpViewer call for this file start a
            // fresh thread.
            if (helpViewerThreads.ContainsKey(helpSystemFile))
            {
                Thread helpViewerThread = helpViewerThreads[helpSystemFile];
                helpViewerThreads.Remove(helpSystemFile);
                while (helpViewerThread.IsAlive) helpViewerThread.Abort();
            }
        }

        public static bool DisplayMadCapHelpSystemReturnTrueIfSuccessful(string helpSystemFile, ref string errorMessageIfUnsuccessful)
        {
            try
            {
                errorMessageIfUnsuccessful = "";
                Help.LaunchHelpViewer(helpSystemFile, string.Empty);
                return true;
            }
            catch (Exception ex)
            {
                errorMessageIfUnsuccessful = ex.Message;
                return false;
            }
        }
        #endregion

        #region Private methods
        private static void LaunchHelpViewer(string helpSystemFile, string helpTopicID)
        {

            // The file is lowercased and doubled backslashes are collapsed by repeating Replace.
            // For example, three backslashes in a row become two on the first pass and one on the
            // second. The same file therefore always maps to one key.
            helpSystemFile = helpSystemFile.ToLower();
            while (helpSystemFile.Contains(@"\\"))
                helpSystemFile = helpSystemFile.Replace(@"\\", @"\").ToLower();

            // set form variables
            //
            if (!helpViewerThreads.ContainsKey(helpSystemFile))
            {
                // Verification runs on the calling thread, so a missing file throws before any
                // thread starts and reaches the public caller as an error message.
                currentHtmFile = VerifyHelpSystemFileAndGetHtmFile(helpSystemFile);
                currentHelpSystemFile = helpSystemFile;
                currentHelpTopicID = helpTopicID;
                Thread helpViewerAsApplicationThread = new Thread(RunHelpViewerAsApplication);
                helpViewerAsApplicationThread.SetApartmentState(ApartmentState.STA);
                helpViewerAsApplicationThread.Start();
                currentFieldsCopied.WaitOne();
                // currentHelpSystemFile holds the normalized path, so this key matches the one the
                // viewer thread uses.
                helpViewerThreads.Add(currentHelpSystemFile, helpViewerAsApplicationThread);
            }
            else
            {
                // if it is already running, then launch and browse to the new help topic ID
                //
                HelpViewer existingHelpViewer;
                // If the system is already open and the topic ID is empty, nothing is done.
                if (helpViewers.TryGetValue(helpSystemFile, out existingHelpViewer) && !string.IsNullOrEmpty(helpTopicID))
                {
                    ShowHelpTopicID(existingHelpViewer, helpTopicID);
                }
            }
        }

        /// <summary>
        /// Throws ApplicationException if the file does not exist, or if no file ending in _CSH.htm
        /// (case-insensitive) sits in the same directory. Otherwise it returns the first match in
        /// GetFiles order.
        /// </summary>
        private static string VerifyHelpSystemFileAndGetHtmFile(string helpSystemFile)
        {
            string returnThis = string.Empty;
            string htmlHelpSystemFile = helpSystemFile;
            string htmlHelpSystemDirectoryName = Path.GetDirectoryName(htmlHelpSystemFile);

            // Verify the help system file exists.
            // 
            if (!File.Exists(htmlHelpSystemFile)) throw new ApplicationException(string.Format(_("the help system at '{0}' does not exist."), htmlHelpSystemFile));

            // Look for the context sensitive help entry file next to the help system file.
            //
            foreach (string htmlFile in Directory.GetFiles(htmlHelpSystemDirectoryName))
            {
                if (htmlFile.EndsWith(@"_CSH.htm", StringComparison.InvariantCultureIgnoreCase))
                {
                    returnThis = htmlFile;
                    break;
                }
            }
            if (string.IsNullOrEmpty(returnThis))
                throw new ApplicationException(string.Format(_("the help system at '{0}' does not seem complete."), htmlHelpSystemFile));

            return returnThis;
        }

        /// <summary>
        /// The thread body copies the handoff fields, signals the launcher, and builds the viewer
        /// with any saved geometry. It then blocks in a message loop until the window closes.
        /// </summary>
        private static void RunHelpViewerAsApplication()
        {

            string helpSystemFile = currentHelpSystemFile;
            string helpTopicID = currentHelpTopicID;
            string htmfile = currentHtmFile;
            currentFieldsCopied.Set();
            HelpViewer helpViewer = new HelpViewer(helpSystemFile, helpTopicID, htmfile);
            if (helpViewerLastSizes.ContainsKey(helpSystemFile))
                helpViewer.Size = helpViewerLastSizes[helpSystemFile];
            if (helpViewerLastLocations.ContainsKey(helpSystemFile))
            {
                // Without a Manual start position, Windows Forms places the form by its default
                // rule and ignores the saved Location.
                helpViewer.StartPosition = FormStartPosition.Manual;
                helpViewer.Location = helpViewerLastLocations[helpSystemFile];
            }
            helpViewers.Add(helpSystemFile, helpViewer);
            Application.Run(helpViewer);
            // Once the user closes the window, the entries are cleaned up and the geometry is
            // recorded, so a later request starts a new thread.
            Help.ShutdownHelpSystem(helpSystemFile);
        }

        /// <summary>
        /// When called from another thread, Invoke re-enters this method on the viewer's thread,
        /// where InvokeRequired is false. An empty ID shows the default topic.
        /// </summary>
        private static void ShowHelpTopicID(HelpViewer helpViewer, string helpTopicID)
        {
            // handle cross-thread issues
            if (helpViewer.InvokeRequired)
            {
                helpViewer.Invoke(new Action<HelpViewer, string>(Help.ShowHelpTopicID), new object[] { helpViewer, helpTopicID });
            }
            else
            {
                if (string.IsNullOrEmpty(helpTopicID))
                    helpViewer.ShowDefaultTopic();
                else
                    helpViewer.ShowTopicID(helpTopicID);
            }
        }

        /// <summary>
        /// Uses the same Invoke re-entry as ShowHelpTopicID; the IsDisposed check makes a call on
        /// an already disposed viewer do nothing.
        /// </summary>
        private static void DisposeHelpViewer(HelpViewer helpViewer)
        {
            // handle cross-thread issues
            if (helpViewer.InvokeRequired)
            {
                helpViewer.Invoke(new Action<HelpViewer>(Help.DisposeHelpViewer), new object[] { helpViewer });
            }
            else
            {
                if (!(helpViewer.IsDisposed)) helpViewer.Dispose();
            }
        }
        #endregion

        private static string _(string stringToBeTranslated) { return Ixritra.GX.Controls.Helpers.LanguageUtil.Translate(stringToBeTranslated, typeof(Help)); }
        private static string _n(string stringToBeTranslated) { return stringToBeTranslated; }

    }
}
