/*
 * Declares the handler signatures for six symbology control events, covering keys, mouse buttons
 * and movement, and style-class changes; each takes the raising object and an event-specific
 * argument and returns nothing.
 */
namespace ESRI.ArcGIS.Controls
{
	/// <summary>
	/// A void return means a handler hands nothing back directly.
	/// </summary>
	public delegate void ISymbologyControlEvents_OnKeyDownEventHandler(object sender, 
		ISymbologyControlEvents_OnKeyDownEvent e);
	public delegate void ISymbologyControlEvents_OnKeyUpEventHandler(object sender, 
		ISymbologyControlEvents_OnKeyUpEvent e);
	public delegate void ISymbologyControlEvents_OnMouseDownEventHandler(object sender, 
		ISymbologyControlEvents_OnMouseDownEvent e);
	public delegate void ISymbologyControlEvents_OnMouseMoveEventHandler(object sender, 
		ISymbologyControlEvents_OnMouseMoveEvent e);
	public delegate void ISymbologyControlEvents_OnMouseUpEventHandler(object sender, 
		ISymbologyControlEvents_OnMouseUpEvent e);
	public delegate void ISymbologyControlEvents_OnStyleClassChangedEventHandler(object sender, 
		ISymbologyControlEvents_OnStyleClassChangedEvent e);
}
