// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum DB_CHAN {
  DB_CHAN_X = 0,
  DB_CHAN_Y = 1,
  DB_CHAN_Z = 2,
  X = DB_CHAN_X,
  Y = DB_CHAN_Y,
  Z = DB_CHAN_Z,
}

}
