/*
 * Lists statistics modes; STORED, with value zero, is its only member.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum IMG_STAT_MODE {
  STORED = 0
}

}
