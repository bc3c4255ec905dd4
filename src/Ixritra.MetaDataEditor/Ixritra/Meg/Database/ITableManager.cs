namespace Ixritra.Meg.Database
{
	/// <summary>
	/// Interface to table manager.
	/// </summary>
	internal interface ITableManager
	{
		/// <summary>
		/// Looks up a table by its name.
		/// </summary>
		Table GetTable(string strTable);
		void AddTable(Table oTable);
	}
}
