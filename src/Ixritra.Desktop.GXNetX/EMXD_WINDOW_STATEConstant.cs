/*
 * Three int constants, 0 to 2; EMXD_WINDOW_RESTORE is 0, so it matches a default int.
 */
namespace Ixritra.Desktop.GXNetX
{
	/// <summary>
	/// EMXD_WINDOW_STATE Constants
	/// </summary>
	public static class EMXD_WINDOW_STATEConstant
	{
		public const int EMXD_WINDOW_RESTORE = 0;
		public const int EMXD_WINDOW_MINIMIZE = 1;
		public const int EMXD_WINDOW_MAXIMIZE = 2;
	}
}
