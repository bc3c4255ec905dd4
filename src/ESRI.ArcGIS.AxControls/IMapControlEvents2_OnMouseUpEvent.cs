/*
 * Carries a mouse-up's button and shift values with its screen (x, y) and map (mapX, mapY)
 * coordinates. Handler edits to these fields are not read back.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnMouseUpEvent
	/// </summary>
	public class IMapControlEvents2_OnMouseUpEvent {
		public int button;
		public int shift;
		public int x;
		public int y;
		public double mapX;
		public double mapY;

		public IMapControlEvents2_OnMouseUpEvent(int button, int shift, int x, int y, double mapX, double mapY)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
			this.mapX = mapX;
			this.mapY = mapY;
		}
	}
}
