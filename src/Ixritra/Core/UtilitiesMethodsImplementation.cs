using System;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// SWIG-backed utility calls. ComputeGRFHandler, when set, replaces the native geomagnetic
  /// calculation entirely.
  /// </summary>
  internal class UtilitiesMethodsImplementation : NonGuiTranslateClass, IUtilitiesMethods
  {
    internal Func<string, DateTime, double, double, double, Tuple<double, double, double>> ComputeGRFHandler=null;

    /// <summary>
    /// Only the date part of surveyDate is used and the time of day is dropped. The outputs are
    /// preset to the dummy value so that they are defined if the native create or calculate call
    /// throws partway.
    /// </summary>
    private void ComputeGRF(string modelFile, DateTime surveyDate, double longitude, double latitude,
                            double elevation, out double strength, out double inclination, out double declination)
    {
      if (ComputeGRFHandler == null)
      {
        strength = Data.DoubleDummy;
        inclination = Data.DoubleDummy;
        declination = Data.DoubleDummy;

        IIGRF igrf = null;

        try
        {
          // Year, month and day are narrowed to short before MakeDate.
          igrf = IIGRF.ipCreate(IGS.MakeDate((short)surveyDate.Year, (short)surveyDate.Month, (short)surveyDate.Day), SWIGConstants.GS_S4DM, modelFile);

          if (igrf == null)
          {
            throw new UnmanagedException(_n("IIGRF.ipCreate"));
          }

          // The native call takes elevation first, then longitude and latitude, which differs from
          // the parameter order of this method.
          if (igrf.sCalculate(elevation, longitude, latitude, ref strength, ref inclination, ref declination) != 0)
          {
            throw new UnmanagedException(_n("IIGRF.sCalculate"));
          }

        }
        finally
        {
          if (igrf != null)
          {
            igrf.Destroy();
            igrf.Dispose();
            igrf = null;
          }
        }
      }
      else
      {
        var result = ComputeGRFHandler(modelFile, surveyDate, longitude, latitude, elevation);
        strength = result.Item1;
        inclination = result.Item2;
        declination = result.Item3;
      }
    }

    /// <summary>
    /// Computes the International Geomagnetic Reference Field (IGRF), given a specific survey date and position
    /// </summary>
    /// <param name="surveyDate">A given survey date</param>
    /// <param name="longitude">A given longitude (in radians)</param>
    /// <param name="latitude">A given latitude (in radians)</param>
    /// <param name="elevation">A given elevation (in km)</param>
    /// <param name="strength">The computed magnetic field strength (in nT)</param>
    /// <param name="inclination">The computed magnetic field inclination (in deg)</param>
    /// <param name="declination">The computed magnetic field declination (in deg)</param>
    public void ComputeIGRF(DateTime surveyDate, double longitude, double latitude,
                            double elevation, out double strength, out double inclination, out double declination)
    {
      ComputeGRF("igrf", surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
    }

    /// <summary>
    ///  Computes the International Geomagnetic Reference Field (DGRF), given a specific survey date and position
    /// </summary>
    /// <param name="surveyDate">A given survey date</param>
    /// <param name="longitude">A given longitude (in radians)</param>
    /// <param name="latitude">A given latitude (in radians)</param>
    /// <param name="elevation">A given elevation (in km)</param>
    /// <param name="strength">The computed magnetic field strength (in nT)</param>
    /// <param name="inclination">The computed magnetic field inclination (in deg)</param>
    /// <param name="declination">The computed magnetic field declination (in deg)</param>
    public void ComputeDGRF(DateTime surveyDate, double longitude, double latitude,
                            double elevation, out double strength, out double inclination, out double declination)
    {
      ComputeGRF("dgrf", surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
    }

    /// <summary>
    /// Get a temporary file name in the system temp folder
    /// </summary>
    /// <param name="extension">file extension</param>
    /// <returns>temp file name</returns>
    public string GetTempFileNameWithExtension(string extension)
    {
      UTF8RefString uref = null;
      try
      {
        // A 4096-character buffer; the native call writes the generated name into it.
        uref = new UTF8RefString(string.Empty, SWIGConstants.LST_MAX_SIZE);
        ISys.TempFileExt(ref uref, uref.Capacity, extension);
        return uref.ToString();
      }
      finally
      {
        if (uref != null) { uref.Dispose(); }
      }
    }

    /// <summary>
    /// Round a double to a number of significant digits
    /// </summary>
    /// <param name="d">double to round</param>
    /// <param name="numSig">number of significant digits</param>
    /// <returns>result</returns>
    public double RoundSignificant(double d, int numSig)
    {
      int powTen;               // power of ten
      int i;
      int signum = 1;

      if (d == 0.0)
        return d;

      if (d < 0) { d = -d; signum = -1; }
      if (numSig < 1) numSig = 1;

      // Scales the magnitude into the range [0.1, 1]. powTen records the net shift so the later
      // loops can undo it.
      for (powTen = 0; d > 1.0; powTen--) d /= 10.0;
      for (; d < 0.1; powTen++) d *= 10.0;

      for (i = 0; i < numSig; i++, powTen++) d *= 10.0;

      // Rounds half away from zero, because the value is rounded as a positive magnitude before
      // the sign is reapplied.
      d = Math.Floor(d + 0.5) * signum;

      // Repeated multiplication and division by 10 can leave small binary representation errors,
      // for example 0.1 steps.
      for (; powTen < 0; powTen++) d *= 10.0;
      for (; powTen > 0; powTen--) d /= 10.0;

      return d;
    }

    /// <summary>
    /// Returns whether System is in Testing mode
    /// </summary>
    public bool TestingMode
    {
      get { return ISys.bTestingSystemMode(); }
    }

    /// <summary>
    /// Get the Ixritra version string
    /// </summary>
    public string VersionString
    {
      get
      {
        // The native call fills version by ref; if it writes nothing, the empty string is
        // returned.
        string version = string.Empty;
        ISys.GetVersion(ref version);
        return version;
      }
    }
  }
}
