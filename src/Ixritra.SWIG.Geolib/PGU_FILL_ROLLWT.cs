/*
 * Enum type without members; values arise only from integer casts.
 */
namespace Ixritra.SWIG.Geolib {

public enum PGU_FILL_ROLLWT {
}

}
