/*
 * Declares ways to get an IMapView for a given IMap, by opening a named file read-only or
 * read-write or by creating one. A view can also be built from an IntPtr alone.
 */
using System;

namespace Ixritra.MapMocking
{
	public interface IMapViewMethods
	{
		Ixritra.Map.IMapView OpenReadOnly(Ixritra.Map.IMap map, String fileName);

		Ixritra.Map.IMapView OpenReadWrite(Ixritra.Map.IMap map, String fileName);

		Ixritra.Map.IMapView Create(Ixritra.Map.IMap map, String fileName);

		Ixritra.Map.IMapView Create(System.IntPtr hMVIEW);
	}
}
