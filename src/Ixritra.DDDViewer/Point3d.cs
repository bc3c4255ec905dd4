// A mutable point in 3D.
namespace Ixritra.DDDViewer
{
    /// <summary>A point in 3D whose coordinates can be changed.</summary>
    public class Point3d
    {
        public double X;
        public double Y;
        public double Z;

        public Point3d() { }

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
