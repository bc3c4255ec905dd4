// Stand-in for the desktop host's GX API: members the grid and porphyry analysis GXs
// need to answer from the grid itself (the plain text grid of Plain.cs): the origin and cell size
// of a grid, and its statistics.
using System;

namespace GeoEngine.Core.GXNet
{
    public partial class CIMG
    {
        /// <summary>Real header values: origin (IMG_QUERY_rXO/rYO) and cell size (rDX/rDY); 0 otherwise.</summary>
        public double rQuery(int query)
        {
            switch (query)
            {
                case Constant.IMG_QUERY_rXO: return m_rX0;
                case Constant.IMG_QUERY_rYO: return m_rY0;
                case Constant.IMG_QUERY_rDX: return m_rDX;
                case Constant.IMG_QUERY_rDY: return m_rDY;
                default: return 0.0;
            }
        }
    }

    public partial class CIMU
    {
        /// <summary>Statistics of a grid: valid items, dummies, minimum, maximum, mean and standard
        /// deviation of the valid items (all 0 for a grid without them). The force flag (recompute)
        /// makes no difference here: the statistics are always computed.</summary>
        public static int GridStatExt(string file, int force, ref int items, ref int dummies, ref double min, ref double max, ref double mean, ref double stddev)
        {
            var img = CIMG.CreateFile(5, file, 0);
            items = dummies = 0;
            min = max = mean = stddev = 0.0;
            double sum = 0, sum2 = 0;
            foreach (double z in img.m_Z)
            {
                if (z == CSYS.rDUMMY) { dummies++; continue; }
                if (items == 0 || z < min) min = z;
                if (items == 0 || z > max) max = z;
                items++;
                sum += z;
                sum2 += z * z;
            }
            if (items > 0) mean = sum / items;
            if (items > 1) stddev = Math.Sqrt(Math.Max(0.0, (sum2 - items * mean * mean) / (items - 1)));
            return 0;
        }
    }
}
