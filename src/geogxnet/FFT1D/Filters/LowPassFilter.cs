using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
namespace Ixritra.GX.FFT1D.Filters
{
	/// <summary>
	/// Low-pass filter
	/// </summary>
	[Ixritra.GX.Controls.Helpers.Translation("core", "GX/FFT")]
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
	public partial class LowPassFilter : FFT1DFilterUserControl
	{

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
		/// <summary>
		/// Create an instance of LowPassFilter
		/// </summary>
		public LowPassFilter()
		{
			// The cutoff must be above zero (MinimumValueInclusive is false), so the default is
			// 1.0.
			InitializeComponent();
			cutoffWavelengthControl.DefaultValue = 1.0;
		}

		/// <summary>
		/// Gets the filter code, used when looking up the filter in the GX
		/// </summary>
		public override string FilterCode
		{
			get { return "FFTLOWP"; }
		}

		/// <summary>
		/// Gets the filter name
		/// </summary>
		public override string FilterName
		{
			get { return _("Low-pass filter"); }
		}

		/// <summary>
		/// Gets the help link
		/// </summary>
		public override string HelpLink
		{
			get { return _("GXHELP.fftlowp_gx"); }
		}

		/// <summary>
		/// Gets the filter's parameters from the project .ini file.
		/// </summary>
		public override void GetSYSProperties()
		{
			// The FFTLOWP section and WAVEL key must match SetSYSProperties so that a saved cutoff
			// is restored.
			cutoffWavelengthControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTLOWP", "WAVEL"));
		}

		/// <summary>
		/// Sets the filter's parameters in the project .ini file.
		/// </summary>
		public override void SetSYSProperties()
		{
			GeoEngine.Core.GXNet.CSYS.SetReal("FFTLOWP", "WAVEL", cutoffWavelengthControl.dGetValue());
		}

		/// <summary>
		/// Processes the filter.
		/// </summary>
		/// <param name="fft">The data in the frequency domain</param>
		public override void Process(Ixritra.Desktop.GXNet.CFFT fft)
		{
			// This override does not get the fiducial increment, unlike the high-pass panel.
			fft.LowPass(cutoffWavelengthControl.dGetValue());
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
