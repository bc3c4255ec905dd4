/*
 * Carries a key-up callback's key code and shift value; handler edits to these fields have no
 * effect.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnKeyUpEvent
	/// </summary>
	public class IMapControlEvents2_OnKeyUpEvent {
		public int keyCode;
		public int shift;

		public IMapControlEvents2_OnKeyUpEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
}
