/*
 * Carries a key-down callback's key code and shift value; the multicaster never reads them back
 * after handlers run.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnKeyDownEvent
	/// </summary>
	public class IMapControlEvents2_OnKeyDownEvent {
		public int keyCode;
		public int shift;

		public IMapControlEvents2_OnKeyDownEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
}
