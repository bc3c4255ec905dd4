using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
namespace Ixritra.GX.FFT1D.Filters
{
	/// <summary>
	/// High-pass filter
	/// </summary>
	[Ixritra.GX.Controls.Helpers.Translation("core", "GX/FFT")]
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
	public partial class HighPassFilter : FFT1DFilterUserControl
	{

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
		/// <summary>
		/// Create an instance of HighPassFilter
		/// </summary>
		public HighPassFilter()
		{
			// A default of 0.0 differs from the low-pass panel's 1.0, and this control does not
			// set MinimumValueInclusive to false as that one does.
			InitializeComponent();
			cutoffWavelengthControl.DefaultValue = 0.0;
		}

		/// <summary>
		/// Gets the filter code, used when looking up the filter in the GX
		/// </summary>
		public override string FilterCode
		{
			get { return "FFTHIGHP"; }
		}

		/// <summary>
		/// Gets the filter name
		/// </summary>
		public override string FilterName
		{
			get { return _("High-pass filter"); }
		}

		/// <summary>
		/// Gets the help link
		/// </summary>
		public override string HelpLink
		{
			get { return _("GXHELP.ffthighp_gx"); }
		}

		/// <summary>
		/// Gets a boolean value indicating whether the filter
		/// requires a valid fiducial increment.
		/// </summary>
		public override bool RequiresFiducialIncrementForProcessing
		{
			// Returning true makes this panel use ProcessWithFiducialIncrement, so the cutoff
			// wavelength can be given in data units rather than samples.
			get { return true; }
		}

		/// <summary>
		/// Gets the filter's parameters from the project .ini file.
		/// </summary>
		public override void GetSYSProperties()
		{
			// The FFTHIGHP section and WAVEL key must match SetSYSProperties so that a saved
			// cutoff is restored.
			cutoffWavelengthControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTHIGHP", "WAVEL"));
		}

		/// <summary>
		/// Sets the filter's parameters in the project .ini file.
		/// </summary>
		public override void SetSYSProperties()
		{
			GeoEngine.Core.GXNet.CSYS.SetReal("FFTHIGHP", "WAVEL", cutoffWavelengthControl.dGetValue());
		}

		/// <summary>
		/// Processes the filter.
		/// </summary>
		/// <param name="fft">The data in the frequency domain</param>
		/// <param name="fiducialIncrement">The case fiducial increment</param>
		public override void ProcessWithFiducialIncrement(Ixritra.Desktop.GXNet.CFFT fft, double fiducialIncrement)
		{
			// Passes the fiducial increment along with the cutoff so the engine can relate the
			// wavelength to the sample spacing.
			fft.HighPass(cutoffWavelengthControl.dGetValue(), fiducialIncrement);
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
