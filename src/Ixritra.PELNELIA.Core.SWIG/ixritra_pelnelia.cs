/*
 * Exposes six integer constants whose values come from the native library through the PINVOKE
 * getters.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
public class ixritra_pelnelia {
  public ixritra_pelnelia() {
  }

  /// <summary>
  /// Each value is read once during type initialization, so it is not a compile-time constant and
  /// cannot serve as a switch case label.
  /// </summary>
  public static readonly int OBASE_ATTRIB_NORMAL = ixritra_pelneliaPINVOKE.OBASE_ATTRIB_NORMAL_get();
  public static readonly int OBASE_ATTRIB_COMPRESS = ixritra_pelneliaPINVOKE.OBASE_ATTRIB_COMPRESS_get();
  public static readonly int OBASE_BLOB_NORMAL = ixritra_pelneliaPINVOKE.OBASE_BLOB_NORMAL_get();
  public static readonly int OBASE_BLOB_COMPRESS = ixritra_pelneliaPINVOKE.OBASE_BLOB_COMPRESS_get();
  public static readonly int OBASE_BLOB_FILE = ixritra_pelneliaPINVOKE.OBASE_BLOB_FILE_get();
  public static readonly int OBASE_BLOB_DIR = ixritra_pelneliaPINVOKE.OBASE_BLOB_DIR_get();
}
}
