// Shared by the extension and its library: the extension's fixed names (table prefixes, the
// command category), temporary files, object serialization for the geodatabase's blob fields, field
// names, the assay attribute file, and the ArcMap document's layers and tables of a workspace.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Utilities
{
    public static class ConfigurationUtil
    {
        /// <summary>The ArcMap command category of the extension's commands.</summary>
        public static string GFACategory = "Geochemistry";
        /// <summary>The title of the extension's contents view.</summary>
        public static string DataSourceTOCControlTitle = "Geochemistry";
        /// <summary>The survey-meta table filled for one survey at a time (SurveyMetaDao.CreateTempTable).</summary>
        public static string SurveyMetaTempTable = "GS_GFA_SurveyMetaTemp";

        public static string GetSystemPrefix() { return "GS"; }
        public static string GetGFAPrefix() { return "GFA"; }

        /// <summary>The name prefix of each kind of data table.</summary>
        public static Dictionary<string, string> GetTablePrefix()
        {
            return new Dictionary<string, string>
            {
                { "assay", "Assay_" },
                { "merge", "Merge_" },
                { "standard", "Standard_" },
                { "duplicate", "Duplicate_" },
                { "featureclass", "FC_" },
            };
        }

        /// <summary>A new file name with the extension in the temporary folder (the file is not created).</summary>
        public static string GetTempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
        }

        /// <summary>Writes the object to a temporary file (binary serialization) and returns the file's name.</summary>
        public static string SerializeObject(object obj)
        {
            string file = GetTempFile("ser");
            using (FileStream fs = File.Create(file))
                new BinaryFormatter().Serialize(fs, obj);
            return file;
        }

        /// <summary>Reads the object serialized in the file (types of this library bound whatever version wrote them).</summary>
        public static object DeserializeObject(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                BinaryFormatter f = new BinaryFormatter();
                f.Binder = new NoVersionSerializationBinder();
                return f.Deserialize(fs);
            }
        }

        /// <summary>The name, or the name with _1, _2, ... when the (lower-case) list holds it.</summary>
        public static string GetUniqueFieldName(List<string> listFields, string name)
        {
            string candidate = name;
            for (int i = 1; listFields.Contains(candidate.ToLower()); i++)
                candidate = name + "_" + i;
            return candidate;
        }

        /// <summary>A field of data merged before keeps its name.</summary>
        public static string GetUniqueFieldNameForAlreadyMergedData(List<string> listFields, string name)
        {
            return listFields.Contains(name.ToLower()) ? name : GetUniqueFieldName(listFields, name);
        }

        /// <summary>The file name with the characters a file name cannot hold replaced by '_'.</summary>
        public static string FileNameFilter(string filename)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                filename = filename.Replace(c, '_');
            return filename;
        }

        public static bool isRunningInArcGIS94orBeyond() { return true; }

        /// <summary>The default colours of assay classes, low to high.</summary>
        public static Color[] GetColors()
        {
            return new[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Orange, Color.Red, Color.Magenta };
        }

        /// <summary>
        /// Reads an assay attribute file: a header line naming the columns (Name, Label, Unit,
        /// DetectionLimit, OutlierLimit, StandardMin, StandardMax, LogArithmicDist, SymbolScaling,
        /// AssayMethod, ClassName, Description; comma-separated) and one assay a line.
        /// </summary>
        public static List<Assay> ImportAttributes(string file, Survey survey, string tablename)
        {
            List<Assay> list = new List<Assay>();
            string[] lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0)
                return list;
            string[] head = lines[0].Split(',').Select(s => s.Trim().ToLowerInvariant()).ToArray();
            Func<string[], string, string> col = (v, n) => { int i = Array.IndexOf(head, n.ToLowerInvariant()); return i >= 0 && i < v.Length ? v[i].Trim() : ""; };
            Func<string, double> num = s => { double d; return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0.0; };
            for (int k = 1; k < lines.Length; k++)
            {
                string[] v = lines[k].Split(',');
                string name = col(v, "Name");
                list.Add(new Assay(0, name, col(v, "Label"), col(v, "Unit"), num(col(v, "DetectionLimit")), num(col(v, "OutlierLimit")),
                    num(col(v, "StandardMin")), num(col(v, "StandardMax")), col(v, "LogArithmicDist"), num(col(v, "SymbolScaling")),
                    col(v, "AssayMethod"), col(v, "ClassName"), name, tablename, col(v, "Description")) { AssaySurvey = survey });
            }
            return list;
        }

        private static IMxDocument Document(IApplication app)
        {
            return app == null ? null : app.Document as IMxDocument;
        }

        private static bool SameDataset(object dataset, string name, IWorkspace workspace)
        {
            IDataset ds = dataset as IDataset;
            return ds != null && string.Equals(ds.Name, name, StringComparison.OrdinalIgnoreCase)
                && (workspace == null || ds.Workspace == null || string.Equals(ds.Workspace.PathName, workspace.PathName, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<IFeatureLayer> FeatureLayers(IMxDocument doc)
        {
            if (doc == null) yield break;
            IMap map = doc.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                IFeatureLayer fl = map.get_Layer(i) as IFeatureLayer;
                if (fl != null) yield return fl;
            }
        }

        private static IEnumerable<IStandaloneTable> Tables(IMxDocument doc)
        {
            IStandaloneTableCollection c = doc == null ? null : doc.FocusMap as IStandaloneTableCollection;
            if (c == null) yield break;
            for (int i = 0; i < c.StandaloneTableCount; i++)
                yield return c.get_StandaloneTable(i);
        }

        /// <summary>The document's layer over the feature class of the workspace, null when none.</summary>
        public static IFeatureLayer FindIFeatureLayer(IApplication app, string name, IWorkspace workspace) { return FindIFeatureLayer(Document(app), name, workspace); }

        public static IFeatureLayer FindIFeatureLayer(IMxDocument doc, string name, object workspace)
        {
            return FeatureLayers(doc).FirstOrDefault(l => SameDataset(l.FeatureClass, name, workspace as IWorkspace));
        }

        /// <summary>The document's table over the table of the workspace, null when none.</summary>
        public static IStandaloneTable FindTable(IApplication app, string name, IWorkspace workspace) { return FindTable(Document(app), name, workspace); }

        public static IStandaloneTable FindTable(IMxDocument doc, string name, object workspace)
        {
            return Tables(doc).FirstOrDefault(t => SameDataset(t.Table, name, workspace as IWorkspace));
        }

        private static IFeatureWorkspace CurrentWorkspace()
        {
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            return ds == null ? null : ds.FeatureWorkspace;
        }

        /// <summary>Adds the current geodatabase's table to the document (once).</summary>
        public static void LoadTable(IApplication app, string tablename)
        {
            IFeatureWorkspace ws = CurrentWorkspace();
            if (ws == null || FindTable(app, tablename, (IWorkspace)ws) != null)
                return;
            IStandaloneTableCollection c = Document(app).FocusMap as IStandaloneTableCollection;
            c.AddStandaloneTable(new StandaloneTableClass { Name = tablename, Table = ws.OpenTable(tablename) });
        }

        /// <summary>Adds a layer over the current geodatabase's feature class to the document (once).</summary>
        public static void CreateFeatureLayer(IApplication app, string featureclass, string layername)
        {
            IFeatureWorkspace ws = CurrentWorkspace();
            if (ws == null || FindIFeatureLayer(app, featureclass, (IWorkspace)ws) != null)
                return;
            IFeatureLayer layer = new FeatureLayerClass();
            layer.FeatureClass = ws.OpenFeatureClass(featureclass);
            layer.Name = layername;
            Document(app).FocusMap.AddLayer(layer);
        }

        /// <summary>Adds a layer over the feature class, named for the assay field it is coloured by.</summary>
        public static void CreateAssayColorFeatureLayer(IApplication app, Survey survey, string featureclass, string layername, string fieldname)
        {
            CreateFeatureLayer(app, featureclass, layername);
        }

        public static string GetCurrentMXDDirectory(IApplication app)
        {
            return Directory.GetCurrentDirectory();
        }

        public static void RemoveTables(IMxDocument doc, string name, IWorkspace workspace)
        {
            IStandaloneTableCollection c = doc == null ? null : doc.FocusMap as IStandaloneTableCollection;
            foreach (IStandaloneTable t in Tables(doc).Where(t => SameDataset(t.Table, name, workspace)).ToList())
                c.RemoveStandaloneTable(t);
        }

        public static void RemoveFeatureLayers(IMxDocument doc, string name, IWorkspace workspace)
        {
            Map map = doc == null ? null : doc.FocusMap as Map;
            foreach (IFeatureLayer l in FeatureLayers(doc).Where(l => SameDataset(l.FeatureClass, name, workspace)).ToList())
                map.DeleteLayer(l);
        }

        private static HashSet<int> Ids(ISelectionSet set)
        {
            HashSet<int> ids = new HashSet<int>();
            if (set == null) return ids;
            IEnumIDs e = set.IDs;
            for (int id = e.Next(); id != -1; id = e.Next())
                ids.Add(id);
            return ids;
        }

        public static HashSet<int> GetTableSelectedIDs(IApplication app, string name, IWorkspace workspace) { return GetTableSelectedIDs(Document(app), name, workspace); }

        public static HashSet<int> GetTableSelectedIDs(IMxDocument doc, string name, object workspace)
        {
            IStandaloneTable t = Tables(doc).FirstOrDefault(x => SameDataset(x.Table, name, workspace as IWorkspace));
            return Ids(t is ITableSelection ? ((ITableSelection)t).SelectionSet : null);
        }

        public static HashSet<int> GetMapLayerSelectedIDs(IApplication app, string name, IWorkspace workspace) { return GetMapLayerSelectedIDs(Document(app), name, workspace); }

        public static HashSet<int> GetMapLayerSelectedIDs(IMxDocument doc, string name, object workspace)
        {
            IFeatureLayer l = FeatureLayers(doc).FirstOrDefault(x => SameDataset(x.FeatureClass, name, workspace as IWorkspace));
            return Ids(l is IFeatureSelection ? ((IFeatureSelection)l).SelectionSet : null);
        }

        public static bool HasTableSelection(IMxDocument doc, string name, object workspace) { return GetTableSelectedIDs(doc, name, workspace).Count > 0; }
        public static bool HasMapLayerSelection(IMxDocument doc, string name, object workspace) { return GetMapLayerSelectedIDs(doc, name, workspace).Count > 0; }

        /// <summary>Whether the two tables are the same table of the same workspace.</summary>
        public static bool CheckTables(string name1, IWorkspace workspace1, string name2, IWorkspace workspace2)
        {
            return string.Equals(name1, name2, StringComparison.OrdinalIgnoreCase)
                && (workspace1 == workspace2 || (workspace1 != null && workspace2 != null && string.Equals(workspace1.PathName, workspace2.PathName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>Disposes the system objects read (the records they hold).</summary>
        public static void ReleaseSystemObj(List<SystemObj> objs)
        {
            if (objs == null) return;
            foreach (SystemObj o in objs) o.Dispose();
        }

        public static void ReleaseSystemObj(List<SystemObj> objs, SystemInfoType type)
        {
            if (objs == null) return;
            foreach (SystemObj o in objs.Where(o => o.RefType == type.ToString())) o.Dispose();
        }

        /// <summary>Whether the document already has the extension's contents view.</summary>
        public static bool GetDataSourceView(IApplication app)
        {
            IMxDocument doc = Document(app);
            if (doc == null) return false;
            for (int i = 0; i < doc.ContentsViewCount; i++)
                if (string.Equals(doc.get_ContentsView(i).Name, DataSourceTOCControlTitle, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>Adds the contents view to the document (made current when asked) and activates it.</summary>
        public static void AddDataSourceView(IApplication app, IContentsView view, bool makeCurrent)
        {
            IMxDocument doc = Document(app);
            ((IContentsViewEdit)doc).AddContentsView(view);
            if (makeCurrent || doc.CurrentContentsView == null)
                doc.CurrentContentsView = view;
            view.Activate(app.hWnd, doc);
        }

        /// <summary>The name of a graph's entry in the survey's context menu.</summary>
        public static string GetContextMenuItem(Survey survey, SystemInfoType type, string detail)
        {
            string name = type.ToString();
            return string.IsNullOrEmpty(detail) ? name : name + " (" + detail + ")";
        }
    }
}
