/*
 * Carries an extent update's display transformation, new envelope and sizeChanged flag. The object
 * fields are untyped, so handlers must cast them before using them as anything else.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnExtentUpdatedEvent
	/// </summary>
	public class IMapControlEvents2_OnExtentUpdatedEvent {
		public object displayTransformation;
		public bool sizeChanged;
		public object newEnvelope;

		public IMapControlEvents2_OnExtentUpdatedEvent(object displayTransformation, bool sizeChanged, object newEnvelope)  {
			this.displayTransformation = displayTransformation;
			this.sizeChanged = sizeChanged;
			this.newEnvelope = newEnvelope;
		}
	}
}
