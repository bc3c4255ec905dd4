// Stands in for ArcObjects' GISClient (server connections), Geoprocessor and DataManagementTools,
// Catalog/CatalogUI (the catalog's selected items), Display, Output, GlobeCore and Analyst3D: the
// members the suite calls. No ArcGIS Server can be reached here, so every connection fails to open;
// geoprocessing tools do the plain file work they name.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.GISClient
{
    public interface IAGSServerObjectName
    {
        string Name { get; set; }
        string Type { get; set; }
        IAGSServerConnectionName AGSServerConnectionName { get; set; }
    }

    public interface IAGSEnumServerObjectName
    {
        IAGSServerObjectName Next();
        void Reset();
    }

    public interface IAGSServerConnection
    {
        IAGSEnumServerObjectName ServerObjectNames { get; }
    }

    public interface IAGSServerConnectionFactory
    {
        IAGSServerConnection Open(IPropertySet connectionProperties, int hWnd);
    }

    /// <summary>There is no server to reach: every open fails as an unreachable one does.</summary>
    public class AGSServerConnectionFactory : IAGSServerConnectionFactory
    {
        public IAGSServerConnection Open(IPropertySet connectionProperties, int hWnd)
        {
            object names, values;
            connectionProperties.GetAllProperties(out names, out values);
            string target = ((object[])values).Length > 0 ? Convert.ToString(((object[])values)[0]) : string.Empty;
            throw new COMException("Unable to connect to ArcGIS Server: " + target);
        }
    }

    public class AGSServerConnectionFactoryClass : AGSServerConnectionFactory
    {
    }

    public interface IAGSServerConnectionName
    {
        IPropertySet ConnectionProperties { get; set; }
    }

    public class AGSServerConnectionName : IAGSServerConnectionName, IName
    {
        public IPropertySet ConnectionProperties { get; set; }
        public string NameString { get; set; }

        public object Open()
        {
            return new AGSServerConnectionFactoryClass().Open(ConnectionProperties, 0);
        }
    }

    public class AGSServerConnectionNameClass : AGSServerConnectionName
    {
    }

    public class AGSServerObjectName : IAGSServerObjectName, IName
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public IAGSServerConnectionName AGSServerConnectionName { get; set; }
        public string NameString { get { return Name; } set { Name = value; } }

        /// <summary>
        /// Opens the connection, which always throws in this stub, so no server object comes back;
        /// in ArcObjects this returns the named server object.
        /// </summary>
        public object Open()
        {
            ((IName)AGSServerConnectionName).Open();
            return null;
        }
    }

    public class AGSServerObjectNameClass : AGSServerObjectName
    {
    }
}

namespace ESRI.ArcGIS.Geoprocessor
{
    public interface IGPProcess
    {
        string ToolName { get; }
        void Run();
    }

    public class Geoprocessor
    {
        public bool OverwriteOutput { get; set; }

        /// <summary>
        /// The track-cancel argument and OverwriteOutput are ignored and the result is null, where
        /// ArcObjects returns a result object; an exception from the tool's Run passes straight to
        /// the caller.
        /// </summary>
        public object Execute(IGPProcess process, ITrackCancel trackCancel)
        {
            process.Run();
            return null;
        }
    }
}

namespace ESRI.ArcGIS.DataManagementTools
{
    using ESRI.ArcGIS.Geoprocessor;

    /// <summary>Makes the file geodatabase folder.</summary>
    public class CreateFileGDB : IGPProcess
    {
        public CreateFileGDB(object out_folder_path, object out_name)
        {
            this.out_folder_path = out_folder_path;
            this.out_name = out_name;
        }

        public object out_folder_path { get; set; }
        public object out_name { get; set; }
        public object out_version { get; set; }
        public string ToolName { get { return "CreateFileGDB_management"; } }

        /// <summary>
        /// out_version is ignored and the folder gets only an empty file named gdb, where the real
        /// tool writes a geodatabase's system tables.
        /// </summary>
        public void Run()
        {
            string name = Convert.ToString(out_name);
            if (!name.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase))
                name += ".gdb";
            string path = Path.Combine(Convert.ToString(out_folder_path), name);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "gdb"), string.Empty);
        }
    }

    internal static class RasterInput
    {
        public static string PathOf(object input)
        {
            ESRI.ArcGIS.Carto.IRasterLayer layer = input as ESRI.ArcGIS.Carto.IRasterLayer;
            string path = layer != null ? layer.FilePath : Convert.ToString(input);
            if (path == null || !File.Exists(path))
                throw new COMException("Raster not found: " + path);
            return path;
        }
    }

    /// <summary>Copies the raster file to the output path.</summary>
    public class CopyRaster : IGPProcess
    {
        public CopyRaster(object in_raster, object out_rasterdataset)
        {
            this.in_raster = in_raster;
            this.out_rasterdataset = out_rasterdataset;
        }

        public object in_raster { get; set; }
        public object out_rasterdataset { get; set; }
        public string ToolName { get { return "CopyRaster_management"; } }

        public void Run()
        {
            // Copies the file byte for byte and always overwrites, whatever OverwriteOutput says;
            // the real tool can convert the raster to the format the output name asks for.
            File.Copy(RasterInput.PathOf(in_raster), Convert.ToString(out_rasterdataset), true);
        }
    }

    /// <summary>Copies the raster file to the output path; the cells are not cut to the rectangle.</summary>
    public class Clip : IGPProcess
    {
        public Clip(object in_raster, object rectangle, object out_raster)
        {
            this.in_raster = in_raster;
            this.rectangle = rectangle;
            this.out_raster = out_raster;
        }

        public object in_raster { get; set; }
        public object rectangle { get; set; }
        public object out_raster { get; set; }
        public string ToolName { get { return "Clip_management"; } }

        public void Run()
        {
            File.Copy(RasterInput.PathOf(in_raster), Convert.ToString(out_raster), true);
        }
    }
}

namespace ESRI.ArcGIS.Catalog
{
    public interface IGxObject
    {
        string Name { get; }
        string FullName { get; }
    }

    public interface IGxFile
    {
        string Path { get; set; }
    }

    public interface IGxMap
    {
    }

    public interface IGxLayer
    {
        ESRI.ArcGIS.Carto.ILayer Layer { get; }
    }

    public interface IGxMapPageLayout
    {
        ESRI.ArcGIS.Carto.IPageLayout PageLayout { get; }
    }

    /// <summary>A map document shown in the catalog; its page layout is read from the document.</summary>
    public class GxMap : IGxObject, IGxFile, IGxMap, IGxMapPageLayout
    {
        public string Path { get; set; }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public string FullName { get { return Path; } }

        public ESRI.ArcGIS.Carto.IPageLayout PageLayout
        {
            get
            {
                ESRI.ArcGIS.Carto.IMapDocument doc = new ESRI.ArcGIS.Carto.MapDocumentClass();
                doc.Open(Path, null);
                return doc.PageLayout;
            }
        }
    }

    public class GxMapClass : GxMap
    {
    }

    /// <summary>A layer file shown in the catalog.</summary>
    public class GxLayer : IGxObject, IGxFile, IGxLayer
    {
        public string Path { get; set; }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public string FullName { get { return Path; } }

        public ESRI.ArcGIS.Carto.ILayer Layer
        {
            get
            {
                ESRI.ArcGIS.Carto.ILayerFile file = new ESRI.ArcGIS.Carto.LayerFileClass();
                file.Open(Path);
                return file.Layer;
            }
        }
    }

    public class GxLayerClass : GxLayer
    {
    }
}

namespace ESRI.ArcGIS.CatalogUI
{
    public interface IGxApplication
    {
        ESRI.ArcGIS.Catalog.IGxObject SelectedObject { get; }
    }
}

namespace ESRI.ArcGIS.Display
{
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public interface IStyleGalleryItem
    {
        string Name { get; set; }
        object Item { get; set; }
    }
}

namespace ESRI.ArcGIS.Output
{
    public interface IPrinter
    {
        string Name { get; }
    }

    public interface IExport
    {
        string ExportFileName { get; set; }
        double Resolution { get; set; }
        ESRI.ArcGIS.Geometry.IEnvelope PixelBounds { get; set; }
        int StartExporting();
        void FinishExporting();
        void Cleanup();
    }

    /// <summary>Writes a PNG of the pixel bounds' size; the stand-in draws nothing into it.</summary>
    public class ExportPNG : IExport
    {
        public string ExportFileName { get; set; }
        public double Resolution { get; set; }
        public ESRI.ArcGIS.Geometry.IEnvelope PixelBounds { get; set; }

        public int StartExporting()
        {
            // A fixed 1 in place of the device context handle that ArcObjects returns for drawing
            // into.
            return 1;
        }

        public void FinishExporting()
        {
            int w = Math.Max(1, (int)PixelBounds.Width);
            int h = Math.Max(1, (int)PixelBounds.Height);
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                bmp.SetResolution((float)Resolution, (float)Resolution);
                bmp.Save(ExportFileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void Cleanup()
        {
        }
    }

    public class ExportPNGClass : ExportPNG
    {
    }
}

namespace ESRI.ArcGIS.GlobeCore
{
    public enum esriGlobeTipsType { esriGlobeTipsNone = 0, esriGlobeTipsLatLon = 1, esriGlobeTipsElevation = 2 }
    public interface IGlobe { }
    public interface IGlobeDisplay { }
    public interface IGlobeViewer { }
    public interface IGlobeCamera { }
}

namespace ESRI.ArcGIS.Analyst3D
{
    public interface IScene { }
    public interface ISceneGraph { }
    public interface ISceneViewer { }
    public interface ICamera { }
}
