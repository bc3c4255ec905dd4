// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GS_NAME {
  GS_NAME_LONG = 0,
  FULL_NAME = GS_NAME_LONG,
  IGS_FILE_PATH_NAME = GS_NAME_LONG,
  DECORATED = 1,
  GS_LOCAL_FIRST = 2,
  OPTIONAL_FILE = 3,
  REQD_FILE = 4,
}

}
