// One point of a ternary plot (of TrianglePlotObjOfTable), its three
// fractions in the order the constructor takes them (z, x, y).
namespace Ixritra.Geochemistry.Objects.Model
{
    public class TriangleObj
    {
        public TriangleObj(double z, double x, double y)
        {
            Z = z;
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
    }
}
