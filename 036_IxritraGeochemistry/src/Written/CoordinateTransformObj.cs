// Written from its callers: a survey's local coordinate system, kept serialized with the survey
// (ConfigurationUtil.SerializeObject) and applied to local x, y before they are written.
using System;

namespace Ixritra.Geochemistry.GUI
{
    [Serializable]
    public class CoordinateTransformObj
    {
        /// <summary>Whether the local system is applied at all.</summary>
        public bool Enabled { get; set; }
        /// <summary>The local point that lies on the map point (MapX, MapY).</summary>
        public double LocalX { get; set; }
        public double LocalY { get; set; }
        public double MapX { get; set; }
        public double MapY { get; set; }
        /// <summary>Counter-clockwise rotation of the local axes, in degrees.</summary>
        public double Rotation { get; set; }
        public double Scale { get; set; } = 1.0;

        /// <summary>Local (x, y) to map coordinates.</summary>
        public void Transform(double x, double y, ref double outX, ref double outY)
        {
            double a = Rotation * Math.PI / 180.0;
            double dx = (x - LocalX) * Scale;
            double dy = (y - LocalY) * Scale;
            outX = MapX + dx * Math.Cos(a) - dy * Math.Sin(a);
            outY = MapY + dx * Math.Sin(a) + dy * Math.Cos(a);
        }
    }
}
