// Stand-in for the desktop host's core GX API: the constant holders and members that geogxnet's
// database, IP, drill-hole and processing packages name and the other stand-in
// files lack. Values from Ixritra.GXNet's IntConstants where the names match (GS_DOUBLE 5, GS_FLOAT 4,
// DB_SYMB_CHAN 2, DB_SYMB_LINE 1, DB_LOCK_READONLY 0, DB_LOCK_READWRITE 1, DB_WAIT_INFINITY -1,
// DB_LINE_TYPE_NORMAL 0, DB_LINE_TYPE_TIE 2, ST_STDDEV 11, IPJ_ORIENT_*, DH_PLOT_*, VVU_INTERP_*);
// the others are numbered in order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeoEngine.Core.GXNet
{
    public static partial class AA
    {
        public const int NULL_SYMB = -1;
    }

    /// <summary>Data types of vectors (GS_DOUBLE ...).</summary>
    public static class VVE
    {
        public const int GS_BYTE = 0;
        public const int GS_LONG = 3;
        public const int GS_FLOAT = 4;
        public const int GS_DOUBLE = 5;
    }

    public static class EnumDataType
    {
        public const int GS_DOUBLE = 5;
    }

    public static class DbVVType
    {
        public const int REAL = 5;
    }

    public static class Symb
    {
        public const int SYMB_CHAN = 2;
        public const int S_FLOAT = 4;
    }

    public static class SymbTypes
    {
        public const int Channel = 2;
    }

    public static class geSymbolType
    {
        public const int DB_SYMB_CHAN = 2;
    }

    public static class geSymbolAccess
    {
        public const int READ_ACCESS = 0;
        public const int WRITE_ACCESS = 1;
    }

    public static class EnumLocking
    {
        public const int DB_WAIT = -1;
        public const int LOCK_ALWAYS = -1;
    }

    public static class EnumGXLineType
    {
        public const int TIE_LINE = 2;
    }

    public static class EnumStatistics
    {
        public const int STAT_STD_DEV = 11;
    }

    public static class VALUE
    {
        public const int iDUMMY = -2147483647;
        public const double rDUMMY = -1.0E32;
    }

    public static class eType
    {
        public const int NORMAL = 0;
    }

    public static class dbCat
    {
        public const int CHAN = 2;
    }

    public static class ePLOT_TYPE
    {
        public const int PLOT_PLAN = 0;
        public const int PLOT_SECTION = 1;
        public const int PLOT_3D = 4;
        public const int PLOT_CROOKED_SECTION = 7;
    }

    public static class eIPJ_ORIENTATION
    {
        public const int IPJ_ORIENTATION_CROOKED_SECTION = 6;
    }

    public static class eGS_WINDOW_STATE
    {
        public const int GS_WINDOW_STATE_NORMAL = 0;
        public const int GS_WINDOW_STATE_MINIMIZED = 1;
    }

    public static class eLST_TYPE
    {
        public const int DIMENSION_1 = 1;
        public const int SORT_ALPHABETICAL = 0;
    }

    public static class eMAP_VIEW_TYPE
    {
        public const int MAP_VIEW_TYPE_SECTIONS = 1;
    }

    public static class eMELEMENT_TYPE
    {
        public const int MELEMENT_TYPE_POINTS = 0;
    }

    public static class eMVIEWHandleType
    {
        public const int MVIEW_HANDLE_READ = 0;
        public const int MVIEW_HANDLE_WRITE = 1;
    }

    public static class eWZ_COORSYS
    {
        public const int WZ_CS_LOCAL_DISPLAY = 0;
        public const int WZ_CS_PJ_POSSIBLE = 1;
        public const int WZ_CS_SEC_DATA = 2;
        public const int WZ_CS_SEC_MAP_VIEW = 3;
    }

    /// <summary>Map view creation modes (MVIEW_GROUP_APPEND 0, MVIEW_GROUP_NEW 1).</summary>
    public static class CGX
    {
        public static class CREATE
        {
            public const int APPEND = 0;
            public const int NEW = 1;
        }
    }

    /// <summary>The grouped constant holders (GS.Cs_*).</summary>
    public static partial class GS
    {
        public static class Cs_IMG_FORMAT { public const int IXRITRA_GRID = 0; }
        public static class Cs_COORDINATE_SYSTEMS_ARE_THE_SAME { public const int NO = 0; public const int YES = 1; }
        public static class Cs_INTERACTIVE { public const int OFF = 0; public const int ON_ = 1; }
        public static class Cs_STATUS { public const int FAILURE_ = 0; public const int SUCCESS_ = 1; }
        public static class Cs_SYMBOL_TYPE { public const int LINE = 1; public const int CHANNEL = 2; }
        public static class Cs_DISPLAY_QUESTION { public const int NO = 0; public const int YES = 1; }
        public static class Cs_SVCIPJOR { public const int VERT = 2; public const int GRAVITY = 3; public const int CROOKEDSECTION = 6; }
        public static class Cs_PROG_PRIORITY { public const int NORMAL = 0; }
        public static class Cs_VV_TYPES { public const int REAL = 5; }
        public static class Cs_CLST_FLAGS { public const int MAX_INITIAL_LENGTH = 128; }
        public static class Cs_ECLSTFLAGS2 { public const int NONE = 0; }
        public static class Cs_SYMBOL_SPECIAL { public const int INACTIVE = 0; }
        public static class Cs_CHAN_TYPE { public const int BYTE = 0; public const int REAL = 5; }
    }
    /// <summary>Truth and dummy values under the API's own name.</summary>
    public static class GXNet
    {
        public const int iFALSE = 0;
        public const int iTRUE = 1;
        public const int iNO = 0;
        public const int iYES = 1;
        public const double rDUMMY = -1.0E32;
    }

    /// <summary>IP domains (IP_DOMAIN_TIME 0, IP_DOMAIN_FREQUENCY 1).</summary>
    public static class IPDomain
    {
        public const int Time = 0;
        public const int Frequency = 1;
    }

    public static class IPAreas
    {
        public static class IPType
        {
            public const int TimeDomain = 0;
            public const int FrequencyDomain = 1;
        }
    }

    /// <summary>IP arrays (IP_ARRAY_DPDP 0, PLDP 1, PLPL 2, GRAD 3; the 3D array follows).</summary>
    public static class ArrayType
    {
        public const int IP_DIPOLE_DIPOLE = 0;
        public const int IP_POLE_DIPOLE = 1;
        public const int IP_POLE_POLE = 2;
        public const int IP_GRADIENT = 3;
        public const int IP_3D = 7;
    }

    /// <summary>The database's current X, Y, Z channels (DB_CHAN_X 0, Y 1, Z 2).</summary>
    public static class XYZChan
    {
        public const int X = 0;
        public const int Y = 1;
        public const int Z = 2;
    }
    /// <summary>Raised when a handle is used after it was deleted.</summary>
    public class CREFERENCE_ERROR : ApplicationException
    {
        public CREFERENCE_ERROR() : base("Class handle has been previously deleted") { }
    }

    /// <summary>The host's ArcGIS-side settings: the folder file dialogs start in.</summary>
    public static class CARCSYS
    {
        static string s_BrowseLoc = string.Empty;
        public static void SetBrowseLoc(string path) { s_BrowseLoc = path ?? string.Empty; }
    }
    /// <summary>A text file written line by line (mode 0 new, else appended).</summary>
    public partial class CWA
    {
        string m_szFile;

        public static CWA Create(string file, int mode)
        {
            var wa = new CWA { m_szFile = GXSession.HostPath(file) };
            if (mode == 0) System.IO.File.WriteAllText(wa.m_szFile, "");
            return wa;
        }

        public int Puts(string text) { System.IO.File.AppendAllText(m_szFile, text ?? ""); return 0; }
        public int NewLine() { System.IO.File.AppendAllText(m_szFile, Environment.NewLine); return 0; }
    }

    /// <summary>
    /// The geomagnetic reference field. The host's full model can't be had: this gives its
    /// dipole part (the degree-1 Gauss coefficients of the 2015 model and their yearly change),
    /// field strength (nT), inclination and declination (degrees) at a height (m) above the
    /// sphere of 6371.2 km.
    /// </summary>
    public partial class CIGRF
    {
        double m_rYear = 2015.0;

        public static CIGRF Create(double date, int modelYear, string model)
        {
            var igrf = new CIGRF();
            if (date != CSYS.rDUMMY && date > 3000)
            {
                // the stand-in's dates are days since 0001/01/01 (CSTR.rScanDate)
                DateTime d = new DateTime(1, 1, 1).AddDays(date);
                igrf.m_rYear = d.Year + (d.DayOfYear - 1) / 365.25;
            }
            else if (date != CSYS.rDUMMY && date > 0) igrf.m_rYear = date;
            return igrf;
        }

        public void Calc(double elev, double lon, double lat, ref double field, ref double incl, ref double decl)
        {
            double t = m_rYear - 2015.0;
            double g10 = -29442.0 + 10.3 * t, g11 = -1501.0 + 18.1 * t, h11 = 4797.1 - 26.6 * t;
            const double a = 6371.2;
            double r = a + elev / 1000.0;
            double theta = (90.0 - lat) * Math.PI / 180.0, phi = lon * Math.PI / 180.0;
            double k = Math.Pow(a / r, 3.0);
            double eq = g11 * Math.Cos(phi) + h11 * Math.Sin(phi);
            double br = 2.0 * k * (g10 * Math.Cos(theta) + eq * Math.Sin(theta));
            double bt = k * (g10 * Math.Sin(theta) - eq * Math.Cos(theta));
            double bp = k * (g11 * Math.Sin(phi) - h11 * Math.Cos(phi));
            double x = -bt, y = bp, z = -br;
            double h = Math.Sqrt(x * x + y * y);
            field = Math.Sqrt(h * h + z * z);
            incl = Math.Atan2(z, h) * 180.0 / Math.PI;
            decl = Math.Atan2(y, x) * 180.0 / Math.PI;
        }
    }
    /// <summary>
    /// The database's symbols, on the channels its plain text file keeps (Plain.cs): a line is a
    /// symbol that holds data as a line (a "LINE" block of the file, or a line PutChanVV wrote),
    /// every other symbol is a channel (the normal channels are those not arrays); all lines are
    /// selected. A symbol not found is -1.
    /// </summary>
    public partial class CDB
    {


        /// <summary>The lines: those made as lines (m_Lines) and those holding data as lines.</summary>
        List<int> Lines()
        {
            return m_Data.Keys.Concat(m_Arrays.Keys).Select(k => int.Parse(k.Split(':')[0])).Concat(m_Lines).Distinct().OrderBy(l => l).ToList();
        }

        bool IsLine(int symb) { return Lines().Contains(symb); }

        public int FirstSelLine() { var l = Lines(); return l.Count > 0 ? l[0] : -1; }

        int Find(string name)
        {
            return string.IsNullOrEmpty(name) ? -1 : m_Symbols.FindIndex(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
        }

        public int FindSymb(string name, int type) { return Find(name); }
        public int iExistChan(string name) { return FindChan(name) >= 0 ? 1 : 0; }
        public int iExistSymb(string name, int type) { return Find(name) >= 0 ? 1 : 0; }
        public static int iIsChanName(string name)
        {
            return !string.IsNullOrEmpty(name) && (char.IsLetter(name[0]) || name[0] == '_') && name.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.') ? 1 : 0;
        }

        public int NextSelLine(int line) { var l = Lines(); int i = l.IndexOf(line); return i >= 0 && i + 1 < l.Count ? l[i + 1] : -1; }
        public int iIsLineValid(int line) { return line >= 0 && IsLine(line) ? 1 : 0; }
        public int iCountSelLines() { return Lines().Count; }
        public int iIsEmpty() { return m_Data.Count == 0 ? 1 : 0; }

        public int LineLST(CLST lst)
        {
            lst.Clear();
            foreach (int l in Lines()) lst.AddSymbItem(m_Symbols[l], l);
            return 0;
        }

        public int SelectedLineLST(CLST lst) { return LineLST(lst); }

        public void NormalChanLST(CLST lst)
        {
            lst.Clear();
            var lines = Lines();
            for (int i = 0; i < m_Symbols.Count; i++)
                if (m_Symbols[i].Length > 0 && !lines.Contains(i) && !m_ArraySize.ContainsKey(i)) lst.AddSymbItem(m_Symbols[i], i);
        }

        /// <summary>Lines (type 1, DB_SYMB_LINE) or channels (any other type).</summary>
        public int SymbLST(CLST lst, int type)
        {
            if (type == 1) return LineLST(lst);
            NormalChanLST(lst);
            return 0;
        }

        public int IGetName(ref string name) { name = m_szName; return 0; }
        public void IGetSymbName(int symb, ref string name) { name = symb >= 0 && symb < m_Symbols.Count ? m_Symbols[symb] : ""; }

        CVV Data(int line, int chan)
        {
            CVV vv;
            return m_Data.TryGetValue(line + ":" + chan, out vv) ? vv : null;
        }

        public double rGetFidStart(int line, int chan) { var vv = Data(line, chan); return vv == null ? 0.0 : vv.rGetFidStart(); }
        public double rGetFidIncr(int line, int chan) { var vv = Data(line, chan); return vv == null ? 1.0 : vv.rGetFidIncr(); }

        /// <summary>Deletes a channel's data (its name is freed; symbol numbers stay).</summary>
        public int DeleteSymb(int symb)
        {
            if (symb < 0 || symb >= m_Symbols.Count) return 0;
            foreach (var k in m_Data.Keys.Where(k => k.EndsWith(":" + symb)).ToList()) m_Data.Remove(k);
            m_Symbols[symb] = "";
            Save();
            return 0;
        }
    }
    public partial class CDB
    {


        public int IGetXYZChan(int axis, ref string name) { int s = GetXYZChanSymb(axis); name = s >= 0 ? m_Symbols[s] : ""; return 0; }

        /// <summary>The plain file keeps any number of lines and channels: the largest numbers a symbol can take.</summary>
        public int iChansMax() { return 65535; }
        public int iLinesMax() { return 65535; }

        /// <summary>The plain file keeps no array base coordinates: every channel has none (DB_DOMAIN_NONE, 0), no values, no unit.</summary>
        public int GetVABaseCoordinateInfo(int chan, ref int domain, ref double offset, CVV values, ref string units)
        {
            domain = 0;
            values.SetLen(0);
            units = "";
            return 0;
        }

        /// <summary>A new channel named like the symbol (no data).</summary>
        public int DupSymb(int symb, string name) { return CreateSymb(name, 2, 0, 5); }
    }
}

namespace Ixritra.GSF
{
    /// <summary>The real dummy value.</summary>
    public static class Dummy
    {
        public const double Value = -1.0E32;
    }
}

namespace GeoEngine.Core.GXNet
{
    /// <summary>How the coordinate system wizard starts (numbered in order; 2 is a database, as geogxnet's IP georeferencing passes it).</summary>
    public static class CSYS_WIZARD_INIT_MODE
    {
        public const int INIT_SPECIAL_FILE_GRID = 3;
    }
}
