/*
 * Carries the integer device-context handle of a before-screen-draw callback, stored unchanged by
 * the constructor.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnBeforeScreenDrawEvent
	/// </summary>
	public class IMapControlEvents2_OnBeforeScreenDrawEvent {
		public int hdc;

		public IMapControlEvents2_OnBeforeScreenDrawEvent(int hdc)  {
			this.hdc = hdc;
		}
	}
}
