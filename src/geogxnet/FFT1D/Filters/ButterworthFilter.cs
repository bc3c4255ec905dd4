using System;

using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.FFT1D.Filters
{
  /// <summary>
  /// User control to implement the Butterworth filter.
  /// </summary>
  [Translation("core", "GX/FFT")]
  public partial class ButterworthFilter : FFT1DFilterUserControl
  {
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ButterworthFilter()
    {
      InitializeComponent();
      
      // Each item shows translated text but stores the untranslated name. This keeps saved
      // settings and the High test in Process independent of language.
      passBandControl.AddItem(_("High"), TranslateUserControl._n("High"));
      passBandControl.AddItem(_("Low"), TranslateUserControl._n("Low"));
      // Low is the choice shown until stored settings are loaded, which matches the low-pass use
      // in the apparent density panel.
      passBandControl.SetValue(TranslateUserControl._n("Low"));
  
      // The order is held and stored as a real value under DEGREE and passed to BWorth as it is.
      filterOrderControl.DefaultValue = 8.0;
      cutoffWavelengthControl.DefaultValue = 1.0;
    }
    
    #endregion

    #region Properties

    /// <summary>
    /// Gets the code identifying the filter.
    /// </summary>
    public override string FilterCode { get { return "FFTBUTTW"; } }
    /// <summary>
    /// Gets the value to display for the tab page containing the control.
    /// </summary>
    public override string FilterName { get { return _("Butterworth filter"); } }

    /// <summary>
    /// Gets the help URL user's help file.
    /// </summary>
    public override string HelpLink { get { return _("GXHELP.fftbuttw_gx"); } } 
    #endregion

    #region Public Methods

    /// <summary>
    /// Point your filter user control's functions to the correct value stored in the
    /// .gi file. This is called from the base version of bLoadProperties().
    /// </summary>
    public override void GetSYSProperties()
    {
      // The keys must match those in SetSYSProperties so that saved values round-trip.
      cutoffWavelengthControl.SetCurrentValue(CSYS.rGetReal("FFTBUTTW", "WAVEL"));
      filterOrderControl.SetCurrentValue(CSYS.rGetReal("FFTBUTTW", "DEGREE"));

      string strItem = string.Empty;
      CSYS.GtString("FFTBUTTW", "PASS", ref strItem);
      passBandControl.SetValue(strItem);
    }

    /// <summary>
    /// Point your filter user control's functions to store setting in the .gi file.
    /// </summary>
    public override void SetSYSProperties()
    {
      CSYS.SetReal("FFTBUTTW", "WAVEL", cutoffWavelengthControl.dGetValue());
      CSYS.SetReal("FFTBUTTW", "DEGREE", filterOrderControl.dGetValue());
      CSYS.SetString("FFTBUTTW", "PASS", passBandControl.strGetValue());
    }

    /// <summary>
    /// Process the FFT filter.
    /// </summary>
    /// <param name="fft">Ixritra.Desktop.GXNet.CFFT</param>
    public override void Process(CFFT fft)
    {
        // Any choice other than High sends flag 1 (low pass), the same flag the apparent density
        // panel uses for its fixed low-pass. High sends 0.
        int iPass = 1;
        if (passBandControl.strGetValue().Equals(TranslateUserControl._n("High")))
            iPass = 0;

        // The cutoff wavelength is constrained above zero, exclusive. The order only has to be at
        // least zero.
        fft.BWorth(cutoffWavelengthControl.dGetValue(), filterOrderControl.dGetValue(),
            iPass);
    }
    #endregion
  }
}
