// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum CATEGORY {
  FLIGHT_LINE = 100,
  GROUP = 200,
}

}
