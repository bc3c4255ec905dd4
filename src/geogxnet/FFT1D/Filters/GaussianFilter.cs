using System;
using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;

namespace Ixritra.GX.FFT1D.Filters
{
	/// <summary>
	/// Gaussian filter
	/// </summary>
	[Ixritra.GX.Controls.Helpers.Translation("core", "GX/FFT")]
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
	public partial class GaussianFilter : FFT1DFilterUserControl
	{

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
		/// <summary>
		/// Create an instance of GaussianFilter
		/// </summary>
		public GaussianFilter()
		{
			// The pass-band items must be added before SetValue, which selects "Low" as the
			// starting choice until saved settings are loaded.
			InitializeComponent();
			passBandControl.AddItem(_("Low"), TranslateUserControl._n("Low"));
			passBandControl.AddItem(_("High"), TranslateUserControl._n("High"));
			passBandControl.SetValue(TranslateUserControl._n("Low"));
			stdDevControl.DefaultValue = 1.0;
		}

		/// <summary>
		/// Gets the filter code, used when looking up the filter in the GX
		/// </summary>
		public override string FilterCode
		{
			get { return "FFTGAUSS"; }
		}

		/// <summary>
		/// Gets the filter name
		/// </summary>
		public override string FilterName
		{
			get { return _("Gaussian filter"); }
		}

		/// <summary>
		/// Gets the help link
		/// </summary>
		public override string HelpLink
		{
			get { return _("GXHELP.fftgauss_gx"); }
		}

		/// <summary>
		/// Gets the filter's parameters from the project .ini file.
		/// </summary>
		public override void GetSYSProperties()
		{
			// Reads both keys from the FFTGAUSS section written by SetSYSProperties; the section
			// and key names must stay the same in both methods.
			stdDevControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTGAUSS", "STDDEV"));
			string passBand = string.Empty;
			GeoEngine.Core.GXNet.CSYS.GtString("FFTGAUSS", "PASS", ref passBand);
			passBandControl.SetValue(passBand);
		}

		/// <summary>
		/// Sets the filter's parameters in the project .ini file.
		/// </summary>
		public override void SetSYSProperties()
		{
			GeoEngine.Core.GXNet.CSYS.SetReal("FFTGAUSS", "STDDEV", stdDevControl.dGetValue());
			GeoEngine.Core.GXNet.CSYS.SetString("FFTGAUSS", "PASS", passBandControl.strGetValue());
		}

		/// <summary>
		/// Processes the filter.
		/// </summary>
		/// <param name="fft">The data in the frequency domain</param>
		public override void Process(Ixritra.Desktop.GXNet.CFFT fft)
		{
			// The engine takes 1 for a low pass and 0 for a high pass. Any value other than the
			// untranslated "High" item, including an empty one, falls back to low pass.
			int passBand = 1;
			// Compares against the untranslated name, which is also what SetSYSProperties stores,
			// so saved settings match whatever the display language.
			if (passBandControl.strGetValue().Equals(TranslateUserControl._n("High")))
				passBand = 0;
			fft.Gaus(stdDevControl.dGetValue(), passBand);
		}

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
