using System;

using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.FFT1D.Filters
{
  /// <summary>
  /// User control to implement the bandpass filter.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public partial class BandPassFilter : FFT1DFilterUserControl
  {
    #region Constructors

    /// <summary>
    /// Default creator.
    /// </summary>
    public BandPassFilter()
    {
      InitializeComponent();

      // Each item shows translated text but stores the untranslated name. Saved settings and the
      // Reject test in Process therefore match in any UI language.
      passRejectControl.AddItem(_("Pass"), TranslateUserControl._n("Pass"));
      passRejectControl.AddItem(_("Reject"), TranslateUserControl._n("Reject"));
      // Pass is the choice shown until stored settings are loaded.
      passRejectControl.SetValue(TranslateUserControl._n("Pass"));

      shortWavelengthControl.DefaultValue = 0.1;
      longWavelengthControl.DefaultValue = 1.0;
    }

    #endregion

    public override string FilterCode { get { return "FFTBANDP"; } }
    public override string FilterName { get { return _("Band-pass filter"); } }
    public override string HelpLink { get { return _("GXHELP.fftbandp_gx"); } }


    #region Public Methods

    /// <summary>
    /// Point your filter user control's functions to the correct value stored in the
    /// .gi file. This is called from the base version of bLoadProperties().
    /// </summary>
    public override void GetSYSProperties()
    {
      // The keys must match those in SetSYSProperties so that saved values round-trip.
      shortWavelengthControl.SetCurrentValue(CSYS.rGetReal("FFTBANDP", "SHORTW"));
      longWavelengthControl.SetCurrentValue(CSYS.rGetReal("FFTBANDP", "LONGW"));

      string strItem = string.Empty;
      // The stored string is the untranslated item name written by SetSYSProperties.
      CSYS.GtString("FFTBANDP", "PASS", ref strItem);
      passRejectControl.SetValue(strItem);
    }

    /// <summary>
    /// Point your filter user control's functions to store setting in the .gi file.
    /// </summary>
    public override void SetSYSProperties()
    {
      CSYS.SetReal("FFTBANDP", "SHORTW", shortWavelengthControl.dGetValue());
      CSYS.SetReal("FFTBANDP", "LONGW", longWavelengthControl.dGetValue());
      CSYS.SetString("FFTBANDP", "PASS", passRejectControl.strGetValue());
    }
    /// <summary>
    /// Apply unique validation restrictions in the filter class.
    /// </summary>
    /// <returns>true if valid</returns>
    public override bool bValidateFilter(out BaseControl control, out string errorMessage)
    {
      control = null;
      errorMessage = string.Empty;
    
      double dLongWavelength = longWavelengthControl.dGetValue();
      double dShortWavelength = shortWavelengthControl.dGetValue();

      // A long cutoff of 0 is always accepted. Any other value must be strictly larger than the
      // short cutoff. For example, with a short cutoff of 0.1, a long cutoff of 0.1 is rejected
      // and 1.0 is accepted.
      if (dLongWavelength != 0 && dLongWavelength <= dShortWavelength)
      {
        // The long cutoff field is returned so the caller can point the error at it.
        control = longWavelengthControl;
        errorMessage = _("The long wavelength cutoff must be 0 or larger than the short wavelength cutoff.");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Process the FFT filter.
    /// </summary>
    /// <param name="fft">Ixritra.Desktop.GXNet.CFFT</param>
    public override void Process(CFFT fft)
    {
        // Any choice other than Reject sends flag 1 (pass). Reject sends 0.
        int iPass = 1;
        if (passRejectControl.strGetValue().Equals(TranslateUserControl._n("Reject")))
            iPass = 0;

        fft.BandPass(shortWavelengthControl.dGetValue(),
            longWavelengthControl.dGetValue(), iPass);
    }
    #endregion
  }
}
