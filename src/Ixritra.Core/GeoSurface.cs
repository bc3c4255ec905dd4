/*
 * Static entry point that forwards CreateNew, OpenReadWrite and OpenRead to a swappable
 * IGeoSurfaceMethods instance. The instance starts as GeoSurfaceMethodsImplementation.
 * SetInterface, internal to the assembly, replaces it for every caller, and once it is set to null
 * each call throws InvalidOperationException.
 */
using Ixritra.CoreMocking;
using System;

namespace Ixritra.Core
{
  public static class GeoSurface
  {
    static IGeoSurfaceMethods myInterface = new GeoSurfaceMethodsImplementation();

    private static IGeoSurfaceMethods Interface
    {
      get
      {
        if (myInterface == null) throw new InvalidOperationException("IGeoSurfaceMethods interface not implemented");
        return myInterface;
      }        
    }

    internal static void SetInterface(IGeoSurfaceMethods interfaceObject)
    {
      myInterface = interfaceObject;
    }

    public static IGeoSurface CreateNew(string path)
    {
      return Interface.CreateNew(path);
    }

    public static IGeoSurface OpenReadWrite(string path)
    {
      return Interface.OpenReadWrite(path);
    }

    public static IGeoSurface OpenRead(string path)
    {
      return Interface.OpenRead(path);
    }
  }
}
