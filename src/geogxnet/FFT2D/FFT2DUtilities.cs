using System;
using System.Globalization;

namespace Ixritra.GX.FFT2D
{
    /// <summary>
    /// FFT2D common utilities.
    /// </summary>
    public class FFT2DUtilities
    {
        /// <summary>
        /// Convert a frequency, represented as a string, to a wavelength value.
        /// </summary>
        /// <param name="frequency">Frequency string</param>
        /// <returns>Wavelength value</returns>
        public static double ConvertFrequencyStringToWavelengthValue(string frequency)
        {
            double freq;
            // Parsing uses the invariant culture so a stored "0.001" reads the same under any
            // locale, e.g. 0.001 gives a wavelength of 1000.
            if ((frequency.Length > 0) && double.TryParse(frequency, NumberStyles.Any, CultureInfo.InvariantCulture, out freq))
            {
                // Zero and the -1e+32 empty marker both map back to the marker instead of
                // dividing.
                if (freq != -1e+32 && freq != 0)
                    return 1 / freq;
                return -1e+32;
            }
            return -1e+32;
        }

        /// <summary>
        /// Convert a wavelength value to a frequency value, represented as string.
        /// </summary>
        /// <param name="waveLength">Wavelength value</param>
        /// <returns>Frequency string</returns>
        public static string ConvertWavelengthToFrequencyString(double waveLength)
        {
            // The empty marker and zero give an empty string, so an unset cutoff round-trips as
            // empty.
            if (waveLength == -1e+32 || waveLength == 0)
                return string.Empty;
            return (1 / waveLength).ToString(CultureInfo.InvariantCulture);
        }
    }
}
