// Stands in for a file geodatabase's storage: the tables and feature classes of a workspace on a
// folder named *.gdb are kept, beside their rows in memory, in that folder as one text file each
// (<name>.table: the shape type and the fields, then a line for each row stored or deleted), so
// the folder's files hold its data as a real file geodatabase's do: a copy of the files opens as a
// copy of the data, and another process reads what one wrote. A workspace reads its folder's files
// when a process first opens it. Values kept: null, strings, numbers, dates, booleans, byte arrays,
// points and envelopes (with their spatial reference text); a table holding other values (a mosaic
// catalog's raster items) stays in memory only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public partial class Workspace
    {
        /// <summary>Whether the workspace is a file geodatabase on disk, whose folder keeps its tables.</summary>
        private bool KeepsFiles
        {
            get { return Type == esriWorkspaceType.esriLocalDatabaseWorkspace && PathName.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase) && Directory.Exists(PathName); }
        }

        /// <summary>The file of a table, or null when the workspace keeps no files.</summary>
        internal string TableFile(string name)
        {
            return KeepsFiles ? Path.Combine(PathName, name + ".table") : null;
        }

        internal void ReadTables()
        {
            if (!KeepsFiles)
                return;
            foreach (string file in Directory.GetFiles(PathName, "*.table"))
                FeatureClass.Read(this, file);
        }

        internal void DeleteTableFile(string name)
        {
            string file = TableFile(name);
            if (file != null && File.Exists(file))
                File.Delete(file);
        }
    }

    public partial class FeatureClass
    {
        private string writtenHeader;

        private string TablePath { get { Workspace ws = Workspace as Workspace; return ws == null ? null : ws.TableFile(Name); } }

        private string Header()
        {
            StringBuilder sb = new StringBuilder("T\t" + (int)ShapeType);
            foreach (IField f in FieldList.List)
            {
                IGeometryDef g = f.GeometryDef;
                sb.Append("\nF\t" + string.Join("\t", GdbFile.Escape(f.Name), (int)f.Type, GdbFile.Escape(f.AliasName), f.Length, f.Precision, f.Scale,
                    f.IsNullable ? 1 : 0, f.Required ? 1 : 0, f.Editable ? 1 : 0, GdbFile.Encode(f.DefaultValue) ?? "0:",
                    g == null ? "" : ((int)g.GeometryType).ToString(CultureInfo.InvariantCulture), GdbFile.Escape(GdbFile.Text(g == null ? null : g.SpatialReference))));
            }
            return sb.ToString();
        }

        /// <summary>Writes the table's file anew (none when a value cannot be written).</summary>
        internal void WriteFile()
        {
            string file = TablePath;
            if (file == null)
                return;
            lock (rows)
            {
                string header = Header();
                StringBuilder sb = new StringBuilder(header + "\n");
                foreach (Feature f in rows.Values)
                {
                    string line = f.Line();
                    if (line == null)
                    {
                        if (File.Exists(file)) File.Delete(file);
                        writtenHeader = null;
                        return;
                    }
                    sb.Append(line + "\n");
                }
                File.WriteAllText(file, sb.ToString());
                writtenHeader = header;
            }
        }

        /// <summary>Adds a row's line (or "D oid" for a deleted row) to the file; a changed schema writes the file anew.</summary>
        private void Append(Feature f, bool deleted)
        {
            string file = TablePath;
            if (file == null)
                return;
            lock (rows)
            {
                string line = deleted ? "D\t" + f.OID : f.Line();
                if (line == null || writtenHeader == null || !File.Exists(file) || Header() != writtenHeader)
                    WriteFile();
                else
                    File.AppendAllText(file, line + "\n");
            }
        }

        internal static void Read(Workspace ws, string file)
        {
            string[] lines = File.ReadAllLines(file);
            FeatureClass fc = new FeatureClass(ws, Path.GetFileNameWithoutExtension(file), (esriGeometryType)int.Parse(lines[0].Split('\t')[1]));
            Fields fields = new Fields();
            foreach (string line in lines)
            {
                string[] p = line.Split('\t');
                if (p[0] == "F")
                {
                    Field f = new Field
                    {
                        Name = GdbFile.Unescape(p[1]), Type = (esriFieldType)int.Parse(p[2]), AliasName = GdbFile.Unescape(p[3]),
                        Length = int.Parse(p[4]), Precision = int.Parse(p[5]), Scale = int.Parse(p[6]),
                        IsNullable = p[7] == "1", Required = p[8] == "1", Editable = p[9] == "1", DefaultValue = GdbFile.Decode(p[10]),
                    };
                    if (p[11].Length > 0)
                        f.GeometryDef = new GeometryDef { GeometryType = (esriGeometryType)int.Parse(p[11]), SpatialReference = GdbFile.Reference(GdbFile.Unescape(p[12])) };
                    fields.List.Add(f);
                    if (f.Type == esriFieldType.esriFieldTypeGeometry) fc.shapeName = f.Name;
                }
                else if (p[0] == "R")
                {
                    Feature f = new Feature(fc, int.Parse(p[1]));
                    f.Shape = (IGeometry)GdbFile.Decode(p[2]);
                    for (int i = 3; i < p.Length; i++)
                    {
                        int eq = p[i].IndexOf('=');
                        f.set_Value(int.Parse(p[i].Substring(0, eq)), GdbFile.Decode(p[i].Substring(eq + 1)));
                    }
                    fc.rows[f.OID] = f;
                    fc.nextOid = Math.Max(fc.nextOid, f.OID + 1);
                }
                else if (p[0] == "D")
                    fc.rows.Remove(int.Parse(p[1]));
            }
            fc.FieldList = fields;
            fc.oidName = fields.List[0].Name;
            fc.writtenHeader = fc.Header();
        }
    }

    public partial class Feature
    {
        /// <summary>"R oid shape index=value ...", or null when a value cannot be written.</summary>
        internal string Line()
        {
            string shape = GdbFile.Encode(Shape);
            if (shape == null) return null;
            StringBuilder sb = new StringBuilder("R\t" + OID + "\t" + shape);
            foreach (KeyValuePair<int, object> kv in values)
            {
                string v = GdbFile.Encode(kv.Value);
                if (v == null) return null;
                sb.Append("\t" + kv.Key + "=" + v);
            }
            return sb.ToString();
        }
    }

    /// <summary>A value as "code:text": the type code, or P (point), E (envelope), Y (bytes).</summary>
    internal static class GdbFile
    {
        static readonly CultureInfo C = CultureInfo.InvariantCulture;

        public static string Escape(string s)
        {
            return (s ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        public static string Unescape(string s)
        {
            return Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value);
        }

        public static string Text(ISpatialReference sr)
        {
            SpatialReference s = sr as SpatialReference;
            return s == null ? null : s.Text;
        }

        public static ISpatialReference Reference(string text)
        {
            return text.Length == 0 ? null : SpatialReference.FromText(text);
        }

        public static string Encode(object v)
        {
            TypeCode code = Convert.GetTypeCode(v);
            string text;
            Point p = v as Point;
            Envelope e = v as Envelope;
            if (p != null)
                return "P:" + string.Join(" ", p.X.ToString("R", C), p.Y.ToString("R", C), p.Z.ToString("R", C)) + " " + Escape(Text(p.SpatialReference));
            if (e != null)
                return "E:" + string.Join(" ", e.XMin.ToString("R", C), e.YMin.ToString("R", C), e.XMax.ToString("R", C), e.YMax.ToString("R", C)) + " " + Escape(Text(e.SpatialReference));
            if (v is byte[])
                return "Y:" + Convert.ToBase64String((byte[])v);
            if (code == TypeCode.Object)
                return null;
            if (code == TypeCode.DateTime)
                text = ((DateTime)v).ToString("o", C);
            else if (code == TypeCode.Double)
                text = ((double)v).ToString("R", C);
            else if (code == TypeCode.Single)
                text = ((float)v).ToString("R", C);
            else
                text = Convert.ToString(v, C);
            return (int)code + ":" + Escape(text);
        }

        public static object Decode(string s)
        {
            int colon = s.IndexOf(':');
            string tag = s.Substring(0, colon);
            string text = s.Substring(colon + 1);
            if (tag == "P" || tag == "E")
            {
                string[] n = text.Split(new[] { ' ' }, tag == "P" ? 4 : 5);
                ISpatialReference sr = Reference(Unescape(n[n.Length - 1]));
                if (tag == "P")
                    return new Point { X = double.Parse(n[0], C), Y = double.Parse(n[1], C), Z = double.Parse(n[2], C), SpatialReference = sr };
                return new Envelope { XMin = double.Parse(n[0], C), YMin = double.Parse(n[1], C), XMax = double.Parse(n[2], C), YMax = double.Parse(n[3], C), SpatialReference = sr };
            }
            if (tag == "Y")
                return Convert.FromBase64String(text);
            TypeCode code = (TypeCode)int.Parse(tag);
            text = Unescape(text);
            if (code == TypeCode.Empty)
                return null;
            if (code == TypeCode.DBNull)
                return DBNull.Value;
            if (code == TypeCode.DateTime)
                return DateTime.Parse(text, C, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(text, code, C);
        }
    }
}
