// Starts the ID service / licence server stand-in on loopback: mono Ixritra.IdService.StandIn.exe [port]
using System;
using System.Threading;

namespace Ixritra.IdService.StandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (var server = new IdServiceStandIn(port))
            {
                Console.WriteLine("ID service stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
