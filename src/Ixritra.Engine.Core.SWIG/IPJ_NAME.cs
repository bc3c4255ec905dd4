// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum IPJ_NAME {
  IPJ_NAME_PCS = 0,
  szName = IPJ_NAME_PCS,
  eNAME_DIST = 1,
}

}
