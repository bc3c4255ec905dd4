/*
 * Declares an enum with no named members; values come only from casts.
 */
namespace Ixritra.SWIG.Geolib {

public enum TREND_BASE_OPTIONS {
}

}
