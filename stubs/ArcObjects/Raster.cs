// Stands in for ArcObjects' raster support (Geodatabase raster interfaces, DataSourcesRaster,
// DataSourcesGDB's file geodatabase factory, mosaic datasets). Raster files are read only as far as
// this needs: the extent of an ESRI ASCII grid (.asc header) and the projection text of a .prj
// file beside the raster. Mosaic datasets keep their catalog in memory; a file geodatabase is a
// folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IRasterProps
    {
        ISpatialReference SpatialReference { get; }
        IEnvelope Extent { get; }
        int Width { get; }
        int Height { get; }
    }

    public interface IRaster
    {
    }

    public interface IRasterStatistics
    {
        bool IsValid { get; set; }
        double Minimum { get; set; }
        double Maximum { get; set; }
        double Mean { get; set; }
        double StandardDeviation { get; set; }
        void Recalculate();
    }

    public interface IRasterBand
    {
        void HasStatistics(out bool hasStatistics);
        IRasterStatistics Statistics { get; }
    }

    public interface IRasterBandEdit2
    {
        void AlterStatistics(IRasterStatistics statistics);
    }

    public interface IRasterBandCollection
    {
        int Count { get; }
        IRasterBand Item(int index);
    }

    public interface IRasterDataset
    {
        IRaster CreateDefaultRaster();
    }

    public interface IRasterDataset2 : IRasterDataset
    {
        IRaster CreateFullRaster();
    }

    public interface IRasterWorkspace2
    {
        IRasterDataset OpenRasterDataset(string name);
    }

    public interface IRasterCatalog
    {
        string RasterFieldName { get; }
        int RasterFieldIndex { get; }
        int NameFieldIndex { get; }
    }

    public interface IRasterWorkspaceEx
    {
        IRasterCatalog OpenRasterCatalog(string name);
        IRasterCatalog CreateRasterCatalog(string name, IFields fields, string shapeFieldName, string rasterFieldName, string configKeyword);
    }

    public interface IRasterValue
    {
        IRasterDataset RasterDataset { get; set; }
    }

    public class RasterValue : IRasterValue
    {
        public IRasterDataset RasterDataset { get; set; }
    }

    public class RasterValueClass : RasterValue
    {
    }

    public interface IRasterCatalogItem
    {
        IRasterDataset RasterDataset { get; }
    }

    public interface IRasterInfo
    {
        ISpatialReference SpatialReference { get; }
    }

    public interface IFunctionRasterDataset
    {
        IRasterInfo RasterInfo { get; }
    }

    public interface IMosaicDataset
    {
        IFeatureClass Catalog { get; }
    }
}

namespace ESRI.ArcGIS.DataSourcesGDB
{
    /// <summary>A file geodatabase is a folder named *.gdb.</summary>
    public class FileGDBWorkspaceFactory : IWorkspaceFactory2
    {
        public bool IsWorkspace(string fileName)
        {
            // Any existing folder whose name ends in .gdb counts, with no check of its contents,
            // where ArcObjects recognises a file geodatabase by its system files.
            return fileName.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase) && Directory.Exists(fileName);
        }

        public IWorkspaceName Create(string parentDirectory, string name, IPropertySet connectionProperties, int hWnd)
        {
            if (!name.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase))
                name += ".gdb";
            string path = Path.Combine(parentDirectory, name);
            if (Directory.Exists(path))
                throw new COMException("Workspace already exists: " + path);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "gdb"), string.Empty);
            return new WorkspaceName { PathName = path, WorkspaceType = esriWorkspaceType.esriLocalDatabaseWorkspace };
        }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!IsWorkspace(fileName))
                throw new COMException("Not a file geodatabase: " + fileName);
            return Workspace.Get(fileName, esriWorkspaceType.esriLocalDatabaseWorkspace);
        }
    }

    public class FileGDBWorkspaceFactoryClass : FileGDBWorkspaceFactory
    {
    }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public enum esriGeodataXformApplyMethod { esriGeodataXformApplyAppend = 0, esriGeodataXformApplyReplace = 1 }

    public interface IRasterWorkspace
    {
        IRasterDataset OpenRasterDataset(string name);
    }

    /// <summary>A folder of raster files.</summary>
    public class RasterWorkspace : Workspace, IRasterWorkspace, IRasterWorkspace2
    {
        private RasterWorkspace(string path) : base(path, esriWorkspaceType.esriFileSystemWorkspace) { }

        internal static RasterWorkspace Open(string path)
        {
            return new RasterWorkspace(Path.GetFullPath(path));
        }

        /// <summary>
        /// Any existing file opens, whatever its format, but only an ESRI ASCII grid gets an
        /// extent, a size and statistics from RasterDataset; other files keep all bounds, Width and
        /// Height at 0, while ArcObjects reads these from every raster format it supports.
        /// </summary>
        public IRasterDataset OpenRasterDataset(string name)
        {
            string path = Path.Combine(PathName, name);
            if (!File.Exists(path))
                throw new COMException("Raster dataset not found: " + path);
            return new RasterDataset(this, path);
        }
    }

    public class RasterWorkspaceFactory : IWorkspaceFactory2
    {
        public bool IsWorkspace(string fileName) { return Directory.Exists(fileName); }

        public IWorkspaceName Create(string parentDirectory, string name, IPropertySet connectionProperties, int hWnd)
        {
            string path = Path.Combine(parentDirectory, name);
            Directory.CreateDirectory(path);
            return new WorkspaceName { PathName = path, WorkspaceType = esriWorkspaceType.esriFileSystemWorkspace };
        }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!Directory.Exists(fileName))
                throw new COMException("Folder not found: " + fileName);
            return RasterWorkspace.Open(fileName);
        }
    }

    public class RasterWorkspaceFactoryClass : RasterWorkspaceFactory
    {
    }

    public class RasterStatistics : IRasterStatistics
    {
        public bool IsValid { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Mean { get; set; }
        public double StandardDeviation { get; set; }
        /// <summary>
        /// Does nothing here, so the values stay as they were set; ArcObjects recalculates the
        /// statistics from the band's cells.
        /// </summary>
        public void Recalculate() { }
    }

    public class RasterStatisticsClass : RasterStatistics
    {
    }

    /// <summary>
    /// A raster file. Its extent comes from an ESRI ASCII grid header when the file has one, its
    /// spatial reference from a .prj beside it (none when missing).
    /// </summary>
    public class RasterDataset : IRasterDataset2, IRaster, IRasterProps, IDataset, IRasterBandCollection, IRasterBand, IMetadata
    {
        private readonly IWorkspace workspace;
        private RasterStatistics statistics;

        public RasterDataset(IWorkspace workspace, string path)
        {
            this.workspace = workspace;
            FilePath = path;
            Read();
        }

        public string FilePath { get; private set; }
        public ISpatialReference SpatialReference { get; private set; }
        public IEnvelope Extent { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        private void Read()
        {
            string prj = Path.ChangeExtension(FilePath, ".prj");
            if (File.Exists(prj))
                SpatialReference = ESRI.ArcGIS.Geometry.SpatialReference.FromText(File.ReadAllText(prj));
            Extent = new EnvelopeClass { SpatialReference = SpatialReference };
            Dictionary<string, double> header = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            List<double> values = new List<double>();
            try
            {
                foreach (string line in File.ReadLines(FilePath))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    double v;
                    if (parts.Length == 2 && !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v)
                        && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        header[parts[0]] = v;
                    else
                        foreach (string p in parts)
                            if (double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                                values.Add(v);
                }
            }
            catch (IOException)
            {
            }
            if (header.ContainsKey("ncols") && header.ContainsKey("nrows") && header.ContainsKey("cellsize"))
            {
                Width = (int)header["ncols"];
                Height = (int)header["nrows"];
                double cell = header["cellsize"];
                double x = header.ContainsKey("xllcorner") ? header["xllcorner"] : header["xllcenter"] - cell / 2;
                double y = header.ContainsKey("yllcorner") ? header["yllcorner"] : header["yllcenter"] - cell / 2;
                Extent.XMin = x;
                Extent.YMin = y;
                Extent.XMax = x + Width * cell;
                Extent.YMax = y + Height * cell;
                double nodata = header.ContainsKey("nodata_value") ? header["nodata_value"] : double.NaN;
                values.RemoveAll(v => v == nodata);
                if (values.Count > 0)
                {
                    // Only Minimum and Maximum are computed; Mean and StandardDeviation stay 0,
                    // where ArcObjects statistics give all four from the cells.
                    statistics = new RasterStatisticsClass { IsValid = true, Minimum = double.MaxValue, Maximum = double.MinValue };
                    foreach (double v in values)
                    {
                        statistics.Minimum = Math.Min(statistics.Minimum, v);
                        statistics.Maximum = Math.Max(statistics.Maximum, v);
                    }
                }
            }
        }

        public IRaster CreateDefaultRaster() { return this; }
        public IRaster CreateFullRaster() { return this; }

        public string Name { get { return Path.GetFileName(FilePath); } }
        public string BrowseName { get { return Name; } set { } }
        public string Category { get { return "Raster Dataset"; } }
        public IWorkspace Workspace { get { return workspace; } }
        public IName FullName { get { return new DatasetName { Name = Name, Category = Category, WorkspaceName = new WorkspaceName { PathName = workspace.PathName, WorkspaceType = workspace.Type } }; } }

        public int Count { get { return 1; } }
        /// <summary>
        /// Count is 1 and every index gives this same object, so the raster always has one band;
        /// ArcObjects gives one band object per band of the file.
        /// </summary>
        public IRasterBand Item(int index) { return this; }
        public void HasStatistics(out bool hasStatistics) { hasStatistics = statistics != null; }
        public IRasterStatistics Statistics { get { return statistics; } }

        public IPropertySet Metadata { get; set; } = new PropertySetClass();
        /// <summary>
        /// Does nothing here, so Metadata keeps only what callers set; ArcObjects fills the
        /// metadata from the dataset's properties.
        /// </summary>
        public void Synchronize(esriMetadataSyncAction action, int interval) { }
    }

    public class RasterGeometryProc
    {
        /// <summary>Writes the raster to the output path (the rectified copy of a plain raster is the raster itself).</summary>
        public void Rectify(string saveAsName, string format, IRaster raster)
        {
            // The format argument is ignored and the file is copied as it is, with no
            // transformation applied; ArcObjects writes a resampled raster in the named format.
            File.Copy(((RasterDataset)raster).FilePath, saveAsName, true);
        }
    }

    public class RasterGeometryProcClass : RasterGeometryProc
    {
    }

    public interface IDataSourceCrawler
    {
    }

    public interface IFileCrawler
    {
        string Path { get; set; }
        bool Recurse { get; set; }
    }

    public class FileCrawler : IFileCrawler, IDataSourceCrawler
    {
        public string Path { get; set; }
        public bool Recurse { get; set; }
    }

    public class FileCrawlerClass : FileCrawler
    {
    }

    public interface IRasterType
    {
    }

    public interface IRasterTypeName
    {
        string Name { get; set; }
    }

    public class RasterTypeName : IRasterTypeName, IName, IRasterType
    {
        public string Name { get; set; }
        public string NameString { get { return Name; } set { Name = value; } }

        /// <summary>Only the "Raster Dataset" type is known here; any other opens to null.</summary>
        public object Open()
        {
            return Name == "Raster Dataset" ? this : null;
        }
    }

    public class RasterTypeNameClass : RasterTypeName
    {
    }

    public interface IGeodataXform
    {
        ISpatialReference SpatialReference { get; set; }
    }

    public interface IGeometricXform
    {
        ITransformation Transformation { get; set; }
    }

    public class GeometricXform : IGeometricXform, IGeodataXform
    {
        public ITransformation Transformation { get; set; }
        public ISpatialReference SpatialReference { get; set; }
    }

    public class GeometricXformClass : GeometricXform
    {
    }

    public interface ISynchronizeParameters
    {
        bool BuildThumbnail { get; set; }
    }

    public interface ISynchronizeParameters2 : ISynchronizeParameters
    {
        ISpatialReference DefaultSpatialReference { get; set; }
        esriGeodataXformApplyMethod GeodataXformApplyMethod { get; set; }
        IGeodataXform GeodataXform { get; set; }
    }

    public interface IAddRastersParameters
    {
        IDataSourceCrawler Crawler { get; set; }
        IRasterType RasterType { get; set; }
    }

    public class AddRastersParameters : IAddRastersParameters, ISynchronizeParameters2
    {
        public IDataSourceCrawler Crawler { get; set; }
        public IRasterType RasterType { get; set; }
        public bool BuildThumbnail { get; set; }
        public ISpatialReference DefaultSpatialReference { get; set; }
        public esriGeodataXformApplyMethod GeodataXformApplyMethod { get; set; }
        public IGeodataXform GeodataXform { get; set; }
    }

    public class AddRastersParametersClass : AddRastersParameters
    {
    }

    public interface ICalculateCellSizeRangesParameters
    {
    }

    public class CalculateCellSizeRangesParametersClass : ICalculateCellSizeRangesParameters
    {
    }

    public interface IBuildBoundaryParameters
    {
        bool AppendToExistingBoundary { get; set; }
        bool UpdateBoundary { get; set; }
    }

    public class BuildBoundaryParameters : IBuildBoundaryParameters
    {
        public bool AppendToExistingBoundary { get; set; }
        public bool UpdateBoundary { get; set; }
    }

    public class BuildBoundaryParametersClass : BuildBoundaryParameters
    {
    }

    public interface ICreateMosaicDatasetParameters
    {
    }

    public class CreateMosaicDatasetParametersClass : ICreateMosaicDatasetParameters
    {
    }

    public interface IMosaicDatasetOperation
    {
        void AddRasters(IAddRastersParameters parameters, ITrackCancel trackCancel);
        void CalculateCellSizeRanges(ICalculateCellSizeRangesParameters parameters, ITrackCancel trackCancel);
        void BuildBoundary(IBuildBoundaryParameters parameters, ITrackCancel trackCancel);
    }

    /// <summary>
    /// A mosaic dataset: a catalog feature class with MinPS/MaxPS fields and one row per raster
    /// added. The raster itself is not read into it.
    /// </summary>
    public class MosaicDataset : IMosaicDataset, IMosaicDatasetOperation, IFunctionRasterDataset, IRasterInfo, IRasterBandCollection, IRasterBand, IRasterBandEdit2
    {
        private readonly FeatureClass catalog;
        private RasterStatistics statistics;

        public MosaicDataset(Workspace workspace, string name, ISpatialReference sr)
        {
            Name = name;
            SpatialReference = sr;
            catalog = new FeatureClass(workspace, name + "_catalog", esriGeometryType.esriGeometryPolygon);
            catalog.FieldList.List.Add(new Field { Name = "Name", Type = esriFieldType.esriFieldTypeString });
            catalog.FieldList.List.Add(new Field { Name = "MinPS", Type = esriFieldType.esriFieldTypeDouble });
            catalog.FieldList.List.Add(new Field { Name = "MaxPS", Type = esriFieldType.esriFieldTypeDouble });
            catalog.FieldList.List.Add(new Field { Name = "Raster", Type = esriFieldType.esriFieldTypeRaster });
        }

        public string Name { get; private set; }
        public ISpatialReference SpatialReference { get; private set; }
        public IFeatureClass Catalog { get { return catalog; } }
        public IRasterInfo RasterInfo { get { return this; } }

        public void AddRasters(IAddRastersParameters parameters, ITrackCancel trackCancel)
        {
            // Only the crawler's Path is read, as one file; Recurse, the raster type and the
            // synchronize settings are ignored, where ArcObjects crawls a folder for every raster
            // of that type.
            string path = ((IFileCrawler)parameters.Crawler).Path;
            if (!File.Exists(path))
                throw new COMException("Raster not found: " + path);
            // The new row gets a name and a raster but no footprint shape and no MinPS or MaxPS
            // values.
            IFeature f = catalog.CreateFeature();
            f.set_Value(catalog.FieldList.FindField("Name"), Path.GetFileNameWithoutExtension(path));
            f.set_Value(catalog.FieldList.FindField("Raster"), new CatalogItem(new RasterDataset(RasterWorkspace.Open(Path.GetDirectoryName(Path.GetFullPath(path))), path)));
            f.Store();
        }

        /// <summary>
        /// Both do nothing here, so MinPS, MaxPS and the boundary are never filled; in ArcObjects
        /// they compute the cell size ranges and the mosaic's boundary.
        /// </summary>
        public void CalculateCellSizeRanges(ICalculateCellSizeRangesParameters parameters, ITrackCancel trackCancel) { }
        public void BuildBoundary(IBuildBoundaryParameters parameters, ITrackCancel trackCancel) { }

        public int Count { get { return 1; } }
        public IRasterBand Item(int index) { return this; }
        public void HasStatistics(out bool hasStatistics) { hasStatistics = statistics != null; }
        public IRasterStatistics Statistics { get { return statistics; } }
        public void AlterStatistics(IRasterStatistics s) { statistics = (RasterStatistics)s; }

        private class CatalogItem : IRasterCatalogItem
        {
            public CatalogItem(IRasterDataset ds) { RasterDataset = ds; }
            public IRasterDataset RasterDataset { get; private set; }
        }
    }

    public interface IMosaicWorkspaceExtension
    {
        IMosaicDataset CreateMosaicDataset(string name, ISpatialReference spatialReference, ICreateMosaicDatasetParameters parameters, string configKeyword);
        IMosaicDataset OpenMosaicDataset(string name);
    }

    public interface IMosaicWorkspaceExtensionHelper
    {
        IMosaicWorkspaceExtension FindExtension(IWorkspace workspace);
    }

    public class MosaicWorkspaceExtension : IMosaicWorkspaceExtension
    {
        private static readonly Dictionary<string, MosaicDataset> datasets = new Dictionary<string, MosaicDataset>(StringComparer.OrdinalIgnoreCase);
        private readonly Workspace workspace;

        public MosaicWorkspaceExtension(Workspace workspace) { this.workspace = workspace; }

        private string Key(string name) { return Path.Combine(workspace.PathName, name); }

        public IMosaicDataset CreateMosaicDataset(string name, ISpatialReference spatialReference, ICreateMosaicDatasetParameters parameters, string configKeyword)
        {
            lock (datasets)
            {
                if (datasets.ContainsKey(Key(name)))
                    throw new COMException("Mosaic dataset already exists: " + name);
                MosaicDataset md = new MosaicDataset(workspace, name, spatialReference);
                datasets[Key(name)] = md;
                // Unlike a real mosaic dataset, which lives in the geodatabase's tables, the stub
                // keeps only a marker file holding the spatial reference text, with the catalog
                // held in the static dictionary shared by every extension in the process.
                File.WriteAllText(Key(name) + ".mosaic", Export(spatialReference));
                return md;
            }
        }

        private static string Export(ISpatialReference sr)
        {
            string text;
            int n;
            ((IESRISpatialReferenceGEN)sr).ExportToESRISpatialReference(out text, out n);
            return text;
        }

        /// <summary>A dataset made in an earlier process comes back from its marker file with an empty catalog.</summary>
        public IMosaicDataset OpenMosaicDataset(string name)
        {
            lock (datasets)
            {
                MosaicDataset md;
                if (datasets.TryGetValue(Key(name), out md))
                    return md;
                if (!File.Exists(Key(name) + ".mosaic"))
                    throw new COMException("Mosaic dataset not found: " + name);
                md = new MosaicDataset(workspace, name, Geometry.SpatialReference.FromText(File.ReadAllText(Key(name) + ".mosaic")));
                datasets[Key(name)] = md;
                return md;
            }
        }
    }

    public class MosaicWorkspaceExtensionHelper : IMosaicWorkspaceExtensionHelper
    {
        public IMosaicWorkspaceExtension FindExtension(IWorkspace workspace)
        {
            return new MosaicWorkspaceExtension((Workspace)workspace);
        }
    }

    public class MosaicWorkspaceExtensionHelperClass : MosaicWorkspaceExtensionHelper
    {
    }
}
