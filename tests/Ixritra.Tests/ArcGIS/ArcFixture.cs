/*
 * Gives the ArcGIS tests a fresh temporary folder, a small ESRI ASCII grid and layers or map
 * documents saved from it, and uses reflection to reach the programs' non-public types and
 * members. Create and Call unwrap a TargetInvocationException, so a test sees the exception the
 * called code threw. RunMain calls Main through Call while Console.Out is redirected, and it
 * restores the console afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.Tests.ArcGIS
{
    /// <summary>Temp folders, stand-in documents and access to the programs' internal classes.</summary>
    internal static class ArcFixture
    {
        /// <summary>
        /// Both layer helpers give their layer this spatial reference, whatever a .prj beside the
        /// data says.
        /// </summary>
        public const string Utm50S = "PROJCS[\"WGS_1984_UTM_Zone_50S\",GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"Central_Meridian\",117.0],UNIT[\"Foot_US\",0.3048006096012192]]";

        public static string NewFolder()
        {
            // The GUID, written as 32 hex digits with no hyphens, keeps repeated or parallel tests
            // apart. Nothing here deletes the folder.
            string dir = Path.Combine(Path.GetTempPath(), "arc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An ESRI ASCII grid (3 x 2 cells of 100, values 1..600) with a .prj beside it when prj is given.</summary>
        public static string Grid(string dir, string name, string prj)
        {
            string path = Path.Combine(dir, name);
            // The lower-left corner is (500000, 6000000). Three columns of 100 and two rows of 100
            // reach (500300, 6000200), which is the extent RasterLayer sets. The middle cell of
            // the lower row is NODATA.
            File.WriteAllText(path, "ncols 3\nnrows 2\nxllcorner 500000\nyllcorner 6000000\ncellsize 100\nNODATA_value -9999\n1 2 3\n4 -9999 600\n");
            if (prj != null)
                File.WriteAllText(Path.ChangeExtension(path, ".prj"), prj);
            return path;
        }

        public static RasterLayer RasterLayer(string path, string name)
        {
            RasterLayer layer = new RasterLayer();
            layer.CreateFromFilePath(path);
            layer.Name = name;
            layer.SpatialReference = SpatialReference.FromText(Utm50S);
            layer.Extent = new EnvelopeClass { XMin = 500000, YMin = 6000000, XMax = 500300, YMax = 6000200 };
            return layer;
        }

        public static FeatureLayer FeatureLayer(string workspace, esriWorkspaceType type, string dataset, string name)
        {
            FeatureLayerClass layer = new FeatureLayerClass();
            layer.Name = name;
            // The category is always Shapefile, whatever workspace type is passed.
            layer.DataSourceName = new DatasetName { Name = dataset, Category = "Shapefile", WorkspaceName = new WorkspaceName { PathName = workspace, WorkspaceType = type } };
            layer.SpatialReference = SpatialReference.FromText(Utm50S);
            // This extent is fixed and does not come from the dataset.
            layer.Extent = new EnvelopeClass { XMin = 1, YMin = 2, XMax = 3.5, YMax = 4 };
            return layer;
        }

        public static string SaveLayerFile(string path, ILayer layer)
        {
            ILayerFile file = new LayerFileClass();
            // The file must be created with New before its contents are replaced and saved.
            file.New(path);
            file.ReplaceContents(layer);
            file.Save();
            return path;
        }

        /// <summary>A map document with one map of the given name holding the layers.</summary>
        public static string SaveMapDocument(string path, string mapName, params ILayer[] layers)
        {
            IMapDocument doc = new MapDocumentClass();
            doc.New(path);
            IMap map = doc.ActiveView.FocusMap;
            map.Name = mapName;
            foreach (ILayer l in layers)
                map.AddLayer(l);
            // Saves with relative paths and without a thumbnail.
            doc.Save(true, false);
            return path;
        }

        public static Type TypeIn(Assembly assembly, string name)
        {
            // The true argument makes a missing type throw instead of returning null.
            return assembly.GetType(name, true);
        }

        public static object Create(Type type, params object[] args)
        {
            try
            {
                // NonPublic lets tests reach internal constructors, and the args choose the
                // overload.
                return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            // When a Type is passed, the method is found on that type and called as a static
            // method with a null target.
            Type type = target as Type ?? target.GetType();
            // Lookup is by name only, so overloaded methods make GetMethod throw
            // AmbiguousMatchException.
            MethodInfo m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a program's Main with its console output captured.</summary>
        public static int RunMain(Type program, string[] args, out string output)
        {
            TextWriter old = Console.Out;
            StringWriter w = new StringWriter();
            Console.SetOut(w);
            try
            {
                // The array is wrapped in an object array so that Main gets it as its single
                // argument. The cast needs a Main that returns int.
                return (int)Call(program, "Main", new object[] { args });
            }
            finally
            {
                // Runs even if Main throws, so later tests write to the real console again.
                Console.SetOut(old);
                output = w.ToString();
            }
        }
    }
}
