/*
 * Maps each IGeoStringMethods factory call onto a GeoStringImplementation constructor. CreateNew,
 * OpenReadWrite and OpenRead pass a path with the matching native create mode, while ArcCreateNew
 * and ArcOpen use the fGDB constructor with true or false. Failures surface as UnmanagedException
 * from those constructors.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  class GeoStringMethodsImplementation : IGeoStringMethods
  {
    public IGeoString CreateNew(string path)
    {
      return new GeoStringImplementation(path, GEOSTRINGMODEL_CREATE_MODE.GEOSTRINGMODEL_CREATE_MODE_NEW);
    }

    public IGeoString OpenReadWrite(string path)
    {
      return new GeoStringImplementation(path, GEOSTRINGMODEL_CREATE_MODE.GEOSTRINGMODEL_CREATE_MODE_UPDATE);
    }

    public IGeoString OpenRead(string path)
    {
      return new GeoStringImplementation(path, GEOSTRINGMODEL_CREATE_MODE.GEOSTRINGMODEL_CREATE_MODE_READ);
    }

    public IGeoString ArcCreateNew(string fGDB)
    {
      return new GeoStringImplementation(fGDB, true);
    }

    public IGeoString ArcOpen(string fGDB)
    {
      return new GeoStringImplementation(fGDB, false);
    }
  }
}
