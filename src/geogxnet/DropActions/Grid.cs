using System;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;


namespace Ixritra.GX.DropActions
{
	/// <summary>
	/// Subroutine to handle drag & drop on Grids onto the project window.
	/// <para>Nothing is defined by this routine, it is just here as an example
	/// of how to handle dropping to a specific type. This example is activated
	/// when the user left-clicks and holds on a grid.</para>
	/// </summary>
	[Translation("core", "GX/DropActions")]
	public class Grid : TranslateCGXNETCore, IDisposable
	{
		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="pGeo">Ixritra environment pointer</param>
		public Grid(IntPtr pGeo)
			: base(pGeo)
		{
		}

		/// <summary>
		/// Handle drag & drop
		/// </summary>
        [CGX("")]
		public void HandleDrop()
		{
		}
	}
}
