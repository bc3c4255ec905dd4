/*
 * Declares ways to get an IMap, by opening a named file read-only or read-write, by creating one,
 * or from an IntPtr.
 */
using System;

namespace Ixritra.MapMocking
{
	public interface IMapMethods
	{
		Ixritra.Map.IMap OpenReadOnly(String fileName);

		Ixritra.Map.IMap OpenReadWrite(String fileName);

		Ixritra.Map.IMap Create(String fileName);

		Ixritra.Map.IMap Create(IntPtr hMAP);
	}
}
