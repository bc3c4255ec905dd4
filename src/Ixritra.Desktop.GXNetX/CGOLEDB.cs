using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using GeoEngine.Core.GXNetX;
namespace Ixritra.Desktop.GXNetX
{
	public partial class CGOLEDB : CHANDLE
	{
		/// <summary>
		/// bDestroy is passed through unchanged; this class adds no handle state of its own.
		/// </summary>
		internal CGOLEDB(CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
		: base(gxNetShared, iHandle, bDestroy)
		{

		}
		internal CGOLEDB(CGXNETCore gxNetShared, int iHandle)
		: base(gxNetShared, iHandle)
		{

		}
		internal CGOLEDB()
		{

		}

		private void DisposeManaged()
		{
			DestroyNative();
		}


		/// <summary>
		/// Standard Dispose.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			// Both branches call DestroyNative(); the flag only decides whether base.Dispose gets
			// true or false.
			if (bDisposing)
			{
				// The finally ensures base.Dispose still runs when DestroyNative() throws.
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
					DestroyNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

	}
}
