/*
 * An enum with no named members; values need integer casts.
 */
namespace Ixritra.SWIG.Geolib {

public enum PG_EDGE_FILLING {
}

}
