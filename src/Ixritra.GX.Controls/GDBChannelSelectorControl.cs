/*
 * Fills the inherited combo box with the channel names of the current database when the control
 * loads outside design mode, then preselects the reference channel chosen by ChannelFilter.
 * LoadActiveGDBChannels captures the X, Y and Z reference channel names into fields that
 * ApplyChannelSelectionFilter reads, so the two must run in that order. Array channels are left
 * out of the list unless AllowArrayChannels is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [TranslationAttribute("core", "GX/Controls")]
    public class GDBChannelSelectorControl : ComboBoxControl
    {
        private IContainer components;
        /// <summary>
        /// Filled by LoadActiveGDBChannels and read by ApplyChannelSelectionFilter; these stay
        /// empty until the control loads.
        /// </summary>
        private string XRefChannel = string.Empty;
        private string YRefChannel = string.Empty;
        private string ZRefChannel = string.Empty;
        /// <summary>
        /// Takes the first channel name of the database list, before any array filtering, and only
        /// when that list is not empty.
        /// </summary>
        private string DefaultChannel = string.Empty;

        public GDBChannelSelectorControl()
        {
            this.InitializeComponent();
            // Channels are read on Load rather than here, so the design-mode check in the handler
            // can skip database access in the designer.
            this.Load += this.GDBChannelSelectorControl_Load;
        }

        private void GDBChannelSelectorControl_Load(object sender, EventArgs e)
        {
            if (base.IsInDesignMode() == false)
            {
                LoadActiveGDBChannels();
                ApplyChannelSelectionFilter();
            }
        }

        /// <summary>
        /// Determines the channel filter to use.
        /// </summary>
        [DefaultValue(ChannelSelectionFilter.Z)]
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Determines the channel filter to use.")]
        public ChannelSelectionFilter ChannelFilter { get; set; }

        [Category("GX_Parameters")]
        [DefaultValue(false)]
        [Browsable(true)]
        [Description("Determines if Array channels are allowed.")]
        public bool AllowArrayChannels { get; set; }

        private void LoadActiveGDBChannels()
        {
            CDB hDB = null;
            CLST hLST = null;
            Ixritra.Desktop.GXNet.CEDB activeGDB = null;
            try
            {
                activeGDB = Ixritra.Desktop.GXNet.CEDB.Current();
                hDB = activeGDB.Lock();
                hLST = CLST.Create(128);
                hDB.ChanLST(hLST);
                string channelName = string.Empty;
                for (int i = 0; i < hLST.iSize(); i++)
                {
                    hLST.GtItem(0, i, ref channelName);
                    // Column 0 of each entry holds the channel name and column 1 an integer
                    // symbol, which the array check receives.
                    int chanSymb = hLST.iGetInt(1, i);
                    // A channel whose array size is 2 or more is skipped unless AllowArrayChannels
                    // is true; a size of 1 counts as an ordinary channel.
                    if (!IsAnArrayChannel(hDB, chanSymb) || AllowArrayChannels)
                        this.Items.Add(channelName);
                }

                hDB.IGetChanName(hDB.GetXYZChanSymb(0), ref XRefChannel);
                hDB.IGetChanName(hDB.GetXYZChanSymb(1), ref YRefChannel);
                hDB.IGetChanName(hDB.GetXYZChanSymb(2), ref ZRefChannel);

                if (hLST.iSize() > 0)
                    hLST.GtItem(0, 0, ref DefaultChannel);
            }
            finally
            {
                // The locked database handle and the list are disposed even when a call above
                // throws.
                if (hDB != null)
                    hDB.Dispose();
                if (hLST != null)
                    hLST.Dispose();
            }
        }

        private static bool IsAnArrayChannel(CDB hDB, int iIndex)
        {
            return hDB.iGetChanArraySize(iIndex) > 1;
        }

        private void ApplyChannelSelectionFilter()
        {
            switch (this.ChannelFilter)
            {
                case ChannelSelectionFilter.X:
                    SetCurrentValue(XRefChannel);
                    break;
                case ChannelSelectionFilter.Y:
                    SetCurrentValue(YRefChannel);
                    break;
                case ChannelSelectionFilter.Z:
                    SetCurrentValue(ZRefChannel);
                    break;

                // Any filter value other than X, Y or Z falls back to the Z reference channel,
                // matching the property's design default.
                default:
                    SetCurrentValue(ZRefChannel);
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GDBChannelSelectorControl));
            this.SuspendLayout();
            // 
            // GDBChannelSelectorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GDBChannelSelectorControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
