/*
 * Names the three channel indices 0, 1 and 2 for X, Y and Z.
 */
namespace Ixritra.SWIG.Geolib {

public enum DB_CHAN {
  DB_CHAN_X = 0,
  DB_CHAN_Y = 1,
  DB_CHAN_Z = 2
}

}
