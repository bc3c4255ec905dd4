/*
 * Contract for a type that holds a settable BuddyControl and a read-write GrowParentToFitEnabled
 * flag.
 */
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
	public interface ILeftBuddyDesignator
	{
		Control BuddyControl
		{
			get;
			set;
		}

		bool GrowParentToFitEnabled
		{
			get;
			set;
		}

	}
}
