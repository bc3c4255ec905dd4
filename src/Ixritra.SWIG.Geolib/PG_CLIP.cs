/*
 * Declares a memberless enum type; its default value is 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum PG_CLIP {
}

}
