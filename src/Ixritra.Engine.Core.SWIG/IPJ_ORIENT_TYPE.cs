// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum IPJ_ORIENT_TYPE {
  ipj_orient_4dline = 0,
  ipj_orient_xyzline = 1,
  IPJ_ORIENT_NONE = 0,
  IPJ_ORIENT_PLAN = 1,
  e_IPJ_ORIENT_TYPE_UNDEF = IPJ_ORIENT_NONE,
  e_IPJ_ORIENT_TYPE_2DPLAN = IPJ_ORIENT_PLAN,
  e_IPJ_ORIENT_TYPE_2DSEC_CURTAIN = 2,
  e_IPJ_ORIENT_TYPE_2DSEC_DEPTH = 3,
  e_IPJ_ORIENT_TYPE_3D = 4,
  e_IPJ_ORIENT_TYPE_2DSEC_NORMAL = 5,
  e_IPJ_ORIENT_TYPE_2DSEC_CURVED = 6,
  e_IPJ_ORIENT_TYPE_2DSEC_MATRIX = 7,
}

}
