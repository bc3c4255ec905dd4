/*
 * Carries a full-extent update's display transformation and new envelope as untyped objects, so
 * handlers must cast them before use.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnFullExtentUpdatedEvent
	/// </summary>
	public class IMapControlEvents2_OnFullExtentUpdatedEvent {
		public object displayTransformation;
		public object newEnvelope;

		public IMapControlEvents2_OnFullExtentUpdatedEvent(object displayTransformation, object newEnvelope)  {
			this.displayTransformation = displayTransformation;
			this.newEnvelope = newEnvelope;
		}
	}
}
