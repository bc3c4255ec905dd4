/*
 * Enum whose two named members are pinned explicitly at 0 and 1.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum SYS_ENCRYPTION_KEY {
  SYS_ENCRYPTION_KEY_USER = 0,
  SYS_ENCRYPTION_KEY_MACHINE = 1
}

}
