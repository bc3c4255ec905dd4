// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum CATEGORY {
  FLIGHT_LINE = 100,
  GROUP = 200,
}

}
