// Stand-in for the desktop host's CLST (name/value list), CREG (key/value registry), CSTR (string
// and file-name helpers) and CMATH (maths helpers), done in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace GeoEngine.Core.GXNet
{
    public partial class CLST : CHANDLE
    {
        public enum COLUMN { NAME = 0, SYMB = 1, VALUE = 1 }
        public enum KEY { ST_NAME = 0, ST_WORD = 1, ST_WORDS = 2 }
        public static class SORTBY
        {
            public const int NAME = 0;
            public const int VALUE = 1;
        }

        internal readonly List<string[]> m_Items = new List<string[]>();
        internal readonly int m_iWidth;

        internal CLST(int width) : base()
        {
            m_iWidth = width;
        }

        internal CLST() : this(128) { }

        public static CLST Create(int width) { return new CLST(width); }

        public int iSize() { return m_Items.Count; }
        public void Clear() { m_Items.Clear(); }
        public void AddItem(string name, string value) { m_Items.Add(new[] { name ?? "", value ?? "" }); }
        public void Add(string name) { AddItem(name, ""); }
        public void AddSymbItem(string name, int symb) { AddItem(name, symb.ToString(CultureInfo.InvariantCulture)); }

        public void AddUniqueItem(string name, string value)
        {
            int i = iFindItem(0, name);
            if (i < 0) AddItem(name, value); else m_Items[i][1] = value ?? "";
        }

        public void InsertItem(int index, string name, string value)
        {
            m_Items.Insert(Math.Max(0, Math.Min(index, m_Items.Count)), new[] { name ?? "", value ?? "" });
        }

        public void SetItem(int column, int index, string text)
        {
            while (m_Items.Count <= index) m_Items.Add(new[] { "", "" });
            m_Items[index][column == 0 ? 0 : 1] = text ?? "";
        }

        public void DelItem(int index)
        {
            if (index >= 0 && index < m_Items.Count) m_Items.RemoveAt(index);
        }

        public void GtItem(int column, int index, ref string text)
        {
            text = index >= 0 && index < m_Items.Count ? m_Items[index][column == 0 ? 0 : 1] : "";
        }

        public void GtSymbItem(int index, ref string name, ref int symb)
        {
            name = "";
            symb = -1;
            if (index < 0 || index >= m_Items.Count) return;
            name = m_Items[index][0];
            if (!int.TryParse(m_Items[index][1], NumberStyles.Integer, CultureInfo.InvariantCulture, out symb)) symb = -1;
        }

        public int iGetInt(int column, int index)
        {
            string s = "";
            GtItem(column, index, ref s);
            int i;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : CSYS.iDUMMY;
        }

        /// <summary>Index of the first item whose column (0 name, 1 value) matches text, ignoring case; -1 if none.</summary>
        public int iFindItem(int column, string text)
        {
            for (int i = 0; i < m_Items.Count; i++)
                if (string.Equals(m_Items[i][column == 0 ? 0 : 1], text, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public void Copy(CLST src)
        {
            m_Items.Clear();
            Append(src);
        }

        public void Append(CLST src)
        {
            foreach (var it in src.m_Items) m_Items.Add(new[] { it[0], it[1] });
        }

        public void Sort(int column, int order)
        {
            var sorted = m_Items.OrderBy(it => it[column == 0 ? 0 : 1], StringComparer.OrdinalIgnoreCase).ToList();
            if (order != 0) sorted.Reverse();
            m_Items.Clear();
            m_Items.AddRange(sorted);
        }

        public void IConvertToCSVString(ref string text) { text = string.Join(",", m_Items.Select(it => it[0])); }

        /// <summary>Puts into dest the items of this list named in the comma-separated text.</summary>
        public void SelectCSVStringItems(string csv, CLST dest)
        {
            var keep = m_Items.Where(it => (csv ?? "").Split(',').Select(s => s.Trim()).Contains(it[0], StringComparer.OrdinalIgnoreCase)).Select(it => new[] { it[0], it[1] }).ToList();
            dest.m_Items.Clear();
            dest.m_Items.AddRange(keep);
        }

        /// <summary>Lines of "name","value" pairs.</summary>
        public void LoadFile(string file)
        {
            m_Items.Clear();
            if (!File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.StartsWith("/")) continue;
                var parts = line.Split(',');
                AddItem(parts[0].Trim().Trim('"'), parts.Length > 1 ? parts[1].Trim().Trim('"') : "");
            }
        }

        public void SaveFile(string file)
        {
            File.WriteAllLines(file, m_Items.Select(it => "\"" + it[0] + "\",\"" + it[1] + "\""));
        }
    }

    public partial class CREG : CHANDLE
    {
        internal readonly Dictionary<string, string> m_Entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<string> m_Order = new List<string>();

        internal CREG() : base() { }

        /// <summary>
        /// The length argument is ignored in this stub and values of any length are kept, unlike
        /// the GX registry, whose Create takes the maximum length of a parameter string.
        /// </summary>
        public static CREG Create(int length) { return new CREG(); }

        internal IEnumerable<KeyValuePair<string, string>> Entries()
        {
            return m_Order.Select(k => new KeyValuePair<string, string>(k, m_Entries[k]));
        }

        public int iEntries() { return m_Order.Count; }

        public void Clear()
        {
            m_Entries.Clear();
            m_Order.Clear();
        }

        /// <summary>An empty value removes the entry.</summary>
        public void Set(string key, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                if (m_Entries.Remove(key)) m_Order.RemoveAll(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
                return;
            }
            if (!m_Entries.ContainsKey(key)) m_Order.Add(key);
            m_Entries[key] = value;
        }

        public void SetInt(string key, int value) { Set(key, value == CSYS.iDUMMY ? "" : value.ToString(CultureInfo.InvariantCulture)); }
        public void SetReal(string key, double value) { Set(key, value == CSYS.rDUMMY ? "" : value.ToString("R", CultureInfo.InvariantCulture)); }

        public void Get(string key, ref string value)
        {
            string v;
            value = m_Entries.TryGetValue(key, out v) ? v : "";
        }

        public void GetInt(string key, ref int value)
        {
            string v = "";
            Get(key, ref v);
            int i;
            value = int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : CSYS.iDUMMY;
        }

        public void GetReal(string key, ref double value)
        {
            string v = "";
            Get(key, ref v);
            double d;
            value = double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : CSYS.rDUMMY;
        }

        public void GetOne(int index, ref string key, ref string value)
        {
            key = index >= 0 && index < m_Order.Count ? m_Order[index] : "";
            value = key.Length > 0 ? m_Entries[key] : "";
        }

        /// <summary>INI file: [GROUP] sections with NAME=value lines; keys are GROUP.NAME.</summary>
        public void LoadINI(string file)
        {
            if (!File.Exists(file)) return;
            string group = "";
            foreach (var raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) { group = line.Substring(1, line.Length - 2); continue; }
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                Set((group.Length > 0 ? group + "." : "") + line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim().Trim('"'));
            }
        }

        public void SaveINI(string file)
        {
            var lines = new List<string>();
            foreach (var g in Entries().GroupBy(kv => kv.Key.Contains('.') ? kv.Key.Substring(0, kv.Key.IndexOf('.')) : ""))
            {
                if (g.Key.Length > 0) lines.Add("[" + g.Key + "]");
                foreach (var kv in g) lines.Add((g.Key.Length > 0 ? kv.Key.Substring(g.Key.Length + 1) : kv.Key) + "=\"" + kv.Value + "\"");
            }
            File.WriteAllLines(file, lines);
        }
    }

    public partial class CSTR : CHANDLE
    {
        public enum FILE_EXT { FILEEXT_ADD_IF_NONE = 0, FILEEXT_FORCE = 1 }
        public enum FILE_PART { FILE_PART_NAME = 0, FILE_PART_EXTENSION = 1, FILE_PART_DIRECTORY = 2, FILE_PART_VOLUME = 3, FILE_PART_QUALIFIERS = 4, FILE_PART_NAME_EXTENSION = 5, FILE_PART_FULLPATH_NO_QUALIFIERS = 6 }

        public CSTR(int iHandle, bool bDestroy) : base(iHandle, bDestroy) { }
        public CSTR(int iHandle) : base(iHandle) { }
        protected CSTR() : base() { }

        static void SplitQualifiers(string file, out string path, out string qualifiers)
        {
            int i = file.IndexOf('(');
            path = i >= 0 ? file.Substring(0, i) : file;
            qualifiers = i >= 0 ? file.Substring(i) : "";
        }

        /// <summary>Part: 0 name, 1 extension, 2 directory, 3 volume, 4 qualifiers, 5 name.ext, 6 full path without qualifiers.</summary>
        public static void IFileNamePart(string file, ref string part, int which)
        {
            string path, q;
            SplitQualifiers(file ?? "", out path, out q);
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            switch (which)
            {
                case 0: part = Path.GetFileNameWithoutExtension(path); break;
                case 1: part = Path.GetExtension(path).TrimStart('.'); break;
                case 2:
                    string dir = Path.GetDirectoryName(path) ?? "";
                    string root = Path.GetPathRoot(path) ?? "";
                    if (root.Length > 0 && root != Path.DirectorySeparatorChar.ToString() && dir.StartsWith(root)) dir = dir.Substring(root.Length - 1);
                    part = dir.Length > 0 ? dir + Path.DirectorySeparatorChar : "";
                    break;
                case 3: part = (Path.GetPathRoot(path) ?? "").TrimEnd(Path.DirectorySeparatorChar); break;
                case 4: part = q; break;
                case 5: part = Path.GetFileName(path); break;
                default: part = path; break;
            }
        }

        public static void IFileCombineParts(string dir, string volume, string name, string ext, string qualifiers, ref string file)
        {
            string d = (volume ?? "") + (dir ?? "");
            string n = (name ?? "") + (string.IsNullOrEmpty(ext) ? "" : "." + ext.TrimStart('.'));
            file = (d.Length > 0 ? Path.Combine(d, n) : n) + (qualifiers ?? "");
        }

        /// <summary>Mode 1 (force) replaces any extension; mode 0 adds ext only when there is none.</summary>
        public static void IFileExt(string file, string ext, ref string result, int mode)
        {
            string path, q;
            SplitQualifiers(file ?? "", out path, out q);
            if (mode == 1 || Path.GetExtension(path).Length == 0) path = Path.ChangeExtension(path, ext);
            result = path + q;
        }

        public static void IRemoveQualifiers(string file, ref string result)
        {
            string q;
            SplitQualifiers(file ?? "", out result, out q);
        }

        public static void IStrcat(ref string a, string b) { a = (a ?? "") + b; }
        public static void IStrcpy(ref string a, string b) { a = b ?? ""; }
        public static void IToLower(ref string a) { a = (a ?? "").ToLowerInvariant(); }
        public static int iStrlen(string s) { return (s ?? "").Length; }
        public static int iChar(string s) { return string.IsNullOrEmpty(s) ? 0 : s[0]; }

        public static void ISubstr(ref string dest, string src, int start, int length)
        {
            src = src ?? "";
            start = Math.Max(0, Math.Min(start, src.Length));
            dest = src.Substring(start, Math.Max(0, Math.Min(length, src.Length - start)));
        }

        public static int iStrStr(string s, string sub, int caseSensitive)
        {
            return (s ?? "").IndexOf(sub ?? "", caseSensitive != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        public static int iStrcmp(string a, string b, int caseSensitive)
        {
            return string.Compare(a, b, caseSensitive != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        public static int iStrncmp(string a, string b, int n, int caseSensitive)
        {
            return string.Compare(a ?? "", 0, b ?? "", 0, n, caseSensitive != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        static bool Mask(string mask, string s, bool ignoreCase)
        {
            string re = "^" + Regex.Escape(mask ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(s ?? "", re, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        public static int iStrMask(string mask, string s) { return Mask(mask, s, false) ? 1 : 0; }
        public static int iStriMask(string mask, string s) { return Mask(mask, s, true) ? 1 : 0; }

        public static void IReplaceMatchString(ref string s, string find, string replace)
        {
            s = Regex.Replace(s ?? "", Regex.Escape(find ?? ""), (replace ?? "").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        public static int iCountTokens(string s, string delimiters)
        {
            return (s ?? "").Split((delimiters ?? "").ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>Token number n of a "|"-separated multi-file string.</summary>
        public static void IGetMFile(string files, ref string file, int n)
        {
            var parts = (files ?? "").Split('|');
            file = n >= 0 && n < parts.Length ? parts[n].Trim() : "";
        }

        public static void IGenGroupName(string root1, string root2, string root3, ref string group)
        {
            group = string.Join("_", new[] { root1, root2, root3 }.Where(s => !string.IsNullOrEmpty(s)).Select(s => Path.GetFileNameWithoutExtension(s)));
        }

        public static void IJustify(string input, ref string output, int width, int justify)
        {
            input = (input ?? "").Trim();
            output = justify == 0 ? input.PadRight(width) : justify == 1 ? input.PadLeft(width) : input.PadLeft((width + input.Length) / 2).PadRight(width);
        }

        public static void Escape(ref string s, int mode)
        {
            s = mode == 0 ? (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") : Regex.Unescape(s ?? "");
        }

        public static int iScanI(string s)
        {
            int i;
            return int.TryParse((s ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : CSYS.iDUMMY;
        }

        /// <summary>Days since 0001-01-01 of a date text, dummy if it is not a date.</summary>
        public static double rScanDate(string s, int format)
        {
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return (d.Date - new DateTime(1, 1, 1)).TotalDays;
            return CSYS.rDUMMY;
        }

        /// <summary>
        /// The width and format arguments are ignored in this stub, and every date comes out as
        /// year/month/day, unlike the GX date formatter, which lays the text out in the requested
        /// date format and field width.
        /// </summary>
        public static void IFormatDate(double date, ref string text, int width, int format)
        {
            text = date == CSYS.rDUMMY ? "*" : new DateTime(1, 1, 1).AddDays(date).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The width argument is ignored in this stub, unlike the GX integer formatter, which
        /// formats the value into the given field width.
        /// </summary>
        public static void IFormatI(int value, ref string text, int width)
        {
            text = value == CSYS.iDUMMY ? "*" : value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Value in at most the given significant digits.</summary>
        public static void IFormatR(double value, ref string text, int width, int significant)
        {
            text = value == CSYS.rDUMMY ? "*" : value.ToString("G" + Math.Max(1, significant), CultureInfo.InvariantCulture);
        }

        public static void IFormatR2(double value, ref string text, int width, int significant) { IFormatR(value, ref text, width, significant); }

        /// <summary>Value with the given number of decimals.</summary>
        public static void IFormatReal(double value, ref string text, int type, int width, int decimals)
        {
            text = value == CSYS.rDUMMY ? "*" : value.ToString("F" + Math.Max(0, decimals), CultureInfo.InvariantCulture);
        }
    }

    public partial class CMATH : CHANDLE
    {
        public const double R8DUMMY = CSYS.rDUMMY;
        static Random s_Random = new Random();

        internal CMATH() : base() { }

        static bool D(double v) { return v == CSYS.rDUMMY; }

        public static int iRound(double v) { return D(v) ? CSYS.iDUMMY : (int)Math.Round(v, MidpointRounding.AwayFromZero); }
        public static double rRound(double v, int decimals) { return D(v) ? v : Math.Round(v, Math.Max(0, Math.Min(15, decimals)), MidpointRounding.AwayFromZero); }
        public static double rArcCos(double v) { return D(v) ? v : Math.Acos(v); }
        public static double rArcTan2(double y, double x) { return D(y) || D(x) ? CSYS.rDUMMY : Math.Atan2(y, x); }
        public static double rCeil(double v) { return D(v) ? v : Math.Ceiling(v); }
        public static double rFloor(double v) { return D(v) ? v : Math.Floor(v); }
        public static double rCos(double v) { return D(v) ? v : Math.Cos(v); }
        public static double rSin(double v) { return D(v) ? v : Math.Sin(v); }
        public static double rLog10(double v) { return D(v) || v <= 0 ? CSYS.rDUMMY : Math.Log10(v); }
        public static double rPow(double x, double y) { return D(x) || D(y) ? CSYS.rDUMMY : Math.Pow(x, y); }
        public static double rSign(double v, double magnitude) { return D(v) ? v : (v < 0 ? -Math.Abs(magnitude) : Math.Abs(magnitude)); }
        public static void SRand() { s_Random = new Random(); }
        public static double rRand() { return s_Random.NextDouble(); }

        /// <summary>Widens [min,max] to round values and returns a nice step and its decimals.</summary>
        public static void NicerScale(ref double min, ref double max, ref double step, ref int decimals)
        {
            double range = Math.Abs(max - min);
            if (range == 0) range = Math.Abs(max) > 0 ? Math.Abs(max) : 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(range)));
            double f = range / p;
            step = (f <= 2 ? 0.2 : f <= 5 ? 0.5 : 1) * p;
            min = Math.Floor(min / step) * step;
            max = Math.Ceiling(max / step) * step;
            decimals = Math.Max(0, -(int)Math.Floor(Math.Log10(step)));
        }
    }
}
