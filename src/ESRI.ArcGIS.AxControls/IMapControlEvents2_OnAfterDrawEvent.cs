/*
 * Carries the display object and draw phase of an after-draw callback as public fields, which the
 * multicaster fills and handlers read.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnAfterDrawEvent
	/// </summary>
	public class IMapControlEvents2_OnAfterDrawEvent {
		public object display;
		public int viewDrawPhase;

		public IMapControlEvents2_OnAfterDrawEvent(object display, int viewDrawPhase)  {
			this.display = display;
			this.viewDrawPhase = viewDrawPhase;
		}
	}
}
