// Starts the metadata-editor service stand-in on loopback:
//   mono Ixritra.MetadataEditorService.StandIn.exe <data folder of <table>.csv files> [port, 8095 by default:
//   the editor's DAPServer setting]
using System;
using System.Threading;

namespace Ixritra.MetadataEditorService.StandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int iPort = args.Length > 1 ? int.Parse(args[1]) : 8095;
            using (var oServer = new MetadataEditorServiceStandIn(args[0], iPort))
            {
                Console.WriteLine("Metadata editor service stand-in listening on " + oServer.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
