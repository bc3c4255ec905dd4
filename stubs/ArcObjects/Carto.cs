// Stands in for ArcObjects' Carto library: maps, layers, layer files and map documents. Layer files
// (.lyr) and map documents (.mxd) are kept in this stand-in's own plain XML form (layer name, kind,
// data source, extent and projection text), so what one program saves another opens. Map
// services and image export are plain: no server can be reached here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public enum esriViewDrawPhase { esriViewNone = 0, esriViewBackground = 1, esriViewGeography = 2, esriViewGeoSelection = 4, esriViewGraphics = 8, esriViewGraphicSelection = 16, esriViewForeground = 32, esriViewAll = 65535 }
    public enum esriArcGISVersion { esriArcGISVersion83 = 0, esriArcGISVersion90 = 1, esriArcGISVersion92 = 2, esriArcGISVersion93 = 3, esriArcGISVersion10 = 4, esriArcGISVersionCurrent = 5 }
    public enum esriImageFormat { esriImageNone = 0, esriImageBMP = 1, esriImageJPG = 2, esriImagePNG = 5, esriImagePNG24 = 6, esriImagePNG32 = 10 }
    public enum esriImageReturnType { esriImageReturnURL = 0, esriImageReturnMimeData = 1 }

    public interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
        IEnvelope AreaOfInterest { get; }
    }

    public interface ILayerIndex
    {
        ILayer this[int index] { get; }
    }

    public interface ICompositeLayer
    {
        int Count { get; }
        ILayerIndex Layer { get; }
        ILayer get_Layer(int index);
    }

    public interface IGroupLayer : ILayer
    {
        void Add(ILayer layer);
    }

    public interface IDataLayer
    {
        IName DataSourceName { get; set; }
    }

    public interface IDataLayer2 : IDataLayer
    {
        string RelativeBase { get; set; }
    }

    public partial interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    public interface IRasterLayer : ILayer
    {
        void CreateFromDataset(ESRI.ArcGIS.Geodatabase.IRasterDataset dataset);
        void CreateFromFilePath(string path);
        string FilePath { get; }
    }

    public interface IGdbRasterCatalogLayer
    {
        void Setup(ITable table);
    }

    /// <summary>A layer of this stand-in: a name, a kind and, for data layers, a data source.</summary>
    public class Layer : ILayer
    {
        internal readonly List<ILayer> children = new List<ILayer>();

        public string Kind { get; set; } = "Feature";
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IEnvelope Extent { get; set; }
        public ISpatialReference SpatialReference { get; set; }
        public string RelativeBase { get; set; }
        public IName DataSourceName { get; set; }

        public IEnvelope AreaOfInterest
        {
            // The area is taken from the stored Extent, not from the data as in ArcObjects. A
            // layer with no extent gives a new empty envelope, and a stored envelope is returned
            // itself, given the layer's reference if it has none.
            get
            {
                IEnvelope env = Extent ?? new EnvelopeClass();
                if (env.SpatialReference == null)
                    env.SpatialReference = SpatialReference;
                return env;
            }
        }
    }

    /// <summary>A layer over one dataset.</summary>
    public class DataLayer : Layer, IDataLayer2, IDataset
    {
        IDatasetName SourceName { get { return DataSourceName as IDatasetName; } }
        string IDataset.Name { get { return SourceName == null ? Name : SourceName.Name; } }
        public string BrowseName { get { return SourceName == null ? Name : SourceName.Name; } set { } }
        public string Category { get { return SourceName == null ? string.Empty : SourceName.Category; } }
        public IWorkspace Workspace { get { return SourceName == null ? null : (IWorkspace)((IName)SourceName.WorkspaceName).Open(); } }
        public IName FullName { get { return DataSourceName; } }
    }

    public class GroupLayer : Layer, IGroupLayer, ICompositeLayer, ILayerIndex
    {
        public GroupLayer() { Kind = "Group"; }
        public void Add(ILayer layer) { children.Add(layer); }
        public int Count { get { return children.Count; } }
        ILayerIndex ICompositeLayer.Layer { get { return this; } }
        public ILayer this[int index] { get { return children[index]; } }
        public ILayer get_Layer(int index) { return children[index]; }
    }

    public class GroupLayerClass : GroupLayer
    {
    }

    public partial class FeatureLayer : DataLayer, IFeatureLayer
    {
        private IFeatureClass featureClass;

        public FeatureLayer() { Kind = "Feature"; }

        public IFeatureClass FeatureClass
        {
            get
            {
                if (featureClass == null && DataSourceName != null)
                {
                    try { featureClass = ((IName)DataSourceName).Open() as IFeatureClass; }
                    catch (COMException) { }
                }
                return featureClass;
            }
            set
            {
                featureClass = value;
                FeatureClass fc = value as FeatureClass;
                if (fc != null)
                    DataSourceName = fc.FullName;
            }
        }
    }

    public class FeatureLayerClass : FeatureLayer
    {
    }

    public class RasterLayer : DataLayer, IRasterLayer
    {
        public RasterLayer() { Kind = "Raster"; }

        public string FilePath
        {
            get
            {
                IDatasetName n = DataSourceName as IDatasetName;
                return n == null ? null : Path.Combine(n.WorkspaceName.PathName, n.Name);
            }
        }

        public void CreateFromDataset(ESRI.ArcGIS.Geodatabase.IRasterDataset dataset)
        {
            IDataset ds = (IDataset)dataset;
            DataSourceName = new DatasetName { Name = ds.Name, Category = ds.Category, WorkspaceName = (IWorkspaceName)ds.Workspace.FullName() };
        }

        public void CreateFromFilePath(string path)
        {
            // The file is not opened or checked here, so a missing raster passes. ArcObjects opens
            // the raster and fails on one it cannot open.
            DataSourceName = new DatasetName { Name = Path.GetFileName(path), Category = "Raster Dataset", WorkspaceName = new WorkspaceName { PathName = Path.GetDirectoryName(Path.GetFullPath(path)), WorkspaceType = esriWorkspaceType.esriFileSystemWorkspace } };
            if (Name == null)
                Name = Path.GetFileName(path);
        }
    }

    internal static class WorkspaceExtensions
    {
        public static IName FullName(this IWorkspace ws)
        {
            return new WorkspaceName { PathName = ws.PathName, WorkspaceType = ws.Type };
        }
    }

    /// <summary>Reads and writes layers in the stand-in's XML form; a relative workspace path is taken from the file's folder.</summary>
    public static class LayerXml
    {
        public static XElement Write(ILayer layer)
        {
            Layer l = (Layer)layer;
            XElement e = new XElement("Layer", new XAttribute("kind", l.Kind), new XAttribute("name", l.Name ?? string.Empty), new XAttribute("visible", l.Visible));
            IDatasetName source = l.DataSourceName as IDatasetName;
            if (source != null)
                e.Add(new XElement("Source", new XAttribute("dataset", source.Name), new XAttribute("category", source.Category ?? string.Empty),
                    new XAttribute("workspace", source.WorkspaceName.PathName), new XAttribute("type", source.WorkspaceName.Type)));
            if (l.RelativeBase != null)
                e.Add(new XAttribute("relativeBase", l.RelativeBase));
            if (l.Extent != null)
                e.Add(WriteEnvelope(l.Extent));
            if (l.SpatialReference != null)
                e.Add(WriteSpatialReference(l.SpatialReference));
            foreach (ILayer child in l.children)
                e.Add(Write(child));
            return e;
        }

        public static ILayer Read(XElement e, string baseDirectory)
        {
            string kind = (string)e.Attribute("kind") ?? "Feature";
            Layer l = kind == "Group" ? new GroupLayerClass() : kind == "Raster" ? (Layer)new RasterLayer() : new FeatureLayerClass();
            l.Kind = kind;
            l.Name = (string)e.Attribute("name");
            l.Visible = (bool?)e.Attribute("visible") ?? true;
            l.RelativeBase = (string)e.Attribute("relativeBase");
            XElement s = e.Element("Source");
            if (s != null)
            {
                esriWorkspaceType type = (esriWorkspaceType)Enum.Parse(typeof(esriWorkspaceType), (string)s.Attribute("type"));
                l.DataSourceName = new DatasetName
                {
                    Name = (string)s.Attribute("dataset"),
                    Category = (string)s.Attribute("category"),
                    WorkspaceName = new WorkspaceName { PathName = Path.GetFullPath(Path.Combine(baseDirectory, (string)s.Attribute("workspace"))), WorkspaceType = type }
                };
            }
            l.Extent = ReadEnvelope(e.Element("Extent"));
            l.SpatialReference = ReadSpatialReference(e.Element("SpatialReference"));
            foreach (XElement c in e.Elements("Layer"))
                l.children.Add(Read(c, baseDirectory));
            return l;
        }

        public static XElement WriteEnvelope(IEnvelope env)
        {
            return new XElement("Extent",
                new XAttribute("xmin", env.XMin.ToString("R", CultureInfo.InvariantCulture)), new XAttribute("ymin", env.YMin.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("xmax", env.XMax.ToString("R", CultureInfo.InvariantCulture)), new XAttribute("ymax", env.YMax.ToString("R", CultureInfo.InvariantCulture)));
        }

        public static IEnvelope ReadEnvelope(XElement e)
        {
            if (e == null) return null;
            return new EnvelopeClass
            {
                XMin = double.Parse((string)e.Attribute("xmin"), CultureInfo.InvariantCulture),
                YMin = double.Parse((string)e.Attribute("ymin"), CultureInfo.InvariantCulture),
                XMax = double.Parse((string)e.Attribute("xmax"), CultureInfo.InvariantCulture),
                YMax = double.Parse((string)e.Attribute("ymax"), CultureInfo.InvariantCulture)
            };
        }

        public static XElement WriteSpatialReference(ISpatialReference sr)
        {
            string text;
            int n;
            ((IESRISpatialReferenceGEN)sr).ExportToESRISpatialReference(out text, out n);
            return new XElement("SpatialReference", text);
        }

        public static ISpatialReference ReadSpatialReference(XElement e)
        {
            return e == null ? null : ESRI.ArcGIS.Geometry.SpatialReference.FromText(e.Value);
        }
    }

    public interface IDocumentVersion
    {
        esriArcGISVersion DocumentVersion { get; set; }
    }

    public interface ILayerFile
    {
        ILayer Layer { get; }
        string Filename { get; }
        void Open(string path);
        void New(string path);
        void Save();
        void SaveAs(string path);
        void ReplaceContents(ILayer layer);
        void Close();
    }

    public class LayerFile : ILayerFile, IDocumentVersion
    {
        public ILayer Layer { get; private set; }
        public string Filename { get; private set; }
        public esriArcGISVersion DocumentVersion { get; set; } = esriArcGISVersion.esriArcGISVersionCurrent;

        /// <summary>A file that is not in the stand-in's layer form opens with no layer.</summary>
        public void Open(string path)
        {
            if (!File.Exists(path))
                throw new COMException("Layer file not found: " + path);
            Filename = path;
            Layer = null;
            try
            {
                XElement root = XElement.Load(path);
                if (root.Name == "LayerFile" && root.Element("Layer") != null)
                    Layer = LayerXml.Read(root.Element("Layer"), Path.GetDirectoryName(Path.GetFullPath(path)));
            }
            catch (System.Xml.XmlException)
            {
            }
        }

        public void New(string path)
        {
            Filename = path;
            Layer = null;
        }

        public void Save()
        {
            // DocumentVersion is only recorded as an attribute and the layout is the same for
            // every version, whereas ArcObjects writes the older release's layer format.
            XElement root = new XElement("LayerFile", new XAttribute("version", DocumentVersion));
            if (Layer != null)
                root.Add(LayerXml.Write(Layer));
            root.Save(Filename);
        }

        public void SaveAs(string path)
        {
            Filename = path;
            Save();
        }

        public void ReplaceContents(ILayer layer)
        {
            Layer = layer;
        }

        public void Close()
        {
            Layer = null;
        }
    }

    public class LayerFileClass : LayerFile
    {
    }

    public interface IBasicMap
    {
        string Name { get; set; }
    }

    public interface IMap : IBasicMap
    {
        int LayerCount { get; }
        ISpatialReference SpatialReference { get; set; }
        ILayer get_Layer(int index);
        void AddLayer(ILayer layer);
    }

    public partial interface IActiveView
    {
        IMap FocusMap { get; }
        IEnvelope Extent { get; set; }
        IEnvelope FullExtent { get; set; }
        void Output(int hDC, int dpi, ref ESRI.ArcGIS.Display.tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel);
    }

    public interface IMxdContents
    {
    }

    public interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public interface IMapFrame : IElement
    {
        IMap Map { get; }
    }

    public partial interface IGraphicsContainer
    {
        void Reset();
        IElement Next();
    }

    public partial interface IPage
    {
    }

    public partial interface IPageLayout
    {
    }

    /// <summary>A map: named layers, a spatial reference and an extent; the map is its own active view.</summary>
    public partial class Map : IMap, IActiveView, IMxdContents
    {
        internal readonly List<ILayer> layers = new List<ILayer>();

        public string Name { get; set; } = "Layers";
        public ISpatialReference SpatialReference { get; set; }
        public int LayerCount { get { return layers.Count; } }
        public ILayer get_Layer(int index) { return layers[index]; }

        public void AddLayer(ILayer layer)
        {
            layers.Insert(0, layer);
            Layer l = layer as Layer;
            if (SpatialReference == null && l != null && l.SpatialReference != null)
                SpatialReference = l.SpatialReference;
            if (Extent == null && l != null && l.Extent != null)
                Extent = new EnvelopeClass { XMin = l.Extent.XMin, YMin = l.Extent.YMin, XMax = l.Extent.XMax, YMax = l.Extent.YMax };
        }

        public IMap FocusMap { get { return this; } }

        private IEnvelope extent;
        /// <summary>Each read gives a copy, as the host does.</summary>
        public IEnvelope Extent
        {
            get { return extent == null ? new EnvelopeClass() : new EnvelopeClass { XMin = extent.XMin, YMin = extent.YMin, XMax = extent.XMax, YMax = extent.YMax, SpatialReference = SpatialReference }; }
            set { extent = value; }
        }

        public IEnvelope FullExtent { get { return Extent; } set { Extent = value; } }

        /// <summary>Drawing is plain here: nothing is drawn.</summary>
        public void Output(int hDC, int dpi, ref ESRI.ArcGIS.Display.tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel)
        {
        }
    }

    public class MapClass : Map
    {
    }

    public class MapFrame : IMapFrame
    {
        public MapFrame(IMap map) { Map = map; }
        public IMap Map { get; private set; }
        public IGeometry Geometry { get; set; }
    }

    /// <summary>The page of a document: one map frame per map, in document order.</summary>
    public partial class PageLayout : IPageLayout, IGraphicsContainer, IActiveView
    {
        private readonly List<IElement> elements = new List<IElement>();
        private int pos;

        public PageLayout(IEnumerable<IMap> maps)
        {
            foreach (IMap m in maps)
                elements.Add(new MapFrame(m));
        }

        public void Reset() { pos = 0; }
        public IElement Next() { return pos < elements.Count ? elements[pos++] : null; }
        public IMap FocusMap { get { return elements.Count > 0 ? ((IMapFrame)elements[0]).Map : null; } }
        public IEnvelope Extent { get; set; }
        public IEnvelope FullExtent { get; set; }

        public void Output(int hDC, int dpi, ref ESRI.ArcGIS.Display.tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel)
        {
        }
    }

    public interface IMapDocument
    {
        string DocumentFilename { get; }
        IActiveView ActiveView { get; }
        IPageLayout PageLayout { get; }
        IMap get_Map(int index);
        void New(string path);
        void Open(string path, string password);
        void ReplaceContents(IMxdContents contents);
        void SetActiveView(IActiveView view);
        void Save(bool useRelativePaths, bool createThumbnail);
        void SaveAs(string path, bool useRelativePaths, bool createThumbnail);
        void Close();
    }

    /// <summary>A map document in the stand-in's XML form: its maps and which is active.</summary>
    public class MapDocument : IMapDocument
    {
        private readonly List<IMap> maps = new List<IMap>();
        private IActiveView active;

        public string DocumentFilename { get; private set; }
        public IActiveView ActiveView { get { return active; } }
        /// <summary>
        /// Each read builds a new layout over the current maps, so a position reached with Reset
        /// and Next is not kept between reads. ArcObjects returns the document's one page layout.
        /// </summary>
        public IPageLayout PageLayout { get { return new PageLayout(maps); } }
        public IMap get_Map(int index) { return maps[index]; }

        public void New(string path)
        {
            DocumentFilename = path;
            maps.Clear();
            Map map = new MapClass();
            maps.Add(map);
            active = map;
            Save(true, false);
        }

        public void Open(string path, string password)
        {
            // The password is ignored here; ArcObjects uses it to open a password-protected
            // document.
            if (!File.Exists(path))
                throw new COMException("Map document not found: " + path);
            XElement root;
            try
            {
                root = XElement.Load(path);
            }
            catch (System.Xml.XmlException)
            {
                throw new COMException("Not a map document: " + path);
            }
            if (root.Name != "MapDocument")
                throw new COMException("Not a map document: " + path);
            DocumentFilename = path;
            maps.Clear();
            foreach (XElement m in root.Elements("Map"))
            {
                Map map = new MapClass();
                map.Name = (string)m.Attribute("name");
                map.SpatialReference = LayerXml.ReadSpatialReference(m.Element("SpatialReference"));
                map.Extent = LayerXml.ReadEnvelope(m.Element("Extent"));
                foreach (XElement l in m.Elements("Layer"))
                    map.layers.Add(LayerXml.Read(l, Path.GetDirectoryName(Path.GetFullPath(path))));
                maps.Add(map);
            }
            active = maps.Count > 0 ? (IActiveView)maps[0] : null;
        }

        public void ReplaceContents(IMxdContents contents)
        {
            // Only a map is taken, as this stub's PageLayout is not IMxdContents. It replaces all
            // maps and becomes the active view, whereas ArcObjects also takes a page layout.
            maps.Clear();
            maps.Add((IMap)contents);
            active = (IActiveView)contents;
        }

        public void SetActiveView(IActiveView view)
        {
            active = view;
        }

        public void Save(bool useRelativePaths, bool createThumbnail)
        {
            // useRelativePaths and createThumbnail are ignored. Each workspace path is written as
            // it is held (LayerXml.Read resolves a relative one against the document's folder) and
            // no thumbnail is made, while ArcObjects uses them to store relative paths and a
            // thumbnail.
            XElement root = new XElement("MapDocument");
            foreach (Map m in maps)
            {
                XElement e = new XElement("Map", new XAttribute("name", m.Name ?? string.Empty));
                if (m.SpatialReference != null)
                    e.Add(LayerXml.WriteSpatialReference(m.SpatialReference));
                IEnvelope env = m.Extent;
                if (!env.IsEmpty && env.Width > 0)
                    e.Add(LayerXml.WriteEnvelope(env));
                foreach (ILayer l in m.layers)
                    e.Add(LayerXml.Write(l));
                root.Add(e);
            }
            root.Save(DocumentFilename);
        }

        public void SaveAs(string path, bool useRelativePaths, bool createThumbnail)
        {
            DocumentFilename = path;
            Save(useRelativePaths, createThumbnail);
        }

        public void Close()
        {
            maps.Clear();
            active = null;
        }
    }

    public class MapDocumentClass : MapDocument
    {
    }

    // Map services (the server side cannot be had here; nothing below is reached without one).

    public interface IMapArea
    {
    }

    public interface IMapExtent : IMapArea
    {
        IEnvelope Extent { get; set; }
    }

    public class MapExtent : IMapExtent
    {
        public IEnvelope Extent { get; set; }
    }

    public class MapExtentClass : MapExtent
    {
    }

    public interface IMapDescription
    {
        ISpatialReference SpatialReference { get; set; }
        IMapArea MapArea { get; set; }
    }

    public interface IMapServerInfo
    {
        IEnvelope FullExtent { get; }
        IEnvelope Extent { get; }
        IMapDescription DefaultMapDescription { get; }
    }

    public interface IImageType
    {
        esriImageFormat Format { get; set; }
        esriImageReturnType ReturnType { get; set; }
    }

    public class ImageType : IImageType
    {
        public esriImageFormat Format { get; set; }
        public esriImageReturnType ReturnType { get; set; }
    }

    public class ImageTypeClass : ImageType
    {
    }

    public interface IImageDisplay
    {
        int Height { get; set; }
        int Width { get; set; }
        double DeviceResolution { get; set; }
    }

    public class ImageDisplay : IImageDisplay
    {
        public int Height { get; set; }
        public int Width { get; set; }
        public double DeviceResolution { get; set; }
    }

    public class ImageDisplayClass : ImageDisplay
    {
    }

    public interface IImageDescription
    {
        IImageDisplay Display { get; set; }
        IImageType Type { get; set; }
    }

    public class ImageDescription : IImageDescription
    {
        public IImageDisplay Display { get; set; }
        public IImageType Type { get; set; }
    }

    public class ImageDescriptionClass : ImageDescription
    {
    }

    public interface IMapImage
    {
        byte[] MimeData { get; }
    }

    public interface IMapServer2
    {
        string DefaultMapName { get; }
        IMapServerInfo GetServerInfo(string mapName);
        IMapImage ExportMapImage(IMapDescription mapDescription, IImageDescription imageDescription);
    }

    public interface IRasterLayerExport
    {
        IRasterLayer RasterLayer { get; set; }
        IEnvelope Extent { get; set; }
        ESRI.ArcGIS.Geodatabase.IRasterDataset Export(IWorkspace workspace, string name, string format);
    }

    /// <summary>Copies the layer's raster file into the workspace folder under the name given.</summary>
    public class RasterLayerExport : IRasterLayerExport
    {
        public IRasterLayer RasterLayer { get; set; }
        public IEnvelope Extent { get; set; }

        public ESRI.ArcGIS.Geodatabase.IRasterDataset Export(IWorkspace workspace, string name, string format)
        {
            // The format argument and Extent are ignored: the whole file is copied as it is,
            // overwriting a file of that name. ArcObjects writes the raster clipped to the extent
            // in the format given.
            string source = RasterLayer.FilePath;
            if (source == null || !File.Exists(source))
                throw new COMException("Raster not found: " + source);
            string target = Path.Combine(workspace.PathName, name);
            File.Copy(source, target, true);
            return new ESRI.ArcGIS.DataSourcesRaster.RasterDataset(workspace, target);
        }
    }

    public class RasterLayerExportClass : RasterLayerExport
    {
    }
}
