using System;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	/// <summary>
	/// Provides access to the functionality in IArcCore.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class uses the MapMocking.<see cref="MapMocking.Mocking"/> pattern.  Tests can override the behavior
	/// of this class by calling <see cref="ArcCore.SetInterface(Ixritra.Map.IArcCoreMethods)"/>.
	/// </para>
	/// </remarks>
	public static class ArcCore
	{
		/// <summary>
		/// Passing null makes later calls through Interface throw InvalidOperationException instead
		/// of failing on a null reference.
		/// </summary>
		internal static void SetInterface(IArcCoreMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		private static IArcCoreMethods Interface
		{
			get
			{
				if (myInterface == null) { throw new InvalidOperationException("IArcCoreMethods interface not implemented"); }
				return myInterface;
			}
		}

		/// <summary>
		/// The real engine-backed implementation is installed by default, so callers need no setup
		/// unless a test swaps it.
		/// </summary>
		private static IArcCoreMethods myInterface = new ArcCoreMethodsImplementation();

		/// <summary>
		/// Creates a COPY of ArcCore configuration information.
		/// </summary>
		/// <remarks>
		/// If errorIfNotFound is false, the returned interface's LicenseType property will be ENGINENOTPRESENT.
		/// </remarks>
		public static Ixritra.Map.IArcCore Create(bool errorIfNotFound)
		{
			// This reads the field directly, not the Interface property, so a null set by a test
			// fails here with NullReferenceException, not InvalidOperationException.
			return myInterface.Create(errorIfNotFound);
		}
	}
}
