/*
 * Command-line entry point that initialises the ESRI libraries, dispatches on the first argument
 * to one worker class, and shuts the libraries down again. Each command reads its paths and
 * numbers from fixed argument positions through small helpers that check only the argument count.
 * Exit codes are 0 for success, -1 for any exception (message and stack trace printed), -2 for
 * fewer than two arguments and -3 for an unknown command. ResolveURL is shared with the map
 * service classes.
 */
using ESRI.ArcGIS.ADF.COMSupport;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.GISClient;
using System;
using System.Globalization;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class Program
    {
        /// <summary>
        /// Opens a server connection with one property; any exception counts as failure, so the
        /// caller only sees true or false. The opened connection is not kept.
        /// </summary>
        private static bool TestConnection(string type, string name)
        {
            try
            {
                AGSServerConnectionFactoryClass ccf = new AGSServerConnectionFactoryClass();
                PropertySetClass ps = new PropertySetClass();
                ps.SetProperty(type, name);

                ccf.Open(ps, 0);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Tries connection forms in a fixed order and returns the first that opens: the bare name
        /// as a "machine" property, then four "url" forms of the REST address, over http and https,
        /// with and without explicit ports. Each attempt is a real connection, so an unreachable
        /// host costs five attempts before the exception. Callers pass the returned pair straight
        /// to SetProperty.
        /// </summary>
        internal static Tuple<string,string> ResolveURL(string machinename)
        {
            string type = "machine";
            string name = machinename;
            if (TestConnection(type, name))
            {
                return Tuple.Create<string,string>(type, name);
            }

            type = "url";
            name = string.Format("http://{0}:6080/arcgis/rest", machinename);
            if (TestConnection(type, name))
            {
                return Tuple.Create<string, string>(type, name);
            }

            name = string.Format("https://{0}:6443/arcgis/rest", machinename);
            if (TestConnection(type, name))
            {
                return Tuple.Create<string, string>(type, name);
            }

            name = string.Format("http://{0}/arcgis/rest", machinename);
            if (TestConnection(type, name))
            {
                return Tuple.Create<string, string>(type, name);
            }

            name = string.Format("https://{0}/arcgis/rest", machinename);
            if (TestConnection(type, name))
            {
                return Tuple.Create<string, string>(type, name);
            }

            throw new ApplicationException(string.Format("unable to create connection to {0}", machinename));
        }

        /// <summary>
        /// Main runs in a single-threaded apartment, the COM threading model for the ArcObjects
        /// classes it creates.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Checked before licensing, so a bare call returns -2 without initialising anything.
            if (args.Length < 2)
            {
                Console.WriteLine("Incorrect number of arguments");
                return -2;
            }

            int returnCode = 0;

            AoInitialize aoInitialize = Ixritra.LicenseTester.IntializeESRILicense.Intialize();

            try
            {
                // A failed initialisation is thrown inside the try, so it reports as -1 and the
                // finally still runs its shutdown calls.
                if (aoInitialize == null)
                {
                    throw new ApplicationException("failed to initialize esri libraries");
                }

                // Layer
                if (string.Compare(args[0], "layer_information", true) == 0)
                {
                    // Command names compare case-insensitively; this command takes args[1] as the
                    // input file and args[2] as the output file.
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    LayerInformation layerInformation = new LayerInformation(tupleFile.Item1, tupleFile.Item2);
                    layerInformation.GetInformation();
                }
                else if (string.Compare(args[0], "layer_list_datasources", true) == 0)
                {
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    LayerDataSources layerDataSources = new LayerDataSources(tupleFile.Item1, tupleFile.Item2);
                    layerDataSources.GetFiles();
                }
                else if (string.Compare(args[0], "layer_render", true) == 0)
                {
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    // Render settings start at index 3, after command, input and output: width,
                    // height, minX, minY, maxX, maxY and the coordinate system string.
                    Tuple<int, int, double, double, double, double, string> tupleRender = GetRenderInformation(args, 3);

                    RenderLayer renderLayer = new RenderLayer(tupleFile.Item1, tupleFile.Item2,
                        tupleRender.Item1, tupleRender.Item2,
                        tupleRender.Item3, tupleRender.Item4, tupleRender.Item5, tupleRender.Item6, tupleRender.Item7);
                    renderLayer.Render();
                }
                // Map Services
                else if (string.Compare(args[0], "map_service_information", true) == 0)
                {
                    Tuple<string, string, string> tupleServerService = GetInputServerInputServiceAndOutputFilenames(args);
                    MapServiceLayerInformation mapServiceLayerInformation = new MapServiceLayerInformation(tupleServerService.Item1, tupleServerService.Item2, tupleServerService.Item3);
                    mapServiceLayerInformation.GetInformation();
                }
                else if (string.Compare(args[0], "map_service_list_services", true) == 0)
                {
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    ListMapServices listMapServices = new ListMapServices(tupleFile.Item1, tupleFile.Item2);
                    listMapServices.GetServices();
                }
                else if (string.Compare(args[0], "map_service_render", true) == 0)
                {
                    Tuple<string, string, string> tupleServer = GetInputServerInputServiceAndOutputFilenames(args);
                    // For map services the settings start one later, at index 4, because args[1]
                    // to args[3] hold server, service and output.
                    Tuple<int, int, double, double, double, double, string> tupleRender = GetRenderInformation(args, 4);

                    RenderMapServiceLayer renderLayer = new RenderMapServiceLayer(tupleServer.Item1, tupleServer.Item2, tupleServer.Item3,
                        tupleRender.Item1, tupleRender.Item2,
                        tupleRender.Item3, tupleRender.Item4, tupleRender.Item5, tupleRender.Item6, tupleRender.Item7);
                    renderLayer.Render();
                }
                // Raster
                else if (string.Compare(args[0], "raster_information", true) == 0)
                {
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    RasterInformation rasterInformation = new RasterInformation(tupleFile.Item1, tupleFile.Item2);
                    rasterInformation.GetInformation();
                }
                else if (string.Compare(args[0], "raster_rectify", true) == 0)
                {
                    Tuple<string, string> tupleFile = GetInputAndOutputFilenames(args);
                    RasterRectify rectifier = new RasterRectify(tupleFile.Item1, tupleFile.Item2);
                    rectifier.Rectify();
                }
                else if (string.Compare(args[0], "create_file_mosaic", true) == 0)
                {
                    // arg1 = name of the mosaic file
                    string proj_string = File.ReadAllText(args[2]);
                    // args[2] is read as the projection text. This command has no count check, so
                    // a missing argument ends as an index exception and exit code -1.
                    CreateFileMosaic cfm = new CreateFileMosaic(args[1], proj_string);
                    cfm.CreateDataset();
                }
                else if (string.Compare(args[0], "add_raster_to_file_mosaic", true) == 0)
                {
                    // args[1] = mosaic folder name
                    // args[2] = mosaic name
                    // args[3] = raster file name/path
                    // args[4] = proj file name/path
                    // args[5] = Extent file name/path
                    // args[6] = unique name for the raster
                    string proj_string = File.ReadAllText(args[4]);
                    // The extent file must hold at least 32 bytes: four 8-byte doubles in the
                    // machine's byte order, read from offsets 0, 8, 16 and 24 into extent[0] to
                    // extent[3].
                    Double[] extent = new Double[4];
                    Byte[] arr = File.ReadAllBytes(args[5]);
                    for(int i = 0; i < 4 ; i++)
                    {
                        extent[i] = BitConverter.ToDouble(arr, i * 8);
                    }

                    AddRasterToFileMosaic arff = new AddRasterToFileMosaic(args[1], args[2], args[3], proj_string, extent, args[6]);
                    arff.AddRaster();
                }
                else if (string.Compare(args[0], "remove_raster_from_file_mosaic", true) == 0)
                {
                    // args[2] is parsed as an int and widened to the constructor's long object id.
                    RemoveRasterFromFileMosaic rrff = new RemoveRasterFromFileMosaic(args[1], int.Parse(args[2]));
                    rrff.RemoveRaster();
                }
                else
                {
                    Console.WriteLine("Unknown command {0}", args[0]);
                    returnCode = -3;
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                Console.WriteLine("StackTrace:" + exp.StackTrace);
                returnCode = -1;
            }
            finally
            {
                // Shutdown runs on every path once initialisation returned an object, including
                // errors and unknown commands; AOUninitialize.Shutdown is then called in all
                // cases.
                if (aoInitialize != null)
                {
                    aoInitialize.Shutdown();
                }
                aoInitialize = null;
                AOUninitialize.Shutdown();
            }
            return returnCode;
        }

        /// <summary>
        /// Needs at least three arguments: command, input and output.
        /// </summary>
        private static Tuple<string, string> GetInputAndOutputFilenames(string[] args)
        {
            if (args.Length < 3)
            {
                throw new ApplicationException("incorrect number of arguments");
            }

            return Tuple.Create<string, string>(args[1], args[2]);
        }

        /// <summary>
        /// Needs at least four arguments: command, server, service and output.
        /// </summary>
        private static Tuple<string, string, string> GetInputServerInputServiceAndOutputFilenames(string[] args)
        {
            if (args.Length < 4)
            {
                throw new ApplicationException("incorrect number of arguments");
            }

            return Tuple.Create<string,string,string>(args[1], args[2], args[3]);
        }

        private static Tuple<int, int, double, double, double, double,string> GetRenderInformation(string[] args, int index)
        {
            // Seven values are read from index onward, so index 3 needs at least 10 arguments and
            // index 4 at least 11.
            if (args.Length < index + 7)
            {
                throw new ApplicationException("incorrect number of arguments");
            }
            // Width and height use current-culture integer parsing, while the four coordinates use
            // invariant culture, so "12.5" parses the same on any machine.
            return Tuple.Create<int,int,double,double,double,double,string>(
                        int.Parse(args[index]),
                        int.Parse(args[index + 1]),
                        double.Parse(args[index + 2], CultureInfo.InvariantCulture),
                        double.Parse(args[index + 3], CultureInfo.InvariantCulture),
                        double.Parse(args[index + 4], CultureInfo.InvariantCulture),
                        double.Parse(args[index + 5], CultureInfo.InvariantCulture),
                        args[index + 6]);
        }
    }
}
