/*
 * Declares no members, so a value of this type comes only from an integer cast.
 */
namespace Ixritra.SWIG.Geolib {

public enum DITHER_TYPE {
}

}
