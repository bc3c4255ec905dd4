/*
 * Carries the new map object from a map-replaced callback, untyped, so handlers must cast it.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnMapReplacedEvent
	/// </summary>
	public class IMapControlEvents2_OnMapReplacedEvent {
		public object newMap;

		public IMapControlEvents2_OnMapReplacedEvent(object newMap)  {
			this.newMap = newMap;
		}
	}
}
