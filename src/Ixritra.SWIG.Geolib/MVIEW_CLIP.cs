/*
 * An enum with no named members, so any value needs a cast.
 */
namespace Ixritra.SWIG.Geolib {

public enum MVIEW_CLIP {
}

}
