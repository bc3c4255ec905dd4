/*
 * A user control for picking the three database channels (X, Y and Z) that hold one IP electrode's
 * location. The constructor stores the owning form, the database and the three electrode
 * identifiers, then fills all three combo boxes from the same channel list. InitChannels can
 * refill the combos later; it keeps each current pick where possible and otherwise falls back to a
 * conventional channel name for that electrode. bIsValid checks the combos one after another and
 * reports any problem through the parent form's error provider. LoadFromINI and SaveToINI store
 * the selected names under keys built from the electrode identifiers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
namespace Ixritra.GX.IP
{
    [Translation("core", "GX/Voxi")]
    public partial class IPElectrodeLocationControl : TranslateDialogUserControl
    {
        /// <summary>
        /// Owning form whose ControlErrorProvider receives the messages from bValidateChannel.
        /// </summary>
        private BaseForm ParentBaseForm;
        /// <summary>
        /// Database asked in bValidateChannel for its current X, Y and Z channels.
        /// </summary>
        private GeoEngine.Core.GXNet.CDB db;
        public IPElectrodeLocationControl(BaseForm parent, IPElectrode xCh, IPElectrode yCh, IPElectrode zCh, string title, GeoEngine.Core.GXNet.CDB _db, GeoEngine.Core.GXNet.CLST ChanLST, bool required)
        {
            ParentBaseForm = parent;
            XChan = xCh;
            YChan = yCh;
            ZChan = zCh;
            db = _db;
            Title = title;

            // IsConstructing stays true through designer setup, list filling and translation, and
            // is cleared only after all of these are done.
            IsConstructing = true;
            InitializeComponent();
            // This call must stay paired with EndGrowFormDuringTranslation below, and the pair
            // encloses both the combo initialisation and TranslateControls.
            StartGrowFormDuringTranslation();

            xChannel.Init(ChanLST, 0);
            yChannel.Init(ChanLST, 0);
            zChannel.Init(ChanLST, 0);

            // These assignments run after InitializeComponent, so they override the designer's
            // Required = true on X and Y. Z is always optional, whatever is passed in required.
            xChannel.Required = required;
            yChannel.Required = required;
            zChannel.Required = false;

            TranslateControls();
            EndGrowFormDuringTranslation();

            IsConstructing = false;
        }
        /// <summary>
        /// The electrode identifiers choose the default names in SetDefaultForFieldType, and their
        /// ToString text is used as the INI key names.
        /// </summary>
        public IPElectrode XChan { get; set; }
        public IPElectrode YChan { get; set; }
        public IPElectrode ZChan { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// These properties get and set the combo selections by channel name, so callers need not
        /// touch the controls.
        /// </summary>
        public string XElectrode { get => xChannel.strGetName(); set => xChannel.SetName(value); }
        public string YElectrode { get => yChannel.strGetName(); set => yChannel.SetName(value); }
        public string ZElectrode { get => zChannel.strGetName(); set => zChannel.SetName(value); }
        public ComboBoxControl XControl { get => xChannel; }
        public ComboBoxControl YControl { get => yChannel; }
        public ComboBoxControl ZControl { get => zChannel; }
        public bool IsConstructing { get; set; }

        /// <summary>
        /// Shift always returns 0.
        /// </summary>
        public int Shift()
        {
            return 0;
        }

        /// <summary>
        /// Checks if all the controls have valid data in them
        /// </summary>
        /// <returns>true of controls are valid, false if not</returns>
        public bool bIsValid()
        {
            // The checks stop at the first invalid combo, so a single call sets an error on only
            // one control and does not check the combos after it.
            if (!bValidateChannel(this.xChannel))
            {
                return false;
            }
            if (!bValidateChannel(this.yChannel))
            {
                return false;
            }
            if (!bValidateChannel(this.zChannel))
            {
                return false;
            }
            return true;
        }

        public bool bValidateChannel(ComboBoxControl chan)
        {

            string channel = chan.strGetValue();
            // An empty optional channel counts as valid and skips the database lookup.
            if(!chan.Required && string.IsNullOrEmpty(channel))
            {
                return true;
            }
            if (chan.Required && string.IsNullOrEmpty(channel))
            {
                string message = _("A channel selection is required.");
                ParentBaseForm.ControlErrorProvider.SetError(chan, message);
                return false;
            }
            // The chosen name is compared case-sensitively with the database's current X, Y and Z
            // channels. For example, if the X channel is "X", then picking "X" is rejected, but
            // "x" passes this test.
            string xChannel = String.Empty;
            string yChannel = String.Empty;
            string zChannel = String.Empty;
            db.IGetXYZChan((int)XYZChan.X, ref xChannel);
            db.IGetXYZChan((int)XYZChan.Y, ref yChannel);
            db.IGetXYZChan((int)XYZChan.Z, ref zChannel);
            if (channel.Equals(xChannel) || channel.Equals(yChannel) || channel.Equals(zChannel))
            {
                string message = _("An electrode channel cannot be the database's current X, Y or Z channel.");
                ParentBaseForm.ControlErrorProvider.SetError(chan, message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Basic validation for common UI idiosyncracies
        /// </summary>
        /// <param name="useErrorProvider">Whether to use the error provider or not</param>
        /// <param name="valid">If invalid set boolean to false, don't care if it's valid.</param>
        /// <returns>Always true, allowing the error provider to handle the errors</returns>
        public bool bValidate(bool useErrorProvider, ref bool valid)
        {
            // Always returns true and leaves valid unchanged.
            return true;
        }

        public void LoadFromINI(string groupName)
        {
            // One buffer is reused for all three reads. A non-empty value replaces that combo's
            // selection, and an empty value leaves the combo as it was.
            string eChannel = string.Empty;
            GeoEngine.Core.GXNet.CSYS.GtString(groupName, XChan.ToString(), ref eChannel);
            if (!string.IsNullOrEmpty(eChannel))
            {
                xChannel.SetName(eChannel);
            }
            GeoEngine.Core.GXNet.CSYS.GtString(groupName, YChan.ToString(), ref eChannel);
            if (!string.IsNullOrEmpty(eChannel))
            {
                yChannel.SetName(eChannel);
            }
            GeoEngine.Core.GXNet.CSYS.GtString(groupName, ZChan.ToString(), ref eChannel);
            if (!string.IsNullOrEmpty(eChannel))
            {
                zChannel.SetName(eChannel);
            }
        }

        public void SaveToINI(string groupName)
        {
            // Each name is written under its electrode's ToString key, and an unset Z is written
            // as an empty name.
            GeoEngine.Core.GXNet.CSYS.SetString(groupName, XChan.ToString(), xChannel.strGetName());
            GeoEngine.Core.GXNet.CSYS.SetString(groupName, YChan.ToString(), yChannel.strGetName());
            GeoEngine.Core.GXNet.CSYS.SetString(groupName, ZChan.ToString(), zChannel.strGetName());
        }

        internal void InitChannels(string[] p)
        {
            // Only the Z combo gets a leading empty item, which lets the user leave it unset.
            InitChannelControl(xChannel, p, XChan);
            InitChannelControl(yChannel, p, YChan);
            InitChannelControl(zChannel, p, ZChan, true);
        }

        private void InitChannelControl(ComboBoxControl chan, string[] p, IPElectrode chType, bool addEmptyItem = false)
        {
            // The current value is captured before the list is cleared and restored after the
            // refill. If nothing ends up selected, a default name is tried instead.
            string current = chan.strGetValue();
            chan.Items.Clear();

            if (addEmptyItem)
            {
                chan.Items.Add(string.Empty);
            }

            chan.Items.AddRange(p);

            chan.SetValue(current);

            if (chan.SelectedIndex == -1)
            {
                SetDefaultForFieldType(chan, chType);
            }
        }

        private void SetDefaultForFieldType(ComboBoxControl chan, IPElectrode chType)
        {
            // The candidate names for each electrode are tried in order, but SetDefault acts only
            // while nothing is selected, so the first one present wins. For example, for Rx1X in a
            // list holding "P1x" and "R1x" but no "P1e", P1e is skipped, P1x is selected and R1x
            // is ignored. An electrode value with no case leaves the selection empty.
            List<string> all = chan.GetNames();
            switch (chType)
            {
                case IPElectrode.Rx1X:
                    SetDefault(chan, all, _n("P1e"));
                    SetDefault(chan, all, _n("P1x"));
                    SetDefault(chan, all, _n("R1x"));
                    break;
                case IPElectrode.Rx1Y:
                    SetDefault(chan, all, _n("P1n"));
                    SetDefault(chan, all, _n("P1y"));
                    SetDefault(chan, all, _n("R1y"));
                    break;
                case IPElectrode.Rx1Z:
                    SetDefault(chan, all, _n("P1z"));
                    SetDefault(chan, all, _n("R1z"));
                    break;
                case IPElectrode.Rx2X:
                    SetDefault(chan, all, _n("P2e"));
                    SetDefault(chan, all, _n("P2x"));
                    SetDefault(chan, all, _n("R2x"));
                    break;
                case IPElectrode.Rx2Y:
                    SetDefault(chan, all, _n("P2n"));
                    SetDefault(chan, all, _n("P2y"));
                    SetDefault(chan, all, _n("R2y"));
                    break;
                case IPElectrode.Rx2Z:
                    SetDefault(chan, all, _n("P2z"));
                    SetDefault(chan, all, _n("R2z"));
                    break;


                case IPElectrode.Tx1X:
                    SetDefault(chan, all, _n("C1e"));
                    SetDefault(chan, all, _n("C1x"));
                    SetDefault(chan, all, _n("T1x"));
                    break;
                case IPElectrode.Tx1Y:
                    SetDefault(chan, all, _n("C1n"));
                    SetDefault(chan, all, _n("C1y"));
                    SetDefault(chan, all, _n("T1y"));
                    break;
                case IPElectrode.Tx1Z:
                    SetDefault(chan, all, _n("C1z"));
                    SetDefault(chan, all, _n("T1z"));
                    break;
                case IPElectrode.Tx2X:
                    SetDefault(chan, all, _n("C2e"));
                    SetDefault(chan, all, _n("C2x"));
                    SetDefault(chan, all, _n("T2x"));
                    break;
                case IPElectrode.Tx2Y:
                    SetDefault(chan, all, _n("C2n"));
                    SetDefault(chan, all, _n("C2y"));
                    SetDefault(chan, all, _n("T2y"));
                    break;
                case IPElectrode.Tx2Z:
                    SetDefault(chan, all, _n("C2z"));
                    SetDefault(chan, all, _n("T2z"));
                    break;
            }
        }

        private bool ContainsChannel(List<string> channelList, string chan)
        {
            // The match is ordinal and ignores case, so "p1e" in the list matches the candidate
            // "P1e".
            return channelList.FindIndex(x => x.Equals(chan, StringComparison.OrdinalIgnoreCase)) != -1;
        }

        private void SetDefault(ComboBoxControl chan, List<string> list, string value)
        {
            // Once a candidate has been selected, this guard makes the later candidates do
            // nothing. The selection is made with the candidate's own spelling.
            if (chan.SelectedIndex == -1 && ContainsChannel(list, value))
            {
                chan.SetName(value);
            }
        }
    }
}
