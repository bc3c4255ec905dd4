/*
 * Defines a single member, GROUP_NEW, with integer value 1.
 */
namespace Ixritra.SWIG.Geolib {

public enum MVIEW_GROUP {
  GROUP_NEW = 1
}

}
