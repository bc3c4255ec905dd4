// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum COL_TYPE {
  NULL = 0,
  RGB = 1,
}

}
