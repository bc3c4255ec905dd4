/*
 * Adds one raster file to the mosaic dataset named "mosaic" inside a file geodatabase and records
 * the catalog object ID the raster received. AddRaster runs the whole sequence: it registers a
 * GDAL driver and opens the mosaic. If the raster lacks a usable coordinate system, it
 * georeferences it from a supplied projection string and extents. It then adds the raster,
 * recalculates cell size ranges, writes MinPS and MaxPS, imports XML metadata, rebuilds the
 * boundary and widens the band statistics. Catalog OIDs read before and after the add are compared
 * to find the new item, which both the metadata step and the output file depend on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    internal class AddRasterToFileMosaic
    {
        private string mosaicFile;
        private string rasterFile;
        /// <summary>
        /// Optional XML metadata file; when it does not exist, metadata import is skipped.
        /// </summary>
        private string metaFile;
        /// <summary>
        /// ESRI projection string, parsed into the spatial reference given to a raster that lacks a
        /// geographic or projected one.
        /// </summary>
        private string prj;
        /// <summary>
        /// Needs at least four values, read as XMin, XMax, YMin, YMax in that order, and only when
        /// the raster has no geographic or projected coordinate system.
        /// </summary>
        private double[] extents;
        /// <summary>
        /// Receives the new catalog OID as the eight bytes from BitConverter, in the platform's
        /// byte order, after every earlier step has succeeded.
        /// </summary>
        private string outFile;

        public AddRasterToFileMosaic(string mosaicFile, string rasterFile, string metaFile, string prj, double[] extents, string outFile)
        {
            this.mosaicFile = mosaicFile;
            this.rasterFile = rasterFile;
            this.metaFile = metaFile;
            this.prj = prj;
            this.extents = extents;
            this.outFile = outFile;
        }

        public void AddRaster()
        {
            // SetDllDirectory adds the plugin folder to the DLL search path so the first call to
            // GDALRegister_GEOGRD can load gdal_GEOGRD.dll from there; passing null afterwards
            // restores the default search order. If AGSSERVER is unset, Path.Combine throws before
            // anything is opened.
            SetDllDirectory(Path.Combine(Environment.GetEnvironmentVariable("AGSSERVER"), "bin\\gdalplugins")); 
            GDALRegister_GEOGRD();
            SetDllDirectory(null);

            IWorkspaceFactory workspaceFactory = new FileGDBWorkspaceFactoryClass();
            IWorkspace workspace = workspaceFactory.OpenFromFile(this.mosaicFile, 0);
            IMosaicWorkspaceExtensionHelper extHelper = new MosaicWorkspaceExtensionHelperClass();
            IMosaicWorkspaceExtension extension = extHelper.FindExtension(workspace);
            // The dataset name must match the one CreateFileMosaic creates.
            IMosaicDataset mosaic = extension.OpenMosaicDataset("mosaic");            
            IMosaicDatasetOperation mosaicOps = (IMosaicDatasetOperation)mosaic;

            IFileCrawler crawler = new FileCrawlerClass();
            crawler.Path = this.rasterFile;
            // The crawler points at the single raster file and does not descend into folders.
            crawler.Recurse = false;

            IRasterTypeName rasterTypeName = new RasterTypeNameClass();            
            rasterTypeName.Name = "Raster Dataset";
            // Opening the name yields the raster type object; a null result ends the run before
            // anything is added.
            IRasterType rasterType = (IRasterType)((IName)rasterTypeName).Open();
            if (rasterType == null) {
                throw new ApplicationException("Raster Type not found: Raster Dataset");
            }

            IWorkspaceFactory rasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
            IRasterWorkspace rasterWorkspace = (IRasterWorkspace)
                rasterWorkspaceFactory.OpenFromFile(Path.GetDirectoryName(this.rasterFile), 0);
            IRasterDataset2 rasterDataset = 
                (IRasterDataset2)rasterWorkspace.OpenRasterDataset(Path.GetFileName(this.rasterFile));
            // The full raster's properties are used only to test its spatial reference and to read
            // its native extent.
            IRasterProps props = (IRasterProps)rasterDataset.CreateFullRaster();

            IAddRastersParameters parameters = new AddRastersParametersClass();
            parameters.Crawler = (IDataSourceCrawler)crawler;
            parameters.RasterType = rasterType;
            ((ISynchronizeParameters)parameters).BuildThumbnail = true;

            // Georeferencing is supplied only when the raster has no spatial reference, or one
            // that is neither geographic nor projected; rasters with a real coordinate system are
            // added as they are.
            if (props.SpatialReference == null || (!(props.SpatialReference is IGeographicCoordinateSystem) && 
                !(props.SpatialReference is IProjectedCoordinateSystem))) {
                ISpatialReferenceFactory srFactory = new SpatialReferenceEnvironmentClass();                
                ISpatialReference sr = null;
                int bytesRead;
                srFactory.CreateESRISpatialReference(this.prj, out sr, out bytesRead);

                IEnvelope appliedExtents = new EnvelopeClass();
                appliedExtents.SpatialReference = sr;
                appliedExtents.XMin = this.extents[0];
                appliedExtents.XMax = this.extents[1];
                appliedExtents.YMin = this.extents[2];
                appliedExtents.YMax = this.extents[3];

                ((ISynchronizeParameters2)parameters).DefaultSpatialReference = sr;

                IAffineTransformation2D transform = new AffineTransformation2DClass();
                transform.SpatialReference = sr;
                // The affine transform maps the raster's own extent onto the supplied one; for
                // example, a raster spanning 0 to 100 in X mapped onto 500 to 700 gets a scale of
                // 2 and an offset of 500.
                transform.DefineFromEnvelopes(props.Extent, appliedExtents);

                IGeometricXform geoXform = new GeometricXformClass(); 
                // The transform is wrapped as a geodata transform and appended to any the raster
                // already has, rather than replacing it.
                geoXform.Transformation = (ITransformation)transform;
                ((IGeodataXform)geoXform).SpatialReference = sr;
                ((ISynchronizeParameters2)parameters).GeodataXformApplyMethod = 
                    esriGeodataXformApplyMethod.esriGeodataXformApplyAppend;
                ((ISynchronizeParameters2)parameters).GeodataXform = (IGeodataXform)geoXform;
            }
            
            // OIDs are captured before the add so the new item can be found afterwards by
            // difference.
            IEnumerable<long> oids = GetObjectIds(mosaic);
            mosaicOps.AddRasters(parameters, null);
            long NewOID = -1;
            try {
                IEnumerable<long> newOIDs = GetObjectIds(mosaic);
                // Single requires exactly one OID absent from the earlier snapshot; zero or
                // several new items raise InvalidOperationException, which is reported as a failed
                // add. Contains on the snapshot list scans it once per OID.
                NewOID = (from n in newOIDs where oids.Contains(n) == false select n).Single();
            } catch (InvalidOperationException) {
                throw new ApplicationException("Failed to add raster to image service");
            }

            ICalculateCellSizeRangesParameters calcSizeRanges = new CalculateCellSizeRangesParametersClass();
            // Cell size ranges are recalculated over the catalog with default parameters before
            // the pixel size fields are overwritten below.
            mosaicOps.CalculateCellSizeRanges(calcSizeRanges, null);

            ISpatialReference sr2 = ((IFunctionRasterDataset)mosaic).RasterInfo.SpatialReference;
            if (sr2 is IProjectedCoordinateSystem) {
                // For a meter-based system the factor is 1 and MaxPS becomes 100000; for a
                // foot-based one it is 0.3048 and MaxPS becomes 30480.
                double unit = ((IProjectedCoordinateSystem)sr2).CoordinateUnit.ConversionFactor;
                // An OID of -1 makes SetFieldForOID update every catalog row, so all items, not
                // only the new one, get these pixel size limits.
                SetFieldForOID(mosaic, -1, "MinPS", 0.0);
                SetFieldForOID(mosaic, -1, "MaxPS", 100000.0 * unit);
            } else {
                // Any other spatial reference, including a geographic one, gets the fixed range 0
                // to 10.
                SetFieldForOID(mosaic, -1, "MinPS", 0.0);
                SetFieldForOID(mosaic, -1, "MaxPS", 10.0);
            }
            // This runs only after the new OID is known, because metadata is written to that
            // catalog item alone.
            ExportMetadata(mosaic, NewOID);

            IBuildBoundaryParameters build = new BuildBoundaryParametersClass();
            // The new footprint is merged into the existing boundary instead of replacing it.
            build.AppendToExistingBoundary = true;
            build.UpdateBoundary = true;
            mosaicOps.BuildBoundary(build, null);

            double min, max;
            // The added raster's statistics are recalculated first. If they are usable, they are
            // widened by the mosaic's existing range when that range is also valid; for example, a
            // raster of 5 to 40 and a mosaic of 0 to 30 give 0 to 40.
            if (GetRasterStats((IRasterBandCollection)rasterDataset, true, out min, out max)) {
                IRasterBandCollection ds = (IRasterBandCollection)mosaic;
                double imageServiceMin, imageServiceMax;
                if (GetRasterStats(ds, false, out imageServiceMin, out imageServiceMax)) {
                    min = Math.Min(min, imageServiceMin);
                    max = Math.Max(max, imageServiceMax);
                }
                // Statistics are written only for a single-band mosaic.
                if (ds.Count == 1) {
                    // Manually set the mosaic stats; unfortunately this is not automatic
                    double mean = (max + min) / 2.0;
                    
                    IRasterStatistics stats = new RasterStatisticsClass();
                    stats.IsValid = true;
                    stats.Minimum = min;
                    stats.Maximum = max;
                    stats.Mean = mean;
                    // The mean is the midpoint and the standard deviation a sixth of the range;
                    // for 0 to 60 that gives a mean of 30 and a deviation of 10.
                    stats.StandardDeviation = (max - min) / 6.0;

                    IRasterBandEdit2 band = (IRasterBandEdit2)ds.Item(0);
                    band.AlterStatistics(stats);
                }
            }

            File.WriteAllBytes(this.outFile, BitConverter.GetBytes(NewOID));
        }

        /// <summary>
        /// Reads the minimum and maximum of a single-band collection, optionally recalculating them
        /// first. Both outputs start at the largest single-precision magnitude. It returns true
        /// only when there is exactly one non-null band with statistics and neither value still
        /// equals that extreme, so callers must ignore the outputs on false.
        /// </summary>
        private bool GetRasterStats(IRasterBandCollection ds, bool recalc, out double dMin, out double dMax)
        {
            dMax = 3.4028234663852886e+38;
            dMin = -3.4028234663852886e+38;

            IRasterBandCollection rbc = ds;
            if (rbc.Count == 1 && rbc.Item(0) != null) {
                bool hasStats;
                rbc.Item(0).HasStatistics(out hasStats);
                if (!hasStats) {
                    return false;
                }
                if (recalc) {
                    rbc.Item(0).Statistics.Recalculate();
                }
                dMax = rbc.Item(0).Statistics.Maximum;
                dMin = rbc.Item(0).Statistics.Minimum;
                if (dMin != -3.4028234663852886e+38 && dMax != 3.4028234663852886e+38) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lists every catalog feature's OID through a cursor over all rows. It holds an exclusive
        /// schema lock during the scan and drops back to a shared lock in finally, even if the scan
        /// throws.
        /// </summary>
        private IEnumerable<long> GetObjectIds(IMosaicDataset mosaic)
        {
            List<long> oids = new List<long>();

            ISchemaLock catalogSchemaLock = (ISchemaLock)mosaic.Catalog;
            catalogSchemaLock.ChangeSchemaLock(esriSchemaLock.esriExclusiveSchemaLock);
            try {
                IFeatureCursor cursor = mosaic.Catalog.Search(null, false);
                IFeature feature = cursor.NextFeature();
                while (feature != null) {
                    oids.Add((long)feature.OID);
                    feature = cursor.NextFeature();
                }
            } finally {
                catalogSchemaLock.ChangeSchemaLock(esriSchemaLock.esriSharedSchemaLock);
            }

            return oids;
        }

        /// <summary>
        /// Writes one value into the named field of the row with the given OID, or of every catalog
        /// row when oid is -1; rows without the field are skipped. Edits go through an update
        /// cursor under an exclusive schema lock that is returned to shared afterwards.
        /// </summary>
        private bool SetFieldForOID(IMosaicDataset mosaic, long oid, string field, object val)
        {
            bool bResult = true;

            IQueryFilter qf = new QueryFilterClass();
            qf.WhereClause = mosaic.Catalog.OIDFieldName + " = " + oid;

            ISchemaLock catalogSchemaLock = (ISchemaLock)mosaic.Catalog;
            catalogSchemaLock.ChangeSchemaLock(esriSchemaLock.esriExclusiveSchemaLock);
            try {
                IFeatureCursor cursor = null;
                if (oid != -1) {
                    cursor = mosaic.Catalog.Update(qf, false);
                } else {
                    cursor = mosaic.Catalog.Update(null, false);
                }

                IFeature feature = cursor.NextFeature();
                while (feature != null)
                {
                    int index = feature.Fields.FindField(field);
                    if (index != -1) {
                        bResult = true;
                        feature.set_Value(index, val);
                        cursor.UpdateFeature(feature);
                    }

                    feature = cursor.NextFeature();
                }
            } finally {
                catalogSchemaLock.ChangeSchemaLock(esriSchemaLock.esriSharedSchemaLock);
            }

            return bResult;
        }
        
        /// <summary>
        /// Imports the metadata file into the raster dataset of the catalog item with the given
        /// OID. The file is transformed by XSLT, each of its values is stored in the item's
        /// metadata property set, and the metadata is then synchronised. The temporary transformed
        /// file is deleted at the end.
        /// </summary>
        private void ExportMetadata(IMosaicDataset mosaic, long oid)
        {
            if (!File.Exists(this.metaFile)) {
                return;
            }

            string transformedFile = TransformIxritraMeta();

            IQueryFilter queryFilter = new QueryFilterClass();
            queryFilter.WhereClause = mosaic.Catalog.OIDFieldName + " = " + oid;

            IFeatureCursor cursor = null;
            if (oid != -1) {
                cursor = mosaic.Catalog.Search(queryFilter, false);
            }

            IFeature feature = cursor.NextFeature();
            while (feature != null) {
                IRasterCatalogItem item = (IRasterCatalogItem)feature;

                IMetadata rasterMetadata = (IMetadata)item.RasterDataset;
                IPropertySet props = rasterMetadata.Metadata;

                UpdateMetadata(transformedFile, props);

                rasterMetadata.Metadata = props;
                rasterMetadata.Synchronize(esriMetadataSyncAction.esriMSAAlways, 0);

                feature = cursor.NextFeature();
            }

            if (File.Exists(transformedFile)) {
                File.Delete(transformedFile);
            }
        }   

        /// <summary>
        /// Applies etc\ArcGISImageServiceMetadataExport.xslt, located in the parent of the
        /// executing assembly's folder, to the metadata file and returns the result's path; for an
        /// assembly in app\bin the stylesheet is app\etc\ArcGISImageServiceMetadataExport.xslt.
        /// </summary>
        private string TransformIxritraMeta()
        {
            string xsltLocation = Path.Combine(Directory.GetParent(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName,
                "etc\\ArcGISImageServiceMetadataExport.xslt");
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // The reader ignores any DTD and has no resolver, so neither DTDs nor external
            // entities are loaded.
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            XPathDocument myXPathDoc;
            using (XmlReader reader = XmlReader.Create(this.metaFile, readerSettings)) {
                myXPathDoc = new XPathDocument(reader);
            }
            XslCompiledTransform myXslTrans = new XslCompiledTransform();
            myXslTrans.Load(xsltLocation);
            
            // Output always goes to tempis.xml beside the metadata file, overwriting any existing
            // file of that name.
            string transformedFile = Path.Combine(Path.GetDirectoryName(this.metaFile), "tempis.xml");
            XmlTextWriter writer = new XmlTextWriter(transformedFile, null);
            myXslTrans.Transform(myXPathDoc, null, writer);
            // Closing flushes the writer so the file is complete before UpdateMetadata reads it
            // back.
            writer.Close();

            return transformedFile;
        }

        private void UpdateMetadata(string transformedFile, IPropertySet props)
        {
            XmlDocument document = new XmlDocument();
            document.Load(transformedFile);
            ImportXmlNode(document.DocumentElement, props);
        }

        /// <summary>
        /// Walks the tree depth first. Each node with a non-empty Value (text and similar nodes,
        /// since elements have none) is stored under the path from GetEsriPropertyName. Attributes
        /// are not in ChildNodes, so they are never visited.
        /// </summary>
        private void ImportXmlNode(XmlNode node, IPropertySet props)
        {
            if (!string.IsNullOrEmpty(node.Value))
            {
                props.SetProperty(GetEsriPropertyName(node), node.Value);
            }

            foreach (XmlNode current in node.ChildNodes)
            {
                ImportXmlNode(current, props);
            }
        }

        /// <summary>
        /// Builds a slash-separated path from the node up to, but excluding, the nearest ancestor
        /// named metadata, skipping non-element nodes such as the text node itself. An element
        /// repeated among its siblings gets its zero-based position, so text under
        /// metadata/idinfo/keywords (second of two)/theme yields idinfo/keywords[1]/theme. The loop
        /// depends on such an ancestor being present.
        /// </summary>
        private string GetEsriPropertyName(XmlNode node)
        {
            XmlNode parent = node;
            string propName = "";
            while (parent.Name != "metadata")
            {
                if (parent.NodeType == XmlNodeType.Element)
                {
                    // SelectNodes with the element name returns the parent's same-named child
                    // elements, so the count shows whether an index is needed.
                    if (parent.ParentNode != null && parent.ParentNode.SelectNodes(parent.Name).Count > 1)
                    {
                        XmlNodeList list = parent.ParentNode.SelectNodes(parent.Name);
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (parent == list[i])
                            {
                                propName = string.Format("/{0}[{1}]", parent.Name, i) + propName;
                                break;
                            }
                        }
                    }
                    else
                    {
                        propName = string.Format("/{0}", parent.Name) + propName;
                    }
                }
                parent = parent.ParentNode;
            }
            // Trim removes the leading slash left by the last segment prepended.
            return propName.Trim(new char[] { '/' });
        }

        /// <summary>
        /// Registers the GDAL driver in gdal_GEOGRD.dll; AddRaster calls it while the DLL search
        /// path points at the plugin folder.
        /// </summary>
        [DllImport("gdal_GEOGRD.dll", EntryPoint="GDALRegister_GEOGRD")]
        private static extern void GDALRegister_GEOGRD();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetDllDirectory(string lpPathName);
    }
}
