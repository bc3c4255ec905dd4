/*
 * Groups integer codes into static classes, one class per option set, and declares fixed-size
 * structs for native interop that hold their bytes as opaque blocks. The constants are
 * compile-time values, so they are copied into calling code when it is compiled. Each struct
 * declares a single private field and gets its full byte count from StructLayout Size, so managed
 * code can reserve or pass that memory but cannot read its individual members.
 */
using System.Runtime.InteropServices;

namespace Ixritra.Desktop.GXNetX
{
  public static class ACQUIRE_SELConstant
  {
    public const int HOLES = 0, POINT = 1;
  }
  public static class AOI_RETURN_STATEConstant
  {
    /// <summary>
    /// Cancel is the only negative code here, so a check for less than zero separates it from the
    /// two non-negative outcomes.
    /// </summary>
    public const int AOI_RETURN_CANCEL = -1, AOI_RETURN_NODEFINE = 0, AOI_RETURN_DEFINE = 1;
  }
  public static class ARCMAP_LOAD_FLAGSConstant
  {
    /// <summary>
    /// Each flag is a distinct power of two, so flags combine with bitwise OR and are tested with
    /// AND; DELFRAME | DELLAYER gives 3, and 4096 sets only NAMETAGISPREFIX.
    /// </summary>
    public const int ARCMAP_LOAD_DELFRAME = 1, ARCMAP_LOAD_DELLAYER = 2, ARCMAP_LOAD_EXISTFRAME = 4, ARCMAP_LOAD_COPYLAYER = 8, ARCMAP_LOAD_HIDESIBLINGS = 16, ARCMAP_LOAD_PREFIXMAPFRAME = 32, ARCMAP_LOAD_PREFIXMAPLAYER = 64, ARCMAP_LOAD_MERGETOSINGLEVIEW = 128, ARCMAP_LOAD_INTOCURRENTFRAME = 256, ARCMAP_LOAD_NOMAPLAYERS = 512, ARCMAP_LOAD_ACTIVATE = 1024, ARCMAP_LOAD_NEW = 2048, ARCMAP_LOAD_NAMETAGISPREFIX = 4096;
  }
  public static class ARC_SELTBL_TYPEConstant
  {
    public const int ARC_SELTBL_STANDALONE = 0, ARC_SELTBL_FEATURELAYER = 1, ARC_SELTBL_CANCELED = -1;
  }
  public static class BLAKEY_TESTConstant
  {
    public const int ONESIDE = 1, TWOSIDE = 2, THREESIDE = 3, FOURSIDE = 4;
  }
  public static class CHIMERA_MAX_CHANConstant
  {
    public const int CHIMERA_MAX_CHAN = 128;
  }
  public static class CHIMERA_PLOTConstant
  {
    public const int ROSE = 0, PIE = 1, BAR = 2;
  }
  public static class COMMAND_ENVConstant
  {
    public const int NORMAL = 0, IN3DVIEWER = 1;
  }
  public static class COM_BAUDConstant
  {
    /// <summary>
    /// Values are sequential positions, not the rates spelled in the names: _9600 is 6, and _38400
    /// is 14, placed after _256000.
    /// </summary>
    public const int _110 = 0, _300 = 1, _600 = 2, _1200 = 3, _2400 = 4, _4800 = 5, _9600 = 6, _14400 = 7, _19200 = 8, _56000 = 9, _57600 = 10, _115200 = 11, _128000 = 12, _256000 = 13, _38400 = 14;
  }
  public static class COM_DATASIZEConstant
  {
    public const int FIVE = 5, SIX = 6, SEVEN = 7, EIGHT = 8;
  }
  public static class COM_FLOWCONTROLConstant
  {
    public const int NONE = 0, RTS_CTS = 1, DTR_DSR = 2, XON_XOFF = 3;
  }
  public static class COM_PARITYConstant
  {
    /// <summary>
    /// NONE is 2 here but 0 in COM_FLOWCONTROLConstant, so the same name must always be qualified
    /// by its class.
    /// </summary>
    public const int EVEN = 0, NARK = 1, NONE = 2, ODD = 3, SPACE = 4;
  }
  public static class COM_STOPBITSConstant
  {
    public const int ONE = 0, ONE5 = 1, TWO = 2;
  }
  public static class COORDSYS_MODEConstant
  {
    public const int ALL = 0, GCS = 1, PCS = 2, GCS_PCS = 3, PCS_UNKNOWN = 4;
  }
  public static class CSYMB_COLORConstant
  {
    public const int EDGE = 0, FILL = 1;
  }
}
namespace Native
{
  /// <summary>
  /// Size matches the one long field, so this struct is exactly 8 bytes with no padding.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct LanguageSupport { private long value; }
}
/// <summary>
/// Size pads the struct to 16 bytes; only the first 4 are reachable through the private int, and
/// the rest exist as padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagRECT
{
  private int value;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct tagTEXTMETRICA
{
  private int value;
}
/// <summary>
/// This is 60 bytes against 56 for the A form, so the two are not interchangeable where a size is
/// fixed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct tagTEXTMETRICW
{
  private int value;
}
/// <summary>
/// The nested types below are declarations, not fields, so they add nothing to this struct's
/// layout; its 24 bytes come from the long plus Size padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT
{
  private long value;
  [StructLayout(LayoutKind.Explicit, Size = 24)]
  internal struct VariantUnion
  {
    /// <summary>
    /// Explicit layout puts this field at offset 0; other fields marked FieldOffset(0) would
    /// overlap it, as in a C union.
    /// </summary>
    [FieldOffset(0)]
    private long value;
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct VariantData
    {
      private long value;
      [StructLayout(LayoutKind.Explicit, Size = 16)]
      internal struct ValueUnion
      {
        [FieldOffset(0)]
        private long value;
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct RecordData { private long value; }
      }
    }
  }
  /// <summary>
  /// This type has the same sizes and nesting as VariantUnion but is a distinct type, so a value of
  /// one cannot be assigned to the other.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Size = 24)]
  internal struct VariantUnionAlt
  {
    [FieldOffset(0)]
    private long value;
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct VariantDataAlt
    {
      private long value;
      [StructLayout(LayoutKind.Explicit, Size = 16)]
      internal struct ValueUnionAlt
      {
        [FieldOffset(0)]
        private long value;
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct RecordDataAlt { private long value; }
      }
    }
  }
}
/// <summary>
/// Size pads the struct to 36 bytes, and only the first 4 are visible through the int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct tm
{
  private int value;
}
