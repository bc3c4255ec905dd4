/*
 * Declares the single named value 0, BF_AUTOCLOSE, for BF_ON_DELETE.
 */
namespace Ixritra.SWIG.Geolib {

public enum BF_ON_DELETE {
  BF_AUTOCLOSE = 0
}

}
