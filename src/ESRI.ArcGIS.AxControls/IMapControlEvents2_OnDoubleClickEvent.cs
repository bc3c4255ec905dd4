/*
 * Carries a double click's button and shift values along with its screen position (x, y) and map
 * position (mapX, mapY), each stored unchanged in a public field.
 */
namespace ESRI.ArcGIS.Controls {
	/// <summary>
	/// IMapControlEvents2_OnDoubleClickEvent
	/// </summary>
	public class IMapControlEvents2_OnDoubleClickEvent {
		public int button;
		public int shift;
		public int x;
		public int y;
		public double mapX;
		public double mapY;

		public IMapControlEvents2_OnDoubleClickEvent(int button, int shift, int x, int y, double mapX, double mapY)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
			this.mapX = mapX;
			this.mapY = mapY;
		}
	}
}
