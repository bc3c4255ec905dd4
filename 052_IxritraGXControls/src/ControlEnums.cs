namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Which part of a list item to use.
	/// </summary>
	public enum ListItemEnum
	{
		/// <summary>
		/// Explicit values keep the meaning stable if members are reordered.
		/// </summary>
		Name = 0,
		Alias = 1
	}

	/// <summary>
	/// Whether a combo box is used.
	/// </summary>
	public enum UseComboboxEnum
	{
		/// <summary>
		/// Yes is 0, so a default-initialised field means a combo box is used.
		/// </summary>
		Yes = 0,
		No = 1
	}
}
