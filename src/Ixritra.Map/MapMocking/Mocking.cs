namespace Ixritra.MapMocking
{
	/// <summary>
	/// Lets tests replace the implementation behind the 3D view functionality.
	/// </summary>
	public static class Mocking
	{
		/// <summary>
		/// Removes the 3D view implementation.
		/// </summary>
		public static void Clear()
		{
			// After this, 3D view calls have no implementation until Revert or SetInterface
			// installs one.
			Ixritra.Map.ThreeDeeView.SetInterface(null);
		}

		/// <summary>
		/// Restores the 'real' 3D view implementation.
		/// </summary>
		public static void Revert()
		{
			// A new default implementation is created each time; only the 3D view is affected, not
			// Map, ArcCore or the others.
			Ixritra.Map.ThreeDeeView.SetInterface(new Ixritra.Map.ThreeDeeViewMethodsImplementation());
		}

		/// <summary>
		/// Replaces the 3D view implementation with the given one.
		/// </summary>
		/// <param name="i">The implementation to use.</param>
		public static void SetInterface(IThreeDeeViewMethods i)
		{
			Ixritra.Map.ThreeDeeView.SetInterface(i);
		}
	}
}
