// NewGDB: the GX that creates a new database from the CREATE parameters (NAME, LINES, CHANNELS,
// BLOBS) and leaves its name in CREATE.NAME; callers run it as
// "geogxnet.dll(Ixritra.GX.NewGDB.NewGDB;Run)" or create it directly.
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.NewGDB
{
    [Translation("core", "GX/Database")]
    public class NewGDB : TranslateClass
    {
        public NewGDB() { }

        public NewGDB(IntPtr pGeo) { }

        [CGXAttribute("")]
        public void Run()
        {
            string name = string.Empty;
            CSYS.GtString("CREATE", "NAME", ref name);
            if (string.IsNullOrEmpty(name))
                CSYS.Abort(_("A name for the new database is required (CREATE.NAME)."));
            if (!name.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase))
                name += ".gdb";

            int lines = CSYS.iGetInt("CREATE", "LINES");
            int channels = CSYS.iGetInt("CREATE", "CHANNELS");
            int blobs = CSYS.iGetInt("CREATE", "BLOBS");
            if (lines <= 0 || lines == GS_DUMMY) lines = 200;
            if (channels <= 0 || channels == GS_DUMMY) channels = 50;
            if (blobs <= 0 || blobs == GS_DUMMY) blobs = lines + channels + 20;

            CDB.Create(name, lines, channels, blobs, 10, 100, "SUPER", "");
            CSYS.SetString("CREATE", "NAME", name);
        }

        private const int GS_DUMMY = -2147483647;
    }
}
