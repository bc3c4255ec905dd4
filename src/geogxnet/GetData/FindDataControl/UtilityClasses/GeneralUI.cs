/*
 * Holds the images for the buttons, extenders and background frame as shared static fields, and
 * swaps the whole set to match the current Windows visual style color scheme. The fields start
 * with the base images, and InitializeImagesForWindowsColorScheme reassigns every one of them from
 * the olive green, silver or base resources, so it should run before controls take their images.
 * RunProgressBar animates a progress bar forever from a background thread, pushing each write onto
 * the bar's own thread through Invoke. SetProgressBarValue sets a single value the same way.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.Properties;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    /// <summary>
    /// Utility class for GetData User Interface 
    /// </summary>
    [TranslationAttribute("core", "GX/Seeker")]
    internal class GeneralUI : TranslateClass
    {
        #region Public Fields

        // Search button images
        public static Image SearchButtonUp = Resources.search_button_up;
        /// <summary>
        /// The default case of InitializeImagesForWindowsColorScheme restores these same base
        /// images. A field added to this list needs that resource in the default case and a scheme
        /// variant in the other two cases, or it keeps whichever image the previous call left.
        /// </summary>
        public static Image SearchButtonUpHighlight = Resources.search_button_up_highlight;
        public static Image SearchButtonDown = Resources.search_button_down;

        // Results button images
        public static Image ResultsButtonUp = Resources.results_button_up;
        /// <summary>
        /// Static initializers run before any of these fields is first read, so the base images are
        /// in place even if InitializeImagesForWindowsColorScheme is never called.
        /// </summary>
        public static Image ResultsButtonUpHighlight = Resources.results_button_up_highlight;
        public static Image ResultsButtonDown = Resources.results_button_down;

        // Get button images
        public static Image GetButtonUp = Resources.get_button_up;
        /// <summary>
        /// These fields are public and writable, so any code may replace them. A control that
        /// already copied an image keeps that reference and does not see a later reassignment.
        /// </summary>
        public static Image GetButtonUpHighlight = Resources.get_button_up_highlight;
        public static Image GetButtonDown = Resources.get_button_down;

        // Advanced Search extender images
        public static Image AdvancedSearchExtender = Resources.advanced_search_extender;
        /// <summary>
        /// Each extender group carries four images against three for each button group, adding a
        /// DownHighlight variant, and every switch case assigns all four.
        /// </summary>
        public static Image AdvancedSearchExtenderHighlight = Resources.advanced_search_extender_highlight;
        public static Image AdvancedSearchExtenderDown = Resources.advanced_search_extender_down;
        public static Image AdvancedSearchExtenderDownHighlight = Resources.advanced_search_extender_down_highlight;

        // Preview Map extender images
        public static Image PreviewMapExtender = Resources.preview_map_extender;
        public static Image PreviewMapExtenderHighlight = Resources.preview_map_extender_highlight;
        public static Image PreviewMapExtenderDown = Resources.preview_map_extender_down;
        public static Image PreviewMapExtenderDownHighlight = Resources.preview_map_extender_down_highlight;

        // Metadata extender images
        public static Image MetadataExtender = Resources.metadata_extender;
        public static Image MetadataExtenderHighlight = Resources.metadata_extender_highlight;
        public static Image MetadataExtenderDown = Resources.metadata_extender_down;
        public static Image MetadataExtenderDownHighlight = Resources.metadata_extender_down_highlight;

        // Download options extender images
        public static Image DownloadOptionsExtender = Resources.download_options_extender;
        public static Image DownloadOptionsExtenderHighlight = Resources.download_options_extender_highlight;
        public static Image DownloadOptionsExtenderDown = Resources.download_options_extender_down;
        public static Image DownloadOptionsExtenderDownHighlight = Resources.download_options_extender_down_highlight;

        // Background graphics
        public static Image TopLeftCorner = Resources.top_left_corner;
        /// <summary>
        /// The four corners and two rails are swapped together in each case, so one call never
        /// leaves the frame with corners from one scheme and rails from another.
        /// </summary>
        public static Image TopRightCorner = Resources.top_right_corner;
        public static Image BottomLeftCorner = Resources.bottom_left_corner;
        public static Image BottomRightCorner = Resources.bottom_right_corner;
        public static Image RightRail = Resources.right_rail;
        public static Image BottomRail = Resources.bottom_rail;

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes visible UI graphics to match windows color scheme
        /// </summary>
        public static void InitializeImagesForWindowsColorScheme()
        {
            // The scheme name is matched case-sensitively against exact strings, so "homestead"
            // falls to the default case, as does a name such as "NormalColor". The method only
            // reassigns fields and repaints nothing, so controls already showing images keep them.
            switch (VisualStyleInformation.ColorScheme)
            {
                // HomeStead Scheme
                case "HomeStead":

                    // Search button images
                    SearchButtonUp = Resources.search_button_up_olivegreen;
                    SearchButtonUpHighlight = Resources.search_button_up_highlight_olivegreen;
                    SearchButtonDown = Resources.search_button_down_olivegreen;

                    // Results button images
                    ResultsButtonUp = Resources.results_button_up_olivegreen;
                    ResultsButtonUpHighlight = Resources.results_button_up_highlight_olivegreen;
                    ResultsButtonDown = Resources.results_button_down_olivegreen;

                    // Get button images
                    GetButtonUp = Resources.get_button_up_olivegreen;
                    GetButtonUpHighlight = Resources.get_button_up_highlight_olivegreen;
                    GetButtonDown = Resources.get_button_down_olivegreen;

                    // Advanced Search extender images
                    AdvancedSearchExtender = Resources.advanced_search_extender_olivegreen;
                    AdvancedSearchExtenderHighlight = Resources.advanced_search_extender_highlight_olivegreen;
                    AdvancedSearchExtenderDown = Resources.advanced_search_extender_down_olivegreen;
                    AdvancedSearchExtenderDownHighlight = Resources.advanced_search_extender_down_highlight_olivegreen;

                    // Preview Map extender images
                    PreviewMapExtender = Resources.preview_map_extender_olivegreen;
                    PreviewMapExtenderHighlight = Resources.preview_map_extender_highlight_olivegreen;
                    PreviewMapExtenderDown = Resources.preview_map_extender_down_olivegreen;
                    PreviewMapExtenderDownHighlight = Resources.preview_map_extender_down_highlight_olivegreen;

                    // Metadata extender images
                    MetadataExtender = Resources.metadata_extender_olivegreen;
                    MetadataExtenderHighlight = Resources.metadata_extender_highlight_olivegreen;
                    MetadataExtenderDown = Resources.metadata_extender_down_olivegreen;
                    MetadataExtenderDownHighlight = Resources.metadata_extender_down_highlight_olivegreen;

                    // Download options extender images
                    DownloadOptionsExtender = Resources.download_options_extender_olivegreen;
                    DownloadOptionsExtenderHighlight = Resources.download_options_extender_highlight_olivegreen;
                    DownloadOptionsExtenderDown = Resources.download_options_extender_down_olivegreen;
                    DownloadOptionsExtenderDownHighlight = Resources.download_options_extender_down_highlight_olivegreen;

                    // Background graphics
                    TopLeftCorner = Resources.top_left_corner_olivegreen;
                    TopRightCorner = Resources.top_right_corner_olivegreen;
                    BottomLeftCorner = Resources.bottom_left_corner_olivegreen;
                    BottomRightCorner = Resources.bottom_right_corner_olivegreen;
                    RightRail = Resources.right_rail_olivegreen;
                    BottomRail = Resources.bottom_rail_olivegreen;
                    // C# forbids fall-through out of a non-empty case, so each case has to list
                    // all 31 assignments itself rather than sharing them.
                    break;

                // Metallic Scheme, also used when no scheme name is given
                case "Metallic":
                // Stacked labels are the only fall-through C# allows; both "Metallic" and the
                // empty name run the silver assignments below.
                case "":
                    // Search button images
                    SearchButtonUp = Resources.search_button_up_silver;
                    SearchButtonUpHighlight = Resources.search_button_up_highlight_silver;
                    SearchButtonDown = Resources.search_button_down_silver;

                    // Results button images
                    ResultsButtonUp = Resources.results_button_up_silver;
                    ResultsButtonUpHighlight = Resources.results_button_up_highlight_silver;
                    ResultsButtonDown = Resources.results_button_down_silver;

                    // Get button images
                    GetButtonUp = Resources.get_button_up_silver;
                    GetButtonUpHighlight = Resources.get_button_up_highlight_silver;
                    GetButtonDown = Resources.get_button_down_silver;

                    // Advanced Search extender images
                    AdvancedSearchExtender = Resources.advanced_search_extender_silver;
                    AdvancedSearchExtenderHighlight = Resources.advanced_search_extender_highlight_silver;
                    AdvancedSearchExtenderDown = Resources.advanced_search_extender_down_silver;
                    AdvancedSearchExtenderDownHighlight = Resources.advanced_search_extender_down_highlight_silver;

                    // Preview Map extender images
                    PreviewMapExtender = Resources.preview_map_extender_silver;
                    PreviewMapExtenderHighlight = Resources.preview_map_extender_highlight_silver;
                    PreviewMapExtenderDown = Resources.preview_map_extender_down_silver;
                    PreviewMapExtenderDownHighlight = Resources.preview_map_extender_down_highlight_silver;

                    // Metadata extender images
                    MetadataExtender = Resources.metadata_extender_silver;
                    MetadataExtenderHighlight = Resources.metadata_extender_highlight_silver;
                    MetadataExtenderDown = Resources.metadata_extender_down_silver;
                    MetadataExtenderDownHighlight = Resources.metadata_extender_down_highlight_silver;

                    // Download options extender images
                    DownloadOptionsExtender = Resources.download_options_extender_silver;
                    DownloadOptionsExtenderHighlight = Resources.download_options_extender_highlight_silver;
                    DownloadOptionsExtenderDown = Resources.download_options_extender_down_silver;
                    DownloadOptionsExtenderDownHighlight = Resources.download_options_extender_down_highlight_silver;

                    // Background graphics
                    TopLeftCorner = Resources.top_left_corner_silver;
                    TopRightCorner = Resources.top_right_corner_silver;
                    BottomLeftCorner = Resources.bottom_left_corner_silver;
                    BottomRightCorner = Resources.bottom_right_corner_silver;
                    RightRail = Resources.right_rail_silver;
                    BottomRail = Resources.bottom_rail_silver;
                    break;

                // Any other or no scheme uses the default images
                default:
                    // Search button images
                    SearchButtonUp = Resources.search_button_up;
                    // Assigning the base images again means a later call, after the scheme changes
                    // from a named one to any other, puts back the defaults instead of keeping the
                    // previous scheme's images.
                    SearchButtonUpHighlight = Resources.search_button_up_highlight;
                    SearchButtonDown = Resources.search_button_down;

                    // Results button images
                    ResultsButtonUp = Resources.results_button_up;
                    ResultsButtonUpHighlight = Resources.results_button_up_highlight;
                    ResultsButtonDown = Resources.results_button_down;

                    // Get button images
                    GetButtonUp = Resources.get_button_up;
                    GetButtonUpHighlight = Resources.get_button_up_highlight;
                    GetButtonDown = Resources.get_button_down;

                    // Advanced Search extender images
                    AdvancedSearchExtender = Resources.advanced_search_extender;
                    AdvancedSearchExtenderHighlight = Resources.advanced_search_extender_highlight;
                    AdvancedSearchExtenderDown = Resources.advanced_search_extender_down;
                    AdvancedSearchExtenderDownHighlight = Resources.advanced_search_extender_down_highlight;

                    // Preview Map extender images
                    PreviewMapExtender = Resources.preview_map_extender;
                    PreviewMapExtenderHighlight = Resources.preview_map_extender_highlight;
                    PreviewMapExtenderDown = Resources.preview_map_extender_down;
                    PreviewMapExtenderDownHighlight = Resources.preview_map_extender_down_highlight;

                    // Metadata extender images
                    MetadataExtender = Resources.metadata_extender;
                    MetadataExtenderHighlight = Resources.metadata_extender_highlight;
                    MetadataExtenderDown = Resources.metadata_extender_down;
                    MetadataExtenderDownHighlight = Resources.metadata_extender_down_highlight;

                    // Download options extender images
                    DownloadOptionsExtender = Resources.download_options_extender;
                    DownloadOptionsExtenderHighlight = Resources.download_options_extender_highlight;
                    DownloadOptionsExtenderDown = Resources.download_options_extender_down;
                    DownloadOptionsExtenderDownHighlight = Resources.download_options_extender_down_highlight;

                    // Background graphics
                    TopLeftCorner = Resources.top_left_corner;
                    TopRightCorner = Resources.top_right_corner;
                    BottomLeftCorner = Resources.bottom_left_corner;
                    BottomRightCorner = Resources.bottom_right_corner;
                    RightRail = Resources.right_rail;
                    BottomRail = Resources.bottom_rail;
                    break;
            }
        }

        /// <summary>
        /// Runs the progress bar in an endless loop
        /// </summary>
        public static void RunProgressBar (Object stateInfo)
        {
            // The state must be a ProgressBar. Any other type throws InvalidCastException here,
            // and null passes the cast but throws NullReferenceException at the first
            // InvokeRequired check.
            ProgressBar progressBar = (ProgressBar)stateInfo;
            // The calling thread is expected to be a pool thread given the object state
            // parameter, so the property writes run on the progress bar's thread once it has one.
            Action<MethodInvoker> onProgressBar = update =>
            {
                // Invoke waits for the bar's thread to run the delegate, so each step finishes
                // before the loop moves on, and the reset check reads the value just written.
                if (progressBar.InvokeRequired)
                    progressBar.Invoke(update);
                else
                    update();
            };
            // Runs once before the loop, and the range 0 to 10 fixed here is what the increment
            // and the reset below rely on.
            onProgressBar(delegate
            {
                progressBar.Style = ProgressBarStyle.Blocks;
                progressBar.ForeColor = Color.LimeGreen;
                progressBar.Minimum = 0;
                progressBar.Maximum = 10;
            });

            // The loop has no exit and ends only if a delegate or Invoke throws, so it holds its
            // thread for good. Run on the UI thread, the sleeps would block that thread's message
            // loop permanently.
            while (true)
            {
                // With Maximum 10 the value climbs 1, 2, up to 10, one step per 40 ms, so a full
                // sweep takes about 400 ms plus the time spent in Invoke.
                onProgressBar(delegate { progressBar.Value += 1; });
                // The sleep sits between the increment and the reset check, so a full bar stays
                // drawn for about 40 ms before it empties.
                Thread.Sleep(40);

                onProgressBar(delegate
                {
                    // Resetting at Maximum keeps the next increment in range. Without it, the step
                    // from 10 to 11 would make the Value setter throw ArgumentOutOfRangeException
                    // and end the loop.
                    if (progressBar.Value.Equals(progressBar.Maximum))
                    {
                        // The next iteration writes 1 straight away, so 0 shows only for the
                        // moment between two Invoke calls.
                        progressBar.Value = 0;
                    }
                });
            }
        }

        /// <summary>
        /// Sets the value of the progress bar, handling cross-threading
        /// </summary>
        private void SetProgressBarValue(ProgressBar progressBar, int value)
        {
            // Any exception is swallowed and leaves the bar unchanged. This includes the
            // ArgumentOutOfRangeException for a value outside Minimum to Maximum, such as 11 when
            // Maximum is 10.
            try
            {
                if (progressBar.InvokeRequired)
                {
                    // The method re-enters itself through this delegate: Invoke runs it on the
                    // bar's thread, where InvokeRequired is false and the else branch writes the
                    // value.
                    Action<ProgressBar, int> safeUpdate = new Action<ProgressBar, int>(SetProgressBarValue);
                    // Blocks the calling thread until the bar's thread has made the write.
                    progressBar.Invoke(safeUpdate, new object[] { progressBar, value });
                }
                else
                {
                    progressBar.Value = value;
                }
            }
            catch
            {
                //fail silently, because this progress bar is not fatal to the control
            }
        }

        #endregion
    }
}
