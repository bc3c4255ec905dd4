/*
 * Factory for geo-surface objects: each method passes the path straight to a new
 * GeoSurfaceImplementation and differs only in the create mode it requests, which is create,
 * read-write or read-only.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  internal class GeoSurfaceMethodsImplementation
    : IGeoSurfaceMethods
  {
    public IGeoSurface CreateNew(string path)
    {
      return new GeoSurfaceImplementation(path, GEOSURFACEMODEL_CREATE_MODE.GEOSURFACEMODEL_CREATE_MODE_CREATE);
    }

    public IGeoSurface OpenReadWrite(string path)
    {
      return new GeoSurfaceImplementation(path, GEOSURFACEMODEL_CREATE_MODE.GEOSURFACEMODEL_CREATE_MODE_READWRITE);
    }

    public IGeoSurface OpenRead(string path)
    {
      return new GeoSurfaceImplementation(path, GEOSURFACEMODEL_CREATE_MODE.GEOSURFACEMODEL_CREATE_MODE_READONLY);
    }
  }
}
