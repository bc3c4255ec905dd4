using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
namespace Ixritra.GX.FFT1D.Filters
{
	/// <summary>
	/// Horizontal derivative filter
	/// </summary>
	[Ixritra.GX.Controls.Helpers.Translation("core", "GX/FFT")]
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
	public partial class HorizontalDerivativeFilter : FFT1DFilterUserControl
	{
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
		/// <summary>
		/// Create an instance of HorizontalDerivativeFilter
		/// </summary>
		public HorizontalDerivativeFilter()
		{
			// The derivative order is a real number here, not an integer, and may be zero because
			// the control's minimum of 0 keeps its default inclusiveness.
			InitializeComponent();
			derivativeOrderControl.DefaultValue = 1.0;
		}

		/// <summary>
		/// Gets the filter code, used when looking up the filter in the GX
		/// </summary>
		public override string FilterCode
		{
			get { return "FFTHZDRV"; }
		}

		/// <summary>
		/// Gets the filter name
		/// </summary>
		public override string FilterName
		{
			get { return _("Horizontal derivative filter"); }
		}

		/// <summary>
		/// Gets the help link
		/// </summary>
		public override string HelpLink
		{
			get { return _("GXHELP.ffthzdrv_gx"); }
		}
		/// <summary>
		/// Gets the filter's parameters from the project .ini file.
		/// </summary>
		public override void GetSYSProperties()
		{
			// The FFTHZDRV section and ORDER key must match SetSYSProperties so that a saved order
			// is restored.
			derivativeOrderControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTHZDRV", "ORDER"));
		}

		/// <summary>
		/// Sets the filter's parameters in the project .ini file.
		/// </summary>
		public override void SetSYSProperties()
		{
			GeoEngine.Core.GXNet.CSYS.SetReal("FFTHZDRV", "ORDER", derivativeOrderControl.dGetValue());
		}

		/// <summary>
		/// Processes the filter.
		/// </summary>
		/// <param name="fft">The data in the frequency domain</param>
		public override void Process(Ixritra.Desktop.GXNet.CFFT fft)
		{
			// Passes the order through as a double, so fractional values reach the engine without
			// rounding.
			fft.HDrv(derivativeOrderControl.dGetValue());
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
