using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// General utility operations.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// The default implementation calls the native library. SetInterface can replace it with a
        /// test double, and setting it to null makes every member below throw.
        /// </summary>
        static IUtilitiesMethods myInterface = new UtilitiesMethodsImplementation();

        /// <summary>
        /// Internal, used for testing
        /// </summary>
        internal static void SetInterface(IUtilitiesMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }
        /// <summary>
        /// All public members go through this property, so a null implementation fails with
        /// InvalidOperationException rather than NullReferenceException.
        /// </summary>
        private static IUtilitiesMethods Interface
        {
            get
            {
                if (myInterface == null)
                { 
                    throw new InvalidOperationException(@"IUtilitiesMethods interface not implemented");
                }
                return myInterface;
            }
        }


        /// <summary>
        /// Computes the magnetic surface parameters using the international geomagnetic reference field (IGRF).
        /// </summary>
        /// <param name="surveyDate">The survey date.</param>
        /// <param name="longitude">Longitude in degree A WGS-84.</param>
        /// <param name="latitude">Latitude in degree A WGS-84.</param>
        /// <param name="elevation">Elevation in metres A WGS-84</param>
        /// <param name="strength">Magnetic field strength (nT) relative to reference ellipsoid</param>
        /// <param name="inclination">Magnetic field inclination (degrees) relative to reference ellipsoid</param>
        /// <param name="declination">Magnetic field declination (degrees) relative to reference ellipsoid.</param>
        /// <exception cref="UnmanagedException">The operation failed.</exception>
        public static void ComputeIGRF(DateTime surveyDate, double longitude, double latitude, double elevation,
                                               out double strength, out double inclination, out double declination)
        {
            // This uses the "igrf" model file. ComputeDGRF differs only in using "dgrf".
            Interface.ComputeIGRF(surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
        }

        /// <summary>
        /// Computes the magnetic surface parameters using the historical and future international geomagnetic reference field (DGRF).
        /// </summary>
        /// <param name="surveyDate">The survey date.</param>
        /// <param name="longitude">Longitude in degree A WGS-84.</param>
        /// <param name="latitude">Latitude in degree A WGS-84.</param>
        /// <param name="elevation">Elevation in metres A WGS-84</param>
        /// <param name="strength">Magnetic field strength (nT) relative to reference ellipsoid</param>
        /// <param name="inclination">Magnetic field inclination (degrees) relative to reference ellipsoid</param>
        /// <param name="declination">Magnetic field declination (degrees) relative to reference ellipsoid.</param>
        /// <exception cref="UnmanagedException">The operation failed.</exception>
        public static void ComputeDGRF(DateTime surveyDate, double longitude, double latitude, double elevation,
                                               out double strength, out double inclination, out double declination)
        {
            // The out values hold the dummy value only if the calculation fails, and in that case
            // an UnmanagedException is thrown first.
            Interface.ComputeDGRF(surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
        }

        /// <summary>
        /// Return a string containing a unique temporary name with a prefix
        /// determined by configuration settings but unlikely to be in use in the
        /// temporary directory.
        /// </summary>
        /// <param name="extension">
        /// A string containing extra information added as-is to the end of
        /// the temporary file name.
        /// </param>
        /// <return>
        /// The unique temporary file name.
        /// </return>
        public static string GetTempFileNameWithExtension(string extension)
        {
            // The extension is passed through unchanged. Any separating dot must be included by
            // the caller.
            return Interface.GetTempFileNameWithExtension(extension);
        }


        /// <summary>
        /// Round a floating point number to a specified number of significant digits
        /// </summary>
        /// <param name="d">a double value to round</param>
        /// <param name="numSig">the number of digits to round to</param>
        public static double RoundSignificant(double d, int numSig)
        {
            // For example, RoundSignificant(1234.5, 2) returns 1200, and a numSig below 1 is
            // treated as 1.
            return Interface.RoundSignificant(d, numSig);
        }

        /// <summary>
        /// Testing system mode is active
        /// </summary>
        /// <remarks>
        /// This property allows operations to be flagged for testing and debugging only. While this
        /// feature is available to all of Ixritra customers to use, it is primarily intended for
        /// Ixritra internal testing. This is because an operation with this property set ON may
        /// provide a reduced user experience with hard coded messages and/or paths.  An example of
        /// a reduced user experience is the use of local host instead of "localhost" for URLs.
        /// This property is also referenced by the Ixritra.Core.Reporting.ExceptionAnnex class,
        /// which affects the way messages are recorded for exeptions if this property is false.
        /// </remarks>
        public static bool TestingMode
        {
            get
            {
                // This is read from the native system each time it is accessed and is not cached.
                return Interface.TestingMode;
            }
        }

        /// <summary>
        /// The version of the core API assemblies
        /// </summary>
        public static string VersionString
        {
            get
            {
                // This is fetched from the native library on every access.
                return Interface.VersionString;
            }
        }
    }
}
