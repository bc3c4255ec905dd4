namespace Ixritra.Core
{
    /// <summary>
    /// Origin, rotation and scale of an oriented coordinate system.
    /// </summary>
    public class OrientedCoordinateSystem
    {
        public double dXo { get; set; }
        public double dYo { get; set; }
        public double dZo { get; set; }
        public double dXr { get; set; }
        public double dYr { get; set; }
        public double dZr { get; set; }
        public double dXs { get; set; }
        public double dYs { get; set; }
        public double dZs { get; set; }
    }
}
