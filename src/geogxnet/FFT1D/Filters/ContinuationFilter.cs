/*
 * Holds the settings for an upward or downward continuation of a 1D FFT: a distance, a Down/Up
 * choice and a Butterworth cutoff. They are loaded from and saved to the "FFTCONT" keys. Process
 * turns the choice into the sign of the distance, calls Contin, and then applies an optional
 * low-pass.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D.Filters
{
    /// <summary>
    /// Upward/Downward Continuation Filter
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public partial class ContinuationFilter : FFT1DFilterUserControl
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ContinuationFilter()
        {
            InitializeComponent();

            // Each item shows translated text but carries _n("...") as its value. SetValue and the
            // comparison in Process both use that _n value, so the three must stay consistent.
            upDownControl.AddItem(_("Down"), TranslateUserControl._n("Down"));
            upDownControl.AddItem(_("Up"), TranslateUserControl._n("Up"));
            upDownControl.SetValue(TranslateUserControl._n("Down"));
            butterworthControl.DefaultValue = 1.0;
            distanceControl.DefaultValue = 0.0;
        }
        #endregion

        #region FFT1DFilterUserControl Override
        /// <summary>
        /// Filter type
        /// </summary>
        public override string FilterCode
        {
            get { return "FFTCONT"; }
        }

        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName
        {
            get { return _("Continuation filter"); }
        }

        /// <summary>
        /// Help string
        /// </summary>
        public override string HelpLink
        {
            get { return _("GXHELP.fftcont_gx"); }
        }

        /// <summary>
        /// Get SYS settings
        /// </summary>
        public override void GetSYSProperties()
        {
            distanceControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTCONT", "DIST"));
            butterworthControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTCONT", "LP"));
            string s = string.Empty;
            // The DIR setting is read as a string starting from empty and handed straight to the
            // combo box.
            GeoEngine.Core.GXNet.CSYS.GtString("FFTCONT", "DIR", ref s);
            upDownControl.SetValue(s);
        }

        /// <summary>
        /// Save SYS settings
        /// </summary>
        public override void SetSYSProperties()
        {
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTCONT", "DIST", this.distanceControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTCONT", "LP", this.butterworthControl.dGetValue());
            // Stores the item value, the same _n string that Process compares against.
            GeoEngine.Core.GXNet.CSYS.SetString("FFTCONT", "DIR", this.upDownControl.strGetValue());
        }

        /// <summary>
        /// Process in FFT
        /// </summary>
        /// <param name="fft">FFT to process</param>
        public override void Process(Ixritra.Desktop.GXNet.CFFT fft)
        {
            double distance = this.distanceControl.dGetValue();
            // For example, a distance of 100 with Up gives Contin(-100), and with Down it gives
            // Contin(100). Any value other than Up is treated as down.
            if (this.upDownControl.strGetValue().Equals(TranslateUserControl._n("Up")))
            {
                distance = -1 * distance;
            }
            fft.Contin(distance);
            // The default cutoff is 1.0, so this filter runs unless the cutoff is set to 0 or
            // below. Unlike the apparent susceptibility filter, it runs after Contin.
            if (this.butterworthControl.dGetValue() > 0)
            {
                fft.BWorth(this.butterworthControl.dGetValue(), 8, 1);
            }
        }
        #endregion
    }
}
