// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum IRECTPJ_Options {
  IRECTPJ_LINE_BUFFERS = 1,
}

}
