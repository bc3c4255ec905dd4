/*
 * Lists zone options as integers: NONE is 0, ITR_ZONE_LINEAR is 1.
 */
namespace Ixritra.SWIG.Geolib {

public enum ITR_ZONE {
  NONE = 0,
  ITR_ZONE_LINEAR = 1
}

}
