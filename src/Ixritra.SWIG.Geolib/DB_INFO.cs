/*
 * Selects which count to query: channels (0) or lines (1).
 */
namespace Ixritra.SWIG.Geolib {

public enum DB_INFO {
  DB_INFO_CHAN_COUNT = 0,
  DB_INFO_LINE_COUNT = 1
}

}
