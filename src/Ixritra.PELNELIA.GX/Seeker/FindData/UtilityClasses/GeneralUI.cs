/*
 * Holds the shared image set for the search panel's buttons, extenders and frame as public static
 * fields, plus helpers for an animated progress bar and for combo box drop-down widths. The fields
 * start with the default images; InitializeImagesForWindowsColorScheme reassigns every one of them
 * from the resources that match the current Windows visual style color scheme, so it must run
 * before controls read the fields if themed images are wanted. RunProgressBar loops forever,
 * sending each change to the bar through ControlExtensions.SafeInvoke. Both
 * EnsureMinimumDropdownWidth overloads measure text with the combo box's own Graphics and font,
 * and they only ever widen DropDownWidth.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using Ixritra.GX.Controls.Helpers;



namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// The class has no access modifier, so it is internal, but its image fields are public static
    /// and therefore shared by the whole process. A reassignment is seen by any code that reads a
    /// field afterwards, while a control that already took an Image reference keeps the old image
    /// until it reads the field again.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class GeneralUI : TranslateClass
    {
        #region Public Fields

        /// <summary>
        /// Each button comes in three images (up, up highlight and down). These groups must stay in
        /// step with the three branches of InitializeImagesForWindowsColorScheme, which assign
        /// exactly the same fields.
        /// </summary>
        public static System.Drawing.Image SearchButtonUp = Properties.Resources.search_button_up;
        public static System.Drawing.Image SearchButtonUpHighlight = Properties.Resources.search_button_up_highlight;
        public static System.Drawing.Image SearchButtonDown = Properties.Resources.search_button_down;

        public static System.Drawing.Image ResultsButtonUp = Properties.Resources.results_button_up;
        public static System.Drawing.Image ResultsButtonUpHighlight = Properties.Resources.results_button_up_highlight;
        public static System.Drawing.Image ResultsButtonDown = Properties.Resources.results_button_down;

        public static System.Drawing.Image GetButtonUp = Properties.Resources.get_button_up;
        public static System.Drawing.Image GetButtonUpHighlight = Properties.Resources.get_button_up_highlight;
        public static System.Drawing.Image GetButtonDown = Properties.Resources.get_button_down;

        /// <summary>
        /// Extenders have four images, adding a down-highlight variant that the buttons do not
        /// have.
        /// </summary>
        public static System.Drawing.Image AdvancedSearchExtender = Properties.Resources.advanced_search_extender;
        public static System.Drawing.Image AdvancedSearchExtenderHighlight = Properties.Resources.advanced_search_extender_highlight;
        public static System.Drawing.Image AdvancedSearchExtenderDown = Properties.Resources.advanced_search_extender_down;
        public static System.Drawing.Image AdvancedSearchExtenderDownHighlight = Properties.Resources.advanced_search_extender_down_highlight;

        public static System.Drawing.Image PreviewMapExtender = Properties.Resources.preview_map_extender;
        public static System.Drawing.Image PreviewMapExtenderHighlight = Properties.Resources.preview_map_extender_highlight;
        public static System.Drawing.Image PreviewMapExtenderDown = Properties.Resources.preview_map_extender_down;
        public static System.Drawing.Image PreviewMapExtenderDownHighlight = Properties.Resources.preview_map_extender_down_highlight;

        public static System.Drawing.Image MetadataExtender = Properties.Resources.metadata_extender;
        public static System.Drawing.Image MetadataExtenderHighlight = Properties.Resources.metadata_extender_highlight;
        public static System.Drawing.Image MetadataExtenderDown = Properties.Resources.metadata_extender_down;
        public static System.Drawing.Image MetadataExtenderDownHighlight = Properties.Resources.metadata_extender_down_highlight;

        public static System.Drawing.Image DownloadOptionsExtender = Properties.Resources.download_options_extender;
        public static System.Drawing.Image DownloadOptionsExtenderHighlight = Properties.Resources.download_options_extender_highlight;
        public static System.Drawing.Image DownloadOptionsExtenderDown = Properties.Resources.download_options_extender_down;
        public static System.Drawing.Image DownloadOptionsExtenderDownHighlight = Properties.Resources.download_options_extender_down_highlight;

        /// <summary>
        /// Corners and rails have one image each, with no highlight or pressed state.
        /// </summary>
        public static System.Drawing.Image TopLeftCorner = Properties.Resources.top_left_corner;
        public static System.Drawing.Image TopRightCorner = Properties.Resources.top_right_corner;
        public static System.Drawing.Image BottomLeftCorner = Properties.Resources.bottom_left_corner;
        public static System.Drawing.Image BottomRightCorner = Properties.Resources.bottom_right_corner;
        public static System.Drawing.Image RightRail = Properties.Resources.right_rail;
        public static System.Drawing.Image BottomRail = Properties.Resources.bottom_rail;
        #endregion

        /// <summary>
        /// Picks one of three resource sets by the scheme name, and each branch assigns all 31
        /// fields. For example, "HomeStead" gives the olive green set, "Metallic" gives the silver
        /// set, and any other name, such as "NormalColor", gives the default set. Because every
        /// branch assigns every field, calling it again after the scheme changes replaces the whole
        /// previous set and leaves no mix of themes.
        /// </summary>
        public static void InitializeImagesForWindowsColorScheme()
        {
            // The checks below use string ==, so the match is exact and case-sensitive. A name
            // that differs only in case falls through to the default images.
            string colorScheme = VisualStyleInformation.ColorScheme;

            if (colorScheme == "HomeStead")
            {
                GeneralUI.SearchButtonUp = Properties.Resources.search_button_up_olivegreen;
                GeneralUI.SearchButtonUpHighlight = Properties.Resources.search_button_up_highlight_olivegreen;
                GeneralUI.SearchButtonDown = Properties.Resources.search_button_down_olivegreen;

                GeneralUI.ResultsButtonUp = Properties.Resources.results_button_up_olivegreen;
                GeneralUI.ResultsButtonUpHighlight = Properties.Resources.results_button_up_highlight_olivegreen;
                GeneralUI.ResultsButtonDown = Properties.Resources.results_button_down_olivegreen;

                GeneralUI.GetButtonUp = Properties.Resources.get_button_up_olivegreen;
                GeneralUI.GetButtonUpHighlight = Properties.Resources.get_button_up_highlight_olivegreen;
                GeneralUI.GetButtonDown = Properties.Resources.get_button_down_olivegreen;

                GeneralUI.AdvancedSearchExtender = Properties.Resources.advanced_search_extender_olivegreen;
                GeneralUI.AdvancedSearchExtenderHighlight = Properties.Resources.advanced_search_extender_highlight_olivegreen;
                GeneralUI.AdvancedSearchExtenderDown = Properties.Resources.advanced_search_extender_down_olivegreen;
                GeneralUI.AdvancedSearchExtenderDownHighlight = Properties.Resources.advanced_search_extender_down_highlight_olivegreen;

                GeneralUI.PreviewMapExtender = Properties.Resources.preview_map_extender_olivegreen;
                GeneralUI.PreviewMapExtenderHighlight = Properties.Resources.preview_map_extender_highlight_olivegreen;
                GeneralUI.PreviewMapExtenderDown = Properties.Resources.preview_map_extender_down_olivegreen;
                GeneralUI.PreviewMapExtenderDownHighlight = Properties.Resources.preview_map_extender_down_highlight_olivegreen;

                GeneralUI.MetadataExtender = Properties.Resources.metadata_extender_olivegreen;
                GeneralUI.MetadataExtenderHighlight = Properties.Resources.metadata_extender_highlight_olivegreen;
                GeneralUI.MetadataExtenderDown = Properties.Resources.metadata_extender_down_olivegreen;
                GeneralUI.MetadataExtenderDownHighlight = Properties.Resources.metadata_extender_down_highlight_olivegreen;

                GeneralUI.DownloadOptionsExtender = Properties.Resources.download_options_extender_olivegreen;
                GeneralUI.DownloadOptionsExtenderHighlight = Properties.Resources.download_options_extender_highlight_olivegreen;
                GeneralUI.DownloadOptionsExtenderDown = Properties.Resources.download_options_extender_down_olivegreen;
                GeneralUI.DownloadOptionsExtenderDownHighlight = Properties.Resources.download_options_extender_down_highlight_olivegreen;

                GeneralUI.TopLeftCorner = Properties.Resources.top_left_corner_olivegreen;
                GeneralUI.TopRightCorner = Properties.Resources.top_right_corner_olivegreen;
                GeneralUI.BottomLeftCorner = Properties.Resources.bottom_left_corner_olivegreen;
                GeneralUI.BottomRightCorner = Properties.Resources.bottom_right_corner_olivegreen;
                GeneralUI.RightRail = Properties.Resources.right_rail_olivegreen;
                GeneralUI.BottomRail = Properties.Resources.bottom_rail_olivegreen;
            }
            else if (colorScheme == "Metallic" || colorScheme == "")
            {
                // An empty scheme name is treated the same as "Metallic" and also gets the silver
                // images.
                GeneralUI.SearchButtonUp = Properties.Resources.search_button_up_silver;
                GeneralUI.SearchButtonUpHighlight = Properties.Resources.search_button_up_highlight_silver;
                GeneralUI.SearchButtonDown = Properties.Resources.search_button_down_silver;

                GeneralUI.ResultsButtonUp = Properties.Resources.results_button_up_silver;
                GeneralUI.ResultsButtonUpHighlight = Properties.Resources.results_button_up_highlight_silver;
                GeneralUI.ResultsButtonDown = Properties.Resources.results_button_down_silver;

                GeneralUI.GetButtonUp = Properties.Resources.get_button_up_silver;
                GeneralUI.GetButtonUpHighlight = Properties.Resources.get_button_up_highlight_silver;
                GeneralUI.GetButtonDown = Properties.Resources.get_button_down_silver;

                GeneralUI.AdvancedSearchExtender = Properties.Resources.advanced_search_extender_silver;
                GeneralUI.AdvancedSearchExtenderHighlight = Properties.Resources.advanced_search_extender_highlight_silver;
                GeneralUI.AdvancedSearchExtenderDown = Properties.Resources.advanced_search_extender_down_silver;
                GeneralUI.AdvancedSearchExtenderDownHighlight = Properties.Resources.advanced_search_extender_down_highlight_silver;

                GeneralUI.PreviewMapExtender = Properties.Resources.preview_map_extender_silver;
                GeneralUI.PreviewMapExtenderHighlight = Properties.Resources.preview_map_extender_highlight_silver;
                GeneralUI.PreviewMapExtenderDown = Properties.Resources.preview_map_extender_down_silver;
                GeneralUI.PreviewMapExtenderDownHighlight = Properties.Resources.preview_map_extender_down_highlight_silver;

                GeneralUI.MetadataExtender = Properties.Resources.metadata_extender_silver;
                GeneralUI.MetadataExtenderHighlight = Properties.Resources.metadata_extender_highlight_silver;
                GeneralUI.MetadataExtenderDown = Properties.Resources.metadata_extender_down_silver;
                GeneralUI.MetadataExtenderDownHighlight = Properties.Resources.metadata_extender_down_highlight_silver;

                GeneralUI.DownloadOptionsExtender = Properties.Resources.download_options_extender_silver;
                GeneralUI.DownloadOptionsExtenderHighlight = Properties.Resources.download_options_extender_highlight_silver;
                GeneralUI.DownloadOptionsExtenderDown = Properties.Resources.download_options_extender_down_silver;
                GeneralUI.DownloadOptionsExtenderDownHighlight = Properties.Resources.download_options_extender_down_highlight_silver;

                GeneralUI.TopLeftCorner = Properties.Resources.top_left_corner_silver;
                GeneralUI.TopRightCorner = Properties.Resources.top_right_corner_silver;
                GeneralUI.BottomLeftCorner = Properties.Resources.bottom_left_corner_silver;
                GeneralUI.BottomRightCorner = Properties.Resources.bottom_right_corner_silver;
                GeneralUI.RightRail = Properties.Resources.right_rail_silver;
                GeneralUI.BottomRail = Properties.Resources.bottom_rail_silver;
            }
            else
            {
                // This branch assigns the same resources as the field initializers. A repeat call
                // after leaving the olive green or silver scheme therefore restores the defaults.
                GeneralUI.SearchButtonUp = Properties.Resources.search_button_up;
                GeneralUI.SearchButtonUpHighlight = Properties.Resources.search_button_up_highlight;
                GeneralUI.SearchButtonDown = Properties.Resources.search_button_down;

                GeneralUI.ResultsButtonUp = Properties.Resources.results_button_up;
                GeneralUI.ResultsButtonUpHighlight = Properties.Resources.results_button_up_highlight;
                GeneralUI.ResultsButtonDown = Properties.Resources.results_button_down;

                GeneralUI.GetButtonUp = Properties.Resources.get_button_up;
                GeneralUI.GetButtonUpHighlight = Properties.Resources.get_button_up_highlight;
                GeneralUI.GetButtonDown = Properties.Resources.get_button_down;

                GeneralUI.AdvancedSearchExtender = Properties.Resources.advanced_search_extender;
                GeneralUI.AdvancedSearchExtenderHighlight = Properties.Resources.advanced_search_extender_highlight;
                GeneralUI.AdvancedSearchExtenderDown = Properties.Resources.advanced_search_extender_down;
                GeneralUI.AdvancedSearchExtenderDownHighlight = Properties.Resources.advanced_search_extender_down_highlight;

                GeneralUI.PreviewMapExtender = Properties.Resources.preview_map_extender;
                GeneralUI.PreviewMapExtenderHighlight = Properties.Resources.preview_map_extender_highlight;
                GeneralUI.PreviewMapExtenderDown = Properties.Resources.preview_map_extender_down;
                GeneralUI.PreviewMapExtenderDownHighlight = Properties.Resources.preview_map_extender_down_highlight;

                GeneralUI.MetadataExtender = Properties.Resources.metadata_extender;
                GeneralUI.MetadataExtenderHighlight = Properties.Resources.metadata_extender_highlight;
                GeneralUI.MetadataExtenderDown = Properties.Resources.metadata_extender_down;
                GeneralUI.MetadataExtenderDownHighlight = Properties.Resources.metadata_extender_down_highlight;

                GeneralUI.DownloadOptionsExtender = Properties.Resources.download_options_extender;
                GeneralUI.DownloadOptionsExtenderHighlight = Properties.Resources.download_options_extender_highlight;
                GeneralUI.DownloadOptionsExtenderDown = Properties.Resources.download_options_extender_down;
                GeneralUI.DownloadOptionsExtenderDownHighlight = Properties.Resources.download_options_extender_down_highlight;

                GeneralUI.TopLeftCorner = Properties.Resources.top_left_corner;
                GeneralUI.TopRightCorner = Properties.Resources.top_right_corner;
                GeneralUI.BottomLeftCorner = Properties.Resources.bottom_left_corner;
                GeneralUI.BottomRightCorner = Properties.Resources.bottom_right_corner;
                GeneralUI.RightRail = Properties.Resources.right_rail;
                GeneralUI.BottomRail = Properties.Resources.bottom_rail;
            }
        }

        /// <summary>
        /// Runs an endless animation in the specified progress bar control.
        /// </summary>
        /// <param name="stateInfo">The progress bar control.</param>
        public static void RunProgressBar(object stateInfo)
        {
            // The object parameter lets the method be passed directly as a thread or thread-pool
            // callback. The cast throws InvalidCastException if something other than a ProgressBar
            // is passed.
            ProgressBar thisProgressBar = (ProgressBar)stateInfo;
            // Setup runs once before the loop, which switches the bar to block style with a fixed
            // range of 0 to 10.
            ControlExtensions.SafeInvoke(thisProgressBar, () =>
            {
                thisProgressBar.Style = ProgressBarStyle.Blocks;
                thisProgressBar.ForeColor = System.Drawing.Color.LimeGreen;

                thisProgressBar.Minimum = 0;
                // With Maximum 10 and a 40 ms sleep per step, one sweep from 0 to full takes about
                // ten steps, roughly 400 ms plus invoke time, before it wraps to 0.
                thisProgressBar.Maximum = 10;
            }, true);

            // The loop has no exit condition and no exception handling, so the method never
            // returns. Callers must run it on a thread of its own. Running it on the UI thread
            // would hang that thread.
            while (true)
            {
                // The ProgressBar Value setter throws ArgumentOutOfRangeException for values above
                // Maximum. This increment relies on the wrap check in the previous pass having
                // reset 10 back to 0. Trace: Value 9 becomes 10, then the sleep, then the check
                // sees 10 and sets it to 0, and the next pass gives 1. The full bar therefore
                // shows for one sleep interval.
                ControlExtensions.SafeInvoke(thisProgressBar, () => thisProgressBar.Value = (thisProgressBar.Value + 1), true);
                Thread.Sleep(40);
                ControlExtensions.SafeInvoke(thisProgressBar, () =>
                {
                    // Equals on two ints compares by value, the same as ==. Only exact equality
                    // with Maximum triggers the reset.
                    if (thisProgressBar.Value.Equals(thisProgressBar.Maximum))
                    {
                        thisProgressBar.Value = 0;
                    }
                }, true);
            }


        }
        
        /// <summary>
        /// The SetProgressBarValue method sets the value of the specified progress bar control.
        /// Uses the ControlExtensions class to make the Invokation thread safe.
        /// </summary>
        /// <param name="progressBar">The progress bar being used.</param>
        /// <param name="value">The value that the progress bar will be set at.</param>
        private void SetProgressBarValue(ProgressBar progressBar, int value)
        {
            // The value must lie between the bar's Minimum and Maximum, for example 0 to 10 after
            // RunProgressBar's setup, or the Value setter throws ArgumentOutOfRangeException. As a
            // private instance method, it can only be called on a GeneralUI instance from inside
            // this class.
            ControlExtensions.SafeInvoke(progressBar, () => progressBar.Value = value, true);
        }








        /// <summary>
        /// Ensures the minimum drop down width that is wide enough to show
        /// the contents of the combobox items.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="combobox">The combobox.</param>
        public static void EnsureMinimumDropdownWidth(string text, ComboBox combobox)
        {
            // The Graphics comes from the combo box itself, so the text is measured against that
            // control's device. The using block disposes it even if measuring throws.
            using (System.Drawing.Graphics G = combobox.CreateGraphics())
            {
                int VertScrollBarWidth = 0;
                // A vertical scroll bar appears only when the list holds more items than
                // MaxDropDownItems. For example, 12 items with MaxDropDownItems of 8 add the
                // system scroll bar width, while 8 items add nothing.
                if (combobox.Items.Count > combobox.MaxDropDownItems)
                {
                    VertScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
                }
                // now set the text length of this item
                int w = (int)G.MeasureString(text, combobox.Font).Width + VertScrollBarWidth;

                // The width only grows, so the drop-down keeps whatever width is already set when
                // the text is narrower. Trace: a measured width of 150.6 truncates to 150; with a
                // 17 pixel scroll bar, w is 167, which replaces a DropDownWidth of 121 but leaves
                // one of 200 unchanged. The text does not have to be one of the items, so callers
                // can size the list before adding an item.
                if (w > combobox.DropDownWidth)
                {
                    combobox.DropDownWidth = w;
                }
            }
        }





        /// <summary>
        /// Ensures the minimum dropdown width dynamically according to the amount text of items entered.
        /// The text width always adjusts to the widest string.
        /// </summary>
        /// <param name="combobox">The combobox.</param>
        public static void EnsureMinimumDropdownWidth(ComboBox combobox)
        {
            // controlled by initial combobox width... if it is longer than the widest string
            // keep that value
            using (System.Drawing.Graphics G = combobox.CreateGraphics())
            {
                // Same scroll bar allowance as the single-text overload, applied once to every
                // item's measured width.
                int VertScrollBarWidth = 0;
                if (combobox.Items.Count > combobox.MaxDropDownItems)
                {
                    VertScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
                }
                // The running maximum starts at the current DropDownWidth, so the result is never
                // narrower than before. An empty Items collection leaves the width unchanged.
                int NewWidth = combobox.DropDownWidth;
                foreach (object item in combobox.Items)
                {
                    // The width is taken from each item's ToString() result. Items whose displayed
                    // text comes from elsewhere are measured by that string instead.
                    string text = item.ToString();
                    // now set the text length of this item
                    int w = (int)G.MeasureString(text, combobox.Font).Width + VertScrollBarWidth;
                    // Math.Max keeps the widest width seen so far. For example, items measuring 40
                    // and 90 plus a 17 pixel scroll bar give 57 and 107, and with a starting width
                    // of 120 the result stays 120.
                    NewWidth = Math.Max(w, NewWidth);
                }
                // DropDownWidth is assigned only when the widest item exceeds the current width,
                // so an unchanged width is never written back.
                if (NewWidth > combobox.DropDownWidth)
                {
                    combobox.DropDownWidth = NewWidth;
                }
            }
        }





    }
}
