// Does the host's part for an ArcMap/ArcCatalog command or extension, and no more: loads the
// assembly, creates the named type, hands it the application object (OnCreate(application) for a
// command, Startup(ref application) for an extension), reads Enabled and, when enabled, calls
// OnClick(). With --select FILE the application is ArcCatalog with FILE (an .mxd or .lyr) as the
// selected catalog item; without it, the application is ArcMap.
using System;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;

namespace ArcMapHost
{
    /// <summary>The ArcMap application object handed to commands, with its one document.</summary>
    public class MapApplication : IApplication, ESRI.ArcGIS.ArcMapUI.IMxApplication
    {
        public MapApplication()
        {
            // what AppRef hands out inside the host process
            AppRefClass.Current = this;
        }

        public virtual string Name { get { return "ArcMap"; } }
        public string Caption { get; set; } = "ArcMap";
        public int hWnd { get { return 0; } }
        public IDocument Document { get; } = new ESRI.ArcGIS.ArcMapUI.MxDocument();
    }

    /// <summary>The ArcCatalog application object: an application with a selected catalog item.</summary>
    public class CatalogApplication : MapApplication, IGxApplication
    {
        public CatalogApplication(IGxObject selected)
        {
            SelectedObject = selected;
            Caption = "ArcCatalog";
        }

        public override string Name { get { return "ArcCatalog"; } }
        public IGxObject SelectedObject { get; private set; }
    }

    public static class Program
    {
        /// <summary>The catalog item for a file: a map document for .mxd, a layer file for .lyr.</summary>
        public static IGxObject CatalogItem(string path)
        {
            string full = Path.GetFullPath(path);
            if (string.Equals(Path.GetExtension(full), ".lyr", StringComparison.OrdinalIgnoreCase))
                return new GxLayerClass { Path = full };
            if (string.Equals(Path.GetExtension(full), ".mxd", StringComparison.OrdinalIgnoreCase))
                return new GxMapClass { Path = full };
            throw new ArgumentException("select an .mxd or a .lyr file", "path");
        }

        /// <summary>Creates the command or extension and runs it as the host does; returns whether it was clicked.</summary>
        public static bool Run(string assemblyPath, string typeName, object application, TextWriter log)
        {
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(assemblyPath));
            Type type = assembly.GetType(typeName, true);
            object instance = Activator.CreateInstance(type);

            MethodInfo startup = type.GetMethod("Startup");
            if (startup != null)
            {
                object[] args = { application };
                startup.Invoke(instance, args);
                log.WriteLine("{0}: extension started", typeName);
            }

            ICommand command = instance as ICommand;
            if (command == null)
                return false;

            command.OnCreate(application);
            log.WriteLine("{0}: \"{1}\" ({2}) enabled={3}", typeName, command.Caption, command.Category, command.Enabled);
            if (!command.Enabled)
                return false;
            command.OnClick();
            return true;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2 && !(args.Length == 4 && args[2] == "--select"))
            {
                Console.WriteLine("ArcMapHost <assembly.dll> <Namespace.Type> [--select <file.mxd|file.lyr>]");
                return 2;
            }
            object application = args.Length == 4 ? new CatalogApplication(CatalogItem(args[3])) : new MapApplication();
            System.Windows.Forms.Application.EnableVisualStyles();
            return Run(args[0], args[1], application, Console.Out) ? 0 : 1;
        }
    }
}
