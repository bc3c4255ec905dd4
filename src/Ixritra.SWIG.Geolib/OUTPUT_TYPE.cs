/*
 * Declares an enum with no named members; default value 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum OUTPUT_TYPE {
}

}
