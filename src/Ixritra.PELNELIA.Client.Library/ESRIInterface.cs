// The wrapper that runs Ixritra.PELNELIA.ESRI.Interface.exe (from the folder of this library) for
// the ArcGIS work of ArcGIS, ArcGISServerMapService and CreateTiffFromESRIAux, each command
// writing its answer to a file that is read back here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library
{
    public static class ESRIInterface
    {
        public const string ExeName = "Ixritra.PELNELIA.ESRI.Interface.exe";

        /// <summary>The last command's console output (its error message when it failed).</summary>
        public static string LastOutput { get; private set; }

        /// <summary>Runs one command of the interface program; true when it returns 0.</summary>
        private static bool Run(params string[] args)
        {
            // The program is looked for beside this assembly's file, not in the working directory.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ESRIInterface).Assembly.Location), ExeName);
            if (!File.Exists(exe))
            {
                // A missing program is reported through LastOutput and a false result rather than
                // an exception.
                LastOutput = exe + " not found";
                return false;
            }
            // Each argument is wrapped in double quotes and joined with spaces, so a path such as
            // C:\My Maps\a.lyr stays one argument.
            var start = new ProcessStartInfo(exe, string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start))
            {
                // Standard output is read to its end before WaitForExit, so the child cannot block
                // on a full output pipe while this side waits for it to exit.
                LastOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Only exit code 0 counts as success, and the output is kept in LastOutput either
                // way.
                return process.ExitCode == 0;
            }
        }

        /// <summary>Runs a command whose last argument is the answer file; its lines, or null.</summary>
        private static string[] Ask(params string[] args)
        {
            // GetTempFileName creates an empty file whose path becomes the last argument. The
            // finally block deletes it whether the command succeeds, fails or reading throws.
            string answer = Path.GetTempFileName();
            try
            {
                // A failed command gives null instead of lines, which Information and
                // GetMapServices turn into a null result.
                if (!Run(args.Concat(new[] { answer }).ToArray()))
                    return null;
                return File.ReadAllLines(answer);
            }
            finally
            {
                File.Delete(answer);
            }
        }

        /// <summary>(name, ESRI coordinate system, extents) from lines "cs", "minx,miny,maxx,maxy", "name".</summary>
        private static Tuple<string, string, GS_D2AREA> Information(string[] lines, string defaultName)
        {
            // Null or fewer than two lines give null. Line two must hold four comma-separated
            // invariant-culture numbers, otherwise parsing or indexing throws. For example,
            // "0,0,100,50" gives MinX 0, MinY 0, MaxX 100 and MaxY 50.
            if (lines == null || lines.Length < 2)
                return null;
            double[] e = lines[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            var area = new GS_D2AREA { dMinX = e[0], dMinY = e[1], dMaxX = e[2], dMaxY = e[3] };
            // A missing or empty third line falls back to defaultName, which is the file name
            // without extension or the map service name.
            string name = lines.Length > 2 && lines[2].Length > 0 ? lines[2] : defaultName;
            return Tuple.Create(name, lines[0], area);
        }

        private static string[] Render(int width, int height, double minX, double minY, double maxX, double maxY, string coordinateSystem)
        {
            // These are the seven trailing render arguments. Doubles use the "R" round-trip format
            // and invariant culture, so they reach the program with a "." decimal point and
            // without loss whatever the user's locale.
            return new[]
            {
                width.ToString(CultureInfo.InvariantCulture), height.ToString(CultureInfo.InvariantCulture),
                minX.ToString("R", CultureInfo.InvariantCulture), minY.ToString("R", CultureInfo.InvariantCulture),
                maxX.ToString("R", CultureInfo.InvariantCulture), maxY.ToString("R", CultureInfo.InvariantCulture),
                coordinateSystem,
            };
        }

        public static Tuple<string, string, GS_D2AREA> GetLayerInformation(string layerFile)
        {
            return Information(Ask("layer_information", layerFile), Path.GetFileNameWithoutExtension(layerFile));
        }

        public static Tuple<string, string, GS_D2AREA> GetRasterInformation(string rasterFile)
        {
            return Information(Ask("raster_information", rasterFile), Path.GetFileNameWithoutExtension(rasterFile));
        }

        public static Tuple<string, string, GS_D2AREA> GetMapServiceLayerInformation(string server, string mapService)
        {
            return Information(Ask("map_service_information", server, mapService), mapService);
        }

        public static List<string> GetMapServices(string server)
        {
            string[] lines = Ask("map_service_list_services", server);
            // Blank lines are dropped, and a failed command gives null rather than an empty list.
            return lines == null ? null : lines.Where(l => l.Length > 0).ToList();
        }

        public static bool RenderLayerToFile(string layerFile, string imageFile, int width, int height,
            double minX, double minY, double maxX, double maxY, string coordinateSystem)
        {
            // Argument order is the command, layer file and image file, then width, height, minX,
            // minY, maxX, maxY and the coordinate system.
            return Run(new[] { "layer_render", layerFile, imageFile }.Concat(Render(width, height, minX, minY, maxX, maxY, coordinateSystem)).ToArray());
        }

        public static bool RenderMapServiceLayerToFile(string server, string mapService, string imageFile, int width, int height,
            double minX, double minY, double maxX, double maxY, string coordinateSystem)
        {
            return Run(new[] { "map_service_render", server, mapService, imageFile }.Concat(Render(width, height, minX, minY, maxX, maxY, coordinateSystem)).ToArray());
        }

        public static bool RectifyRaster(string rasterFile, string rectifiedFile)
        {
            // No answer file is used here; success is judged by the exit code alone.
            return Run("raster_rectify", rasterFile, rectifiedFile);
        }
    }
}
