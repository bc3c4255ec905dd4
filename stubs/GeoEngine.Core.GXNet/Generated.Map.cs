// Stand-in for the desktop host's core GX API: members and constant holders that geogxnet's map,
// map template, coordinate system, datum reprojection and ArcGIS folders use and the other
// stand-in files lack. Values from Ixritra.GXNet's IntConstants where it has them (IPJ_NAME_*, IPJ_TYPE_*,
// IPJ_WARP_*, DB_CHAN_*, DB_LOCK_*, MVIEW_WRITENEW); the rest follow their callers' comments or are
// numbered in order. Plain, like Generated.cs.
using System;

namespace GeoEngine.Core.GXNet
{
    /// <summary>Kind of coordinate system of an IPJ (CIPJ.iSourceType): the wizard's comments give PCS 1, GCS 2.</summary>
    public static class IPJ_SOURCE
    {
        public const int IPJ_SOURCE_UNKNOWN = 0;
        public const int IPJ_SOURCE_PCS = 1;
        public const int IPJ_SOURCE_GCS = 2;
        public const int IPJ_SOURCE_GXF = 3;
    }

    public static class IPJ_SYSTEM_TYPE
    {
        public const int IPJSYSTEM_GEOGRAPHIC = IPJ_SOURCE.IPJ_SOURCE_GCS;
    }

    /// <summary>Which kinds the coordinate system wizard allows (its comments: 1 geographic, 2 projected, 3 either).</summary>
    public static class IPJ_MODE
    {
        public const int IPJ_MODE_GEOG = 1;
        public const int IPJ_MODE_PROJ = 2;
        public const int IPJ_MODE_PROJ_GEOG = 3;
        public const int IPJ_MODE_PROJ_UNKNOWN = 4;
    }

    /// <summary>What the coordinate system is copied for (CopyFrom's mode).</summary>
    public static class COORD_MODE
    {
        public const int ANY = 0;
        public const int UTM_FROM = 1;
        public const int TRANSFORM_FROM = 2;
        public const int TRANSFORM_TO = 3;
    }

    public static class IPJ_ORIENTATION
    {
        public const int IPJ_ORIENTATION_NONE = 0;
        public const int IPJ_ORIENTATION_VOLIPJ_LEVEL = 1;
        public const int IPJ_ORIENTATION_VOLIPJ_SECTION = 2;
        public const int IPJ_ORIENTATION_VOLIPJ_SECTION_INVERTED = 3;
        public const int IPJ_ORIENTATION_VOLIPJ_DEPTH = 4;
        public const int IPJ_ORIENTATION_VOLIPJ_CROOKEDSECTION = 5;
        public const int IPJ_ORIENTATION_VOLIPJ_SPACELINE = 6;
    }

    public static class IPJ_WARP
    {
        public const int IPJ_WARP_NONE = 0;
        public const int IPJ_WARP_POINTS = 5;
    }

    public static class IPJ_TYPE
    {
        public const int PRJ = 0;
        public const int PCS = 1;
        public const int GCS = 2;
        public const int WRP = 5;
    }

    public static class IPJNAME_GEOGNAMETYPE
    {
        public const int IPJNAME_DATUM = 3;
        public const int IPJNAME_LOCAL_DATUM_TRANS = 5;
    }

    public static class ITF
    {
        public const int ITF_YES = 1;
    }

    public static class VIEWMAPCREATE
    {
        public const int VIEWMAPCREATE_MODE_WRITE = 1;
    }

    public static class DB_SYMBOL_TYPE
    {
        public const int DB_SYMBOL_X = 0;
        public const int DB_SYMBOL_Y = 1;
    }

    public static class DB_LOCK
    {
        public const int READONLY = 0;
        public const int READWRITE = 1;
    }

    public static class BooleanEnum
    {
        public const int BoolFalse = 0;
        public const int BoolTrue = 1;
    }

    public static class Unknowns
    {
        public const double rDUMMY = -1.0E32;
    }

    public static class ColourBarTitleLocation
    {
        public const int AboveBarBodyCentered = 0;
        public const int AboveBarBodyLeftJustified = 1;
        public const int BelowBarBodyCenterJustified = 2;
        public const int BelowBarBodyLeftJustified = 3;
    }

    /// <summary>Folders CSYS.IGetDirectory hands out (Ixritra.GXNet's SYS_DIR_* values).</summary>
    public static class Directories
    {
        public const int IXRITRA = 1;
        public const int IXRITRA_USER = 2;
    }

    public static class FolderOption
    {
        public const int Workspace = 0;
        public const int ProgramData = 1;
    }

    /// <summary>
    /// A map template document: the template file it was made from, worked on through a temporary
    /// copy (map template files are plain XML here) that is written back on UpdateFromTmpCopy.
    /// </summary>
    public partial class CMAPTEMPLATE
    {
        private string m_strFile = "";

        public static CMAPTEMPLATE Create(string p0, string p1, int p2)
        {
            return new CMAPTEMPLATE { m_strFile = p0 };
        }

        public void GetFileName(ref string p0) { p0 = m_strFile; }

        public int GetTmpCopy(ref string p0)
        {
            p0 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "maptemplate-" + Guid.NewGuid().ToString("N") + ".ixritra_maptemplate");
            System.IO.File.Copy(m_strFile, p0);
            return 0;
        }

        public void UpdateFromTmpCopy(string p0) { System.IO.File.Copy(p0, m_strFile, true); }
    }

    public partial class CMXD
    {
        public static void CreateMetadata(string p0) {  }
        public static void ConvertToMap(string p0, string p1) {  }
    }
}
