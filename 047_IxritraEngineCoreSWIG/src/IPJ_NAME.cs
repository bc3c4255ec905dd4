// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum IPJ_NAME {
  IPJ_NAME_PCS = 0,
  szName = IPJ_NAME_PCS,
  eNAME_DIST = 1,
}

}
