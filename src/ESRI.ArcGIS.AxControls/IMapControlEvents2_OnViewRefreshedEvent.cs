/*
 * Carries a view-refresh callback's active view, draw phase, layer or element, and envelope. The
 * object fields are untyped, so handlers must cast them before use.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnViewRefreshedEvent
	/// </summary>
	public class IMapControlEvents2_OnViewRefreshedEvent {
		public object activeView;
		public int viewDrawPhase;
		public object layerOrElement;
		public object envelope;

		public IMapControlEvents2_OnViewRefreshedEvent(object activeView, int viewDrawPhase, object layerOrElement, object envelope)  {
			this.activeView = activeView;
			this.viewDrawPhase = viewDrawPhase;
			this.layerOrElement = layerOrElement;
			this.envelope = envelope;
		}
	}
}
