/*
 * Four consecutive int constants, 0 to 3, kept as plain ints rather than an enum.
 */
namespace Ixritra.Desktop.GXNetX
{
	/// <summary>
	/// EMXD_PATH Constants
	/// </summary>
	public static class EMXD_PATHConstant
	{
		public const int FULL = 0;
		public const int DIR = 1;
		public const int NAME_EXT = 2;
		public const int NAME = 3;
	}
}
