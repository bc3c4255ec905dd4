// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GEOSTRINGMODEL_CREATE_MODE {
  GEOSTRINGMODEL_CREATE_MODE_NEW,
  GEOSTRINGMODEL_CREATE_MODE_UPDATE,
  GEOSTRINGMODEL_CREATE_MODE_READ,
}

}
