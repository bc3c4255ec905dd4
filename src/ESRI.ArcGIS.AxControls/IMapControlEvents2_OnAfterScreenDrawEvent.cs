/*
 * Carries the integer device-context handle of an after-screen-draw callback, stored unchanged by
 * the constructor.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnAfterScreenDrawEvent
	/// </summary>
	public class IMapControlEvents2_OnAfterScreenDrawEvent {
		public int hdc;

		public IMapControlEvents2_OnAfterScreenDrawEvent(int hdc)  {
			this.hdc = hdc;
		}
	}
}
