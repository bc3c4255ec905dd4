/*
 * Carries a drop callback's action, data-object helper, pointer buttons, shift value and position,
 * plus the drop effect.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnOleDropEvent
	/// </summary>
	public class IMapControlEvents2_OnOleDropEvent {
		public ESRI.ArcGIS.Controls.esriControlsDropAction dropAction;
		public object dataObjectHelper;
		/// <summary>
		/// The one field the multicaster reads back after handlers run; its value is written into
		/// the caller's by-ref effect.
		/// </summary>
		public int effect;
		public int button;
		public int shift;
		public int x;
		public int y;

		public IMapControlEvents2_OnOleDropEvent(ESRI.ArcGIS.Controls.esriControlsDropAction dropAction, object dataObjectHelper, int effect, int button, int shift, int x, int y)  {
			this.dropAction = dropAction;
			this.dataObjectHelper = dataObjectHelper;
			this.effect = effect;
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
}
