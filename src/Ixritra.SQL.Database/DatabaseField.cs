namespace Ixritra.SQL
{
	/// <summary>
	/// A helper class for working with export table data
	/// </summary>
	public class DatabaseField
	{
		/// <summary>
		/// Name of database column
		/// </summary>
		public string ColumnName { get; set; }

		/// <summary>
		/// Data type in database (DB native)
		/// </summary>
		public FieldType ColumnDataType { get; set;  }
		
		/// <summary>
		/// Return string representation of this object
		/// </summary>
		public override string ToString()
		{
			// Returns the column name alone, so a list of fields shows column names.
			return ColumnName;
		}
	}
}
