// Stand-in for the desktop host's data classes (databases, grids, projections, colour tables,
// maps, views, surfaces, statistics). Plain: members that let the callers run. A database keeps the
// channels (and array channels) and the metadata written to it in its plain text file and reads them
// back. Grids are kept in a plain text file (first line "nx ny x0 y0 dx dy", then one line of nx
// values per row, "*" for dummies), their named parameters in the grid's info file ("<grid>.gi", a
// line "name value" each); a map keeps its views and the grids shown in them in one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GeoEngine.Core.GXNet
{
    public partial class CDB : CHANDLE
    {
        public enum Axes { x = 0, y = 1, z = 2 }
        public enum ChannelType { DB_CHAN_TYPE_NORMAL = 0, DB_CHAN_TYPE_CALC = 1 }
        public enum DataType { DB_DATA_TYPE_INT = 0, DB_DATA_TYPE_REAL = 1 }
        public static class LOCK { public const int READ = 0, WRITE = 1, UPDATE = 2; }
        public enum LockType { LOCK_TEMPORARY = 0, LOCK_PERMANENT = 1 }
        public static class SYMB_TYPE { public const int LINE = 0, CHAN = 1; }
        public const int iXYZ_X = 0, iXYZ_Y = 1, iXYZ_Z = 2;

        internal readonly string m_szName;
        internal readonly List<string> m_Symbols = new List<string>();
        internal readonly Dictionary<string, CVV> m_Data = new Dictionary<string, CVV>();
        internal readonly List<string> m_Meta = new List<string>();
        internal readonly Dictionary<string, CVA> m_Arrays = new Dictionary<string, CVA>();
        /// <summary>The array channels and their sizes (columns).</summary>
        internal readonly Dictionary<int, int> m_ArraySize = new Dictionary<int, int>();

        internal CDB(string name) : base() { m_szName = name; }
        internal CDB() : this("") { }

        /// <summary>Creates the database file (empty until channels are written to it).</summary>
        public static void Create(string name, int lines, int channels, int blobs, int users, int erase, string user, string password)
        {
            File.WriteAllText(GXSession.HostPath(name), "");
        }

        /// <summary>Opens a database: the channels kept in its file are read back.</summary>
        public static CDB Open(string name, string user, string password)
        {
            var db = new CDB(name);
            db.Load();
            return db;
        }

        // The database file is plain text: the metadata first (a line "META<tab>class<tab>attribute<tab>
        // value" each), then a block a line ("LINE name", the channel names, then one row a fiducial
        // with a value a channel, "*" a dummy). An array channel is named "name[n]" and takes n values
        // (its columns) of each row.
        void Save()
        {
            var text = new StringBuilder();
            foreach (string meta in m_Meta) text.AppendLine(meta);
            foreach (int line in m_Data.Keys.Concat(m_Arrays.Keys).Select(k => int.Parse(k.Split(':')[0])).Distinct())
            {
                var chans = m_Data.Keys.Where(k => k.StartsWith(line + ":")).Select(k => int.Parse(k.Split(':')[1])).ToList();
                var arrays = m_Arrays.Keys.Where(k => k.StartsWith(line + ":")).Select(k => int.Parse(k.Split(':')[1])).ToList();
                text.AppendLine("LINE " + m_Symbols[line]);
                text.AppendLine(string.Join(" ", chans.Select(c => m_Symbols[c]).Concat(arrays.Select(a => m_Symbols[a] + "[" + m_ArraySize[a] + "]"))));
                int rows = chans.Select(c => m_Data[line + ":" + c].iLength()).Concat(arrays.Select(a => m_Arrays[line + ":" + a].iLen())).Max();
                for (int r = 0; r < rows; r++)
                    text.AppendLine(string.Join(" ", chans.Select(c =>
                    {
                        string v = "*";
                        if (r < m_Data[line + ":" + c].iLength()) m_Data[line + ":" + c].IGetString(r, ref v);
                        return v;
                    }).Concat(arrays.SelectMany(a => Enumerable.Range(0, m_ArraySize[a]).Select(c =>
                    {
                        var va = m_Arrays[line + ":" + a];
                        double v = r < va.iLen() ? va.m_Rows[r][c] : CSYS.rDUMMY;
                        return v == CSYS.rDUMMY ? "*" : v.ToString("R", CultureInfo.InvariantCulture);
                    })))));
            }
            File.WriteAllText(GXSession.HostPath(m_szName), text.ToString());
        }

        void Load()
        {
            string path = GXSession.HostPath(m_szName);
            if (!File.Exists(path)) return;
            string[] rows = File.ReadAllLines(path);
            m_Meta.AddRange(rows.Where(r => r.StartsWith("META\t")));
            for (int i = 0; i + 1 < rows.Length; i++)
            {
                if (!rows[i].StartsWith("LINE ")) continue;
                int line = CreateSymb(rows[i].Substring(5), SYMB_TYPE.LINE, 0, 0);
                string[] names = rows[++i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int[] sizes = names.Select(n => n.EndsWith("]") ? int.Parse(n.Substring(n.IndexOf('[') + 1).TrimEnd(']'), CultureInfo.InvariantCulture) : 0).ToArray();
                int[] chans = names.Select((n, c) => CreateSymb(sizes[c] > 0 ? n.Substring(0, n.IndexOf('[')) : n, SYMB_TYPE.CHAN, 0, 0)).ToArray();
                CVV[] vvs = chans.Select(c => CVV.Create(1, 0)).ToArray();
                CVA[] vas = sizes.Select(n => n > 0 ? CVA.Create(5, 0, n) : null).ToArray();
                for (int r = 0; i + 1 < rows.Length && !rows[i + 1].StartsWith("LINE "); r++)
                {
                    string[] values = rows[++i].Split(' ');
                    for (int c = 0, v = 0; c < chans.Length; c++)
                    {
                        if (sizes[c] == 0) { vvs[c].SetString(r, v < values.Length ? values[v] : "*"); v++; continue; }
                        vas[c].SetLn(r + 1);
                        for (int k = 0; k < sizes[c]; k++, v++)
                        {
                            double d;
                            vas[c].m_Rows[r][k] = v < values.Length && double.TryParse(values[v], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : CSYS.rDUMMY;
                        }
                    }
                }
                for (int c = 0; c < chans.Length; c++)
                {
                    if (sizes[c] == 0) { m_Data[line + ":" + chans[c]] = vvs[c]; continue; }
                    m_Arrays[line + ":" + chans[c]] = vas[c];
                    m_ArraySize[chans[c]] = sizes[c];
                }
            }
        }

        public int CreateSymb(string name, int type, int owner, int category)
        {
            int i = m_Symbols.FindIndex(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) return i;
            m_Symbols.Add(name);
            return m_Symbols.Count - 1;
        }

        public void LockSymb(int symb, int lockMode = 1, int wait = -1) { }
        public void UnLockSymb(int symb) { }
        public void UnLockAllSymb() { }
        public void SetChanDecimal(int symb, int decimals) { }

        public void PutChanVV(int line, int chan, CVV vv)
        {
            var copy = CVV.Create(1, 0);
            copy.Copy(vv);
            m_Data[line + ":" + chan] = copy;
            Save();
        }

        public void GetChanVV(int line, int chan, CVV vv)
        {
            CVV v;
            if (m_Data.TryGetValue(line + ":" + chan, out v)) vv.Copy(v); else vv.SetLen(0);
        }

        public void ChanLST(CLST lst)
        {
            lst.Clear();
            for (int i = 0; i < m_Symbols.Count; i++) lst.AddSymbItem(m_Symbols[i], i);
        }

        public void IGetChanName(int symb, ref string name)
        {
            name = symb >= 0 && symb < m_Symbols.Count ? m_Symbols[symb] : "";
        }

        public int iGetChanArraySize(int symb)
        {
            int size;
            return m_ArraySize.TryGetValue(symb, out size) ? size : 1;
        }

        /// <summary>A line's array channel (no rows when the line holds none).</summary>
        public int GetChanVA(int line, int chan, CVA va)
        {
            CVA a;
            va.SetLn(0);
            if (!m_Arrays.TryGetValue(line + ":" + chan, out a)) return 0;
            va.Copy2(0, 0, a, 0, 0, a.iLen(), a.iCol());
            return 0;
        }

        /// <summary>The array channels.</summary>
        public int ArrayLST(CLST lst)
        {
            lst.Clear();
            foreach (var a in m_ArraySize.OrderBy(a => a.Key)) lst.AddSymbItem(m_Symbols[a.Key], a.Key);
            return 0;
        }

        /// <summary>The array channels of the size given.</summary>
        public int ArraySizeLST(int size, CLST lst)
        {
            lst.Clear();
            foreach (var a in m_ArraySize.Where(a => a.Value == size).OrderBy(a => a.Key)) lst.AddSymbItem(m_Symbols[a.Key], a.Key);
            return 0;
        }

        /// <summary>Reads the metadata kept in the database's file into meta.</summary>
        public void GetMETA(CMETA meta)
        {
            foreach (var f in m_Meta.Select(m => m.Split('\t')))
                meta.SetAttribString(meta.ResolveUMN(f[1]), meta.ResolveUMN(f[2]), System.Text.RegularExpressions.Regex.Unescape(f[3]));
        }

        /// <summary>Keeps meta's attribute strings in the database's file.</summary>
        public int SetMETA(CMETA meta)
        {
            m_Meta.Clear();
            foreach (var a in meta.m_Strings)
                m_Meta.Add("META\t" + meta.m_Names[a.Key.Item1] + "\t" + meta.m_Names[a.Key.Item2] + "\t" +
                    a.Value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n"));
            Save();
            return 0;
        }
    }

    public partial class CIMG : CHANDLE
    {
        public enum EDataType { dIMG_FLOAT = 4 }
        public enum EImageFileModes { IMG_CREATE_R = 0 }
        public enum FileMode { READ = 0, EDIT = 1, NEW = 2 }

        internal int m_iNX, m_iNY;
        internal double m_rX0, m_rY0, m_rDX = 1, m_rDY = 1;
        internal double[,] m_Z = new double[0, 0];
        internal string m_szFile;

        internal CIMG() : base() { }

        internal static bool ReadHeader(string file, out int nx, out int ny, out double x0, out double y0, out double dx, out double dy)
        {
            nx = ny = 0;
            x0 = y0 = 0;
            dx = dy = 1;
            string path = CSYS.StripQualifiers(GXSession.HostPath(file));
            if (!File.Exists(path)) return false;
            var h = File.ReadLines(path).First().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            nx = int.Parse(h[0], CultureInfo.InvariantCulture);
            ny = int.Parse(h[1], CultureInfo.InvariantCulture);
            x0 = double.Parse(h[2], CultureInfo.InvariantCulture);
            y0 = double.Parse(h[3], CultureInfo.InvariantCulture);
            dx = double.Parse(h[4], CultureInfo.InvariantCulture);
            dy = double.Parse(h[5], CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Opens a grid file; a missing grid is the host's error.</summary>
        public static CIMG CreateFile(int type, string file, int mode)
        {
            var img = new CIMG();
            img.m_szFile = file;
            if (!ReadHeader(file, out img.m_iNX, out img.m_iNY, out img.m_rX0, out img.m_rY0, out img.m_rDX, out img.m_rDY))
                throw new CERROR("Grid " + file + " could not be opened.");
            img.m_Z = new double[img.m_iNY, img.m_iNX];
            string path = CSYS.StripQualifiers(GXSession.HostPath(file));
            var rows = File.ReadLines(path).Skip(1).ToList();
            for (int r = 0; r < img.m_iNY; r++)
            {
                var vals = r < rows.Count ? rows[r].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                for (int c = 0; c < img.m_iNX; c++)
                {
                    double d;
                    img.m_Z[r, c] = c < vals.Length && double.TryParse(vals[c], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : CSYS.rDUMMY;
                }
            }
            return img;
        }

        public int iNX() { return m_iNX; }
        public int iNY() { return m_iNY; }

        string InfoFile()
        {
            return CSYS.StripQualifiers(GXSession.HostPath(m_szFile)) + ".gi";
        }

        /// <summary>Keeps a named real parameter in the grid's info file.</summary>
        public int SetRealParameter(string name, double value)
        {
            string file = InfoFile();
            var lines = File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Split(' ')[0] != name).ToList() : new List<string>();
            lines.Add(name + " " + value.ToString("R", CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
            return 0;
        }

        /// <summary>A named real parameter from the grid's info file; dummy when it holds none.</summary>
        public double rGetRealParameter(string name)
        {
            string file = InfoFile();
            string line = File.Exists(file) ? File.ReadAllLines(file).FirstOrDefault(l => l.Split(' ')[0] == name) : null;
            return line == null ? CSYS.rDUMMY : double.Parse(line.Substring(name.Length + 1), CultureInfo.InvariantCulture);
        }

        /// <summary>Value at the node nearest to (x, y); dummy outside the grid.</summary>
        public double rGetZ(double x, double y)
        {
            int c = (int)Math.Round((x - m_rX0) / m_rDX);
            int r = (int)Math.Round((y - m_rY0) / m_rDY);
            if (c < 0 || r < 0 || c >= m_iNX || r >= m_iNY) return CSYS.rDUMMY;
            return m_Z[r, c];
        }

        /// <summary>Reads row (or column) line, from element start, n elements (0 all) into vv.</summary>
        public void ReadV(int line, int start, int n, CVV vv)
        {
            if (n <= 0) n = m_iNX - start;
            vv.SetLen(n);
            for (int i = 0; i < n; i++) vv.SetReal(i, line >= 0 && line < m_iNY && start + i < m_iNX ? m_Z[line, start + i] : CSYS.rDUMMY);
        }
    }

    public partial class CIMU : CHANDLE
    {
        internal CIMU() : base() { }

        /// <summary>Grid header: element type, size, separation, KX, origin, rotation, base and multiplier.</summary>
        public static void GridStat(string file, ref int type, ref int nx, ref int ny, ref double dx, ref double dy, ref int kx, ref double x0, ref double y0, ref double rot, ref double basev, ref double mult)
        {
            if (!CIMG.ReadHeader(file, out nx, out ny, out x0, out y0, out dx, out dy))
                throw new CERROR("Grid " + file + " could not be opened.");
            type = 5;
            kx = 1;
            rot = 0;
            basev = 0;
            mult = 1;
        }
    }

    public partial class CIMU
    {
        public static double rSlopeStandardDeviation(CIMG grid) { return 0.0; }
    }

    public partial class CST : CHANDLE
    {
        internal readonly List<double> m_Values = new List<double>();
        internal int m_iDummies;
        internal CST() : base() { }
        public static CST Create() { return new CST(); }

        public void DataVV(CVV vv)
        {
            for (int i = 0; i < vv.iLength(); i++) Add(vv.rGetReal(i));
        }

        /// <summary>A value, or a dummy counted apart.</summary>
        internal void Add(double v)
        {
            if (v != CSYS.rDUMMY) m_Values.Add(v); else m_iDummies++;
        }

        /// <summary>
        /// A statistic of the values given (ST_ITEMS 0, ST_NPOS 1, ST_DUMMIES 2, ST_MIN 3, ST_MAX 4,
        /// ST_RANGE 5, ST_MEAN 6, ST_MEDIAN 7, ST_VARIANCE 10, ST_STDDEV 11; 0 for the others), a dummy
        /// without values.
        /// </summary>
        public double rGetInfo(int info)
        {
            int n = m_Values.Count;
            if (info == 0) return n;
            if (info == 1) return m_Values.Count(v => v > 0);
            if (info == 2) return m_iDummies;
            if (n == 0) return CSYS.rDUMMY;
            double mean = m_Values.Average();
            double variance = n > 1 ? m_Values.Sum(v => (v - mean) * (v - mean)) / (n - 1) : 0.0;
            var sorted = m_Values.OrderBy(v => v).ToList();
            switch (info)
            {
                case 3: return sorted[0];
                case 4: return sorted[n - 1];
                case 5: return sorted[n - 1] - sorted[0];
                case 6: return mean;
                case 7: return n % 2 == 1 ? sorted[n / 2] : (sorted[n / 2 - 1] + sorted[n / 2]) / 2;
                case 10: return variance;
                case 11: return Math.Sqrt(variance);
                default: return 0.0;
            }
        }
    }

    public partial class CPJ : CHANDLE
    {
        internal CPJ() : base() { }
    }

    public partial class CIPJ : CHANDLE
    {
        internal CIPJ() : base() { }
        public static CIPJ Create() { return new CIPJ(); }
        public static CIPJ CreateS(CBF bf) { return new CIPJ(); }
    }

    public partial class CBF : CHANDLE
    {
        internal CBF() : base() { }
        public static CBF CreateSBF(CSBF sbf, string file, int mode) { return new CBF(); }
    }

    public partial class CSBF : CHANDLE
    {
        internal CSBF() : base() { }
        public static CSBF hGetSYS() { return new CSBF(); }
        public int iExistFile(string file) { return 0; }
    }

    public partial class CMETA : CHANDLE
    {
        internal readonly List<string> m_Names = new List<string>();
        internal readonly Dictionary<Tuple<int, int>, string> m_Strings = new Dictionary<Tuple<int, int>, string>();
        internal CMETA() : base() { }
        public static CMETA Create() { return new CMETA(); }

        /// <summary>The token of a class or attribute name (a new one for a name not seen before).</summary>
        public int ResolveUMN(string name)
        {
            if (!m_Names.Contains(name)) m_Names.Add(name);
            return m_Names.IndexOf(name);
        }

        public int CreateAttrib(string name, int type, int cls) { return ResolveUMN(name); }
        public int iHasValue(int cls, int attrib) { return m_Strings.ContainsKey(Tuple.Create(cls, attrib)) ? 1 : 0; }
        public void SetAttribString(int cls, int attrib, string value) { m_Strings[Tuple.Create(cls, attrib)] = value; }

        public void IGetAttribString(int cls, int attrib, ref string value)
        {
            if (!m_Strings.TryGetValue(Tuple.Create(cls, attrib), out value)) value = "";
        }
    }

    /// <summary>
    /// Colour table: one zone per line of "r g b" (0-255) in a .tbl file; lines that do not start
    /// with three numbers are skipped. Colours are 0x00BBGGRR as in CMVIEW.
    /// </summary>
    public partial class CITR : CHANDLE
    {
        internal readonly List<int> m_Colors = new List<int>();

        internal CITR() : base() { }

        /// <summary>Reads a colour table; a missing or empty table is the host's error.</summary>
        public static CITR CreateFile(string file)
        {
            string path = GXSession.HostPath(file);
            if (!File.Exists(path)) throw new CERROR("Colour table " + file + " could not be opened.");
            var itr = new CITR();
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                int r, g, b;
                if (parts.Length >= 3 && int.TryParse(parts[0], out r) && int.TryParse(parts[1], out g) && int.TryParse(parts[2], out b))
                    itr.m_Colors.Add(Math.Min(255, Math.Max(0, r)) | (Math.Min(255, Math.Max(0, g)) << 8) | (Math.Min(255, Math.Max(0, b)) << 16));
            }
            if (itr.m_Colors.Count == 0) throw new CERROR("Colour table " + file + " has no zones.");
            return itr;
        }

        public int iGetSize() { return m_Colors.Count; }

        public void GetZoneColor(int zone, ref int color)
        {
            color = zone >= 0 && zone < m_Colors.Count ? m_Colors[zone] : 0;
        }

        /// <summary>Brightness from -1 (black) through 0 (unchanged) to 1 (white).</summary>
        public void ChangeBrightness(double brightness)
        {
            brightness = Math.Max(-1.0, Math.Min(1.0, brightness));
            for (int i = 0; i < m_Colors.Count; i++)
            {
                int c = m_Colors[i], result = 0;
                for (int shift = 0; shift <= 16; shift += 8)
                {
                    double v = (c >> shift) & 0xFF;
                    v = brightness >= 0 ? v + (255 - v) * brightness : v * (1 + brightness);
                    result |= ((int)Math.Round(v)) << shift;
                }
                m_Colors[i] = result;
            }
        }
    }

    /// <summary>
    /// A map: a plain text file of its views, a line a view ("VIEW name x y width height", its
    /// place and size on the map in mm) and a line a grid shown in one ("GRID view grid"), written
    /// on Commit.
    /// </summary>
    public partial class CMAP
    {
        internal string m_szFile;
        internal readonly List<string> m_Lines = new List<string>();

        /// <summary>A new map (mode 1) or the map file's views to add to.</summary>
        public static CMAP Create(string name, int mode)
        {
            var map = new CMAP { m_szFile = name };
            string path = GXSession.HostPath(name);
            if (mode != 1 && File.Exists(path)) map.m_Lines.AddRange(File.ReadAllLines(path));
            else File.WriteAllText(path, "");
            return map;
        }

        public int Commit()
        {
            if (m_szFile != null) File.WriteAllLines(GXSession.HostPath(m_szFile), m_Lines);
            return 0;
        }
    }

    /// <summary>The grids of an aggregate (its layers).</summary>
    public partial class CAGG
    {
        internal readonly List<string> m_Grids = new List<string>();

        public void LayerIMGEx(string grid, int zoneMethod, string zoneFile, double min, double max, double contour) { m_Grids.Add(grid); }
    }

    public partial class CMVIEW : CHANDLE
    {
        internal CMAP m_Map;
        internal string m_szName;

        internal CMVIEW() : base() { }

        /// <summary>A view of the map (the view is not checked).</summary>
        public static CMVIEW Create(CMAP map, string name, int mode) { return new CMVIEW { m_Map = map, m_szName = name }; }

        /// <summary>A crooked section view, placed at (x, y) on the map, width by height mm.</summary>
        public static CMVIEW CreateCrookedSection(CMAP map, CIPJ ipj, string name, double x, double y, double width, double height,
            double scale, double verticalExaggeration, double start, double top, CVV distance, CVV vx, CVV vy)
        {
            map.m_Lines.Add(string.Format(CultureInfo.InvariantCulture, "VIEW {0} {1:R} {2:R} {3:R} {4:R}", name, x, y, width, height));
            return Create(map, name, 1);
        }

        /// <summary>The aggregate's grids go into the view.</summary>
        public int Aggregate(CAGG agg, string name)
        {
            if (m_Map != null) foreach (var grid in agg.m_Grids) m_Map.m_Lines.Add("GRID " + m_szName + " " + grid);
            return 0;
        }

        /// <summary>Colour as 0x00BBGGRR; descriptions are "R<r>G<g>B<b>".</summary>
        public static void Color2RGB(int color, ref int r, ref int g, ref int b)
        {
            r = color & 0xFF;
            g = (color >> 8) & 0xFF;
            b = (color >> 16) & 0xFF;
        }

        public static int iColor(string descr)
        {
            int r = 0, g = 0, b = 0;
            var m = System.Text.RegularExpressions.Regex.Matches(descr ?? "", @"([RGB])(\d+)");
            foreach (System.Text.RegularExpressions.Match x in m)
            {
                int v = Math.Min(255, int.Parse(x.Groups[2].Value, CultureInfo.InvariantCulture));
                if (x.Groups[1].Value == "R") r = v; else if (x.Groups[1].Value == "G") g = v; else b = v;
            }
            return r | (g << 8) | (b << 16);
        }

        public static void ColorDescr(int color, ref string descr)
        {
            int r = 0, g = 0, b = 0;
            Color2RGB(color, ref r, ref g, ref b);
            descr = "R" + r + "G" + g + "B" + b;
        }
    }

    public partial class CSURFACE : CHANDLE
    {
        internal CSURFACE() : base() { }
        public static void GetSurfaceNames(string file, CLST names) { names.Clear(); }
    }
}
