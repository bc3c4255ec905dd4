using System;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using Ixritra.MapMocking;

namespace Ixritra.Map
{
	/// <summary>
	/// Open Ixritra map documents with this Map class, from which you can obtain the handle to
	/// the map object, as well as spatial properties of the map, whether it's in 3D, etc.
	/// </summary>
	/// <remarks>
	/// This class implements the pattern used in MapMocking.<see cref="MapMocking.Mocking"/> to facilitate ease
	/// in testing, by allowing the 'real' implementation to be replaced.
	/// <para>
	/// All static functions in this class take as their first parameter a fully-qualified map (.map) file name.
	/// The functions all return an IMap object that derives from IDisposable.  Therefore, they all must be used
	/// in a "using" block.
	/// </para>
	/// <para>
	/// Example:
	/// </para>
	/// <code>
	/// using (IMap map = Map.OpenReadOnly(mapFileName))
	/// {
	///		// The IMap object can be directly accessed by using the Handle property.  It returns an IntPtr value.
	///		Console.WriteLine(&quot;Handle to MAP_5: {0}&quot;, map.Handle);
	/// }
	/// </code>
	/// </remarks>
	public static class Map
	{
		/// <summary>
		/// Tests use this to replace the implementation; null makes every call throw
		/// InvalidOperationException.
		/// </summary>
		internal static void SetInterface(IMapMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		private static IMapMethods Interface
		{
			get
			{
				if (myInterface == null) { throw new InvalidOperationException("IMapMethods interface not implemented"); }
				return myInterface;
			}
		}

		private static IMapMethods myInterface = new MapMethodsImplementation();

		/// <summary>
		/// Opens a named map for read only access.
		/// </summary>
		public static IMap OpenReadOnly(string fileName)
		{
			return Interface.OpenReadOnly(fileName);
		}

		/// <summary>
		/// Opens a named map for read/write access.
		/// </summary>
		public static IMap OpenReadWrite(string fileName)
		{
			return Interface.OpenReadWrite(fileName);
		}

		/// <summary>
		/// Creates a new map.
		/// </summary>
		public static IMap Create(string fileName)
		{
			return Interface.Create(fileName);
		}

		/// <summary>
		/// Create an IMap object given an opaque MAP object handle.
		/// </summary>
		/// <remarks>
		/// The IMap Handle property can be used to convert the IMap to an opaque MAP object handle.
		/// </remarks>
		public static IMap Create(IntPtr hMAP)
		{
			return Interface.Create(hMAP);
		}
	}

    internal class MapImplementation : NonGuiTranslateClass, IMap
    {
        internal Ixritra.Engine.Map.SWIG.IMap Map;
        
        internal MapImplementation(Ixritra.Engine.Map.SWIG.IMap Map)
        {
       		// A null native map is rejected at construction, so Dispose can assume it is set.
       		if (Map == null) { throw new ArgumentNullException("Map", "Map cannot be null."); }
       		this.Map = Map;
		}
        public void Dispose()
        {
            // Destroy frees the native map before the wrapper is disposed; there is no guard, so
            // Dispose must be called once.
            this.Map.Destroy();
            this.Map.Dispose();
        }
    }

	internal class MapMethodsImplementation : NonGuiTranslateClass, IMapMethods
	{
		private IMap Open(string fileName, Engine.Map.SWIG.MAP_MODE mode)
		{
			// A null or empty file name is rejected before any native call.
			Assert.ThatStringIsNonEmpty(fileName);
			var map = Engine.Map.SWIG.IMap.ipCreate(fileName, mode);
			if (map == null)
			{
				throw new UnmanagedException(_n("IMap.ipCreate"));
			}

			return new MapImplementation(map);
		}

	    public IMap OpenReadOnly(string fileName)
	    {
	        return Open(fileName, Engine.Map.SWIG.MAP_MODE.MAP_READ);
	    }

		public IMap OpenReadWrite(string fileName)
		{
			return Open(fileName, Engine.Map.SWIG.MAP_MODE.MAP_READWRITE);
		}

		public IMap Create(string fileName)
		{
			return Open(fileName, Engine.Map.SWIG.MAP_MODE.MAP_CREATE);
		}

		public IMap Create(IntPtr hMAP)
		{
			// The false flag is passed along with the handle; this wrapper still calls Destroy on
			// Dispose.
			var map = Engine.Map.SWIG.IMap.ipCreate(hMAP, false);
			if (map == null)
			{
				throw new UnmanagedException(_n("IMap.ipCreate"));
			}

			return new MapImplementation(map);
		}
	}

}
