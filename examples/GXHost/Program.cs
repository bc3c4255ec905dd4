// Example host: does the desktop host's part in running a GX and no more. It opens a GX session on
// the API stand-in, sets interactive or batch mode and the parameters given as GROUP.PARAM=value,
// runs the entry through the bridge (GXNetBridge.RunGx/RunGxWithParams, or RunOnTheFlyGx for a .cs
// file), and reports done/cancelled/aborted and the parameters the GX wrote.
//
//   mono GXHost.exe [-i|-b] [GROUP.PARAM=value ...] "path.dll(Namespace.Class;Method[;param])" [arg ...]
//   mono GXHost.exe [-i|-b] [GROUP.PARAM=value ...] "tool.cs(Namespace.Class;Method;)"
//   mono GXHost.exe -list path.dll
// -db FILE loads a database (the stand-in's plain form) as the host's current database; -map FILE
// loads a map as the host's current map.
using System;
using System.Collections.Generic;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;

namespace GXHost
{
    internal static class Program
    {
        /// <summary>
        /// Prints the usage to standard error and returns 64, which Main passes on as the exit
        /// code.
        /// </summary>
        static int Usage()
        {
            Console.Error.WriteLine("usage: GXHost [-i|-b] [-db FILE] [-map FILE] [GROUP.PARAM=value ...] \"path.dll(Namespace.Class;Method[;param])\" [arg ...]");
            Console.Error.WriteLine("       GXHost -list path.dll");
            return 64;
        }

        /// <summary>
        /// Snapshots every parameter by having CSYS.SaveParm write them to a temporary file and
        /// reading back each KEY=value line with surrounding quotes trimmed. Keys match
        /// case-insensitively, a repeated key keeps its last value, and lines with no '=' or a
        /// leading '=' are skipped.
        /// </summary>
        static Dictionary<string, string> Parameters()
        {
            string file = Path.GetTempFileName();
            CSYS.SaveParm(file, 0, "");
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) result[line.Substring(0, eq)] = line.Substring(eq + 1).Trim('"');
            }
            File.Delete(file);
            return result;
        }

        /// <summary>
        /// Prints each error message the API has recorded, fetched by index from 0 up to the
        /// current error count.
        /// </summary>
        static void PrintErrors()
        {
            for (int i = 0; i < CSYS.iNumErrorsAP(); i++)
            {
                string message = "";
                CSYS.IGetErrorMessageAP(i, ref message);
                Console.WriteLine("  error: " + message);
            }
        }

        [STAThread]
        static unsafe int Main(string[] args)
        {
            int interactive = 0;
            string entry = null;
            string list = null;
            var settings = new List<KeyValuePair<string, string>>();
            var extra = new List<object>();
            var databases = new List<string>();
            var maps = new List<string>();
            // -i, -b, -list, -db and -map are recognised anywhere, and the last of -i or -b wins.
            // Settings are taken only before the entry, and other arguments after it go to extra.
            // A trailing -list, -db or -map with no value falls through to the later branches.
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "-i") interactive = 1;
                else if (a == "-b") interactive = 0;
                else if (a == "-list" && i + 1 < args.Length) list = args[++i];
                else if (a == "-db" && i + 1 < args.Length) databases.Add(Path.GetFullPath(args[++i]));
                else if (a == "-map" && i + 1 < args.Length) maps.Add(Path.GetFullPath(args[++i]));
                // GROUP.PARAM=value is a parameter, whatever its value holds (a "(" too)
                else if (entry == null && a.Contains("=") && a.IndexOf('.') > 0 && a.IndexOf('.') < a.IndexOf('=') && !a.Substring(0, a.IndexOf('=')).Contains("("))
                    settings.Add(new KeyValuePair<string, string>(a.Substring(0, a.IndexOf('=')), a.Substring(a.IndexOf('=') + 1)));
                else if (entry == null && a.Contains("(")) entry = a;
                else if (entry != null) extra.Add(a);
                else return Usage();
            }
            // At least one of -list or an entry is required.
            if (entry == null && list == null) return Usage();

            using (var session = new Ixritra.Desktop.GXNet.CGX_NET("GXHost", "1.0", 0, 0, 0))
            {
                void* pGXX = session.GeoGXHandle.ToPointer();
                var bridge = new GXNetBridge();
                // list is checked first, so entry is only read when it is set. For
                // "tools/x.dll(N.C;M)" the target is "tools/x.dll".
                string target = list ?? entry.Substring(0, entry.LastIndexOf('('));
                GXNetBridge.StartApplication();
                // Modules are looked up in the target assembly's own directory.
                GXNetBridge.SetModulePaths(Path.GetDirectoryName(Path.GetFullPath(target)));
                try
                {
                    if (list != null)
                    {
                        // FindEntryPoints fills the buffer with '|'-separated entry names. Its
                        // return value becomes the exit code, and the finally block still runs on
                        // this return.
                        sbyte* buffer = stackalloc sbyte[65536];
                        int r = bridge.FindEntryPoints(pGXX, Path.GetFullPath(list), buffer, 65536);
                        foreach (var e in GXNetBridge.UTF8ToString(buffer).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                            Console.WriteLine(e);
                        PrintErrors();
                        return r;
                    }

                    CSYS.SetInteractive(interactive);
                    foreach (var db in databases) Ixritra.Desktop.GXNet.CEDB.Load(db);
                    foreach (var map in maps) Ixritra.Desktop.GXNet.CEMAP.Load(map);
                    // The key is split at its first dot, so "GRP.SUB.P" sets parameter "SUB.P" in
                    // group "GRP".
                    foreach (var s in settings)
                    {
                        int dot = s.Key.IndexOf('.');
                        CSYS.SetString(s.Key.Substring(0, dot), s.Key.Substring(dot + 1), s.Value);
                    }
                    // Errors are cleared and parameters snapshotted after the settings, so the
                    // checks below reflect only what the GX itself did.
                    CSYS.iClearErrAP();
                    var before = Parameters();

                    // The path is made absolute and the bracketed part is kept, so "x.dll(N.C;M)"
                    // becomes "/abs/x.dll(N.C;M)".
                    string command = Path.GetFullPath(target) + entry.Substring(entry.LastIndexOf('('));
                    Console.WriteLine("GXHost: running " + command + (interactive != 0 ? " (interactive)" : " (batch)"));
                    bool bError = false;
                    // Only one of the two runs happens: with extra arguments RunGxWithParams
                    // returns a result, and without them RunGx runs and the result stays null.
                    object result = extra.Count > 0 ? bridge.RunGxWithParams(pGXX, command, &bError, extra.ToArray()) : null;
                    if (extra.Count == 0) bridge.RunGx(pGXX, command, &bError);

                    // Exit status is 0 when done and 2 when the error flag is set but no error was
                    // recorded. It is 1 when errors exist.
                    int status;
                    if (!bError) { Console.WriteLine("GXHost: done" + (result != null ? " (" + result + ")" : "")); status = 0; }
                    else if (CSYS.iNumErrorsAP() == 0) { Console.WriteLine("GXHost: cancelled"); status = 2; }
                    else
                    {
                        Console.WriteLine("GXHost: aborted");
                        PrintErrors();
                        status = 1;
                    }

                    // Only parameters that are new or changed since the snapshot are printed;
                    // removed ones are not reported.
                    foreach (var p in Parameters())
                    {
                        string old;
                        if (!before.TryGetValue(p.Key, out old) || old != p.Value)
                            Console.WriteLine("  parameter " + p.Key + "=" + p.Value);
                    }
                    return status;
                }
                finally
                {
                    // Runs on both the -list and run paths, including when the GX throws.
                    bridge.DestroyTool();
                    GXNetBridge.EndApplication();
                }
            }
        }
    }
}
