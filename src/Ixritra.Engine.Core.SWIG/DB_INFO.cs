// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum DB_INFO {
  DB_INFO_CHAN_COUNT = 0,
  DB_INFO_LINE_COUNT = 1,
  CHAN_COUNT = DB_INFO_CHAN_COUNT,
  LINE_COUNT = DB_INFO_LINE_COUNT,
}

}
