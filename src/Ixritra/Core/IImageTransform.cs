using System;
using System.Drawing;

namespace Ixritra.Core
{
    /// <summary>
    /// Returns the output color for images for the given value and color input parameters.
    /// </summary>
    public interface IImageTransform : IDisposable
    {
        /// <summary>
        /// Gets the RGB value for which to color the image according to channel information.
        /// </summary>
        /// <param name="value">Current value</param>
        Color GetColorForValue(double value);

        bool hasTransform();
        void SetLinear(double minimum, double maximum, double contour);
        void SetLogLinear(double minimum, double maximum, double contour);
        void SetEqualArea(IStatistics stats, double contour);
        void SetNormal(double stdDev, double mean, double expansion, double contour);
        void Serialize(string filename);
        void SerializeAsZoneFile(string filename);
    }
}
