using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// Ixritra System Functions
  /// </summary>
  public static class Utilities
  {
    /// <summary>
    /// Throws only if SetInterface stored null. By default it uses the SWIG-backed implementation.
    /// </summary>
    private static IUtilitiesMethods Interface
    {
      get
      {
        if (Utilities.myInterface == null)
        {
          throw new InvalidOperationException("IUtilitiesMethods interface not implemented");
        }
        return Utilities.myInterface;
      }
    }

    /// <summary>
    /// Swaps the implementation for every static member, for example to inject a mock during tests.
    /// </summary>
    internal static void SetInterface(IUtilitiesMethods interfaceObject)
    {
      Utilities.myInterface = interfaceObject;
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

    public static void ComputeIGRF(DateTime surveyDate, double longitude, double latitude,
                           double elevation, out double strength, out double inclination, out double declination)
    {
      Interface.ComputeIGRF(surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
    }

    /// <summary>
    /// Computes the International Geomagnetic Reference Field (DGRF), given a specific survey date and position
    /// </summary>
    /// <param name="surveyDate">A given survey date</param>
    /// <param name="longitude">A given longitude (in radians)</param>
    /// <param name="latitude">A given latitude (in radians)</param>
    /// <param name="elevation">A given elevation (in km)</param>
    /// <param name="strength">The computed magnetic field strength (in nT)</param>
    /// <param name="inclination">The computed magnetic field inclination (in deg)</param>
    /// <param name="declination">The computed magnetic field declination (in deg)</param>

    public static void ComputeDGRF(DateTime surveyDate, double longitude, double latitude,
                                   double elevation, out double strength, out double inclination, out double declination)
    {
      Interface.ComputeDGRF(surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
    }

    /// <summary>
    /// Get a temporary file name in the system temp folder
    /// </summary>
    /// <param name="extension">file extension</param>
    /// <returns>temp file name</returns>
    public static string GetTempFileNameWithExtension(string extension)
    {
      return Interface.GetTempFileNameWithExtension(extension);
    }

    /// <summary>
    /// Round a double to a number of significant digits
    /// </summary>
    /// <param name="d">double to round</param>
    /// <param name="numSig">number of significant digits</param>
    /// <returns>result</returns>
    public static double RoundSignificant(double d, int numSig)
    {
      return Interface.RoundSignificant(d, numSig);
    }

    /// <summary>
    /// Returns whether System is in Testing mode
    /// </summary>
    public static bool TestingMode
    {
      get { return Interface.TestingMode; }
    }

    /// <summary>
    /// Get the Ixritra version string
    /// </summary>
    public static string VersionString
    {
      get { return Interface.VersionString; } 
    }

    // default initialize to the Implementation (which uses SWIG)
    private static IUtilitiesMethods myInterface = new UtilitiesMethodsImplementation();
 
  }
}
