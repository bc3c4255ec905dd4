// Stand-in for the desktop host's import members that the geochemistry library calls: the
// chemistry import wizard (here it proposes the template from the data file's header, as the
// wizard's first page does, and writes it; nothing is shown) and the table import into a GX
// database through a template (CDB.LoadTable in the core stand-in).
using System;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CGUI
    {
        /// <summary>Writes the proposed template for the data file (kind 1: assays, 0: survey); 0 when written.</summary>
        public static int ImportChemWizard(string dataFile, string template, int kind)
        {
            File.WriteAllText(GXSession.HostPath(template), CDB.ProposeTemplate(dataFile, kind));
            return 0;
        }
    }

    public partial class CDU
    {
        /// <summary>Imports the ASCII table through the template into a line of the database; rows that can't be read go to the log.</summary>
        public static int ImportBIN2(CDB db, string dataFile, string template, string reserved, int lineNumber, double lineFid, CWA log)
        {
            db.LoadTable(dataFile, template, s => { if (log != null) log.Puts(s); });
            return 0;
        }
    }
}
