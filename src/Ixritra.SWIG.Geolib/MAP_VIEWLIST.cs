/*
 * Declares an enum with no named members; its default value is 0.
 */
namespace Ixritra.SWIG.Geolib {

public enum MAP_VIEWLIST {
}

}
