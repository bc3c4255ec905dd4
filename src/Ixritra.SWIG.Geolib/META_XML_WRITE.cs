/*
 * Declares an enum type with no members; values arise only from casts.
 */
namespace Ixritra.SWIG.Geolib {

public enum META_XML_WRITE {
}

}
