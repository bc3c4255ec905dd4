// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GS_FIND {
  GS_FIND_FILE = 0,
  IGS_LOCATE_FILE = GS_FIND_FILE,
  EXISTS = 1,
  FIND_EXISTS_ONLY = EXISTS,
  GS_FIRST_EXIST = EXISTS,
  ALL = 2,
  INSTALLATION = 3,
  USER = 4,
}

}
