/*
 * Declares one seek origin value, BF_BEGIN, equal to 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum BF_SEEK {
  BF_BEGIN = 0
}

}
