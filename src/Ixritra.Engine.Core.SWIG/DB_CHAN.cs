// Proxy of this native type, in the form SWIG generates.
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
