namespace Ixritra.GX.Controls.Helpers
{
	/// <summary>
	/// Behaviour for handling anchors when growing a parent window
	/// </summary>
	public enum GrowParentAnchorFamilyBehaviour
	{
		/// <summary>
		/// This means look up the owner chain 
		/// </summary>
		Undefined					=0,
		/// <summary>
		/// Move and resize
		/// </summary>
		MoveAndGrow					=1,
		/// <summary>
		/// Just move the anchor
		/// </summary>
		Move						=2,
		/// <summary>
		/// Just resize
		/// </summary>
		Grow						=3,
		/// <summary>
		/// Keep it in the same position
		/// </summary>
		Fixed						=4
	}
}
