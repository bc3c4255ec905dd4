/*
 * Names two orientation kinds, 0 for the 4D line form and 1 for the XYZ line form.
 */
namespace Ixritra.SWIG.Geolib {

public enum IPJ_ORIENT_TYPE {
  ipj_orient_4dline = 0,
  ipj_orient_xyzline = 1
}

}
