// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum GEOSURFACEMODEL_CREATE_MODE {
  GEOSURFACEMODEL_CREATE_MODE_CREATE,
  GEOSURFACEMODEL_CREATE_MODE_READONLY,
  GEOSURFACEMODEL_CREATE_MODE_READWRITE,
}

}
