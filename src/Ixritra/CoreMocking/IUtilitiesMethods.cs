/*
 * Declares utilities: DGRF and IGRF field values for a date and position, temp file names,
 * significant-figure rounding, and testing-mode and version properties.
 */
using System;

namespace Ixritra.CoreMocking
{
    public interface IUtilitiesMethods
    {
        void ComputeDGRF(DateTime surveyDate, double longitude, double latitude, double elevation, out double strength, out double inclination, out double declination);
        void ComputeIGRF(DateTime surveyDate, double longitude, double latitude, double elevation, out double strength, out double inclination, out double declination);
        string GetTempFileNameWithExtension(string extension);
        double RoundSignificant(double d, int numSig);
        bool TestingMode { get; }
        string VersionString { get; }
    }
}
