using System;

namespace Ixritra.SQL.Database
{
	/// <summary>
	/// Encapsulate properties of a column of a table
	/// </summary>
	public class Column
	{
        /// <summary>
		/// The name of column in the database
		/// </summary>
		public string Name;

		/// <summary>
		/// DB native data type accodring to the ODBC type
		/// </summary>
		public Type DBType;

		/// <summary>
		/// The expected string foemat of this variable.
		/// </summary>
		public string Format;

		/// <summary>
		/// The expected String size
		/// </summary>
		public int Size;

		/// <summary>
		///  Returns a String that represents the current Object.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
		
		/// <summary>
		/// Compare the values of two objects
		/// </summary>
		/// <param name="obj">a Column object</param>
		/// <returns>true if the values are equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			var column = obj as Column;
			// Equality ignores case and compares only Name, matching GetHashCode, so two columns
			// that differ only in type or size are equal.
			if (column != null && string.Compare(column.Name, Name, StringComparison.InvariantCultureIgnoreCase) == 0)
				return true;
			
			return false;
		}

		/// <summary>
		/// Hash code value for this object.
		/// </summary>
		public override int GetHashCode()
		{
			// A null Name makes this throw ArgumentNullException, so unnamed columns cannot go
			// into hash-based collections.
			return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name);
		}
	}
}
