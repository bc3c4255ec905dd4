// Starts the data-server stand-in (DAP server, DappleSearch server, WMS) on loopback over a folder:
// mono Ixritra.DataServer.StandIn.exe [folder] [port]
using System;
using System.IO;
using System.Threading;

namespace Ixritra.DataServer.StandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
            int port = args.Length > 1 ? int.Parse(args[1]) : 0;
            using (var server = new DataServerStandIn(folder, port))
            {
                foreach (var e in server.Catalog.Entries)
                    Console.WriteLine("{0,3} {1,-8} {2}{3}", e.Id, e.Type, e.Hierarchy, e.Title);
                Console.WriteLine("DAP server:          " + server.DapUrl);
                Console.WriteLine("DappleSearch server: " + server.DappleSearchUrl);
                Console.WriteLine("WMS server:          " + server.WmsUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
