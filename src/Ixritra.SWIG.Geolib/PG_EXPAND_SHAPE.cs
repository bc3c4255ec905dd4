/*
 * Declares an enum type with no members; default value 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum PG_EXPAND_SHAPE {
}

}
