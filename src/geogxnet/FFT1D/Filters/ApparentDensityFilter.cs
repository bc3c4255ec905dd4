using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core;

namespace Ixritra.GX.FFT1D.Filters
{
  /// <summary>
  /// User control to implement the density filter.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public partial class ApparentDensityFilter : FFT1DFilterUserControl
  {
    /// <summary>
    /// Defaults used when a field has no stored value. Thickness must stay above zero, since its
    /// designer minimum is exclusive.
    /// </summary>
    public ApparentDensityFilter()
    {
      InitializeComponent();
      depthToTopControl.DefaultValue = 1.0;
      thicknessControl.DefaultValue = 1.0;
      lowPassCutoffControl.DefaultValue = 1.0;
      backgroundDensityControl.DefaultValue = 0.0;
    }

    #region Properties
    /// <summary>
    /// Gets the code identifying the filter.
    /// </summary>
    public override string FilterCode
    {
      // This code is also the settings group name used by the load and save methods below, so all
      // of them must change together.
      get { return "FFTDENS"; }
    }

    /// <summary>
    /// Gets the value to display for the tab page containing the control.
    /// </summary>
    public override string FilterName
    {
      get { return _("Apparent density"); }
    }

    /// <summary>
    /// Gets the help URL user's help file.
    /// </summary>
    public override string HelpLink
    {
      get { return _("GXHELP.fftdens_gx"); }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Point your filter user control's functions to the correct value stored in the
    /// .gi file. This is called from the base version of bLoadProperties().
    /// </summary>
    public override void GetSYSProperties()
    {
      // The keys here must match those written in SetSYSProperties, or saved values will not
      // reload.
      depthToTopControl.SetCurrentValue(CSYS.rGetReal("FFTDENS", "DEPTH"));
      thicknessControl.SetCurrentValue(CSYS.rGetReal("FFTDENS", "THICK"));
      lowPassCutoffControl.SetCurrentValue(CSYS.rGetReal("FFTDENS", "LP"));
      backgroundDensityControl.SetCurrentValue(CSYS.rGetReal("FFTDENS", "STRENGTH"));
    }

    /// <summary>
    /// Point your filter user control's functions to store setting in the .gi file.
    /// </summary>
    public override void SetSYSProperties()
    {
      CSYS.SetReal("FFTDENS", "DEPTH", depthToTopControl.dGetValue());
      CSYS.SetReal("FFTDENS", "THICK", thicknessControl.dGetValue());
      CSYS.SetReal("FFTDENS", "LP", lowPassCutoffControl.dGetValue());
      CSYS.SetReal("FFTDENS", "STRENGTH", backgroundDensityControl.dGetValue());
    }

    /// <summary>
    /// Process the FFT filter.
    /// </summary>
    /// <param name="fft">Ixritra.Desktop.GXNet.CFFT</param>
    public override void Process(CFFT fft)
    {
      // do the low pass and contin
      if (lowPassCutoffControl.dGetValue() > 0)
        fft.BWorth(lowPassCutoffControl.dGetValue(), 8, 1);
      // The low-pass above runs only for a cutoff above zero. It uses a fixed order of 8 and pass
      // flag 1, the flag the Butterworth panel sends for Low. Continuation to the depth then runs
      // before the density step.
      fft.Contin(depthToTopControl.dGetValue());
      // Background density may be zero, but thickness must be strictly positive.
      fft.AppDens(thicknessControl.dGetValue(), backgroundDensityControl.dGetValue());
    }
    #endregion
  }
}
