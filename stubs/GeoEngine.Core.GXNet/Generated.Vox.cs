// Stand-in for the desktop host's core GX API: the constant holders and members that geogxnet's
// voxel, grid and section GXs (032: VoxUtils, GridUtils, CrookedSections, SectionTools, ...) name and
// the other stand-in files lack. Values from 007's IntConstants where it holds them, the rest numbered
// in order.
using System;

namespace GeoEngine.Core.GXNet
{
    public static class BOOL { public const int NO = 0; public const int YES = 1; }
    public static class CORE { public const int iDUMMY = -2147483647; public const double rDUMMY = -1.0E32; }
    public static class Defines { public const double rDUMMY = -1.0E32; }
    public static class CCNET { public const int False = 0; public const int True = 1; }
    public static class STR_FILE_PART
    {
        public const int STR_FILE_PART_NAME = 0;
        public const int STR_FILE_PART_EXTENSION = 1;
        public const int STR_FILE_PART_DIRECTORY = 2;
        public const int STR_FILE_PART_VOLUME = 3;
        public const int STR_FILE_PART_QUALIFIERS = 4;
        public const int STR_FILE_PART_FULLPATH = 7;
    }
    public static class CSTR_FILE_PART
    {
        public const int NAME = 0;
        public const int EXTENSION = 1;
        public const int DIRECTORY = 2;
        public const int VOLUME = 3;
        public const int QUALIFIERS = 4;
    }
    public static class STR { public const int STR_FILE_PART_NAME = 0; public const int STR_FILE_PART_EXTN = 1; }
    public static class VVTYPE { public const int FLOAT = 4; public const int DOUBLE = 5; }
    public static class MARK { public const int MARK_NO = 0; public const int MARK_YES = 1; }
    public static class REGION { public const int REGION_INSIDE = 0; public const int REGION_OUTSIDE = 1; }
    public static class RELOC { public const int RELOC_FIT = 0; public const int RELOC_ASPECT = 1; }
    public static class GS_LEVEL { public const int GS_BASE = 0; }
    public static class GRD_METHOD { public const int GRD_GRADIENT = 7; }
    public static class DEFAULT { public const int DEF_SET_AS_DEFAULT = 1; }
    public static class ADD { public const int ADD_APPLY = 1; }
    public static class DO { public const int DO_MAKER_OPS = 1; }
    public static class MVIEW { public const int MVIEW_READ = 0; public const int NEW_CAN_FAIL = 1; public const int MVIEW_WRITEOLD = 2; }
    public static class MVIEW_OPEN { public const int MVIEW_READ = 0; public const int MVIEW_WRITEOLD = 2; }
    public static class CMVIEW_OPEN { public const int READ = 0; public const int WRITENEW = 1; public const int WRITEOLD = 2; }
    public static class REG { public const int REG_LEN = 2048; }
    public static class GS
    {
        public const int MVIEW_WRITEOLD = 2;
        public const int ST_ITEMS = 0;
        public const int ST_MIN = 3;
        public const int ST_MAX = 4;
        public const int ST_MEAN = 6;
        public const int ST_STDDEV = 11;
    }
    public static class ST_INFO
    {
        public const int ST_MIN_VALUE = 3;
        public const int ST_MAX_VALUE = 4;
        public const int ST_MEAN = 6;
        public const int ST_STANDARD_DEVIATION = 11;
    }
    public static class eST { public const int MIN = 3; public const int MAX = 4; }
    public static class CST_INFO
    {
        public const int SYM_MEAN = 20;
        public const int SYM_STD_DEV = 21;
        public const int AVE_MIN = 22;
        public const int AVE_MAX = 23;
    }
    public static class CITR_ALGORITHM
    {
        public const int NONE = 0;
        public const int LINEAR = 1;
        public const int NORMAL = 2;
        public const int HISTOGRAM = 3;
        public const int LOGLINEAR = 5;
    }
    public static class CDB_ARRAY_INDEX { public const int FIRST = 0; public const int ALL = -1; }
    public static class CDB_XYZ { public const int X = 0; public const int Y = 1; public const int Z = 2; }
    public static class CDB_COORD_TYPE { public const int LINE = 1; }
    public static class CIMG_FILE { public const int READONLY = 0; public const int READWRITE = 2; public const int READORWRITE = 3; }
    public static class CBF_OPEN_MODE { public const int READ = 0; public const int READWRITE_NEW = 1; public const int READWRITE_OLD = 2; }
    public static class eIPJ_SOURCE { public const int NONE = 0; }
    public static class eDB_SYMB { public const int LINE = 1; public const int CHANNEL = 2; }
    public static class SEARCH_TYPE { public const int angle_search_2d = 0; public const int angle_search_3d = 1; }
    public static class ELEVATION_BASE_TYPE { public const int DEPTH = 0; public const int ELEVATION = 1; }
    public static class IxritraToolKit
    {
        public enum EdocType { GMS3D = 0, Voxel = 1, VoxelInversion = 2 }
    }
}

namespace GeoEngine.Core.GXNet
{
    public static class Constants { public const int iFALSE = 0; public const int iTRUE = 1; public const double rDUMMY = -1.0E32; }
    public static class EDB_SYMB_TYPE { public const int DB_SYMB_LINE = 1; public const int DB_SYMB_CHAN = 2; }
    public static class SYM_TYPE { public const int LINE = 1; public const int CHAN = 2; public const int DATA = 1; }
    public static class SYM_LOCK { public const int READ = 0; public const int READ_WRITE = 1; }
    public static class DATA_TYPE { public const int INT = 3; public const int REAL = 5; }
    public static class ST_CLASS_CODE { public const int SY_DATA = 0; }
    public static class SYMBOL_LIST_FIELD { public const int SYMBOL_NAME = 0; public const int SYMBOL_NUMBER = 1; }

    public partial class CSYS
    {
        public static void ProgName(string name) { ProgName(name, 1); }
    }
}
