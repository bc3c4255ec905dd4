using System;
using System.IO;
using System.Net;
using Ixritra.DataServer.StandIn;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>
    /// The data-server stand-in on loopback over a folder made for the tests: a grid of 4 x 3 cells
    /// (120..120.75 E, -30..-29.5 N) under geophysics/, a point database of four samples
    /// (120.1..122.9 E, -29.95..-27.2 N) with its metadata beside it, a document, and a file that the
    /// file mappings leave out.
    /// </summary>
    public sealed class DataServerFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dataserver-" + Guid.NewGuid().ToString("N"));
        public readonly DataServerStandIn Server;

        public DataServerFixture()
        {
            WebRequest.DefaultWebProxy = null;
            Directory.CreateDirectory(Path.Combine(Folder, "geophysics"));
            File.WriteAllText(Path.Combine(Folder, "geophysics", "magnetics.grd"),
                "4 3 120 -30 0.25 0.25\n10 12 15 *\n11 14 18 20\n13 16 21 25\n");
            File.WriteAllText(Path.Combine(Folder, "geochemistry.csv"),
                "X,Y,Au,Cu\n120.1,-29.95,0.12,35\n120.4,-29.7,0.40,80\n120.7,-29.45,1.10,120\n122.9,-27.2,0.05,10\n");
            File.WriteAllText(Path.Combine(Folder, "geochemistry.csv.xml"),
                "<metadata><title>Soil geochemistry</title><keywords>gold copper soil</keywords></metadata>");
            File.WriteAllText(Path.Combine(Folder, "report.txt"), "Survey report");
            File.WriteAllText(Path.Combine(Folder, "notes.log"), "not a dataset");
            Server = new DataServerStandIn(Folder);
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
