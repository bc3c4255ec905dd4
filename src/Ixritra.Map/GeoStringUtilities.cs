using System;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	/// <summary>
	/// <para>
	/// This class is NOT safe for concurrent access.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class uses the MapMocking.<see cref="MapMocking.Mocking"/> pattern.  Tests can override the behavior
	/// of this class by calling <see cref="GeoStringUtilities.SetInterface(Ixritra.Map.IGeoStringUtilitiesMethods)"/>.
	/// </para>
	/// </remarks>
	public static class GeoStringUtilities
	{
		/// <summary>
		/// Passing null makes later Create calls fail; tests use this to swap in their own
		/// implementation.
		/// </summary>
		internal static void SetInterface(IGeoStringUtilitiesMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		private static IGeoStringUtilitiesMethods Interface
		{
			get
			{
				if (myInterface == null) { throw new InvalidOperationException("IGeoStringUtilitiesMethods interface not implemented"); }
				return myInterface;
			}
		}

		private static IGeoStringUtilitiesMethods myInterface = new GeoStringUtilitiesMethodsImplementation();

		/// <summary>
		/// Creates the map utilities for a given IGeoString.
		/// </summary>
		/// <param name="GeoString">The geostring to work with.</param>
		public static IGeoStringUtilities Create(Ixritra.Core.IGeoString GeoString)
		{
			// This reads the field directly, so a null set by a test surfaces as
			// NullReferenceException here, not the InvalidOperationException from Interface.
			return myInterface.Create(GeoString);
		}
	}
}
