using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using GeoEngine.Core.GXNetX;
namespace Ixritra.Desktop.GXNetX
{
	public partial class CEMXD : CHANDLE
	{
		/// <summary>
		/// bDestroy is passed through unchanged; this class adds no handle state of its own.
		/// </summary>
		internal CEMXD(CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
		: base(gxNetShared, iHandle, bDestroy)
		{

		}
		internal CEMXD(CGXNETCore gxNetShared, int iHandle)
		: base(gxNetShared, iHandle)
		{

		}
		internal CEMXD()
		{

		}

		private void DisposeManaged()
		{
			fy();
		}


		/// <summary>
		/// Standard Dispose.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches call fy(); the flag only decides whether base.Dispose gets true or
			// false.
			if (A_0)
			{
				// The finally ensures base.Dispose still runs when fy() throws.
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					fy();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

	}
}
