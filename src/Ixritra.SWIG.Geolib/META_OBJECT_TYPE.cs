/*
 * Tells attribute (0) from group (1) object kinds by integer value.
 */
namespace Ixritra.SWIG.Geolib {

public enum META_OBJECT_TYPE {
  OT_ATTRIBUTE = 0,
  OT_GROUP = 1
}

}
