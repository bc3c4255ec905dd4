namespace Ixritra.Core
{
	/// <summary>
	/// Ixritra known paths
	/// </summary>
	public enum IxritraPath
	{
		/// <summary>
		/// Unknow path
		/// </summary>
		Unknown, 
		/// <summary>
		/// Path to Local.ini, normally Program Files\Ixritra\ or equivalent.
		/// </summary>
		Local,
		/// <summary>
		/// Ixritra [program files] location, for example C:\Program Files\Ixritra\Desktop Applications. 
		/// SPECIAL NOTE: this maps to the 32 bit Ixritra location on a 64 bit operating system, 
		/// i.e., for 64 bit windows it is the 32 bit Ixritra location.
		/// </summary>
		Ixritra,
		/// <summary>
		/// For example c:\Documents and Settings\&lt;user&gt;\Application Data. If the current user is not logged in,
		/// then the folder is the machines non-logged in location.
		/// </summary>
		User,
		/// <summary>
		/// Returns a folder guaranteed to exist and have write permissions.
		/// </summary>
		GeoTemp,
		/// <summary>
		/// Returns windows folder
		/// </summary>
		Windows,
		/// <summary>
		/// Returns windows system directory
		/// </summary>
		System
	}
}
