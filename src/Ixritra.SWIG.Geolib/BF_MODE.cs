/*
 * Declares one value, BF_READWRITE, fixed at 2 rather than 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum BF_MODE {
  BF_READWRITE = 2
}

}
