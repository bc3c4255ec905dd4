/*
 * Four int constants, 0 to 3; MSJET40 is 0, matching a default int.
 */
namespace Ixritra.Desktop.GXNetX
{
	/// <summary>
	/// GOLEDB_PROVIDER Constants
	/// </summary>
	public static class GOLEDB_PROVIDERConstant
	{
		public const int MSJET40 = 0;
		public const int SQLSERVER = 1;
		public const int ODBC = 2;
		public const int ORACLE = 3;
	}
}
