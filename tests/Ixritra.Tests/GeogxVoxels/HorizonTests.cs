using System.Reflection;
using Point2D = Ixritra.Core.Point2D;
using Ixritra.GX.VoxUtils;
using Xunit;

namespace Ixritra.Tests.GeogxVoxels
{
    /// <summary>The desalination tool's horizon: the value it fills a flagged cell with, between its left and right edges.</summary>
    public class HorizonTests
    {
        [Fact]
        public void A_column_right_of_a_slanted_right_edge_gets_no_value()
        {
            // the left edge upright at x 0; the right edge from x 10 at the bottom to x 6 at the top
            var h = new Horizon(0, new[] { new Point2D(0, 10), new Point2D(6, 10) }, new[] { new Point2D(0, 0), new Point2D(10, 0) },
                new[] { new Point2D(0, 0), new Point2D(0, 10) }, new[] { new Point2D(10, 0), new Point2D(6, 10) });
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(Horizon).GetField("LeftV", flags).SetValue(h, new[] { 1.0, 1.0 });
            typeof(Horizon).GetField("RightV", flags).SetValue(h, new[] { 2.0, 2.0 });
            MethodInfo interpolate = typeof(Horizon).GetMethod("InterpolatePoint", flags);
            var fill = Desalination.FillMethod.Interp;

            Assert.Equal(1.5, (double)interpolate.Invoke(h, new object[] { fill, 5, 0.0 }));
            Assert.Equal(-1e+32, (double)interpolate.Invoke(h, new object[] { fill, 8, 1.0 }));
        }
    }
}
