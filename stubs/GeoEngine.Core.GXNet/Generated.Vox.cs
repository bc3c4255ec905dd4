// Stand-in for the desktop host's core GX API: the constant holders and members that geogxnet's
// voxel, grid and section GXs (VoxUtils, GridUtils, CrookedSections, SectionTools, ...) name and
// the other stand-in files lack. Values from Ixritra.GXNet's IntConstants where it holds them, the rest numbered
// in order.
using System;

namespace GeoEngine.Core.GXNet
{
    public static class BOOL { public const int NO = 0; public const int YES = 1; }
    public static class CORE { public const int iDUMMY = -2147483647; public const double rDUMMY = -1.0E32; }
    public static class Defines { public const double rDUMMY = -1.0E32; }
    public static class CCNET { public const int False = 0; public const int True = 1; }
    public static class STR_FILE_PART
    {
        public const int STR_FILE_PART_NAME = 0;
        public const int STR_FILE_PART_EXTENSION = 1;
        public const int STR_FILE_PART_DIRECTORY = 2;
        public const int STR_FILE_PART_VOLUME = 3;
        public const int STR_FILE_PART_QUALIFIERS = 4;
        public const int STR_FILE_PART_FULLPATH = 7;
    }
    public static class CSTR_FILE_PART
    {
        public const int NAME = 0;
        public const int EXTENSION = 1;
        public const int DIRECTORY = 2;
        public const int VOLUME = 3;
        public const int QUALIFIERS = 4;
    }
    public static class STR { public const int STR_FILE_PART_NAME = 0; public const int STR_FILE_PART_EXTN = 1; }
    public static class VVTYPE { public const int FLOAT = 4; public const int DOUBLE = 5; }
    public static class MARK { public const int MARK_NO = 0; public const int MARK_YES = 1; }
    public static class REGION { public const int REGION_INSIDE = 0; public const int REGION_OUTSIDE = 1; }
    public static class RELOC { public const int RELOC_FIT = 0; public const int RELOC_ASPECT = 1; }
    public static class GS_LEVEL { public const int GS_BASE = 0; }
    public static class GRD_METHOD { public const int GRD_GRADIENT = 7; }
    public static class DEFAULT { public const int DEF_SET_AS_DEFAULT = 1; }
    public static class ADD { public const int ADD_APPLY = 1; }
    public static class DO { public const int DO_MAKER_OPS = 1; }
    public static class MVIEW { public const int MVIEW_READ = 0; public const int NEW_CAN_FAIL = 1; public const int MVIEW_WRITEOLD = 2; }
    public static class MVIEW_OPEN { public const int MVIEW_READ = 0; public const int MVIEW_WRITEOLD = 2; }
    public static class CMVIEW_OPEN { public const int READ = 0; public const int WRITENEW = 1; public const int WRITEOLD = 2; }
    public static class REG { public const int REG_LEN = 2048; }
    public static partial class GS
    {
        public const int MVIEW_WRITEOLD = 2;
        public const int ST_ITEMS = 0;
        public const int ST_MIN = 3;
        public const int ST_MAX = 4;
        public const int ST_MEAN = 6;
        public const int ST_STDDEV = 11;
    }
    public static class ST_INFO
    {
        public const int ST_MIN_VALUE = 3;
        public const int ST_MAX_VALUE = 4;
        public const int ST_MEAN = 6;
        public const int ST_STANDARD_DEVIATION = 11;
    }
    public static class eST { public const int MIN = 3; public const int MAX = 4; }
    public static class CST_INFO
    {
        public const int SYM_MEAN = 20;
        public const int SYM_STD_DEV = 21;
        public const int AVE_MIN = 22;
        public const int AVE_MAX = 23;
    }
    public static class CITR_ALGORITHM
    {
        public const int NONE = 0;
        public const int LINEAR = 1;
        public const int NORMAL = 2;
        public const int HISTOGRAM = 3;
        public const int LOGLINEAR = 5;
    }
    public static class CDB_ARRAY_INDEX { public const int FIRST = 0; public const int ALL = -1; }
    public static class CDB_XYZ { public const int X = 0; public const int Y = 1; public const int Z = 2; }
    public static class CDB_COORD_TYPE { public const int LINE = 1; }
    public static class CIMG_FILE { public const int READONLY = 0; public const int READWRITE = 2; public const int READORWRITE = 3; }
    public static class CBF_OPEN_MODE { public const int READ = 0; public const int READWRITE_NEW = 1; public const int READWRITE_OLD = 2; }
    public static class eIPJ_SOURCE { public const int NONE = 0; }
    public static class eDB_SYMB { public const int LINE = 1; public const int CHANNEL = 2; }
    public static class SEARCH_TYPE { public const int angle_search_2d = 0; public const int angle_search_3d = 1; }
    public static class ELEVATION_BASE_TYPE { public const int DEPTH = 0; public const int ELEVATION = 1; }
    public static class IxritraToolKit
    {
        public enum EdocType { GMS3D = 0, Voxel = 1, VoxelInversion = 2 }
    }
}

namespace GeoEngine.Core.GXNet
{
    public static class Constants { public const int iFALSE = 0; public const int iTRUE = 1; public const double rDUMMY = -1.0E32; }
    public static class EDB_SYMB_TYPE { public const int DB_SYMB_LINE = 1; public const int DB_SYMB_CHAN = 2; }
    public static class SYM_TYPE { public const int LINE = 1; public const int CHAN = 2; public const int DATA = 1; }
    public static class SYM_LOCK { public const int READ = 0; public const int READ_WRITE = 1; }
    public static class DATA_TYPE { public const int INT = 3; public const int REAL = 5; }
    public static class ST_CLASS_CODE { public const int SY_DATA = 0; }
    public static class SYMBOL_LIST_FIELD { public const int SYMBOL_NAME = 0; public const int SYMBOL_NUMBER = 1; }

    public partial class CSYS
    {
        public static void ProgName(string name) { ProgName(name, 1); }
    }
}

namespace GeoEngine.Core.GXNet
{
    // Grids written by the grid GXs, in the plain text form of Plain.cs (first line
    // "nx ny x0 y0 dx dy", then one line of nx values a row, "*" a dummy).
    public partial class CIMG
    {
        internal bool m_bWrite;

        /// <summary>A new grid of nx by ny dummies (origin 0, cell size 1); written to the file when disposed.</summary>
        public static CIMG CreateNewFile(int type, int kx, int nx, int ny, string file)
        {
            var img = new CIMG();
            img.m_szFile = file;
            img.m_iNX = nx;
            img.m_iNY = ny;
            img.m_Z = new double[ny, nx];
            for (int r = 0; r < ny; r++)
                for (int c = 0; c < nx; c++) img.m_Z[r, c] = CSYS.rDUMMY;
            img.m_bWrite = true;
            return img;
        }

        /// <summary>The grid's pager: writing into it writes into the grid.</summary>
        public CPG GethPG()
        {
            var pg = new CPG();
            pg.m_Z = m_Z;
            return pg;
        }

        protected override void Dispose(bool bDisposing)
        {
            if (m_bWrite && !m_bDisposed) WritePlain(m_szFile, m_iNX, m_iNY, m_rX0, m_rY0, m_rDX, m_rDY, m_Z);
            base.Dispose(bDisposing);
        }

        internal static void WritePlain(string file, int nx, int ny, double x0, double y0, double dx, double dy, double[,] z)
        {
            string path = CSYS.StripQualifiers(GXSession.HostPath(file));
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            var sb = new System.Text.StringBuilder();
            sb.Append(string.Format(ci, "{0} {1} {2:R} {3:R} {4:R} {5:R}\n", nx, ny, x0, y0, dx, dy));
            for (int r = 0; r < ny; r++)
            {
                for (int c = 0; c < nx; c++)
                {
                    if (c > 0) sb.Append(' ');
                    sb.Append(z[r, c] == CSYS.rDUMMY ? "*" : z[r, c].ToString("R", ci));
                }
                sb.Append('\n');
            }
            System.IO.File.WriteAllText(path, sb.ToString());
        }
    }

    public partial class CPG
    {
        internal double[,] m_Z = new double[0, 0];
    }

    public partial class CIMU
    {
        /// <summary>
        /// Expands a grid into a new grid file: the output is at least <paramref name="percent"/>
        /// larger in each direction (or nx by ny when those are larger), square when shape is 1; the
        /// input sits in the middle and the added cells are dummies.
        /// </summary>
        public static int GridExpand(CIMG input, string output, double percent, int shape, int nx, int ny)
        {
            int inX = input.m_iNX, inY = input.m_iNY;
            int outX = Math.Max(inX, (int)Math.Ceiling(inX * (1.0 + Math.Max(0.0, percent) / 100.0)));
            int outY = Math.Max(inY, (int)Math.Ceiling(inY * (1.0 + Math.Max(0.0, percent) / 100.0)));
            if (nx > outX) outX = nx;
            if (ny > outY) outY = ny;
            if (shape == 1) outX = outY = Math.Max(outX, outY);
            int offX = (outX - inX) / 2, offY = (outY - inY) / 2;
            var z = new double[outY, outX];
            for (int r = 0; r < outY; r++)
                for (int c = 0; c < outX; c++)
                {
                    int ir = r - offY, ic = c - offX;
                    z[r, c] = ir >= 0 && ic >= 0 && ir < inY && ic < inX ? input.m_Z[ir, ic] : CSYS.rDUMMY;
                }
            CIMG.WritePlain(output, outX, outY, input.m_rX0 - offX * input.m_rDX, input.m_rY0 - offY * input.m_rDY, input.m_rDX, input.m_rDY, z);
            return 0;
        }
    }
}

namespace GeoEngine.Core.GXNet
{
    // Voxels in a plain text form, like the grids: first line "nx ny nz x0 y0 z0 dx dy dz" (origin
    // and cell size), then nz layers of ny lines of nx values each ("*" a dummy), bottom layer first.
    public partial class CVOX
    {
        internal int m_iNX, m_iNY, m_iNZ;
        internal double m_rX0, m_rY0, m_rZ0, m_rDX = 1, m_rDY = 1, m_rDZ = 1;
        internal double[,,] m_V = new double[0, 0, 0];
        internal string m_szFile;

        /// <summary>Opens a voxel file; a missing or unreadable voxel is the host's error.</summary>
        public static CVOX Create(string file)
        {
            string path = CSYS.StripQualifiers(GXSession.HostPath(file ?? ""));
            if (!System.IO.File.Exists(path)) throw new CERROR("Voxel " + file + " could not be opened.");
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            var sep = new[] { ' ', '\t' };
            var lines = System.IO.File.ReadAllLines(path);
            var h = lines[0].Split(sep, StringSplitOptions.RemoveEmptyEntries);
            var vox = new CVOX();
            vox.m_szFile = file;
            vox.m_iNX = int.Parse(h[0], ci); vox.m_iNY = int.Parse(h[1], ci); vox.m_iNZ = int.Parse(h[2], ci);
            vox.m_rX0 = double.Parse(h[3], ci); vox.m_rY0 = double.Parse(h[4], ci); vox.m_rZ0 = double.Parse(h[5], ci);
            vox.m_rDX = double.Parse(h[6], ci); vox.m_rDY = double.Parse(h[7], ci); vox.m_rDZ = double.Parse(h[8], ci);
            vox.m_V = new double[vox.m_iNZ, vox.m_iNY, vox.m_iNX];
            for (int k = 0; k < vox.m_iNZ; k++)
                for (int j = 0; j < vox.m_iNY; j++)
                {
                    int line = 1 + k * vox.m_iNY + j;
                    var vals = line < lines.Length ? lines[line].Split(sep, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    for (int i = 0; i < vox.m_iNX; i++)
                    {
                        double d;
                        vox.m_V[k, j, i] = i < vals.Length && double.TryParse(vals[i], System.Globalization.NumberStyles.Float, ci, out d) ? d : CSYS.rDUMMY;
                    }
                }
            return vox;
        }

        internal void Write(string file)
        {
            string path = CSYS.StripQualifiers(GXSession.HostPath(file));
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            var sb = new System.Text.StringBuilder();
            sb.Append(string.Format(ci, "{0} {1} {2} {3:R} {4:R} {5:R} {6:R} {7:R} {8:R}\n", m_iNX, m_iNY, m_iNZ, m_rX0, m_rY0, m_rZ0, m_rDX, m_rDY, m_rDZ));
            for (int k = 0; k < m_iNZ; k++)
                for (int j = 0; j < m_iNY; j++)
                {
                    for (int i = 0; i < m_iNX; i++)
                    {
                        if (i > 0) sb.Append(' ');
                        double v = m_V[k, j, i];
                        sb.Append(v == CSYS.rDUMMY ? "*" : v.ToString("R", ci));
                    }
                    sb.Append('\n');
                }
            System.IO.File.WriteAllText(path, sb.ToString());
        }

        /// <summary>Writes a voxel of nx by ny by nz cells of one value (origin and cell sizes given) and opens it.</summary>
        public static CVOX GenerateConstantValue(string file, double value, int type, int x0, int y0, int z0, int dx, int dy, int dz,
            int nx, int ny, int nz, CIPJ ipj, CMETA meta)
        {
            var vox = new CVOX();
            vox.m_iNX = nx; vox.m_iNY = ny; vox.m_iNZ = nz;
            vox.m_rX0 = x0; vox.m_rY0 = y0; vox.m_rZ0 = z0;
            vox.m_rDX = dx; vox.m_rDY = dy; vox.m_rDZ = dz;
            vox.m_V = new double[nz, ny, nx];
            for (int k = 0; k < nz; k++)
                for (int j = 0; j < ny; j++)
                    for (int i = 0; i < nx; i++) vox.m_V[k, j, i] = value;
            vox.Write(file);
            return vox;
        }

        /// <summary>Element type (always double here), the array size (1: one value a cell), and the cell counts.</summary>
        public void GetInfo(ref int type, ref int arraySize, ref int nx, ref int ny, ref int nz)
        {
            type = 5;
            arraySize = 1;
            nx = m_iNX; ny = m_iNY; nz = m_iNZ;
        }

        /// <summary>The origin and the cell sizes.</summary>
        public int GetSimpleLocation(ref double x0, ref double y0, ref double z0, ref double dx, ref double dy, ref double dz)
        {
            x0 = m_rX0; y0 = m_rY0; z0 = m_rZ0;
            dx = m_rDX; dy = m_rDY; dz = m_rDZ;
            return 0;
        }

        /// <summary>The cell sizes as text, each multiplied by its scale.</summary>
        public int IGetCellSizeStrings(ref string dx, ref string dy, ref string dz, object sx, object sy, object sz)
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            dx = (m_rDX * Convert.ToDouble(sx, ci)).ToString("R", ci);
            dy = (m_rDY * Convert.ToDouble(sy, ci)).ToString("R", ci);
            dz = (m_rDZ * Convert.ToDouble(sz, ci)).ToString("R", ci);
            return 0;
        }

        /// <summary>The statistics of the voxel's values.</summary>
        public CST GetStats()
        {
            var st = CST.Create();
            foreach (double v in m_V) st.Add(v);
            return st;
        }

        /// <summary>
        /// Sets the origin and the cell sizes (one a cell; the plain form keeps one size an axis) and
        /// writes them to the voxel's file.
        /// </summary>
        public int SetLocation(double x0, object y0, object z0, CVV dx, CVV dy, CVV dz)
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            m_rX0 = x0; m_rY0 = Convert.ToDouble(y0, ci); m_rZ0 = Convert.ToDouble(z0, ci);
            m_rDX = UniformSize(dx, m_rDX); m_rDY = UniformSize(dy, m_rDY); m_rDZ = UniformSize(dz, m_rDZ);
            if (m_szFile != null) Write(m_szFile);
            return 0;
        }

        private static double UniformSize(CVV sizes, double size)
        {
            for (int i = 0; i < sizes.iLength(); i++)
            {
                if (i > 0 && sizes.rGetReal(i) != size) throw new CERROR("The plain voxel keeps one cell size an axis.");
                size = sizes.rGetReal(i);
            }
            return size;
        }

        /// <summary>The centres of the first and last cells in x, y and z.</summary>
        public void GetLimitsXYZ(ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ)
        {
            minX = m_rX0; minY = m_rY0; minZ = m_rZ0;
            maxX = m_rX0 + (m_iNX - 1) * m_rDX;
            maxY = m_rY0 + (m_iNY - 1) * m_rDY;
            maxZ = m_rZ0 + (m_iNZ - 1) * m_rDZ;
        }

        /// <summary>
        /// Filters the voxel into a new voxel file, passes times: 1 smoothing (mean of the valid cells
        /// of the 3x3x3 neighbourhood), 2 Laplace, 3/4/5 the x/y/z gradient, 6 the total gradient,
        /// 0 the 27 weights of the filter file (3x3x3, x fastest). A dummy cell stays a dummy
        /// (dummyHandling 0) or takes the mean of its valid neighbours (1).
        /// </summary>
        public int Filter(int filter, string filterFile, int passes, int dummyHandling, string output)
        {
            double[] weights = null;
            if (filter == 0)
            {
                var ci = System.Globalization.CultureInfo.InvariantCulture;
                var tokens = System.IO.File.ReadAllText(GXSession.HostPath(filterFile)).Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 27) throw new CERROR("Filter file " + filterFile + " does not hold 27 weights.");
                weights = new double[27];
                for (int n = 0; n < 27; n++) weights[n] = double.Parse(tokens[n], ci);
            }
            double[,,] v = m_V;
            for (int pass = 0; pass < System.Math.Max(1, passes); pass++)
            {
                var o = new double[m_iNZ, m_iNY, m_iNX];
                for (int k = 0; k < m_iNZ; k++)
                    for (int j = 0; j < m_iNY; j++)
                        for (int i = 0; i < m_iNX; i++)
                            o[k, j, i] = FilterCell(v, i, j, k, filter, weights, dummyHandling);
                v = o;
            }
            var result = new CVOX();
            result.m_iNX = m_iNX; result.m_iNY = m_iNY; result.m_iNZ = m_iNZ;
            result.m_rX0 = m_rX0; result.m_rY0 = m_rY0; result.m_rZ0 = m_rZ0;
            result.m_rDX = m_rDX; result.m_rDY = m_rDY; result.m_rDZ = m_rDZ;
            result.m_V = v;
            result.Write(output);
            return 0;
        }

        private double At(double[,,] v, int i, int j, int k)
        {
            if (i < 0 || j < 0 || k < 0 || i >= m_iNX || j >= m_iNY || k >= m_iNZ) return CSYS.rDUMMY;
            return v[k, j, i];
        }

        private double FilterCell(double[,,] v, int i, int j, int k, int filter, double[] weights, int dummyHandling)
        {
            double c = v[k, j, i];
            if (c == CSYS.rDUMMY)
            {
                if (dummyHandling != 1) return CSYS.rDUMMY;
                c = NeighbourhoodMean(v, i, j, k, null);
                if (c == CSYS.rDUMMY) return c;
            }
            switch (filter)
            {
                case 0: return NeighbourhoodMean(v, i, j, k, weights);
                case 1: return NeighbourhoodMean(v, i, j, k, null);
                case 2:
                    return SecondDifference(v, i, j, k, 1, 0, 0, c) / (m_rDX * m_rDX)
                        + SecondDifference(v, i, j, k, 0, 1, 0, c) / (m_rDY * m_rDY)
                        + SecondDifference(v, i, j, k, 0, 0, 1, c) / (m_rDZ * m_rDZ);
                case 3: return Gradient(v, i, j, k, 1, 0, 0, c, m_rDX);
                case 4: return Gradient(v, i, j, k, 0, 1, 0, c, m_rDY);
                case 5: return Gradient(v, i, j, k, 0, 0, 1, c, m_rDZ);
                case 6:
                    double gx = Gradient(v, i, j, k, 1, 0, 0, c, m_rDX);
                    double gy = Gradient(v, i, j, k, 0, 1, 0, c, m_rDY);
                    double gz = Gradient(v, i, j, k, 0, 0, 1, c, m_rDZ);
                    return System.Math.Sqrt(gx * gx + gy * gy + gz * gz);
                default: throw new CERROR("Unknown voxel filter " + filter + ".");
            }
        }

        /// <summary>Mean of the valid cells of the 3x3x3 neighbourhood, weighted when weights are given.</summary>
        private double NeighbourhoodMean(double[,,] v, int i, int j, int k, double[] weights)
        {
            double sum = 0, sumW = 0;
            int n = 0;
            for (int dk = -1; dk <= 1; dk++)
                for (int dj = -1; dj <= 1; dj++)
                    for (int di = -1; di <= 1; di++, n++)
                    {
                        double x = At(v, i + di, j + dj, k + dk);
                        if (x == CSYS.rDUMMY) continue;
                        double w = weights == null ? 1.0 : weights[n];
                        sum += w * x;
                        sumW += w;
                    }
            return sumW == 0 ? CSYS.rDUMMY : sum / sumW;
        }

        /// <summary>v(+1) - 2v + v(-1) along one axis; a missing neighbour counts as the centre value.</summary>
        private double SecondDifference(double[,,] v, int i, int j, int k, int di, int dj, int dk, double c)
        {
            double a = At(v, i + di, j + dj, k + dk), b = At(v, i - di, j - dj, k - dk);
            if (a == CSYS.rDUMMY) a = c;
            if (b == CSYS.rDUMMY) b = c;
            return a - 2 * c + b;
        }

        /// <summary>Central difference along one axis (one-sided where a neighbour is missing).</summary>
        private double Gradient(double[,,] v, int i, int j, int k, int di, int dj, int dk, double c, double d)
        {
            double a = At(v, i + di, j + dj, k + dk), b = At(v, i - di, j - dj, k - dk);
            if (a != CSYS.rDUMMY && b != CSYS.rDUMMY) return (a - b) / (2 * d);
            if (a != CSYS.rDUMMY) return (a - c) / d;
            if (b != CSYS.rDUMMY) return (c - b) / d;
            return 0.0;
        }
    }
}

namespace GeoEngine.Core.GXNet
{
    public partial class CVOX
    {
        /// <summary>
        /// Writes slices of the voxel as grids named "name_index.grd": direction 0 the horizontal
        /// slices (layers), 1 the slices at constant y (x along, z up), 2 at constant x (y along, z
        /// up); from slice start (dummy 0), every step (dummy 1), count slices (dummy all). A cell
        /// size (dummy or 0: the voxel's) resamples the slice, nearest cell (interp 0) or bilinear (1).
        /// </summary>
        public void ExportToGrids(string name, int direction, int start, int step, int count, double cellSize, int interp)
        {
            if (start == CSYS.iDUMMY) start = 0;
            if (step == CSYS.iDUMMY || step < 1) step = 1;
            int slices = direction == 0 ? m_iNZ : direction == 1 ? m_iNY : m_iNX;
            if (count == CSYS.iDUMMY) count = slices;
            for (int n = 0, s = start; n < count && s < slices; n++, s += step)
            {
                // the slice's own cells: u along, v up
                int nu = direction == 2 ? m_iNY : m_iNX;
                int nv = direction == 0 ? m_iNY : m_iNZ;
                double u0 = direction == 2 ? m_rY0 : m_rX0, du = direction == 2 ? m_rDY : m_rDX;
                double v0 = direction == 0 ? m_rY0 : m_rZ0, dv = direction == 0 ? m_rDY : m_rDZ;
                Func<int, int, double> cell = (iu, iv) =>
                    direction == 0 ? m_V[s, iv, iu] : direction == 1 ? m_V[iv, s, iu] : m_V[iv, iu, s];
                int outU = nu, outV = nv;
                double ou = du, ov = dv;
                if (cellSize != CSYS.rDUMMY && cellSize > 0)
                {
                    outU = (int)System.Math.Floor((nu - 1) * du / cellSize + 1e-9) + 1;
                    outV = (int)System.Math.Floor((nv - 1) * dv / cellSize + 1e-9) + 1;
                    ou = ov = cellSize;
                }
                var z = new double[outV, outU];
                for (int r = 0; r < outV; r++)
                    for (int c = 0; c < outU; c++)
                        z[r, c] = Sample(cell, nu, nv, c * ou / du, r * ov / dv, interp == 1);
                CIMG.WritePlain(name + "_" + s + ".grd", outU, outV, u0, v0, ou, ov, z);
            }
        }

        /// <summary>The slice's value at fractional cell (fu, fv): the nearest cell, or bilinear between the four around it.</summary>
        private static double Sample(Func<int, int, double> cell, int nu, int nv, double fu, double fv, bool linear)
        {
            if (!linear)
                return cell(System.Math.Min(nu - 1, (int)System.Math.Round(fu)), System.Math.Min(nv - 1, (int)System.Math.Round(fv)));
            int iu = System.Math.Min(nu - 1, (int)System.Math.Floor(fu)), iv = System.Math.Min(nv - 1, (int)System.Math.Floor(fv));
            int ju = System.Math.Min(nu - 1, iu + 1), jv = System.Math.Min(nv - 1, iv + 1);
            double a = fu - iu, b = fv - iv;
            double z00 = cell(iu, iv), z10 = cell(ju, iv), z01 = cell(iu, jv), z11 = cell(ju, jv);
            if (z00 == CSYS.rDUMMY || z10 == CSYS.rDUMMY || z01 == CSYS.rDUMMY || z11 == CSYS.rDUMMY)
                return cell((int)System.Math.Round(fu) > iu ? ju : iu, (int)System.Math.Round(fv) > iv ? jv : iv);
            return (1 - b) * ((1 - a) * z00 + a * z10) + b * ((1 - a) * z01 + a * z11);
        }
    }
}
