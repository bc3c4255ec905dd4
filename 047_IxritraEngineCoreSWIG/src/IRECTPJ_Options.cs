// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum IRECTPJ_Options {
  IRECTPJ_LINE_BUFFERS = 1,
}

}
