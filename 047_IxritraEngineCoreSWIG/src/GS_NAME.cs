// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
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
