// Stand-in for the desktop host's GX API (Ixritra.Desktop.GXNet): the members that geogxnet's voxel,
// grid and section GXs need to do real work on the stand-in's plain grids.
using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CPGU
    {
        /// <summary>Sets every cell of the pager to the value.</summary>
        public static void FillValue(CPG pg, object value)
        {
            double v = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            for (int r = 0; r < pg.m_Z.GetLength(0); r++)
                for (int c = 0; c < pg.m_Z.GetLength(1); c++) pg.m_Z[r, c] = v;
        }
    }
}
