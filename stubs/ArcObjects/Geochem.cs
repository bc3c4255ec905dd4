// Stands in for the ArcObjects members the geochemistry extension and its library
// call: ArcMap's document and contents views (ArcMapUI), table windows and classification
// dialogs (CartoUI, GeoDatabaseUI), colour ramps and symbols (Display), and the geodatabase's
// tables, cursors, row buffers, field editing and query definitions, over the in-memory tables of
// Geodatabase.cs (a table is a FeatureClass without geometry; a file geodatabase's tables are also
// kept in its folder, GeodatabaseFiles.cs).
// Where clauses: comparisons "field op value" (=, <>, <, >, <=, >=, LIKE, IS NULL; the field may
// stand in lower() or upper()) joined by AND/OR;
// a query definition joins its tables on the equalities of its where clause. No ArcMap runs here:
// ArcMap's own dialogs show nothing and answer "cancel".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriFeatureType { esriFTSimple = 1, esriFTAnnotation = 11, esriFTDimension = 13 }
    public enum esriDatasetType { esriDTAny = 1, esriDTFeatureDataset = 5, esriDTFeatureClass = 5 + 0x100, esriDTTable = 10 }

    public partial interface ITable
    {
        int FindField(string name);
        IRow CreateRow();
        IRowBuffer CreateRowBuffer();
        ICursor Search(IQueryFilter filter, bool recycling);
        ICursor Update(IQueryFilter filter, bool recycling);
        ICursor Insert(bool useBuffering);
        int RowCount(IQueryFilter filter);
        void AddField(IField field);
        void DeleteField(IField field);
        void DeleteSearchedRows(IQueryFilter filter);
    }

    public partial interface IFeatureClass
    {
        int FindField(string name);
        IFeatureBuffer CreateFeatureBuffer();
        IFeatureCursor Insert(bool useBuffering);
        int FeatureCount(IQueryFilter filter);
        IFeature GetFeature(int oid);
        void AddField(IField field);
        void DeleteField(IField field);
        esriFeatureType FeatureType { get; }
    }

    public interface IObjectClass
    {
        string AliasName { get; }
        int ObjectClassID { get; }
    }

    public interface IClass
    {
        IFields Fields { get; }
        int FindField(string name);
        void AddField(IField field);
        void DeleteField(IField field);
    }

    public interface IGeoDataset
    {
        ISpatialReference SpatialReference { get; }
        IEnvelope Extent { get; }
    }

    public interface IFeatureClassLoad
    {
        bool LoadOnlyMode { get; set; }
    }

    /// <summary>
    /// What the callers' indexed properties (row.Value[i], fields.Field[i]) read and write: C# can
    /// declare no indexed property, so the property hands out this indexer.
    /// </summary>
    public class Indexed<T>
    {
        private readonly Func<int, T> get;
        private readonly Action<int, T> set;
        public Indexed(Func<int, T> get, Action<int, T> set) { this.get = get; this.set = set; }
        public T this[int index] { get { return get(index); } set { set(index, value); } }
    }

    public partial interface IFields
    {
        Indexed<IField> Field { get; }
    }

    public partial class Fields
    {
        public Indexed<IField> Field { get { return new Indexed<IField>(get_Field, set_Field); } }
    }

    public partial interface IRow : IRowBuffer
    {
        Indexed<object> Value { get; }
        ITable Table { get; }
        bool HasOID { get; }
    }

    public interface IRowBuffer
    {
        IFields Fields { get; }
        object get_Value(int index);
        void set_Value(int index, object value);
    }

    public partial interface IFeature : IFeatureBuffer
    {
        IGeometry ShapeCopy { get; }
        IObjectClass Class { get; }
    }

    public interface IFeatureBuffer : IRowBuffer
    {
        IGeometry Shape { get; set; }
    }

    public interface ICursor
    {
        IFields Fields { get; }
        int FindField(string name);
        IRow NextRow();
        object InsertRow(IRowBuffer buffer);
        void UpdateRow(IRow row);
        void DeleteRow();
        void Flush();
    }

    public partial interface IFeatureCursor
    {
        IFields Fields { get; }
        int FindField(string name);
        object InsertFeature(IFeatureBuffer buffer);
        void DeleteFeature();
        void Flush();
    }

    /// <summary>Its callers set the field's properties under their own names as well as the *_2 names.</summary>
    public interface IFieldEdit : IField
    {
        new string Name { get; set; }
        new string AliasName { get; set; }
        new esriFieldType Type { get; set; }
        new int Length { get; set; }
        new int Precision { get; set; }
        new int Scale { get; set; }
        new bool IsNullable { get; set; }
        new bool Required { get; set; }
        new bool Editable { get; set; }
        new object DefaultValue { get; set; }
        new IDomain Domain { get; set; }
        new bool DomainFixed { get; set; }
        string Name_2 { set; }
        string AliasName_2 { set; }
        esriFieldType Type_2 { set; }
        int Length_2 { set; }
        int Precision_2 { set; }
        int Scale_2 { set; }
        bool IsNullable_2 { set; }
        bool Required_2 { set; }
        bool Editable_2 { set; }
        object DefaultValue_2 { set; }
        IGeometryDef GeometryDef_2 { set; }
    }

    public partial interface IField
    {
        string AliasName { get; }
        int Length { get; }
        int Precision { get; }
        int Scale { get; }
        bool IsNullable { get; }
        bool Required { get; }
        bool Editable { get; }
        object DefaultValue { get; }
        IDomain Domain { get; }
        bool DomainFixed { get; }
    }

    public interface IDomain
    {
        string Name { get; set; }
    }

    public interface IFieldsEdit : IFields
    {
        void AddField(IField field);
        void DeleteField(IField field);
        int FieldCount_2 { set; }
        void set_Field(int index, IField field);
    }

    public partial interface IGeometryDefEdit
    {
        esriGeometryType GeometryType_2 { set; }
        int AvgNumPoints_2 { set; }
        bool HasM_2 { set; }
        bool HasZ_2 { set; }
    }

    public interface IQueryDef
    {
        string Tables { get; set; }
        string SubFields { get; set; }
        string WhereClause { get; set; }
        ICursor Evaluate();
    }

    public partial interface IQueryFilter
    {
        string SubFields { get; set; }
    }

    public interface IQueryFilterDefinition
    {
        string PostfixClause { get; set; }
    }

    public interface IWorkspace2
    {
        bool get_NameExists(esriDatasetType type, string name);
    }

    public interface IEnumDataset
    {
        IDataset Next();
        void Reset();
    }

    public interface IEnumDatasetName
    {
        IDatasetName Next();
        void Reset();
    }

    public partial interface IWorkspace
    {
        IEnumDataset get_Datasets(esriDatasetType type);
        IEnumDatasetName get_DatasetNames(esriDatasetType type);
        void ExecuteSQL(string sql);
        bool Exists();
    }

    public partial interface IFeatureWorkspace
    {
        ITable OpenTable(string name);
        ITable CreateTable(string name, IFields fields, UID clsid, UID extclsid, string configKeyword);
        IFeatureClass CreateFeatureClass(string name, IFields fields, UID clsid, UID extclsid, esriFeatureType featureType, string shapeFieldName, string configKeyword);
        IQueryDef CreateQueryDef();
    }

    public interface ITableSortCallBack
    {
        int Compare(object value1, object value2, int fieldIndex, int fieldSortIndex);
    }

    public interface ITableSort
    {
        string Fields { get; set; }
        ITable Table { get; set; }
        IQueryFilter QueryFilter { get; set; }
        ITableSortCallBack Compare { get; set; }
        void set_Ascending(string field, bool value);
        void set_CaseSensitive(string field, bool value);
        void Sort(ITrackCancel trackCancel);
        ICursor Rows { get; }
    }

    /// <summary>Sorts the rows a filter selects on the given fields (comma-separated).</summary>
    public class TableSort : ITableSort
    {
        private readonly Dictionary<string, bool> ascending = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private List<IRow> sorted;

        public string Fields { get; set; }
        public ITable Table { get; set; }
        public IQueryFilter QueryFilter { get; set; } = new QueryFilter();
        public ITableSortCallBack Compare { get; set; }
        public void set_Ascending(string field, bool value) { ascending[field] = value; }
        /// <summary>
        /// The per-field case setting is ignored: text always compares case-insensitively through
        /// GdbValues.Compare, whereas ArcObjects' TableSort honours CaseSensitive for each field.
        /// </summary>
        public void set_CaseSensitive(string field, bool value) { }

        public void Sort(ITrackCancel trackCancel)
        {
            List<IRow> rows = new List<IRow>();
            ICursor c = Table.Search(QueryFilter, false);
            IRow r;
            while ((r = c.NextRow()) != null)
                rows.Add(r);
            string[] names = (Fields ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
            Comparison<IRow> cmp = (a, b) =>
            {
                for (int k = 0; k < names.Length; k++)
                {
                    int i = Table.FindField(names[k]);
                    if (i < 0) continue;
                    object va = a.get_Value(i), vb = b.get_Value(i);
                    int c2 = Compare != null ? Compare.Compare(va, vb, i, k) : GdbValues.Compare(va, vb);
                    bool asc;
                    if (!ascending.TryGetValue(names[k], out asc)) asc = true;
                    if (c2 != 0) return asc ? c2 : -c2;
                }
                return a.OID.CompareTo(b.OID);
            };
            rows.Sort(cmp);
            sorted = rows;
        }

        public ICursor Rows { get { return new GdbCursor(null, sorted ?? new List<IRow>()); } }
    }

    public class TableSortClass : TableSort
    {
    }

    /// <summary>Value comparison and where-clause evaluation over rows.</summary>
    public static class GdbValues
    {
        public static int Compare(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            double da, db;
            if (TryNumber(a, out da) && TryNumber(b, out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        private static bool TryNumber(object o, out double d)
        {
            if (o is string)
                return double.TryParse((string)o, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            if (o is IConvertible && !(o is DateTime) && !(o is bool))
            {
                d = Convert.ToDouble(o, CultureInfo.InvariantCulture);
                return true;
            }
            d = 0;
            return false;
        }

        /// <summary>Whether the row passes the where clause; value(name) reads a field (null: no such field).</summary>
        public static bool Matches(string where, Func<string, object> value)
        {
            if (string.IsNullOrWhiteSpace(where))
                return true;
            foreach (string orPart in SplitOutsideQuotes(where, "or"))
            {
                bool all = true;
                foreach (string andPart in SplitOutsideQuotes(orPart, "and"))
                {
                    if (!Term(andPart.Trim(), value)) { all = false; break; }
                }
                if (all) return true;
            }
            return false;
        }

        private static IEnumerable<string> SplitOutsideQuotes(string s, string word)
        {
            List<string> parts = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\'') quoted = !quoted;
                if (quoted) continue;
                if (i + word.Length + 2 <= s.Length && char.IsWhiteSpace(s[i]) && string.Compare(s, i + 1, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0 && char.IsWhiteSpace(s[i + word.Length + 1]))
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + word.Length + 2;
                    i = start - 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        private static bool Term(string term, Func<string, object> value)
        {
            while (term.StartsWith("(") && term.EndsWith(")"))
                term = term.Substring(1, term.Length - 2).Trim();
            Match m = Regex.Match(term, @"^([\w\.\[\]""]+)\s+is\s+(not\s+)?null$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                object v = value(Name(m.Groups[1].Value));
                bool isNull = v == null || v is DBNull;
                return m.Groups[2].Success ? !isNull : isNull;
            }
            m = Regex.Match(term, @"^((?:lower|upper)\s*\(\s*[\w\.\[\]""]+\s*\)|[\w\.\[\]""]+)\s*(<>|<=|>=|=|<|>|\s+like\s+)\s*(.+)$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return true;
            object left = Operand(m.Groups[1].Value, value);
            string op = m.Groups[2].Value.Trim().ToLowerInvariant();
            string raw = m.Groups[3].Value.Trim();
            object right;
            if (raw.StartsWith("'") && raw.EndsWith("'") && raw.Length >= 2)
                right = raw.Substring(1, raw.Length - 2).Replace("''", "'");
            else
            {
                double d;
                right = double.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : value(Name(raw));
            }
            if (op == "like")
            {
                string pattern = "^" + Regex.Escape(Convert.ToString(right, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$";
                return left != null && Regex.IsMatch(Convert.ToString(left, CultureInfo.InvariantCulture), pattern, RegexOptions.IgnoreCase);
            }
            if (left == null || left is DBNull)
                return false;
            int c = Compare(left, right);
            switch (op)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case "<": return c < 0;
                case ">": return c > 0;
                case "<=": return c <= 0;
                default: return c >= 0;
            }
        }

        /// <summary>A field's value, or lower(field) / upper(field) of it.</summary>
        private static object Operand(string text, Func<string, object> value)
        {
            Match f = Regex.Match(text.Trim(), @"^(lower|upper)\s*\(\s*(.+?)\s*\)$", RegexOptions.IgnoreCase);
            if (!f.Success)
                return value(Name(text));
            object v = value(Name(f.Groups[2].Value));
            if (v == null || v is DBNull)
                return v;
            string str = Convert.ToString(v, CultureInfo.InvariantCulture);
            return string.Equals(f.Groups[1].Value, "lower", StringComparison.OrdinalIgnoreCase) ? str.ToLowerInvariant() : str.ToUpperInvariant();
        }

        private static string Name(string n)
        {
            return n.Trim().Trim('[', ']', '"');
        }
    }

    /// <summary>A cursor over rows: searching, updating and inserting into one table.</summary>
    public class GdbCursor : ICursor, IFeatureCursor
    {
        private readonly FeatureClass table;
        private readonly Queue<IRow> rows;
        private IRow current;
        private readonly IFields fields;

        public GdbCursor(FeatureClass table, IEnumerable<IRow> rows, IFields fields = null)
        {
            this.table = table;
            this.rows = new Queue<IRow>(rows);
            this.fields = fields ?? (table != null ? table.Fields : (this.rows.Count > 0 ? this.rows.Peek().Fields : new Fields()));
        }

        public IFields Fields { get { return fields; } }
        public int FindField(string name) { return fields.FindField(name); }
        public IRow NextRow() { current = rows.Count > 0 ? rows.Dequeue() : null; return current; }
        public IFeature NextFeature() { return NextRow() as IFeature; }

        public object InsertRow(IRowBuffer buffer)
        {
            IRow row = table.CreateRow();
            for (int i = 0; i < table.Fields.FieldCount; i++)
            {
                if (table.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID) continue;
                row.set_Value(i, buffer.get_Value(i));
            }
            IFeatureBuffer fb = buffer as IFeatureBuffer;
            if (fb != null && row is IFeature)
                ((IFeature)row).Shape = fb.Shape;
            row.Store();
            return row.OID;
        }

        public object InsertFeature(IFeatureBuffer buffer) { return InsertRow(buffer); }
        public void UpdateRow(IRow row) { row.Store(); }
        public void UpdateFeature(IFeature feature) { feature.Store(); }
        public void DeleteRow() { if (current != null) current.Delete(); }
        public void DeleteFeature() { DeleteRow(); }
        /// <summary>
        /// Every InsertRow stores its row at once, so Flush has nothing left to write; the
        /// useBuffering argument of Insert is ignored.
        /// </summary>
        public void Flush() { }
    }

    /// <summary>A row of a query definition: the joined values, read-only.</summary>
    public class GdbJoinedRow : IRow
    {
        private readonly object[] values;
        public GdbJoinedRow(Fields fields, object[] values, int oid) { FieldList = fields; this.values = values; OID = oid; }
        public Fields FieldList { get; private set; }
        public IFields Fields { get { return FieldList; } }
        public Indexed<object> Value { get { return new Indexed<object>(get_Value, set_Value); } }
        public int OID { get; private set; }
        /// <summary>
        /// A query definition's rows here report no OID, and Store and Delete do nothing.
        /// ArcObjects query cursors are also read-only.
        /// </summary>
        public bool HasOID { get { return false; } }
        public ITable Table { get { return null; } }
        public object get_Value(int index) { return values[index]; }
        public void set_Value(int index, object value) { values[index] = value; }
        public void Store() { }
        public void Delete() { }
    }

    /// <summary>
    /// A query definition: the tables named (comma-separated), the joined fields named in SubFields
    /// ("t.field" or "t.*"), joined on the where clause's equalities.
    /// </summary>
    public class GdbQueryDef : IQueryDef
    {
        private readonly Workspace workspace;
        public GdbQueryDef(Workspace workspace) { this.workspace = workspace; }
        public string Tables { get; set; }
        public string SubFields { get; set; }
        public string WhereClause { get; set; }

        public ICursor Evaluate()
        {
            string[] names = Tables.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            FeatureClass[] tables = names.Select(n => (FeatureClass)((IFeatureWorkspace)workspace).OpenTable(n)).ToArray();
            // the output fields
            List<KeyValuePair<int, int>> picks = new List<KeyValuePair<int, int>>();
            Fields outFields = new Fields();
            foreach (string sub in (string.IsNullOrWhiteSpace(SubFields) ? "*" : SubFields).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                int dot = sub.LastIndexOf('.');
                string tname = dot > 0 ? sub.Substring(0, dot) : null;
                string fname = dot > 0 ? sub.Substring(dot + 1) : sub;
                for (int t = 0; t < tables.Length; t++)
                {
                    if (tname != null && !string.Equals(names[t], tname, StringComparison.OrdinalIgnoreCase)) continue;
                    for (int f = 0; f < tables[t].Fields.FieldCount; f++)
                    {
                        IField field = tables[t].Fields.get_Field(f);
                        if (fname != "*" && !string.Equals(field.Name, fname, StringComparison.OrdinalIgnoreCase)) continue;
                        picks.Add(new KeyValuePair<int, int>(t, f));
                        outFields.List.Add(new Field { Name = tables.Length > 1 ? names[t] + "." + field.Name : field.Name, Type = field.Type });
                    }
                }
            }
            // the join, table by table
            List<IRow[]> combos = new List<IRow[]> { new IRow[0] };
            for (int t = 0; t < tables.Length; t++)
            {
                List<IRow> rows = new List<IRow>();
                ICursor c = ((ITable)tables[t]).Search(null, false);
                IRow r;
                while ((r = c.NextRow()) != null) rows.Add(r);
                List<IRow[]> next = new List<IRow[]>();
                foreach (IRow[] combo in combos)
                    foreach (IRow row in rows)
                    {
                        IRow[] n = combo.Concat(new[] { row }).ToArray();
                        if (t < tables.Length - 1 || GdbValues.Matches(WhereClause, Reader(names, n)))
                            next.Add(n);
                    }
                combos = next;
            }
            List<IRow> result = new List<IRow>();
            int oid = 1;
            foreach (IRow[] combo in combos)
                result.Add(new GdbJoinedRow(outFields, picks.Select(p => combo[p.Key].get_Value(p.Value)).ToArray(), oid++));
            return new GdbCursor(null, result, outFields);
        }

        private static Func<string, object> Reader(string[] names, IRow[] rows)
        {
            return name =>
            {
                int dot = name.LastIndexOf('.');
                string tname = dot > 0 ? name.Substring(0, dot) : null;
                string fname = dot > 0 ? name.Substring(dot + 1) : name;
                for (int t = 0; t < rows.Length; t++)
                {
                    if (tname != null && !string.Equals(names[t], tname, StringComparison.OrdinalIgnoreCase)) continue;
                    int i = rows[t].Fields.FindField(fname);
                    if (i >= 0) return rows[t].get_Value(i);
                }
                return null;
            };
        }
    }

    public partial class Workspace : IWorkspace2
    {
        /// <summary>
        /// A workspace here exists when its folder exists on disk.
        /// </summary>
        public bool Exists() { return System.IO.Directory.Exists(PathName); }

        public ITable OpenTable(string name)
        {
            return (ITable)OpenFeatureClass(name);
        }

        public ITable CreateTable(string name, IFields fields, UID clsid, UID extclsid, string configKeyword)
        {
            return FeatureClass.CreateWithFields(this, name, fields, esriGeometryType.esriGeometryNull);
        }

        public IFeatureClass CreateFeatureClass(string name, IFields fields, UID clsid, UID extclsid, esriFeatureType featureType, string shapeFieldName, string configKeyword)
        {
            esriGeometryType shape = esriGeometryType.esriGeometryPoint;
            int s = fields.FindField(shapeFieldName);
            if (s >= 0 && fields.get_Field(s).GeometryDef != null)
                shape = fields.get_Field(s).GeometryDef.GeometryType;
            return FeatureClass.CreateWithFields(this, name, fields, shape);
        }

        public IQueryDef CreateQueryDef() { return new GdbQueryDef(this); }

        /// <summary>
        /// The dataset type is ignored, so a table and a feature class of that name both count.
        /// ArcObjects' NameExists only matches names of the given type.
        /// </summary>
        public bool get_NameExists(esriDatasetType type, string name)
        {
            lock (featureClasses) return featureClasses.ContainsKey(name);
        }

        /// <summary>"delete from t [where ...]" and "drop table t".</summary>
        public void ExecuteSQL(string sql)
        {
            Match m = Regex.Match(sql.Trim(), @"^delete\s+from\s+(\w+)(\s+where\s+(.+))?$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                OpenTable(m.Groups[1].Value).DeleteSearchedRows(new QueryFilter { WhereClause = m.Groups[3].Value });
                return;
            }
            m = Regex.Match(sql.Trim(), @"^drop\s+table\s+(\w+)$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                lock (featureClasses) featureClasses.Remove(m.Groups[1].Value);
                DeleteTableFile(m.Groups[1].Value);
                return;
            }
            throw new COMException("SQL not supported here: " + sql);
        }

        /// <summary>Removes a table or feature class of this workspace.</summary>
        public void Drop(string name)
        {
            lock (featureClasses) featureClasses.Remove(name);
            DeleteTableFile(name);
        }

        /// <summary>
        /// The type argument is ignored, and every table and feature class is listed. ArcObjects
        /// only enumerates datasets of the requested type.
        /// </summary>
        public IEnumDataset get_Datasets(esriDatasetType type)
        {
            List<IDataset> list;
            lock (featureClasses) list = featureClasses.Values.Cast<IDataset>().ToList();
            return new DatasetEnum(list);
        }

        /// <summary>
        /// As with get_Datasets, the type is ignored and every name is listed.
        /// </summary>
        public IEnumDatasetName get_DatasetNames(esriDatasetType type)
        {
            List<IDatasetName> list;
            lock (featureClasses) list = featureClasses.Values.Select(f => (IDatasetName)f.FullName).ToList();
            return new DatasetNameEnum(list);
        }

        private class DatasetEnum : IEnumDataset
        {
            private readonly List<IDataset> list; private int pos;
            public DatasetEnum(List<IDataset> list) { this.list = list; }
            public IDataset Next() { return pos < list.Count ? list[pos++] : null; }
            public void Reset() { pos = 0; }
        }

        private class DatasetNameEnum : IEnumDatasetName
        {
            private readonly List<IDatasetName> list; private int pos;
            public DatasetNameEnum(List<IDatasetName> list) { this.list = list; }
            public IDatasetName Next() { return pos < list.Count ? list[pos++] : null; }
            public void Reset() { pos = 0; }
        }
    }

    public partial class FeatureClass : IObjectClass, IClass, IGeoDataset, IFeatureClassLoad
    {
        /// <summary>A table or feature class with the given fields, its OID field first.</summary>
        internal static FeatureClass CreateWithFields(Workspace workspace, string name, IFields fields, esriGeometryType shape)
        {
            FeatureClass fc = new FeatureClass(workspace, name, shape);
            Fields list = new Fields();
            IField oid = null;
            for (int i = 0; i < fields.FieldCount; i++)
                if (fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID) { oid = fields.get_Field(i); break; }
            list.List.Add(oid ?? new Field { Name = "OBJECTID", Type = esriFieldType.esriFieldTypeOID });
            for (int i = 0; i < fields.FieldCount; i++)
                if (fields.get_Field(i) != oid) list.List.Add(fields.get_Field(i));
            fc.FieldList = list;
            fc.oidName = list.List[0].Name;
            for (int i = 0; i < list.List.Count; i++)
                if (list.List[i].Type == esriFieldType.esriFieldTypeGeometry) fc.shapeName = list.List[i].Name;
            fc.WriteFile();
            return fc;
        }

        internal string oidName;
        internal string shapeName;
        /// <summary>
        /// The ID comes from a hash of the name rather than from the geodatabase's registration as
        /// in ArcObjects. Callers should not store it.
        /// </summary>
        public int ObjectClassID { get { return Math.Abs(Name.GetHashCode() % 10000); } }
        /// <summary>
        /// Every class reports simple features here, even where ArcObjects would report annotation
        /// or dimension classes.
        /// </summary>
        public esriFeatureType FeatureType { get { return esriFeatureType.esriFTSimple; } }
        /// <summary>
        /// The flag is only kept and changes nothing about inserts here, unlike ArcObjects'
        /// load-only mode.
        /// </summary>
        public bool LoadOnlyMode { get; set; }
        public ISpatialReference SpatialReference
        {
            get
            {
                int s = Fields.FindField(shapeName ?? ShapeFieldName);
                return s >= 0 && Fields.get_Field(s).GeometryDef != null ? Fields.get_Field(s).GeometryDef.SpatialReference : null;
            }
        }
        /// <summary>
        /// The extent is always a new empty envelope, not the bounds of the data as in ArcObjects.
        /// </summary>
        public IEnvelope Extent { get { return new Envelope(); } }

        public int FindField(string name)
        {
            int i = Fields.FindField(name);
            if (i < 0 && name != null && name.Contains("."))
                i = Fields.FindField(name.Substring(name.LastIndexOf('.') + 1));
            return i;
        }

        internal bool Matches(IRow row, IQueryFilter filter)
        {
            return filter == null || GdbValues.Matches(filter.WhereClause, n =>
            {
                int i = FindField(n);
                return i >= 0 ? row.get_Value(i) : null;
            });
        }

        internal List<IRow> Rows(IQueryFilter filter)
        {
            List<Feature> all;
            lock (rows) all = new List<Feature>(rows.Values);
            return all.Where(r => Matches(r, filter)).Cast<IRow>().ToList();
        }

        public IRow CreateRow() { return CreateFeature(); }
        public IRowBuffer CreateRowBuffer() { return new Feature(this, -1); }
        public IFeatureBuffer CreateFeatureBuffer() { return new Feature(this, -1); }
        /// <summary>
        /// The recycling flag is ignored. Each row the cursor returns is its own object, whereas an
        /// ArcObjects recycling cursor reuses one row object.
        /// </summary>
        ICursor ITable.Search(IQueryFilter filter, bool recycling) { return new GdbCursor(this, Rows(filter)); }
        /// <summary>
        /// The update cursor runs over the same row objects as a search: UpdateRow only calls Store
        /// on the row it is given.
        /// </summary>
        ICursor ITable.Update(IQueryFilter filter, bool recycling) { return new GdbCursor(this, Rows(filter)); }
        public ICursor Insert(bool useBuffering) { return new GdbCursor(this, new IRow[0]); }
        /// <summary>
        /// The featureType argument of CreateFeatureClass is ignored. Feature classes without a
        /// geometry definition on the named shape field become point classes.
        /// </summary>
        IFeatureCursor IFeatureClass.Insert(bool useBuffering) { return new GdbCursor(this, new IRow[0]); }
        public int RowCount(IQueryFilter filter) { return Rows(filter).Count; }
        public int FeatureCount(IQueryFilter filter) { return Rows(filter).Count; }
        public IFeature GetFeature(int oid) { return (IFeature)GetRow(oid); }
        public void AddField(IField field) { FieldList.List.Add(field); WriteFile(); }

        public void DeleteField(IField field)
        {
            int i = FieldList.List.IndexOf(field);
            if (i < 0) i = FieldList.FindField(field.Name);
            if (i < 0) return;
            FieldList.List.RemoveAt(i);
            lock (rows)
                foreach (Feature f in rows.Values) f.RemoveColumn(i);
            WriteFile();
        }

        public void DeleteSearchedRows(IQueryFilter filter)
        {
            foreach (IRow r in Rows(filter)) r.Delete();
        }
    }

    public partial class Feature : IFeatureBuffer
    {
        public Indexed<object> Value { get { return new Indexed<object>(get_Value, set_Value); } }
        public ITable Table { get { return owner; } }
        public bool HasOID { get { return true; } }
        public IGeometry Shape { get; set; }
        public IGeometry ShapeCopy { get { return Shape; } }
        public IObjectClass Class { get { return owner; } }

        internal void RemoveColumn(int index)
        {
            Dictionary<int, object> moved = new Dictionary<int, object>();
            foreach (KeyValuePair<int, object> kv in values)
                if (kv.Key != index) moved[kv.Key > index ? kv.Key - 1 : kv.Key] = kv.Value;
            values.Clear();
            foreach (KeyValuePair<int, object> kv in moved) values[kv.Key] = kv.Value;
        }
    }

    public partial class Field : IFieldEdit
    {
        public string AliasName { get; set; }
        public int Length { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public bool IsNullable { get; set; } = true;
        public bool Required { get; set; }
        public bool Editable { get; set; } = true;
        public object DefaultValue { get; set; }
        public IDomain Domain { get; set; }
        public bool DomainFixed { get; set; }
        public string Name_2 { set { Name = value; } }
        public string AliasName_2 { set { AliasName = value; } }
        public esriFieldType Type_2 { set { Type = value; } }
        public int Length_2 { set { Length = value; } }
        public int Precision_2 { set { Precision = value; } }
        public int Scale_2 { set { Scale = value; } }
        public bool IsNullable_2 { set { IsNullable = value; } }
        public bool Required_2 { set { Required = value; } }
        public bool Editable_2 { set { Editable = value; } }
        public object DefaultValue_2 { set { DefaultValue = value; } }
        public IGeometryDef GeometryDef_2 { set { GeometryDef = value; } }
    }

    public partial class SelectionSet
    {
        public void Add(int oid) { if (!ids.Contains(oid)) ids.Add(oid); }
    }

    /// <summary>ArcObjects' bridge helpers: adds OIDs to a selection set.</summary>
    public class GeoDatabaseHelperClass
    {
        public void AddList(ISelectionSet selectionSet, ref int[] oidList)
        {
            SelectionSet set = (SelectionSet)selectionSet;
            foreach (int oid in oidList) set.Add(oid);
        }
    }

    public partial class FeatureCursor
    {
        public IFields Fields { get { return new Fields(); } }
        public int FindField(string name) { return -1; }
        public object InsertFeature(IFeatureBuffer buffer) { throw new COMException("This cursor does not insert."); }
        public void DeleteFeature() { }
        public void Flush() { }
    }

    public class FieldClass : Field
    {
    }

    public partial class Fields : IFieldsEdit
    {
        public void AddField(IField field) { List.Add(field); }
        public void DeleteField(IField field) { List.Remove(field); }
        public int FieldCount_2 { set { while (List.Count < value) List.Add(null); while (List.Count > value) List.RemoveAt(List.Count - 1); } }
        public void set_Field(int index, IField field) { List[index] = field; }
    }

    public class FieldsClass : Fields
    {
    }

    public partial class GeometryDef
    {
        public esriGeometryType GeometryType_2 { set { GeometryType = value; } }
        /// <summary>
        /// Average point count, M and Z settings are dropped here; ArcObjects keeps them in the
        /// geometry definition.
        /// </summary>
        public int AvgNumPoints_2 { set { } }
        public bool HasM_2 { set { } }
        public bool HasZ_2 { set { } }
    }

    public class GeometryDefClass : GeometryDef
    {
    }

    public partial class QueryFilter : IQueryFilterDefinition
    {
        public string SubFields { get; set; } = "*";
        /// <summary>
        /// The postfix clause is kept but never applied by the searches here, and SubFields is not
        /// applied either. ArcObjects applies clauses such as ORDER BY and returns only the named
        /// subfields.
        /// </summary>
        public string PostfixClause { get; set; }
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    public interface IClassify
    {
        object ClassBreaks { get; }
        UID ClassID { get; }
        string MethodName { get; }
        int NumClasses { get; set; }
        void SetHistogramData(object values, object frequencies);
        void Classify(ref int numClasses);
    }

    /// <summary>Class breaks over the histogram's values (lower bound first, then each class's upper bound).</summary>
    public abstract class ClassifyBase : IClassify
    {
        protected double[] values = new double[0];
        protected int[] counts = new int[0];
        private double[] breaks;

        public object ClassBreaks { get { if (breaks == null) { int n = NumClasses; Classify(ref n); } return breaks; } }
        public UID ClassID { get { return new UIDClass { Value = GetType().Name }; } }
        public abstract string MethodName { get; }
        public int NumClasses { get; set; } = 5;

        /// <summary>The values and their counts (arrays), or the data's maximum and minimum.</summary>
        public void SetHistogramData(object values, object frequencies)
        {
            if (values is double[])
            {
                this.values = (double[])values;
                // Where no frequency array is given, each value counts once.
                this.counts = frequencies as int[] ?? this.values.Select(v => 1).ToArray();
            }
            else
            {
                double a = Convert.ToDouble(values, CultureInfo.InvariantCulture), b = Convert.ToDouble(frequencies, CultureInfo.InvariantCulture);
                this.values = new[] { Math.Min(a, b), Math.Max(a, b) };
                this.counts = new[] { 1, 1 };
            }
            breaks = null;
        }

        public void Classify(ref int numClasses)
        {
            NumClasses = numClasses;
            breaks = Breaks(numClasses);
        }

        protected double Min { get { return values.Length > 0 ? values.Min() : 0; } }
        protected double Max { get { return values.Length > 0 ? values.Max() : 0; } }

        protected virtual double[] Breaks(int n)
        {
            double[] b = new double[n + 1];
            for (int i = 0; i <= n; i++)
                b[i] = Min + (Max - Min) * i / n;
            return b;
        }
    }

    public class EqualIntervalClass : ClassifyBase { public override string MethodName { get { return "Equal Interval"; } } }
    /// <summary>
    /// Breaks for defined interval are the equal-interval breaks of ClassifyBase. ArcObjects'
    /// defined interval steps by a set interval width instead of dividing into a fixed number of
    /// classes.
    /// </summary>
    public class DefinedIntervalClass : ClassifyBase { public override string MethodName { get { return "Defined Interval"; } } }
    /// <summary>
    /// Natural breaks are computed here as quantiles, not by Jenks' optimisation as in ArcObjects.
    /// </summary>
    public class NaturalBreaksClass : QuantileClass { public override string MethodName { get { return "Natural Breaks(Genks)"; } } }

    public class GeometricalIntervalClass : ClassifyBase
    {
        public override string MethodName { get { return "Geometrical Interval"; } }

        protected override double[] Breaks(int n)
        {
            // With a minimum of zero or less, the ratio cannot be taken, so the equal-interval
            // breaks are used.
            if (Min <= 0) return base.Breaks(n);
            double[] b = new double[n + 1];
            for (int i = 0; i <= n; i++)
                b[i] = Min * Math.Pow(Max / Min, (double)i / n);
            return b;
        }
    }

    /// <summary>Breaks with about as many counts in each class.</summary>
    public class QuantileClass : ClassifyBase
    {
        public override string MethodName { get { return "Quantile"; } }

        protected override double[] Breaks(int n)
        {
            double[] b = new double[n + 1];
            long total = counts.Sum(c => (long)c);
            b[0] = Min;
            long run = 0;
            int k = 1;
            // For example, four values with counts 1, 1, 1, 1 and n = 2 give total 4. After the
            // second value run is 2, which reaches 4·1/2, so b[1] is that value; the loop stops at
            // k = n and b[2] becomes the maximum.
            for (int i = 0; i < values.Length && k < n; i++)
            {
                run += counts[i];
                while (k < n && run >= total * k / n)
                    b[k++] = values[i];
            }
            for (; k <= n; k++) b[k] = Max;
            return b;
        }
    }

    /// <summary>Breaks one standard deviation apart around the mean, clipped to the data.</summary>
    public class StandardDeviationClass : ClassifyBase
    {
        public override string MethodName { get { return "Standard Deviation"; } }

        protected override double[] Breaks(int n)
        {
            long total = counts.Sum(c => (long)c);
            if (total == 0) return base.Breaks(n);
            double mean = values.Select((v, i) => v * counts[i]).Sum() / total;
            double sd = Math.Sqrt(values.Select((v, i) => (v - mean) * (v - mean) * counts[i]).Sum() / total);
            double[] b = new double[n + 1];
            for (int i = 0; i <= n; i++)
                b[i] = Math.Max(Min, Math.Min(Max, mean + (i - n / 2.0) * sd));
            b[0] = Min;
            b[n] = Max;
            return b;
        }
    }

    public interface ZipArchive
    {
        void OpenArchive(string archiveName);
        void ExtractFile(string fileName, string destinationFolder);
        void CloseArchive();
    }

    /// <summary>A zip file read through System.IO.Compression.</summary>
    public class ZipArchiveClass : ZipArchive
    {
        private System.IO.Compression.ZipArchive archive;

        public void OpenArchive(string archiveName)
        {
            archive = new System.IO.Compression.ZipArchive(System.IO.File.OpenRead(archiveName), System.IO.Compression.ZipArchiveMode.Read);
        }

        public void ExtractFile(string fileName, string destinationFolder)
        {
            System.IO.Compression.ZipArchiveEntry entry = archive.GetEntry(fileName);
            if (entry == null)
                throw new COMException("No such file in the archive: " + fileName);
            using (System.IO.Stream from = entry.Open())
            using (System.IO.FileStream to = System.IO.File.Create(System.IO.Path.Combine(destinationFolder, fileName)))
                from.CopyTo(to);
        }

        public void CloseArchive()
        {
            if (archive != null) archive.Dispose();
            archive = null;
        }
    }

    public interface IMemoryBlobStream
    {
        void LoadFromFile(string fileName);
        void SaveToFile(string fileName);
        int Size { get; }
    }

    /// <summary>A blob held in memory, loaded from and saved to files.</summary>
    public class MemoryBlobStream : IMemoryBlobStream
    {
        private byte[] data = new byte[0];
        public void LoadFromFile(string fileName) { data = System.IO.File.ReadAllBytes(fileName); }
        public void SaveToFile(string fileName) { System.IO.File.WriteAllBytes(fileName, data); }
        public int Size { get { return data.Length; } }
    }

    public class MemoryBlobStreamClass : MemoryBlobStream
    {
    }
}

namespace ESRI.ArcGIS.Geometry
{
    public interface IControlPrecision2
    {
        bool IsHighPrecision { get; set; }
    }

    public interface ISpatialReferenceResolution
    {
        void ConstructFromHorizon();
        void SetDefaultXYResolution();
    }

    public interface ISpatialReferenceTolerance
    {
        void SetDefaultXYTolerance();
    }

    public interface INamed
    {
        string Name { get; }
    }

    public interface IDatum : INamed { }
    public interface IProjection : INamed { }

    public interface IParameter
    {
        string Name { get; }
        double Value { get; set; }
    }

    public partial interface IGeographicCoordinateSystem
    {
        IDatum Datum { get; }
    }

    public interface IProjectedCoordinateSystem4GEN : IProjectedCoordinateSystem
    {
        IProjection Projection { get; }
        IGeographicCoordinateSystem GeographicCoordinateSystem { get; }
        void GetParameters(ref IParameter[] parameters);
    }

    public partial interface IEnvelope
    {
        IEnvelope Envelope { get; }
        IPoint LowerLeft { get; }
        IPoint UpperRight { get; }
    }

    public partial class Envelope
    {
        IEnvelope IEnvelope.Envelope { get { return this; } }
        public IPoint LowerLeft { get { return new Point { X = XMin, Y = YMin }; } }
        public IPoint UpperRight { get { return new Point { X = XMax, Y = YMax }; } }
    }

    public partial interface IPoint
    {
        double Z { get; set; }
    }

    public partial class Point
    {
        public double Z { get; set; }
    }

    public partial interface ISpatialReferenceFactory
    {
        ISpatialReference CreateESRISpatialReferenceFromPRJFile(string prjFile);
        void ExportESRISpatialReferenceToPRJFile(string prjFile, ISpatialReference spatialReference);
    }

    /// <summary>A .prj file holds the projection text.</summary>
    public partial class SpatialReferenceEnvironment
    {
        public ISpatialReference CreateESRISpatialReferenceFromPRJFile(string prjFile)
        {
            ISpatialReference sr; int n;
            CreateESRISpatialReference(System.IO.File.ReadAllText(prjFile), out sr, out n);
            return sr;
        }

        public void ExportESRISpatialReferenceToPRJFile(string prjFile, ISpatialReference spatialReference)
        {
            string text; int n;
            ((IESRISpatialReferenceGEN)spatialReference).ExportToESRISpatialReference(out text, out n);
            System.IO.File.WriteAllText(prjFile, text);
        }
    }

    public partial interface ILinearUnit
    {
        string Name { get; }
    }

    public partial class LinearUnit
    {
        public string Name { get; set; } = "Meter";
    }

    public partial class SpatialReference : IControlPrecision2, ISpatialReferenceResolution, ISpatialReferenceTolerance
    {
        private class NamedPart : IDatum, IProjection
        {
            public string Name { get; set; }
            public double ConversionFactor { get { return 1.0; } }
        }

        /// <summary>The name in the first "KEY[" of the projection text, "Unknown" without one.</summary>
        internal string Part(string key)
        {
            Match m = Regex.Match(Text, key + "\\[\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : "Unknown";
        }

        public bool IsHighPrecision { get; set; } = true;
        /// <summary>
        /// These three calls do nothing here. In ArcObjects they set the spatial reference's
        /// domain, resolution and tolerance.
        /// </summary>
        public void ConstructFromHorizon() { }
        public void SetDefaultXYResolution() { }
        public void SetDefaultXYTolerance() { }
        public IDatum Datum { get { return new NamedPart { Name = Part("DATUM") }; } }
        public IProjection Projection { get { return new NamedPart { Name = Part("PROJECTION") }; } }

        public IGeographicCoordinateSystem GeographicCoordinateSystem
        {
            get
            {
                Match m = Regex.Match(Text, "GEOGCS\\[.*?\\]\\]\\]");
                return new GeographicCoordinateSystem(m.Success ? m.Value : "GEOGCS[\"Unknown\"]");
            }
        }

        /// <summary>
        /// The array is left as it is, whereas ArcObjects fills in the projection's parameter
        /// values.
        /// </summary>
        public void GetParameters(ref IParameter[] parameters)
        {
        }
    }

    public partial class GeographicCoordinateSystem
    {
    }

    public partial class ProjectedCoordinateSystem : IProjectedCoordinateSystem4GEN
    {
    }

    public class UnknownCoordinateSystemClass : UnknownCoordinateSystem
    {
        public UnknownCoordinateSystemClass() : base("") { }
    }
}

namespace ESRI.ArcGIS.Display
{
    public interface IColor
    {
        int RGB { get; set; }
    }

    public interface IRgbColor : IColor
    {
        int Red { get; set; }
        int Green { get; set; }
        int Blue { get; set; }
    }

    public class RgbColor : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        /// <summary>ArcObjects' RGB value: red in the low byte.</summary>
        public int RGB { get { return Red | (Green << 8) | (Blue << 16); } set { Red = value & 255; Green = (value >> 8) & 255; Blue = (value >> 16) & 255; } }
    }

    public class RgbColorClass : RgbColor
    {
    }

    public interface IEnumColors
    {
        IColor Next();
        void Reset();
    }

    public interface IColorRamp
    {
        string Name { get; set; }
        int Size { get; set; }
        IEnumColors Colors { get; }
        void CreateRamp(out bool ok);
    }

    public interface ISymbol
    {
    }

    public enum esriSimpleMarkerStyle { esriSMSCircle = 0, esriSMSSquare = 1, esriSMSCross = 2, esriSMSX = 3, esriSMSDiamond = 4 }

    public interface IMarkerSymbol : ISymbol
    {
        IColor Color { get; set; }
        double Size { get; set; }
    }

    public interface ISimpleMarkerSymbol : IMarkerSymbol
    {
        esriSimpleMarkerStyle Style { get; set; }
    }

    public class SimpleMarkerSymbol : ISimpleMarkerSymbol
    {
        public IColor Color { get; set; }
        public double Size { get; set; } = 8;
        public esriSimpleMarkerStyle Style { get; set; }
    }

    public class SimpleMarkerSymbolClass : SimpleMarkerSymbol
    {
    }

    public interface IStyleGallery
    {
    }

    public interface IStyleGalleryStorage
    {
        string DefaultStylePath { get; }
        int FileCount { get; }
        string get_File(int index);
        void AddFile(string path);
        void RemoveFile(string path);
    }

    /// <summary>The document's style files (a list of paths; no styles are read).</summary>
    public class StyleGallery : IStyleGallery, IStyleGalleryStorage
    {
        private readonly List<string> files = new List<string>();
        public string DefaultStylePath { get { return ""; } }
        public int FileCount { get { return files.Count; } }
        public string get_File(int index) { return files[index]; }
        public void AddFile(string path) { files.Add(path); }
        public void RemoveFile(string path) { files.Remove(path); }
    }

    public interface IDisplayTransformation
    {
        IPoint ToMapPoint(int x, int y);
        void FromMapPoint(IPoint point, out int x, out int y);
    }

    public interface IScreenDisplay
    {
        IDisplayTransformation DisplayTransformation { get; }
        void Invalidate(IEnvelope rect, bool erase, short cacheIndex);
    }

    /// <summary>A view's screen: nothing is drawn here; map points map one to one onto pixels.</summary>
    public class ScreenDisplay : IScreenDisplay, IDisplayTransformation
    {
        public IDisplayTransformation DisplayTransformation { get { return this; } }
        public void Invalidate(IEnvelope rect, bool erase, short cacheIndex) { }
        /// <summary>
        /// One map unit is one pixel both ways; ArcObjects converts through the display's visible
        /// extent and resolution.
        /// </summary>
        public IPoint ToMapPoint(int x, int y) { return new Point { X = x, Y = y }; }
        public void FromMapPoint(IPoint point, out int x, out int y) { x = (int)point.X; y = (int)point.Y; }
    }
}

namespace ESRI.ArcGIS.Controls
{
    public partial interface ISymbologyStyleClass
    {
        ESRI.ArcGIS.Display.IStyleGalleryItem GetSelectedItem();
    }

    public interface ISymbologyControl
    {
        void Clear();
        void LoadDesktopStyleFile(string fileName);
        esriSymbologyStyleClass StyleClass { get; set; }
    }
}

namespace ESRI.ArcGIS.Carto
{
    using ESRI.ArcGIS.Display;
    using ESRI.ArcGIS.Geodatabase;

    public enum esriSelectionResultEnum { esriSelectionResultNew = 0, esriSelectionResultAdd = 1, esriSelectionResultSubtract = 2, esriSelectionResultAnd = 3, esriSelectionResultXOR = 4 }

    public interface IStandaloneTable
    {
        string Name { get; set; }
        ITable Table { get; set; }
    }

    public interface IStandaloneTableCollection
    {
        int StandaloneTableCount { get; }
        IStandaloneTable get_StandaloneTable(int index);
        void AddStandaloneTable(IStandaloneTable table);
        void RemoveStandaloneTable(IStandaloneTable table);
    }

    public interface ITableSelection
    {
        ISelectionSet SelectionSet { get; set; }
        void Clear();
        void SelectRows(IQueryFilter filter, esriSelectionResultEnum method, bool justOne);
        void SelectionChanged();
    }

    public interface IFeatureSelection
    {
        ISelectionSet SelectionSet { get; set; }
        void Clear();
        void SelectionChanged();
    }

    public interface IFeatureLayerDefinition2
    {
        string DefinitionExpression { get; set; }
    }

    public interface IFeatureRenderer
    {
    }

    public interface IGeoFeatureLayer : IFeatureLayer
    {
        IFeatureRenderer Renderer { get; set; }
        IFeatureCursor SearchDisplayFeatures(IQueryFilter filter, bool recycling);
    }

    public interface IClassBreaksRenderer : IFeatureRenderer
    {
        string Field { get; set; }
        int BreakCount { get; set; }
        double MinimumBreak { get; set; }
        void set_Break(int index, double value);
        void set_Label(int index, string label);
        void set_Symbol(int index, ISymbol symbol);
    }

    public class ClassBreaksRenderer : IClassBreaksRenderer
    {
        private readonly Dictionary<int, double> breaks = new Dictionary<int, double>();
        private readonly Dictionary<int, string> labels = new Dictionary<int, string>();
        private readonly Dictionary<int, ISymbol> symbols = new Dictionary<int, ISymbol>();
        public string Field { get; set; }
        public int BreakCount { get; set; }
        public double MinimumBreak { get; set; }
        public void set_Break(int index, double value) { breaks[index] = value; }
        public void set_Label(int index, string label) { labels[index] = label; }
        public void set_Symbol(int index, ISymbol symbol) { symbols[index] = symbol; }
    }

    public class ClassBreaksRendererClass : ClassBreaksRenderer
    {
    }

    /// <summary>A table in the document's table of contents, with its selection.</summary>
    public class StandaloneTable : IStandaloneTable, ITableSelection
    {
        public string Name { get; set; }
        public ITable Table { get; set; }
        public ISelectionSet SelectionSet { get; set; } = new SelectionSet(new List<int>());
        public void Clear() { SelectionSet = new SelectionSet(new List<int>()); }
        /// <summary>
        /// The method and justOne arguments are ignored: every call replaces the selection with the
        /// rows the filter picks. ArcObjects adds to, subtracts from, intersects or swaps the
        /// selection as the method says.
        /// </summary>
        public void SelectRows(IQueryFilter filter, esriSelectionResultEnum method, bool justOne) { SelectionSet = Table.Select(filter, esriSelectionType.esriSelectionTypeIDSet, esriSelectionOption.esriSelectionOptionNormal, null); }
        public void SelectionChanged() { }
    }

    public class StandaloneTableClass : StandaloneTable
    {
    }

    public partial class FeatureLayer : IGeoFeatureLayer, IFeatureSelection, IFeatureLayerDefinition2
    {
        public IFeatureRenderer Renderer { get; set; }
        public ISelectionSet SelectionSet { get; set; } = new SelectionSet(new List<int>());
        public void Clear() { SelectionSet = new SelectionSet(new List<int>()); }
        public void SelectionChanged() { }
        public string DefinitionExpression { get; set; }
        /// <summary>
        /// The layer's DefinitionExpression is not applied to either search here, whereas
        /// ArcObjects restricts a layer's searches to its definition query.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling) { return FeatureClass.Search(filter, recycling); }
        public IFeatureCursor SearchDisplayFeatures(IQueryFilter filter, bool recycling) { return FeatureClass.Search(filter, recycling); }
    }

    public partial interface IActiveView
    {
        IScreenDisplay ScreenDisplay { get; }
        void Refresh();
        short get_ScreenCacheID(esriViewDrawPhase phase, object data);
    }

    public partial interface IFeatureLayer
    {
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
    }

    public partial interface IPage
    {
        IEnvelope PrintableBounds { get; }
    }

    /// <summary>The layout's page: a letter-size sheet in inches.</summary>
    public partial class Page
    {
        /// <summary>
        /// The bounds are fixed to a letter-size sheet, not taken from the printer and page setup
        /// as in ArcObjects.
        /// </summary>
        public IEnvelope PrintableBounds { get { return new Envelope { XMin = 0, YMin = 0, XMax = 8.5, YMax = 11 }; } }
    }

    public partial class PageLayout
    {
        public IScreenDisplay ScreenDisplay { get { return new ScreenDisplay(); } }
        public void Refresh() { }
        /// <summary>
        /// Refresh does nothing and the cache ID is always zero, since nothing is drawn here.
        /// </summary>
        public short get_ScreenCacheID(esriViewDrawPhase phase, object data) { return 0; }
    }

    public partial class Map : IStandaloneTableCollection
    {
        private readonly List<IStandaloneTable> tables = new List<IStandaloneTable>();
        public int StandaloneTableCount { get { return tables.Count; } }
        public IStandaloneTable get_StandaloneTable(int index) { return tables[index]; }
        public void AddStandaloneTable(IStandaloneTable table) { tables.Add(table); }
        public void RemoveStandaloneTable(IStandaloneTable table) { tables.Remove(table); }
        public void DeleteLayer(ILayer layer) { layers.Remove(layer); }
        public IScreenDisplay ScreenDisplay { get { return new ScreenDisplay(); } }
        public void Refresh() { }
        public short get_ScreenCacheID(esriViewDrawPhase phase, object data) { return 0; }
        /// <summary>
        /// Map refreshes draw nothing here.
        /// </summary>
        public void PartialRefresh(esriViewDrawPhase phase, object data, IEnvelope envelope) { }
    }

    public class FDOGraphicsLayer : Layer
    {
    }

    public interface ITableHistogram
    {
        ITable Table { get; set; }
        string Field { get; set; }
    }

    public interface IHistogram
    {
        double CustomMin { get; set; }
        double CustomMax { get; set; }
        void GetHistogram(out object values, out object frequencies);
    }

    /// <summary>The distinct values of a field and their counts, in ascending order.</summary>
    public class TableHistogramClass : ITableHistogram, IHistogram
    {
        public ITable Table { get; set; }
        public string Field { get; set; }
        public double CustomMin { get; set; } = double.NaN;
        public double CustomMax { get; set; } = double.NaN;

        public void GetHistogram(out object values, out object frequencies)
        {
            SortedDictionary<double, int> counts = new SortedDictionary<double, int>();
            int i = Table.FindField(Field);
            ICursor c = Table.Search(null, false);
            IRow r;
            while ((r = c.NextRow()) != null)
            {
                object v = r.get_Value(i);
                if (v == null || v is DBNull) continue;
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                // NaN in CustomMin or CustomMax means no limit on that side, and values outside a
                // set limit are left out of the counts.
                if (!double.IsNaN(CustomMin) && d < CustomMin) continue;
                if (!double.IsNaN(CustomMax) && d > CustomMax) continue;
                int n;
                counts.TryGetValue(d, out n);
                counts[d] = n + 1;
            }
            values = counts.Keys.ToArray();
            frequencies = counts.Values.ToArray();
        }
    }
}

namespace ESRI.ArcGIS.Framework
{
    using ESRI.ArcGIS.esriSystem;

    public partial interface IApplication
    {
        IDocument Document { get; }
    }

    public interface IDocument
    {
        string Title { get; }
        ICommandBars CommandBars { get; }
    }

    public interface ICommandItem
    {
        string Caption { get; set; }
        string Name { get; }
    }

    public interface ICommandBar
    {
        ICommandItem Find(object identifier, bool noRecurse);
        ICommandItem Add(object identifier, ref object index);
    }

    public interface ICommandBars
    {
        ICommandItem Find(object identifier, bool noRecurse, bool noCreate);
    }

    /// <summary>Command bars of a document, kept by identifier.</summary>
    public class CommandBars : ICommandBars
    {
        internal readonly Dictionary<string, CommandBar> bars = new Dictionary<string, CommandBar>();

        public ICommandItem Find(object identifier, bool noRecurse, bool noCreate)
        {
            string key = Key(identifier);
            CommandBar bar;
            // A missing bar is created under its identifier unless noCreate is set, so later Finds
            // return the same bar.
            if (!bars.TryGetValue(key, out bar) && !noCreate)
                bars[key] = bar = new CommandBar { Name = key };
            return bar;
        }

        internal static string Key(object identifier)
        {
            IUID uid = identifier as IUID;
            return uid != null ? Convert.ToString(uid.Value) : Convert.ToString(identifier);
        }
    }

    public class CommandBar : ICommandBar, ICommandItem
    {
        private readonly Dictionary<string, CommandBar> items = new Dictionary<string, CommandBar>();
        public string Caption { get; set; }
        public string Name { get; set; }
        public ICommandItem Find(object identifier, bool noRecurse) { CommandBar c; return items.TryGetValue(CommandBars.Key(identifier), out c) ? c : null; }
        public ICommandItem Add(object identifier, ref object index) { string k = CommandBars.Key(identifier); return items[k] = new CommandBar { Name = k, Caption = k }; }
    }

    /// <summary>
    /// AppRef: the application of the running host process (the host sets Current; ArcMapHost does).
    /// Outside a host there is none, and using it fails as AppRef does outside ArcMap.
    /// </summary>
    [Guid("e1740ec5-9513-11d2-a2df-0000f8774fb5")]
    public class AppRefClass : IApplication, ESRI.ArcGIS.ArcMapUI.IMxApplication
    {
        public static IApplication Current { get; set; }

        private static IApplication Host
        {
            get
            {
                if (Current == null)
                    throw new COMException("AppRef is only available inside the host application.");
                return Current;
            }
        }

        public string Name { get { return Host.Name; } }
        public string Caption { get { return Host.Caption; } set { Host.Caption = value; } }
        public int hWnd { get { return Host.hWnd; } }
        public IDocument Document { get { return Host.Document; } }
    }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Display;
    using ESRI.ArcGIS.Framework;

    public interface IMxApplication
    {
    }

    public interface IContentsView
    {
        string Name { get; }
        bool Visible { get; set; }
        int hWnd { get; }
        object SelectedItem { get; set; }
        void Refresh(object item);
        void Activate(int parentHWnd, IMxDocument document);
        void Deactivate();
    }

    public interface IContentsViewEdit
    {
        void AddContentsView(IContentsView view);
        void ClearContentsViews();
    }

    public interface IMxDocument : IDocument
    {
        IMap FocusMap { get; }
        IActiveView ActiveView { get; set; }
        IActiveView ActivatedView { get; }
        IPageLayout PageLayout { get; }
        IStyleGallery StyleGallery { get; }
        IContentsView CurrentContentsView { get; set; }
        int ContentsViewCount { get; }
        IContentsView get_ContentsView(int index);
        void UpdateContents();
    }

    /// <summary>ArcMap's own contents view: the map's layers by drawing order, nothing selected.</summary>
    public class TOCDisplayView : IContentsView
    {
        public string Name { get { return "Display"; } }
        public bool Visible { get; set; } = true;
        public int hWnd { get { return 0; } }
        public object SelectedItem { get; set; }
        public void Refresh(object item) { }
        public void Activate(int parentHWnd, IMxDocument document) { }
        public void Deactivate() { }
    }

    /// <summary>ArcMap's document: one map, its contents views (ArcMap's own first) and command bars, held in memory.</summary>
    public class MxDocument : IMxDocument, IContentsViewEdit
    {
        public MxDocument()
        {
            TOCDisplayView display = new TOCDisplayView();
            views.Add(display);
            CurrentContentsView = display;
        }

        private readonly List<IContentsView> views = new List<IContentsView>();
        private readonly Map map = new Map();
        private IActiveView active;
        private readonly StyleGallery gallery = new StyleGallery();
        private readonly CommandBars bars = new CommandBars();

        public string Title { get; set; } = "Untitled";
        public ICommandBars CommandBars { get { return bars; } }
        public IMap FocusMap { get { return map; } }
        public IActiveView ActiveView { get { return active ?? map; } set { active = value; } }
        public IActiveView ActivatedView { get { return ActiveView; } }
        /// <summary>
        /// Each read builds a new page layout over the one map, whereas ArcMap's document returns
        /// the same layout object every time.
        /// </summary>
        public IPageLayout PageLayout { get { return new PageLayout(new IMap[] { map }); } }
        public IStyleGallery StyleGallery { get { return gallery; } }
        public IContentsView CurrentContentsView { get; set; }
        public int ContentsViewCount { get { return views.Count; } }
        public IContentsView get_ContentsView(int index) { return views[index]; }
        /// <summary>
        /// Contents views are not refreshed here; the call does nothing.
        /// </summary>
        public void UpdateContents() { }
        public void AddContentsView(IContentsView view) { views.Add(view); }
        public void ClearContentsViews() { views.Clear(); CurrentContentsView = null; }
    }

    /// <summary>ArcMap's enhanced-metafile clipboard format: pastes nothing here (no ArcMap layout).</summary>
    public class EnhMetaFileClipboardFormatClass
    {
        public void Paste(IMxDocument document) { }
    }

    /// <summary>ArcMap's add-data dialog: no dialog shows here, nothing is added.</summary>
    public class AddDataDialogClass
    {
        public IDocument Document { get; set; }
        public IMap Map { get; set; }
        public void Show(int hWnd, ref bool success) { success = false; }
    }
}

namespace ESRI.ArcGIS.CartoUI
{
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.esriSystem;

    public interface IClassificationDialog
    {
        UID Classification { get; set; }
        object ClassBreaks { get; set; }
        void SetHistogramData(IHistogram histogram);
        bool DoModal(int hWnd);
    }

    /// <summary>ArcMap's classification dialog: shows nothing here and answers "cancel".</summary>
    public class ClassificationDialogClass : IClassificationDialog
    {
        public UID Classification { get; set; }
        public object ClassBreaks { get; set; }
        public void SetHistogramData(IHistogram histogram) { }
        public bool DoModal(int hWnd) { return false; }
    }
}

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Framework;
    using ESRI.ArcGIS.Geodatabase;

    public enum esriTableSelectionActions { esriSelectRecords = 0, esriSelectFeatures = 1, esriNoAction = 2 }

    public interface ITableView
    {
        IQueryFilter QueryFilter { get; set; }
        ISelectionSet SelectionSet { get; set; }
    }

    public interface ITableControl
    {
    }

    public interface ITableWindow
    {
        IApplication Application { get; set; }
        ITable Table { get; set; }
        IFeatureLayer FeatureLayer { get; set; }
        esriTableSelectionActions TableSelectionAction { get; set; }
        bool ShowSelected { get; set; }
        ITableControl TableControl { get; }
        void Show(bool visible);
    }

    /// <summary>ArcMap's table window: keeps what it is given; no window shows.</summary>
    public class TableWindowClass : ITableWindow, ITableControl, ITableView
    {
        public IApplication Application { get; set; }
        public ITable Table { get; set; }
        public IFeatureLayer FeatureLayer { get; set; }
        public esriTableSelectionActions TableSelectionAction { get; set; }
        public bool ShowSelected { get; set; }
        public ITableControl TableControl { get { return this; } }
        public IQueryFilter QueryFilter { get; set; }
        public ISelectionSet SelectionSet { get; set; }
        public void Show(bool visible) { }
    }

}

namespace ESRI.ArcGIS.Geometry
{
    using ESRI.ArcGIS.Geodatabase;

    public interface ISpatialReferenceDialog2
    {
        ISpatialReference DoModalEdit(ISpatialReference spatialReference, bool showHelperClasses, bool launchHelperClass, bool invokedByExportUI, bool restrictToCoordinateSystem, bool canShowDialog, bool useDatasetExtent, bool useDomainExtent, int hWnd);
    }

    /// <summary>ArcMap's spatial reference dialog: shows nothing and answers "cancel" (null).</summary>
    public class SpatialReferenceDialogClass : ISpatialReferenceDialog2
    {
        public ISpatialReference DoModalEdit(ISpatialReference spatialReference, bool showHelperClasses, bool launchHelperClass, bool invokedByExportUI, bool restrictToCoordinateSystem, bool canShowDialog, bool useDatasetExtent, bool useDomainExtent, int hWnd) { return null; }
    }
}
