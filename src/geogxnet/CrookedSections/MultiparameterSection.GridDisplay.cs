/*
 * Keeps per-channel grid display settings for the multiparameter section form and moves channels
 * between the selected and unselected lists. Five dictionaries keyed by channel name hold the
 * colour method, zone file, brightness, reversed flag and pixel flag for each channel.
 * GetGridDisplayValuesFromINI fills them from the stored settings group through CSYS and falls
 * back to the form's defaults. SetGridDisplayControls copies one channel's entries into the
 * controls, and each control event writes its value back under the name currently shown in
 * displayChannel. SetGridDisplayValuesToINI stores the entries again, but only for channels still
 * in selectedChannels. The plot checkboxes enable their related controls and decide whether the
 * topography channel is required.
 */
using System;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
namespace Ixritra.GX.CrookedSections
{
    /// <summary> SelectParameters for GX/CrookedSection</summary>
    public partial class MultiparameterSection : BaseForm
    {
        #region Event Handlers

        /// <summary>
        /// Returns the array size shared by every channel highlighted in notSelectedChannels, or -1
        /// if any two sizes differ. For example, sizes 10 and 10 give 10, while 10 and 8 give -1.
        /// Names that FindChan cannot resolve are skipped, so a selection with no resolvable
        /// channel also gives -1.
        /// </summary>
        private int numColumnsInItemsToAdd()
        {
            int prevNumCols = -1;
            foreach (object itemToAdd in notSelectedChannels.SelectedItems)
            {
                int chan = hDB.FindChan(itemToAdd.ToString());
                if (chan != -1)
                {
                    // The channel stays locked only for the size read and is unlocked straight
                    // after it.
                    hDB.LockSymb(chan, 0, -1);
                    int length = hDB.iGetChanArraySize(chan);
                    hDB.UnLockSymb(chan);
                    // The first resolved channel only sets the reference size; later channels are
                    // compared with it.
                    if (prevNumCols != -1 && length != prevNumCols)
                        return -1;
                    prevNumCols = length;
                }
            }
            return prevNumCols;
        }

        /// <summary>
        /// Moves the highlighted channels back to notSelectedChannels, then rebuilds the controls
        /// that depend on the selected list.
        /// </summary>
        private void removeButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The items are copied to a separate list first, because removing them from Items
            // while enumerating SelectedItems would change the collection during the loop.
            List<object> itemsToRemove = new List<object>();
            foreach (object itemToRemove in selectedChannels.SelectedItems)
            {
                notSelectedChannels.Items.Add(itemToRemove);
                itemsToRemove.Add(itemToRemove);
            }
            foreach (object itemToRemove in itemsToRemove)
            {
                selectedChannels.Items.Remove(itemToRemove);
            }
            selectedChannels.SelectedItems.Clear();
            PopulateDepthControl();
            UpdateDataChannel();
            // Rebuilds displayChannel, so a channel that has just been removed can no longer be
            // chosen for grid display.
            UpdateGridDisplayChannel();
            EnableDisableStackedControls();
        }

        /// <summary>
        /// Rebuilds displayChannel from selectedChannels and then restores the name that was shown
        /// before the rebuild.
        /// </summary>
        private void PopulateGridDisplayChannelsComboBox()
        {
            string text = displayChannel.strGetName();
            displayChannel.Items.Clear();

            foreach (object item in selectedChannels.Items)
            {
                displayChannel.AddItem(item.ToString());
            }
            displayChannel.SetCurrentValue(text);
        }

        /// <summary>
        /// Builds the stored-setting key for one channel by formatting the pattern returned from
        /// TranslateForm._n with the channel name. If _n returns the pattern unchanged, channel
        /// "Cond" gives "ZONEFILE_Cond". The four methods below follow the same scheme.
        /// </summary>
        private string GridDisplayZoneFileGXParameterName(string channel)
        {
            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("ZONEFILE_{0}"), channel);
        }

        private string GridDisplayColorMethodGXParameterName(string channel)
        {
            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("METHOD_{0}"), channel);
        }

        private string GridDisplayBrightnessGXParameterName(string channel)
        {
            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("BRIGHTNESS_{0}"), channel);
        }

        private string GridDisplayPixelGXParameterName(string channel)
        {
            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("PIXEL_{0}"), channel);
        }

        private string GridDisplayReversedGXParameterName(string channel)
        {
            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("REVERSED_{0}"), channel);
        }

        /// <summary>
        /// Loads the five settings for each selected channel, using a default wherever nothing is
        /// stored. Entries already in a dictionary are left alone, so edits made in this session
        /// win over stored values when the list is rebuilt.
        /// </summary>
        private void GetGridDisplayValuesFromINI()
        {
            foreach (object item in selectedChannels.Items)
            {
                string channel = item.ToString();

                string parameterName = GridDisplayColorMethodGXParameterName(channel);
                string colorMethodValue = string.Empty;
                // An empty string read back is replaced by defaultMethod. The zone file below is
                // handled the same way.
                CSYS.GtString(ini.GroupName, parameterName, ref colorMethodValue);
                if (string.IsNullOrEmpty(colorMethodValue))
                {
                    colorMethodValue = defaultMethod;
                }
                if (!GridDisplayMethods.ContainsKey(channel))
                {
                    GridDisplayMethods.Add(channel, colorMethodValue);
                }

                parameterName = GridDisplayZoneFileGXParameterName(channel);
                string zoneFileName = string.Empty;
                CSYS.GtString(ini.GroupName, parameterName, ref zoneFileName);
                if (string.IsNullOrEmpty(zoneFileName))
                {
                    zoneFileName = defaultZoneFile;
                }
                if (!GridDisplayZoneFiles.ContainsKey(channel))
                {
                    GridDisplayZoneFiles.Add(channel, zoneFileName);
                }

                parameterName = GridDisplayBrightnessGXParameterName(channel);
                double brightness = CSYS.rGetReal(ini.GroupName, parameterName);
                // A read of -1e+32 is replaced by defaultBrightness. SetGridDisplayValuesToINI
                // uses the same value to test whether a brightness is stored.
                if (brightness == -1e+32)
                {
                    brightness = defaultBrightness;
                }
                if (!GridDisplayBrightness.ContainsKey(channel))
                {
                    GridDisplayBrightness.Add(channel, brightness);
                }

                parameterName = GridDisplayReversedGXParameterName(channel);
                int reversed = CSYS.iGetInt(ini.GroupName, parameterName);
                // A read of -2147483647 is replaced by the default. The same value serves as the
                // "nothing stored" test when saving the integer settings.
                if (reversed == -2147483647)
                {
                    reversed = defaultReversed;
                }
                if (!GridDisplayReversed.ContainsKey(channel))
                {
                    GridDisplayReversed.Add(channel, reversed);
                }

                parameterName = GridDisplayPixelGXParameterName(channel);
                int pixelView = CSYS.iGetInt(ini.GroupName, parameterName);
                if (pixelView == -2147483647)
                {
                    pixelView = defaultPixel;
                }
                if (!GridDisplayPixel.ContainsKey(channel))
                {
                    GridDisplayPixel.Add(channel, pixelView);
                }
            }
            // Refreshes the controls for the channel currently shown, so newly added channels
            // display their loaded values.
            SetGridDisplayControls(displayChannel.strGetName());
        }

        /// <summary>
        /// Reports whether a non-empty string is stored under the key. The save path uses it to
        /// decide whether a value that has returned to its default must still be written over an
        /// older stored value.
        /// </summary>
        private bool HasStoredString(string parameterName)
        {
            string stored = string.Empty;
            CSYS.GtString(ini.GroupName, parameterName, ref stored);
            return !string.IsNullOrEmpty(stored);
        }

        /// <summary>
        /// Set GX Parameters in ini.
        /// </summary>
        private void SetGridDisplayValuesToINI()
        {
            // Only channels still in selectedChannels are visited, so settings stored for a
            // removed channel are left as they are.
            foreach (object item in selectedChannels.Items)
            {
                string channel = item.ToString();
                // Only values that differ from the defaults are written, so a channel left at its
                // defaults adds no entries to the stored settings. A value changed back to its
                // default is written when an earlier value is stored.
                if (GridDisplayMethods.ContainsKey(channel) &&
                    !string.IsNullOrEmpty(GridDisplayMethods[channel]) &&
                    (!GridDisplayMethods[channel].Equals(defaultMethod) ||
                     HasStoredString(GridDisplayColorMethodGXParameterName(channel))))
                {
                    string parameterName = GridDisplayColorMethodGXParameterName(channel);
                    CSYS.SetString(ini.GroupName, parameterName, GridDisplayMethods[channel]);
                }
                if (GridDisplayZoneFiles.ContainsKey(channel) &&
                    !string.IsNullOrEmpty(GridDisplayZoneFiles[channel]) &&
                    (!GridDisplayZoneFiles[channel].Equals(defaultZoneFile) ||
                     HasStoredString(GridDisplayZoneFileGXParameterName(channel))))
                {
                    string parameterName = GridDisplayZoneFileGXParameterName(channel);
                    CSYS.SetString(ini.GroupName, parameterName, GridDisplayZoneFiles[channel]);
                }
                // Brightness, pixel and reversed values equal to the "not stored" read values are
                // never written. This keeps those values from being saved as real settings.
                if (GridDisplayBrightness.ContainsKey(channel) &&
                    GridDisplayBrightness[channel] != -1e+32 &&
                    (GridDisplayBrightness[channel] != defaultBrightness ||
                     CSYS.rGetReal(ini.GroupName, GridDisplayBrightnessGXParameterName(channel)) != -1e+32))
                {
                    string parameterName = GridDisplayBrightnessGXParameterName(channel);
                    CSYS.SetReal(ini.GroupName, parameterName, GridDisplayBrightness[channel]);
                }
                if (GridDisplayPixel.ContainsKey(channel) &&
                    GridDisplayPixel[channel] != -2147483647 &&
                    (GridDisplayPixel[channel] != defaultPixel ||
                     CSYS.iGetInt(ini.GroupName, GridDisplayPixelGXParameterName(channel)) != -2147483647))
                {
                    string parameterName = GridDisplayPixelGXParameterName(channel);
                    CSYS.SetInt(ini.GroupName, parameterName, GridDisplayPixel[channel]);
                }
                if (GridDisplayReversed.ContainsKey(channel) &&
                    GridDisplayReversed[channel] != -2147483647 &&
                    (GridDisplayReversed[channel] != defaultReversed ||
                     CSYS.iGetInt(ini.GroupName, GridDisplayReversedGXParameterName(channel)) != -2147483647))
                {
                    string parameterName = GridDisplayReversedGXParameterName(channel);
                    CSYS.SetInt(ini.GroupName, parameterName, GridDisplayReversed[channel]);
                }
            }

        }

        /// <summary>
        /// Shows the stored settings for the newly chosen channel.
        /// </summary>
        private void displayChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            string channel = displayChannel.strGetName();
            SetGridDisplayControls(channel);
        }

        /// <summary>
        /// An empty name returns at once. Otherwise each control takes the channel's dictionary
        /// entry, or the default if the channel has none. Setting a CheckBox's Checked property
        /// raises CheckedChanged when the state changes, which writes the same value back under
        /// displayChannel's current name. That name should therefore be the channel passed in.
        /// </summary>
        private void SetGridDisplayControls(string channel)
        {
            if (string.IsNullOrEmpty(channel))
            {
                return;
            }

            if (GridDisplayZoneFiles.ContainsKey(channel))
            {
                zoneFile.ZoneFile = GridDisplayZoneFiles[channel];
            }
            else
            {
                zoneFile.ZoneFile = defaultZoneFile;
            }

            if (GridDisplayMethods.ContainsKey(channel))
            {
                colorMethod.SetValue(GridDisplayMethods[channel]);
            }
            else
            {
                colorMethod.SetValue(defaultMethod);
            }

            if (GridDisplayBrightness.ContainsKey(channel))
            {
                zoneFile.Brightness = GridDisplayBrightness[channel];
            }
            else
            {
                zoneFile.Brightness = defaultBrightness;
            }
            if (GridDisplayReversed.ContainsKey(channel))
            {
                // Flags are stored as 1 or 0, and only 1 turns the box on.
                reverse.Checked = (GridDisplayReversed[channel] == 1);
            }
            else
            {
                reverse.Checked = (defaultReversed == 1);
            }
            if (GridDisplayPixel.ContainsKey(channel))
            {
                pixelView.Checked = (GridDisplayPixel[channel] == 1);
            }
            else
            {
                pixelView.Checked = (defaultPixel == 1);
            }
        }

        /// <summary>
        /// Stores the chosen zone file under the channel shown in displayChannel. When no channel
        /// is shown, the change is not recorded. The brightness, reverse and pixel handlers below
        /// follow the same pattern.
        /// </summary>
        private void zoneFile_ColorZoneFileChanged(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!GridDisplayZoneFiles.ContainsKey(name))
            {
                GridDisplayZoneFiles.Add(name, zoneFile.ZoneFile);
            }
            else
            {
                GridDisplayZoneFiles[name] = zoneFile.ZoneFile;
            }
        }

        /// <summary>
        /// Records the colour method picked for the channel currently shown.
        /// </summary>
        private void colorMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!GridDisplayMethods.ContainsKey(name))
            {
                GridDisplayMethods.Add(name, colorMethod.strGetValue());
            }
            else
            {
                GridDisplayMethods[name] = colorMethod.strGetValue();
            }
        }

        /// <summary>
        /// Rebuilds displayChannel from the selected list, loads settings for channels not yet in
        /// the dictionaries, and then restores the previous choice.
        /// </summary>
        private void UpdateGridDisplayChannel()
        {
            string text = displayChannel.strGetName();
            displayChannel.Items.Clear();

            foreach (object item in selectedChannels.Items)
            {
                string channel = item.ToString();
                displayChannel.AddItem(channel);
            }
            // With no selected channels, nothing is loaded and the selection stays empty.
            if (displayChannel.Items.Count == 0)
            {
                return;
            }
            GetGridDisplayValuesFromINI();
            displayChannel.SetName(text);
            // If the previously shown channel was removed, SetName finds no match and the first
            // channel is selected instead. For example, removing "Cond" while it is shown moves
            // the display to the first remaining channel.
            if (displayChannel.SelectedIndex == -1)
            {
                displayChannel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the brightness value from zoneFile's property rather than from the event
        /// arguments.
        /// </summary>
        private void brightnessValue_ValueChanged(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!GridDisplayBrightness.ContainsKey(name))
            {
                GridDisplayBrightness.Add(name, zoneFile.Brightness);
            }
            else
            {
                GridDisplayBrightness[name] = zoneFile.Brightness;
            }
        }
 
        private void brightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            // Converts the track bar position to a fraction, for example position 75 gives 0.75.
            double brightness = 0.01 * brightnessTrackBar.Value;
            if (!GridDisplayBrightness.ContainsKey(name))
            {
                GridDisplayBrightness.Add(name, brightness);
            }
            else
            {
                GridDisplayBrightness[name] = brightness;
            }
        }


        /// <summary>
        /// Stores the check state as 1 or 0, the same encoding SetGridDisplayControls compares
        /// against.
        /// </summary>
        private void reverse_CheckedChanged(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!GridDisplayReversed.ContainsKey(name))
            {
                GridDisplayReversed.Add(name, reverse.Checked ? 1 : 0);
            }
            else
            {
                GridDisplayReversed[name] = reverse.Checked ? 1 : 0;
            }
        }

        private void pixelView_CheckedChanged(object sender, EventArgs e)
        {
            string name = displayChannel.strGetName();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!GridDisplayPixel.ContainsKey(name))
            {
                GridDisplayPixel.Add(name, pixelView.Checked ? 1 : 0);
            }
            else
            {
                GridDisplayPixel[name] = pixelView.Checked ? 1 : 0;
            }
        }

        /// <summary>
        /// Toggling the top profile can change whether a topography channel is needed, so the
        /// requirement is recalculated each time.
        /// </summary>
        private void plotTopOfSection_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTopProfileControls();
            topographyControl.Required = IsTopoChannelRequired();
        }

        /// <summary>
        /// Line thickness is required only while the top profile is plotted, so an unchecked box
        /// leaves it optional.
        /// </summary>
        private void EnableDisableTopProfileControls()
        {
            bool enabled = plotTopOfSection.Checked;
            lineThickness.Enabled = enabled;
            lineThickness.Required = enabled;
            lineThicknessLabel.Enabled = enabled;
            lineColour.Enabled = enabled;
            lineColourLabel.Enabled = enabled;
        }

        /// <summary>
        /// Location symbols also affect whether a topography channel is needed, so the same
        /// requirement check runs here.
        /// </summary>
        private void plotLocationSymbols_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableLocationsSymbolsControls();
            topographyControl.Required = IsTopoChannelRequired();
        }

        /// <summary>
        /// Symbol size becomes required only while location symbols are plotted.
        /// </summary>
        private void EnableDisableLocationsSymbolsControls()
        {
            bool enabled = plotLocationSymbols.Checked;
            symbolSize.Enabled = enabled;
            symbolSize.Required = enabled;
            symbolSizeLabel.Enabled = enabled;
            symbolEdgeColour.Enabled = enabled;
            symbolEdgeColourLabel.Enabled = enabled;
            symbolFillColour.Enabled = enabled;
            symbolFillColourLabel.Enabled = enabled;
        }

        

        /// <summary>
        /// A topography channel is required only when a top profile or location symbols are plotted
        /// and no elevation channel is named. For example, with the top profile checked and
        /// elevation blank this returns true, and once an elevation channel is chosen it returns
        /// false.
        /// </summary>
        private bool IsTopoChannelRequired()
        {
            return ((plotTopOfSection.Checked || plotLocationSymbols.Checked) && (string.IsNullOrEmpty(elevationControl.strGetName())));
        }

        #endregion
    }
}
