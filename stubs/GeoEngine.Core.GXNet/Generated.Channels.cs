// Stand-in for the desktop host's GX API members that the geochemistry extension and its
// library call: the locked-VV views (CGXNETCore.GetDoubleVV/GetIntVV/GetByteVV and the
// vectors they hand back). The host hands out views of native memory; here they are copies of the
// VV's values (a string VV gives its strings as zero-padded records of the VV's width).
// And the database's channel information the import reads back (class, type, unit, label,
// settings, the X/Y/Z channels, the lines), and the loading of a delimited ASCII table into a
// line of the database (what the host's table import does with an import template; the template
// here is the stand-in's own plain form, see LoadTable).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GeoEngine.Core.GXNet
{
    /// <summary>A block of items read from a VV.</summary>
    public class Vector
    {
        protected int m_count;
        public int Count { get { return m_count; } set { m_count = value; } }
    }

    public class DoubleVector : Vector
    {
        private readonly double[] items;
        public DoubleVector(double[] items) { this.items = items; m_count = items.Length; }
        public double this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public class IntVector : Vector
    {
        private readonly int[] items;
        public IntVector(int[] items) { this.items = items; m_count = items.Length; }
        public int this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public class ByteVector : Vector
    {
        private readonly byte[] items;
        public ByteVector(byte[] items) { this.items = items; m_count = items.Length; }
        public byte this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public partial class CGXNETCore
    {
        /// <summary>The first count values of the VV as doubles.</summary>
        public static DoubleVector GetDoubleVV(CVV vv, int count)
        {
            double[] d = new double[count];
            for (int i = 0; i < count; i++)
                d[i] = vv.rGetReal(i);
            return new DoubleVector(d);
        }

        /// <summary>The first count values of the VV as integers (dummies as the integer dummy).</summary>
        public static IntVector GetIntVV(CVV vv, int count)
        {
            int[] d = new int[count];
            for (int i = 0; i < count; i++)
            {
                double v = vv.rGetReal(i);
                d[i] = v == CSYS.rDUMMY ? CSYS.iDUMMY : (int)v;
            }
            return new IntVector(d);
        }

        /// <summary>
        /// The VV's strings as records of its width (count bytes in all), each UTF-8 and zero-padded.
        /// </summary>
        public static ByteVector GetByteVV(CVV vv, int count)
        {
            byte[] b = new byte[count];
            int width = vv.StringWidth;
            if (width <= 0)
                return new ByteVector(b);
            for (int i = 0; i * width < count && i < vv.iLength(); i++)
            {
                string s = "";
                vv.IGetString(i, ref s);
                byte[] bytes = Encoding.UTF8.GetBytes(s ?? "");
                Array.Copy(bytes, 0, b, i * width, Math.Min(bytes.Length, Math.Min(width - 1, count - i * width)));
            }
            return new ByteVector(b);
        }
    }

    public partial class CVV
    {
        /// <summary>The characters of a string VV's records (0 for a numeric VV).</summary>
        public int StringWidth { get { return m_iType < 0 ? -m_iType : 0; } }
    }

    public partial class CDB
    {
        /// <summary>What the database knows of a channel besides its name.</summary>
        internal class ChanInfo
        {
            public string Class = "";
            public string Unit = "";
            public string Label = "";
            /// <summary>GX storage type: 3 integer, 5 double, negative: a string of that many characters.</summary>
            public int Type = 5;
            public readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        internal readonly Dictionary<int, ChanInfo> m_ChanInfo = new Dictionary<int, ChanInfo>();
        internal readonly List<int> m_Lines = new List<int>();
        internal readonly int[] m_XYZ = { -1, -1, -1 };

        internal ChanInfo Info(int symb)
        {
            ChanInfo info;
            if (!m_ChanInfo.TryGetValue(symb, out info))
                m_ChanInfo[symb] = info = new ChanInfo();
            return info;
        }

        private bool IsChannel(int symb) { return symb >= 0 && symb < m_Symbols.Count && !Lines().Contains(symb); }

        /// <summary>The channel's symbol, -1 (NULLSYMB) when there is none.</summary>
        public int FindChan(string name)
        {
            for (int i = 0; i < m_Symbols.Count; i++)
                if (IsChannel(i) && string.Equals(m_Symbols[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        // a database that names none uses its channels named X, Y and Z (the plain file keeps no current channels)
        public int GetXYZChanSymb(int axis) { return axis >= 0 && axis < 3 ? (m_XYZ[axis] >= 0 ? m_XYZ[axis] : FindChan(new[] { "X", "Y", "Z" }[axis])) : -1; }

        public int SetXYZChan(int axis, string name)
        {
            m_XYZ[axis] = FindChan(name);
            return 0;
        }

        /// <summary>The channels of the class (all channels for an empty class) into the VV; their number.</summary>
        public int iClassChanList(CVV vv, string cls)
        {
            vv.SetLen(0);
            int n = 0;
            for (int i = 0; i < m_Symbols.Count; i++)
                if (IsChannel(i) && (string.IsNullOrEmpty(cls) || string.Equals(Info(i).Class, cls, StringComparison.OrdinalIgnoreCase)))
                    vv.SetInt(n++, i);
            return n;
        }

        public void IGetChanClass(int symb, ref string cls) { cls = Info(symb).Class; }
        public void IGetChanUnit(int symb, ref string unit) { unit = Info(symb).Unit; }
        public void IGetChanLabel(int symb, ref string label) { label = Info(symb).Label.Length > 0 ? Info(symb).Label : (symb >= 0 && symb < m_Symbols.Count ? m_Symbols[symb] : ""); }
        public int iGetChanType(int symb) { return Info(symb).Type; }

        public int iGetChannelLength(int line, int chan)
        {
            CVV v;
            return m_Data.TryGetValue(line + ":" + chan, out v) ? v.iLength() : 0;
        }

        public int GetRegSymbSetting(int symb, string name, ref string value)
        {
            string v;
            value = Info(symb).Settings.TryGetValue(name, out v) ? v : "";
            return 0;
        }

        /// <summary>A channel setting as a number, the dummy when it is none.</summary>
        public double rGetRegSymbSetting(int symb, string name)
        {
            string v;
            double d;
            return Info(symb).Settings.TryGetValue(name, out v) && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : CSYS.rDUMMY;
        }

        /// <summary>
        /// Loads a delimited ASCII table (a header line naming the columns, then one row a line;
        /// commas, tabs or semicolons) into a new line L0. The template says what each column is,
        /// one line a column: "name,class,type[,unit]" (class: Sample, ASSAY, X, Y, Z, Standard,
        /// Duplicate or empty; type: real, int or string). X and Y go into the database's current X
        /// and Y channels; a column the template names and the file lacks is left out, and so is a
        /// column the template does not name. Rows that can't be read are written to the log.
        /// Returns the number of rows loaded.
        /// </summary>
        internal int LoadTable(string file, string template, Action<string> log)
        {
            string[] lines = File.ReadAllLines(GXSession.HostPath(file)).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0)
                return 0;
            char sep = lines[0].Contains('\t') ? '\t' : lines[0].Contains(';') ? ';' : ',';
            string[] header = lines[0].Split(sep).Select(h => h.Trim().Trim('"')).ToArray();
            List<string[]> columns = ReadTemplate(template);
            int line = CreateSymb("L0", SYMB_TYPE.LINE, 0, 0);
            if (!m_Lines.Contains(line))
                m_Lines.Add(line);
            int rows = 0;
            foreach (string[] column in columns)
            {
                int c = Array.FindIndex(header, h => string.Equals(h, column[0], StringComparison.OrdinalIgnoreCase));
                if (c < 0)
                    continue;
                string cls = column.Length > 1 ? column[1] : "";
                string type = column.Length > 2 ? column[2].ToLowerInvariant() : "real";
                int axis = string.Equals(cls, "X", StringComparison.OrdinalIgnoreCase) ? 0 : string.Equals(cls, "Y", StringComparison.OrdinalIgnoreCase) ? 1 : string.Equals(cls, "Z", StringComparison.OrdinalIgnoreCase) ? 2 : -1;
                int chan = axis >= 0 && axis < 2 && m_XYZ[axis] >= 0 ? m_XYZ[axis] : CreateSymb(column[0], SYMB_TYPE.CHAN, 0, 0);
                if (axis >= 0)
                    m_XYZ[axis] = chan;
                ChanInfo info = Info(chan);
                info.Class = axis >= 0 ? "" : cls;
                info.Unit = column.Length > 3 ? column[3] : "";
                info.Type = type == "string" ? -50 : type == "int" ? 3 : 5;
                CVV vv = info.Type < 0 ? CVV.CreateExt(info.Type, 0) : CVV.Create(info.Type == 3 ? 0 : 1, 0);
                for (int r = 1; r < lines.Length; r++)
                {
                    string[] cells = lines[r].Split(sep);
                    string cell = c < cells.Length ? cells[c].Trim().Trim('"') : "";
                    if (info.Type < 0)
                        vv.SetString(r - 1, cell);
                    else
                    {
                        double d;
                        if (cell.Length > 0 && cell != "*" && !double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && log != null)
                            log(string.Format("line {0}: \"{1}\" in column {2} is no number", r + 1, cell, column[0]));
                        vv.SetString(r - 1, cell);
                    }
                }
                m_Data[line + ":" + chan] = vv;
                rows = lines.Length - 1;
            }
            return rows;
        }

        /// <summary>The template's columns; without a template file, every column of the data file as the wizard proposes it.</summary>
        internal static List<string[]> ReadTemplate(string template)
        {
            string path = string.IsNullOrEmpty(template) ? null : GXSession.HostPath(template);
            if (path == null || !File.Exists(path))
                return new List<string[]>();
            return File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(',').Select(x => x.Trim()).ToArray()).ToList();
        }

        /// <summary>
        /// The template the import wizard proposes for a data file: a column's class from its name
        /// (Sample, X/East, Y/North, Z/Elevation, Standard, Duplicate), numeric columns as assays
        /// for an assay import (kind 1), other columns as they are.
        /// </summary>
        internal static string ProposeTemplate(string file, int kind)
        {
            string[] lines = File.ReadAllLines(GXSession.HostPath(file)).Where(l => l.Trim().Length > 0).Take(2).ToArray();
            if (lines.Length == 0)
                return "";
            char sep = lines[0].Contains('\t') ? '\t' : lines[0].Contains(';') ? ';' : ',';
            string[] header = lines[0].Split(sep).Select(h => h.Trim().Trim('"')).ToArray();
            string[] first = lines.Length > 1 ? lines[1].Split(sep) : new string[0];
            StringBuilder sb = new StringBuilder("# import template: name,class,type[,unit]\n");
            for (int i = 0; i < header.Length; i++)
            {
                string n = header[i].ToLowerInvariant();
                string cell = i < first.Length ? first[i].Trim().Trim('"') : "";
                double d;
                bool numeric = double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                string cls = n == "sample" || n == "sampleid" || n == "sample_id" ? "Sample"
                    : n == "x" || n == "east" || n == "easting" ? "X"
                    : n == "y" || n == "north" || n == "northing" ? "Y"
                    : n == "z" || n == "elevation" || n == "elev" || n == "rl" ? "Z"
                    : n == "standard" ? "Standard"
                    : n == "duplicate" ? "Duplicate"
                    : numeric && kind == 1 ? "ASSAY" : "";
                string type = cls == "Sample" || cls == "Standard" || cls == "Duplicate" || !numeric ? "string" : "real";
                sb.Append(header[i]).Append(',').Append(cls).Append(',').Append(type).Append('\n');
            }
            return sb.ToString();
        }
    }
}
