/*
 * Declares the single named value 0 for BF_COMPRESS.
 */
namespace Ixritra.SWIG.Geolib {

public enum BF_COMPRESS {
  BF_COMPRESS_UNDEFINED = 0
}

}
