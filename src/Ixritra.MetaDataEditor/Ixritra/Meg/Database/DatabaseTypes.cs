namespace Ixritra.Meg.Database
{
	/// <summary>
	/// Type of field in SQL database.
	/// </summary>
	public enum DatabaseTypes
	{
		/// <summary>
		/// Explicit values; keep existing numbers unchanged when adding members, since Unknown is
		/// 0, the default.
		/// </summary>
		Unknown=0,
		BigInt=1,
		Bit=2,
		Char=3,
		DateTime=4,
		Decimal=5,
		Float=6,
		Int=7,
		Money=8,
		NChar=9,
		NText=10,
		Numeric=11,
		NVarChar=12,
		Real=13,
		SmallDateTime=14,
		SmallInt=15,
		SmallMoney=16,
		Text=17,
		TimeStamp=18,
		TinyInt=19,
		VarChar=20
	}
}
