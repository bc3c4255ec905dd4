// A survey's local coordinate system, kept serialized with the survey
// (ConfigurationUtil.SerializeObject, written out as X, Y and Azimuth) and applied to local x, y
// before they are written: the local origin lies on the map point (X, Y), the local y axis points
// along the azimuth (degrees clockwise from north).
using System;

namespace Ixritra.Geochemistry.GUI
{
    [Serializable]
    public class CoordinateTransformObj
    {
        /// <summary>Whether the local system is applied at all.</summary>
        public bool Enabled { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Azimuth { get; set; }

        /// <summary>Local (x, y) to map coordinates.</summary>
        public void Transform(double x, double y, ref double outX, ref double outY)
        {
            double a = Azimuth * Math.PI / 180.0;
            double e = X + x * Math.Cos(a) + y * Math.Sin(a);
            double n = Y - x * Math.Sin(a) + y * Math.Cos(a);
            outX = e;
            outY = n;
        }
    }
}
