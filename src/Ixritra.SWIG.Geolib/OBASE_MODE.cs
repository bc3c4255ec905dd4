/*
 * A memberless enum; any value must come from a cast.
 */
namespace Ixritra.SWIG.Geolib {

public enum OBASE_MODE {
}

}
