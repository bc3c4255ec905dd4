/*
 * Declares one value, STORED, equal to 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum IMG_STAT_MODE {
  STORED = 0
}

}
