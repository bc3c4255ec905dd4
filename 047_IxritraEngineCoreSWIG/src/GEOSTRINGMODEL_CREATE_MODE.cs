// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum GEOSTRINGMODEL_CREATE_MODE {
  GEOSTRINGMODEL_CREATE_MODE_NEW,
  GEOSTRINGMODEL_CREATE_MODE_UPDATE,
  GEOSTRINGMODEL_CREATE_MODE_READ,
}

}
