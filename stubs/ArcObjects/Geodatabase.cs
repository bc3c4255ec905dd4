// Stands in for ArcObjects' Geodatabase library: workspaces and dataset names over folders on disk,
// feature classes and tables held in memory (a file geodatabase's also in its folder, see
// GeodatabaseFiles.cs), field checking and conversion that copy the schema only. No real
// geodatabase engine is behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    /// <summary>
    /// Keeps one Workspace object per full folder path, and each FeatureClass registers itself
    /// there by name, so a later OpenFeatureClass or a DatasetName's Open finds it again. A row
    /// enters a FeatureClass's sorted dictionary only when Store is called. Cursors and selection
    /// sets list the rows that match when the call is made. FeatureDataConverter opens its input
    /// through its name, builds the output in the feature dataset's workspace and copies values by
    /// field index.
    /// </summary>
    public enum esriWorkspaceType { esriFileSystemWorkspace = 0, esriLocalDatabaseWorkspace = 1, esriRemoteDatabaseWorkspace = 2 }
    public enum esriFieldType { esriFieldTypeSmallInteger = 0, esriFieldTypeInteger = 1, esriFieldTypeSingle = 2, esriFieldTypeDouble = 3, esriFieldTypeString = 4, esriFieldTypeDate = 5, esriFieldTypeOID = 6, esriFieldTypeGeometry = 7, esriFieldTypeBlob = 8, esriFieldTypeRaster = 9 }
    public enum esriSpatialRelEnum { esriSpatialRelUndefined = 0, esriSpatialRelIntersects = 1, esriSpatialRelContains = 8, esriSpatialRelWithin = 7 }
    public enum esriSchemaLock { esriSharedSchemaLock = 1, esriExclusiveSchemaLock = 2 }
    public enum esriSelectionType { esriSelectionTypeIDSet = 1, esriSelectionTypeSnapshot = 2, esriSelectionTypeHybrid = 3 }
    public enum esriSelectionOption { esriSelectionOptionNormal = 1, esriSelectionOptionOnlyOne = 2, esriSelectionOptionEmpty = 3 }
    public enum esriMetadataSyncAction { esriMSAAccessed = 0, esriMSAAlways = 1, esriMSACreated = 2, esriMSANotCreated = 3, esriMSAOverwrite = 4 }

    public partial interface IWorkspace
    {
        esriWorkspaceType Type { get; }
        string PathName { get; }
    }

    public interface IWorkspaceName
    {
        esriWorkspaceType Type { get; }
        string PathName { get; set; }
    }

    public interface IDatasetName
    {
        string Name { get; set; }
        string Category { get; }
        IWorkspaceName WorkspaceName { get; set; }
    }

    public interface IDataset
    {
        string Name { get; }
        string BrowseName { get; set; }
        string Category { get; }
        IWorkspace Workspace { get; }
        IName FullName { get; }
    }

    public interface IWorkspaceFactory
    {
        bool IsWorkspace(string fileName);
        IWorkspaceName Create(string parentDirectory, string name, IPropertySet connectionProperties, int hWnd);
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public interface IWorkspaceFactory2 : IWorkspaceFactory
    {
    }

    public partial interface IFeatureWorkspace
    {
        IFeatureDataset CreateFeatureDataset(string name, ISpatialReference spatialReference);
        IFeatureClass OpenFeatureClass(string name);
    }

    /// <summary>A workspace on a folder; a file geodatabase is a folder whose name ends in .gdb.</summary>
    public partial class Workspace : IWorkspace, IFeatureWorkspace, IDataset
    {
        internal readonly Dictionary<string, FeatureClass> featureClasses = new Dictionary<string, FeatureClass>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Workspace> open = new Dictionary<string, Workspace>(StringComparer.OrdinalIgnoreCase);

        protected Workspace(string path, esriWorkspaceType type)
        {
            PathName = path;
            Type = type;
        }

        /// <summary>One object per path, so what is created in a workspace is found again there.</summary>
        public static Workspace Get(string path, esriWorkspaceType type)
        {
            string full = Path.GetFullPath(path);
            lock (open)
            {
                Workspace ws;
                if (!open.TryGetValue(full, out ws))
                {
                    open[full] = ws = new Workspace(full, type);
                    ws.ReadTables();
                }
                return ws;
            }
        }

        public esriWorkspaceType Type { get; private set; }
        public string PathName { get; private set; }
        public string Name { get { return System.IO.Path.GetFileName(PathName); } }
        /// <summary>
        /// Setting the browse name does nothing in this stub, while in ArcObjects the setter
        /// changes the name shown for the dataset.
        /// </summary>
        public string BrowseName { get { return Name; } set { } }
        public string Category { get { return Type == esriWorkspaceType.esriLocalDatabaseWorkspace ? "File Geodatabase" : "Folder"; } }
        IWorkspace IDataset.Workspace { get { return this; } }
        public IName FullName { get { return new WorkspaceName { PathName = PathName, WorkspaceType = Type }; } }

        public IFeatureDataset CreateFeatureDataset(string name, ISpatialReference spatialReference)
        {
            return new FeatureDataset(this, name, spatialReference);
        }

        public IFeatureClass OpenFeatureClass(string name)
        {
            FeatureClass fc;
            lock (featureClasses)
            {
                if (!featureClasses.TryGetValue(name, out fc))
                    throw new COMException("Feature class not found: " + name);
            }
            return fc;
        }
    }

    public class WorkspaceName : IWorkspaceName, IName
    {
        public esriWorkspaceType WorkspaceType { get; set; }
        public esriWorkspaceType Type { get { return WorkspaceType; } }
        public string PathName { get; set; }
        public string NameString { get { return PathName; } set { PathName = value; } }

        public object Open()
        {
            if (!Directory.Exists(PathName))
                throw new COMException("Workspace not found: " + PathName);
            return Workspace.Get(PathName, WorkspaceType);
        }
    }

    public interface IFeatureDataset
    {
        IName FullName { get; }
    }

    public interface IFeatureDatasetName
    {
    }

    public class FeatureDataset : IFeatureDataset, IFeatureDatasetName, IName
    {
        public FeatureDataset(Workspace workspace, string name, ISpatialReference sr)
        {
            Workspace = workspace;
            Name = name;
            SpatialReference = sr;
        }

        public Workspace Workspace { get; private set; }
        public string Name { get; private set; }
        public ISpatialReference SpatialReference { get; private set; }
        public IName FullName { get { return this; } }
        public string NameString { get { return Name; } set { } }
        public object Open() { return this; }
    }

    public interface IFeatureClassName
    {
    }

    public class DatasetName : IDatasetName, IFeatureClassName, IName
    {
        public string Name { get; set; }
        public string Category { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        public string NameString { get { return Name; } set { Name = value; } }

        public virtual object Open()
        {
            IWorkspace ws = (IWorkspace)((IName)WorkspaceName).Open();
            return ((IFeatureWorkspace)ws).OpenFeatureClass(Name);
        }
    }

    public class FeatureClassName : DatasetName
    {
    }

    public class FeatureClassNameClass : FeatureClassName
    {
    }

    public interface IRasterDef
    {
        bool IsManaged { get; set; }
    }

    public class RasterDef : IRasterDef
    {
        public bool IsManaged { get; set; }
    }

    public interface IGeometryDef
    {
        ISpatialReference SpatialReference { get; }
        esriGeometryType GeometryType { get; }
    }

    public partial interface IGeometryDefEdit
    {
        int GridCount_2 { set; }
        void set_GridSize(int index, double size);
        ISpatialReference SpatialReference_2 { set; }
    }

    public partial class GeometryDef : IGeometryDef, IGeometryDefEdit
    {
        private readonly List<double> grids = new List<double>();
        public ISpatialReference SpatialReference { get; set; }
        public esriGeometryType GeometryType { get; set; }
        public int GridCount_2 { set { grids.Clear(); for (int i = 0; i < value; i++) grids.Add(0); } }
        public void set_GridSize(int index, double size) { grids[index] = size; }
        public ISpatialReference SpatialReference_2 { set { SpatialReference = value; } }
    }

    public partial interface IField
    {
        string Name { get; }
        esriFieldType Type { get; }
        IGeometryDef GeometryDef { get; }
        IRasterDef RasterDef { get; }
    }

    public interface IFieldEdit2
    {
        IRasterDef RasterDef { get; set; }
    }

    public partial class Field : IField, IFieldEdit2
    {
        public string Name { get; set; }
        public esriFieldType Type { get; set; }
        public IGeometryDef GeometryDef { get; set; }
        public IRasterDef RasterDef { get; set; }
    }

    public partial interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    public partial class Fields : IFields
    {
        public readonly List<IField> List = new List<IField>();
        public int FieldCount { get { return List.Count; } }
        public IField get_Field(int index) { return List[index]; }

        public int FindField(string name)
        {
            for (int i = 0; i < List.Count; i++)
                if (string.Equals(List[i].Name, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }
    }

    public partial interface IQueryFilter
    {
        string WhereClause { get; set; }
    }

    public partial class QueryFilter : IQueryFilter
    {
        public string WhereClause { get; set; }
    }

    public class QueryFilterClass : QueryFilter
    {
    }

    public interface ISpatialFilter : IQueryFilter
    {
        IGeometry Geometry { get; set; }
        string GeometryField { get; set; }
        esriSpatialRelEnum SpatialRel { get; set; }
    }

    public class SpatialFilter : QueryFilter, ISpatialFilter
    {
        public IGeometry Geometry { get; set; }
        public string GeometryField { get; set; }
        public esriSpatialRelEnum SpatialRel { get; set; }
    }

    public class SpatialFilterClass : SpatialFilter
    {
    }

    public partial interface IRow
    {
        int OID { get; }
        IFields Fields { get; }
        object get_Value(int index);
        void set_Value(int index, object value);
        void Store();
        void Delete();
    }

    public partial interface IFeature : IRow
    {
    }

    public partial interface IFeatureCursor
    {
        IFeature NextFeature();
        void UpdateFeature(IFeature feature);
    }

    public interface IEnumIDs
    {
        int Next();
        void Reset();
    }

    public interface ISelectionSet
    {
        IEnumIDs IDs { get; }
        int Count { get; }
    }

    public partial interface ITable
    {
        IFields Fields { get; }
        string OIDFieldName { get; }
        IRow GetRow(int oid);
        ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace selectionContainer);
    }

    public partial interface IFeatureClass
    {
        string AliasName { get; }
        esriGeometryType ShapeType { get; }
        string ShapeFieldName { get; }
        string OIDFieldName { get; }
        IFields Fields { get; }
        IFeature CreateFeature();
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
        IFeatureCursor Update(IQueryFilter filter, bool recycling);
    }

    public interface ISchemaLock
    {
        void ChangeSchemaLock(esriSchemaLock schemaLock);
    }

    /// <summary>
    /// A feature class or table held in memory. A where clause of the form "OBJECTID = n" selects
    /// that row; any other clause (or none) selects every row.
    /// </summary>
    public partial class FeatureClass : IFeatureClass, ITable, ISchemaLock, IDataset
    {
        internal readonly SortedDictionary<int, Feature> rows = new SortedDictionary<int, Feature>();
        private int nextOid = 1;

        public FeatureClass(IWorkspace workspace, string name, esriGeometryType shapeType)
        {
            Workspace = workspace;
            Name = name;
            ShapeType = shapeType;
            Fields f = new Fields();
            f.List.Add(new Field { Name = "OBJECTID", Type = esriFieldType.esriFieldTypeOID });
            f.List.Add(new Field { Name = "SHAPE", Type = esriFieldType.esriFieldTypeGeometry, GeometryDef = new GeometryDef { GeometryType = shapeType } });
            FieldList = f;
            Workspace ws = workspace as Workspace;
            if (ws != null)
                lock (ws.featureClasses) ws.featureClasses[name] = this;
        }

        public Fields FieldList { get; set; }
        public esriSchemaLock SchemaLock { get; private set; } = esriSchemaLock.esriSharedSchemaLock;
        public string Name { get; private set; }
        public string AliasName { get { return Name; } }
        public string BrowseName { get { return Name; } set { } }
        public string Category { get { return "Feature Class"; } }
        public IWorkspace Workspace { get; private set; }
        public IName FullName { get { return new FeatureClassName { Name = Name, WorkspaceName = new WorkspaceName { PathName = Workspace.PathName, WorkspaceType = Workspace.Type } }; } }
        public esriGeometryType ShapeType { get; private set; }
        public string ShapeFieldName { get { return "SHAPE"; } }
        public string OIDFieldName { get { return "OBJECTID"; } }
        public IFields Fields { get { return FieldList; } }

        public IFeature CreateFeature()
        {
            lock (rows)
            {
                Feature f = new Feature(this, nextOid++);
                return f;
            }
        }

        internal void Store(Feature f)
        {
            lock (rows) rows[f.OID] = f;
            Append(f, false);
        }

        internal void Remove(Feature f)
        {
            lock (rows) rows.Remove(f.OID);
            Append(f, true);
        }

        internal List<Feature> Query(IQueryFilter filter)
        {
            lock (rows)
            {
                List<Feature> list = new List<Feature>(rows.Values);
                if (filter == null || string.IsNullOrEmpty(filter.WhereClause))
                    return list;
                // Only a clause of exactly this shape filters rows. ArcObjects evaluates the whole
                // SQL where clause, so a clause such as NAME = 'x' returns every row here but only
                // the matching rows there.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(filter.WhereClause, "^\\s*" + OIDFieldName + "\\s*=\\s*(-?\\d+)\\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (!m.Success)
                    return list;
                int oid = int.Parse(m.Groups[1].Value);
                return list.FindAll(r => r.OID == oid);
            }
        }

        /// <summary>
        /// The recycling flag is ignored, as are a spatial filter's geometry and relation. Each
        /// call hands back the stored Feature objects and does no spatial test, whereas ArcObjects
        /// reuses one feature object on a recycling cursor and applies the spatial relation.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling) { return new FeatureCursor(Query(filter)); }
        public IFeatureCursor Update(IQueryFilter filter, bool recycling) { return new FeatureCursor(Query(filter)); }

        public IRow GetRow(int oid)
        {
            lock (rows)
            {
                Feature f;
                if (!rows.TryGetValue(oid, out f))
                    throw new COMException("Row not found: " + oid);
                return f;
            }
        }

        public ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace selectionContainer)
        {
            // The selection type, option and container are ignored. esriSelectionOptionOnlyOne
            // still yields every match, and esriSelectionOptionEmpty does not give an empty set as
            // it does in ArcObjects.
            List<int> ids = Query(filter).ConvertAll(r => r.OID);
            return new SelectionSet(ids);
        }

        public void ChangeSchemaLock(esriSchemaLock schemaLock)
        {
            // The lock is only recorded. ArcObjects raises an error when an exclusive lock is
            // asked for while another schema lock is held.
            SchemaLock = schemaLock;
        }
    }

    public partial class Feature : IFeature
    {
        private readonly FeatureClass owner;
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public Feature(FeatureClass owner, int oid)
        {
            this.owner = owner;
            OID = oid;
        }

        public int OID { get; private set; }
        public IFields Fields { get { return owner.Fields; } }

        public object get_Value(int index)
        {
            if (index == 0) return OID;
            object v;
            return values.TryGetValue(index, out v) ? v : null;
        }

        public void set_Value(int index, object value) { values[index] = value; }
        public void Store() { owner.Store(this); }
        public void Delete() { owner.Remove(this); }
    }

    public partial class FeatureCursor : IFeatureCursor
    {
        private readonly Queue<Feature> rows;
        public FeatureCursor(IEnumerable<Feature> rows) { this.rows = new Queue<Feature>(rows); }
        public IFeature NextFeature() { return rows.Count > 0 ? rows.Dequeue() : null; }
        public void UpdateFeature(IFeature feature) { feature.Store(); }
    }

    public partial class SelectionSet : ISelectionSet, IEnumIDs
    {
        private readonly List<int> ids;
        private int pos;
        public SelectionSet(List<int> ids) { this.ids = ids; }
        public IEnumIDs IDs { get { pos = 0; return this; } }
        public int Count { get { return ids.Count; } }
        public int Next() { return pos < ids.Count ? ids[pos++] : -1; }
        public void Reset() { pos = 0; }
    }

    public interface IEnumFieldError
    {
    }

    public interface IFieldChecker
    {
        IWorkspace InputWorkspace { get; set; }
        IWorkspace ValidateWorkspace { get; set; }
        void Validate(IFields fields, out IEnumFieldError error, out IFields fixedFields);
    }

    /// <summary>Every field is valid here: the fields come back as they went in, with no errors.</summary>
    public class FieldChecker : IFieldChecker
    {
        public IWorkspace InputWorkspace { get; set; }
        public IWorkspace ValidateWorkspace { get; set; }

        public void Validate(IFields fields, out IEnumFieldError error, out IFields fixedFields)
        {
            error = null;
            // ArcObjects instead returns a new field set with invalid names corrected and lists
            // the problems in the error enumerator.
            fixedFields = fields;
        }
    }

    public class FieldCheckerClass : FieldChecker
    {
    }

    public interface IInvalidObjectInfo
    {
        string ErrorDescription { get; }
    }

    public interface IEnumInvalidObject
    {
        IInvalidObjectInfo Next();
    }

    public interface IFeatureDataConverter
    {
        IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inputName, IQueryFilter filter, IFeatureDatasetName outputDataset, IFeatureClassName outputName, IGeometryDef geometryDef, IFields fields, string configKeyword, int flushInterval, int parentHWnd);
    }

    /// <summary>Makes the output feature class in the target workspace and copies the matching rows.</summary>
    public class FeatureDataConverter : IFeatureDataConverter
    {
        private class NoInvalid : IEnumInvalidObject
        {
            public IInvalidObjectInfo Next() { return null; }
        }

        public IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inputName, IQueryFilter filter, IFeatureDatasetName outputDataset, IFeatureClassName outputName, IGeometryDef geometryDef, IFields fields, string configKeyword, int flushInterval, int parentHWnd)
        {
            FeatureClass input = (FeatureClass)((IName)inputName).Open();
            FeatureDataset dataset = (FeatureDataset)outputDataset;
            FeatureClass output = new FeatureClass(dataset.Workspace, ((IDatasetName)outputName).Name, geometryDef.GeometryType);
            foreach (Feature f in input.Query(filter))
            {
                IFeature copy = output.CreateFeature();
                for (int i = 1; i < fields.FieldCount; i++)
                    copy.set_Value(i, f.get_Value(i));
                copy.Store();
            }
            // No object is ever reported as invalid, whereas ArcObjects lists each row that failed
            // to convert. The configuration keyword and flush interval are not used, and of the
            // fields only their count is read.
            return new NoInvalid();
        }
    }

    public class FeatureDataConverterClass : FeatureDataConverter
    {
    }

    public interface IMetadata
    {
        IPropertySet Metadata { get; set; }
        void Synchronize(esriMetadataSyncAction action, int interval);
    }
}
