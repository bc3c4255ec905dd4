using System;
using System.Runtime.InteropServices;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Various Win32 stuff we need to make rubber body drawing work
	/// </summary>
	internal static class Win32
	{
		/// <summary>
		/// With R2_NOT, each line inverts the pixels under it. Drawing the same line a second time
		/// restores the original pixels, which lets a rubber band be erased without a repaint.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern int SetROP2(IntPtr hdc, int fnDrawMode);

		/// <summary>
		/// Every DC obtained here must be given back with ReleaseDC on the same hWnd, or the DC
		/// leaks.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);	

		/// <summary>
		/// The last argument may be IntPtr.Zero when the previous position isn't needed.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);

		[DllImport("gdi32.dll")]
		public static extern bool LineTo(IntPtr hdc, int x, int y);

		/// <summary>
		/// SetROP2 returns the previous mode, which should be restored before ReleaseDC.
		/// </summary>
		public const int R2_NOT = 6;
	}
}
