/*
 * Sentinel and limit constants, plus enums naming directories, path kinds, image file modes,
 * coordinate system types and their parameters, and log classes, for code bound to a native geo
 * engine library. The constants give, per numeric type, an MX, MN and DM value. All enums take
 * implicit values, so a member's number depends on its position and on the last explicit value
 * above it.
 */
namespace Ixritra.Engine.Core.SWIG {
public class GeoEngineCoreModuleGlobals {
  /// <summary>
  /// Holds only a library file name; nothing here loads it.
  /// </summary>
  public const string GeoEngineCoreModule = "geoengine.core.dll";
  
  /// <summary>
  /// For 1-byte signed values MX is sbyte.MaxValue (127), MN is -126 and DM is -127, so DM sits
  /// just below MN and -128 is outside all three.
  /// </summary>
  public const sbyte GS_S1MX = (sbyte)(int)0x7F;
  
  public const sbyte GS_S1MN = (sbyte)(int)-126;
  
  public const sbyte GS_S1DM = (sbyte)(int)-127;
  
  /// <summary>
  /// Unsigned types go the other way: MN is 0, MX is one below the type maximum and DM takes the
  /// maximum itself, here 0xFF.
  /// </summary>
  public const byte GS_U1MX = (byte)(uint)0xFE;
  
  public const byte GS_U1MN = (byte)(uint)0;
  
  public const byte GS_U1DM = (byte)(uint)0xFF;
  
  public const short GS_S2MX = (short)(int)0x7FFF;
  
  public const short GS_S2MN = (short)(int)-32766;
  
  public const short GS_S2DM = (short)(int)-32767;
  
  public const ushort GS_U2MX = (ushort)(uint)0xFFFE;
  
  public const ushort GS_U2MN = (ushort)(uint)0;
  
  public const ushort GS_U2DM = (ushort)(uint)0xFFFF;
  
  /// <summary>
  /// The 4-byte signed values repeat the 1-byte pattern: MN -2147483646 and DM -2147483647, both
  /// above int.MinValue.
  /// </summary>
  public const int GS_S4MX = 0x7FFFFFFF;
  
  public const int GS_S4MN = -2147483646;
  
  public const int GS_S4DM = -2147483647;
  
  public const uint GS_U4MX = (uint)0xFFFFFFFE;
  
  public const uint GS_U4MN = (uint)0;
  
  public const uint GS_U4DM = (uint)~(uint)0;
  
  /// <summary>
  /// Floating limits are not type bounds: MX is 1e32, MN -9e31 and DM -1e32, so DM lies below MN.
  /// </summary>
  public const float GS_R4MX = 1.0e32F;
  
  public const float GS_R4MN = -9.0e31F;
  
  public const float GS_R4DM = -1.0e32F;
  
  public const double GS_R8MX = 1.0e32;
  
  public const double GS_R8MN = -9.0e31;
  
  public const double GS_R8DM = -1.0e32;
  
  public const float GS_R4EPSILON = 1.0e-32F;
  
  public const double GS_R8EPSILON = (double)1.0e-32;
  
  /// <summary>
  /// Unlike the smaller signed types, the 8-byte DM equals long.MinValue and MN is long.MinValue +
  /// 1.
  /// </summary>
  public const long GS_S8MX = 0x7FFFFFFFFFFFFFFF;
  
  public const long GS_S8MN = -9223372036854775807;
  
  public const long GS_S8DM = -9223372036854775808;
  
  public const ulong GS_U8MX = (ulong)0xFFFFFFFFFFFFFFFE;
  
  public const ulong GS_U8MN = (ulong)0;
  
  public const ulong GS_U8DM = (ulong)~(ulong)0;
}

public enum GS_DIRECTORY {
  GS_DIRECTORY_NONE,
  GS_DIRECTORY_IXRITRA,
  GS_DIRECTORY_BIN,
  GS_DIRECTORY_GER,
  GS_DIRECTORY_OMN,
  GS_DIRECTORY_TBL,
  GS_DIRECTORY_FONTS,
  GS_DIRECTORY_GX,
  GS_DIRECTORY_GS,
  GS_DIRECTORY_APPS,
  GS_DIRECTORY_ETC,
  GS_DIRECTORY_HLP,
  GS_DIRECTORY_GXDEV,
  GS_DIRECTORY_COMPONENT,
  GS_DIRECTORY_CSV,
  /// <summary>
  /// The value 15 is skipped, so TEMP through UTBL take 17 to 20.
  /// </summary>
  GS_DIRECTORY_INI = 16,
  GS_DIRECTORY_TEMP,
  GS_DIRECTORY_UETC,
  GS_DIRECTORY_UMAPTEMPLATE,
  GS_DIRECTORY_UTBL,
  /// <summary>
  /// COMPONENT_SCRIPTS through TBL_MISCELLANEOUS run 50 to 59.
  /// </summary>
  GS_DIRECTORY_COMPONENT_SCRIPTS = 50,
  GS_DIRECTORY_COMPONENT_HTML,
  GS_DIRECTORY_IMG,
  GS_DIRECTORY_BAR,
  GS_DIRECTORY_MAPTEMPLATE,
  GS_DIRECTORY_TBL_GEOPHYSICS,
  GS_DIRECTORY_TBL_HEATMAP,
  GS_DIRECTORY_TBL_MONOCHROMATIC,
  GS_DIRECTORY_TBL_TOPOGRAPHY,
  GS_DIRECTORY_TBL_MISCELLANEOUS,
  /// <summary>
  /// These members are aliases: USER_ETC is 18, IGS_ETC_DIR is 10 and CWD_TMP is 17.
  /// </summary>
  GS_DIRECTORY_USER_ETC = GS_DIRECTORY_UETC,
  IGS_ETC_DIR = GS_DIRECTORY_ETC,
  CWD_TMP = GS_DIRECTORY_TEMP,
  CWD_WORK_DIR = 60,
  GS_DIRECTORY_WORKSPACE = CWD_WORK_DIR,
  /// <summary>
  /// Implicit values continue from the alias above, so ASSEMBLIES is 61, FLT 62, GS_IXRITRA_USER 63
  /// and ALL 64.
  /// </summary>
  GS_DIRECTORY_ASSEMBLIES,
  GS_DIRECTORY_FLT,
  GS_IXRITRA_USER,
  ALL,
}

public enum GS_PATH {
  GS_PATH_UNKNOWN = -1,
  GS_PATH_LOCAL,
  GS_PATH_IXRITRA,
  GS_PATH_USER,
  GS_PATH_GEOTEMP,
  GS_PATH_WINDOWS,
  GS_PATH_SYSTEM,
  /// <summary>
  /// The value 6 is skipped, so RESOURCEFILES is 7.
  /// </summary>
  GS_PATH_RESOURCEFILES = 7,
  GS_PATH_IXRITRA_BAR = 100,
  GS_PATH_IXRITRA_BIN,
  GS_PATH_IXRITRA_CSV,
  GS_PATH_IXRITRA_CSV_ALIASES,
  GS_PATH_IXRITRA_DATA,
  GS_PATH_IXRITRA_DBG,
  GS_PATH_IXRITRA_ENCRYPTEDFILES,
  GS_PATH_IXRITRA_ETC,
  GS_PATH_IXRITRA_FONTS,
  GS_PATH_IXRITRA_GER,
  GS_PATH_IXRITRA_GS,
  GS_PATH_IXRITRA_GX,
  GS_PATH_IXRITRA_HLP,
  GS_PATH_IXRITRA_IMG,
  GS_PATH_IXRITRA_INI,
  GS_PATH_IXRITRA_MAPTEMPLATE,
  /// <summary>
  /// Explicit values out of order still fill 100 to 125 with no duplicates: SPEC_INI is 119 and TBL
  /// is 121.
  /// </summary>
  GS_PATH_IXRITRA_MO = 125,
  GS_PATH_IXRITRA_MODULES = 124,
  GS_PATH_IXRITRA_OMN = 116,
  GS_PATH_IXRITRA_PAGE,
  GS_PATH_IXRITRA_RESOURCES = 122,
  GS_PATH_IXRITRA_SCHEMA = 118,
  GS_PATH_IXRITRA_SPEC_INI,
  GS_PATH_IXRITRA_SPEC_CSV = 123,
  GS_PATH_IXRITRA_STYLESHEETS = 120,
  GS_PATH_IXRITRA_TBL,
  GS_PATH_USER_CSV = 200,
  GS_PATH_USER_ETC,
  GS_PATH_USER_GS,
  GS_PATH_USER_HLP,
  GS_PATH_USER_INI,
  /// <summary>
  /// The user paths span 200 to 215, with 205 unused and STYLESHEETS taking 212 after SERVICES.
  /// </summary>
  GS_PATH_USER_LOG = 208,
  GS_PATH_USER_MAPTEMPLATE = 206,
  GS_PATH_USER_OMN = 207,
  GS_PATH_USER_SERVICES = 211,
  GS_PATH_USER_STYLESHEETS,
  GS_PATH_USER_STACKS = 209,
  GS_PATH_USER_TEMP = 210,
  GS_PATH_USER_TBL = 213,
  GS_PATH_USER_BAR,
  GS_PATH_USER_IMG,
  GS_PATH_USER_RESOURCES = 300,
  /// <summary>
  /// Aliases: NONE is -1, TEMP and GS_PATH_TEMP are 3 and SYS32 is 5.
  /// </summary>
  GS_PATH_NONE = GS_PATH_UNKNOWN,
  GS_PATH_TEMP = GS_PATH_GEOTEMP,
  TEMP = GS_PATH_GEOTEMP,
  GS_PATH_SYS32 = GS_PATH_SYSTEM,
  DB = 400,
  MAP,
}

public enum IMG_FILE_MODE {
  IMG_FILE_READONLY,
  IMG_FILE_NEW,
  IMG_FILE_READWRITE,
  IMG_FILE_READORWRITE,
  READONLY = IMG_FILE_READONLY,
  READ_ONLY = IMG_FILE_READONLY,
  READWRITE = IMG_FILE_READWRITE,
  READ_WRITE_UPDATE = IMG_FILE_READWRITE,
  READWRITE_OR_NEW = IMG_FILE_READORWRITE,
}

public enum IPJ_CS {
  IPJ_CS_UNKNOWN,
  IPJ_CS_GEOGRAPHIC,
  IPJ_CS_LAMBERT_CONFORMAL_CONIC_1SP,
  IPJ_CS_LAMBERT_CONFORMAL_CONIC_2SP,
  IPJ_CS_LAMBERT_CONFORMAL_CONIC_2SP_BELGIUM,
  IPJ_CS_ALBERS_CONIC,
  IPJ_CS_EQUIDISTANT_CONIC,
  IPJ_CS_POLYCONIC,
  IPJ_CS_MERCATOR,
  IPJ_CS_MERCATOR_2SP,
  IPJ_CS_CASSINI_SOLDNER,
  IPJ_CS_TRANSVERSE_MERCATOR,
  IPJ_CS_TRANSVERSE_MERCATOR_SOUTH,
  IPJ_CS_TRANSVERSE_MERCATOR_SPHERICAL,
  IPJ_CS_POLAR_STEREOGRAPHIC,
  IPJ_CS_OBLIQUE_STEREOGRAPHIC,
  IPJ_CS_NEW_ZEALAND,
  IPJ_CS_HOTINE_OBLIQUE_MERCATOR,
  IPJ_CS_HOTINE_OBLIQUE_MERCATOR_2POINT,
  IPJ_CS_LABORDE_OBLIQUE_MERCATOR,
  IPJ_CS_SWISS_OBLIQUE_CYLINDRICAL,
  IPJ_CS_OBLIQUE_MERCATOR,
  IPJ_CS_LAMBERT_AZIMUTHAL_EQUALAREA,
  IPJ_CS_ROBINSON,
  IPJ_CS_KROVAK_NORTH_ORIENTATED,
  IPJ_CS_KROVAK_MODIFIED_NORTH_ORIENTATED,
  /// <summary>
  /// MAX is 26, one past the last coordinate system type; IPJ_GEOGRAPHIC aliases value 1.
  /// </summary>
  IPJ_CS_MAX,
  IPJ_GEOGRAPHIC = IPJ_CS_GEOGRAPHIC,
}

public enum IPJ_CSP {
  IPJ_CSP_Scale,
  IPJ_CSP_FalseEast,
  IPJ_CSP_FalseNorth,
  IPJ_CSP_LatOrigin,
  IPJ_CSP_LonOrigin,
  IPJ_CSP_Parallel_1,
  IPJ_CSP_Parallel_2,
  IPJ_CSP_Azimuth,
  IPJ_CSP_Angle,
  IPJ_CSP_PointLat_1,
  IPJ_CSP_PointLon_1,
  IPJ_CSP_PointLat_2,
  IPJ_CSP_PointLon_2,
  IPJ_CSP_LatPseudoSP,
  /// <summary>
  /// MAX is 14, one past LatPseudoSP.
  /// </summary>
  IPJ_CSP_MAX,
}

public enum LogClass {
  GX_RUN,
  ABORT,
  USER_ERROR,
  HELP_VIEW,
  METRIC,
  Geochemistry,
  Performance,
}
}
