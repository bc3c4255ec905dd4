/*
 * Holds the native library file name, geoacquire.dll, as a constant.
 */
namespace Ixritra.acQuire.SWIG {
public class GeoacQuireModuleGlobals {
  public const string GeoacQuireModule = "geoacquire.dll";
}

}
