/*
 * Declares the handler signatures for seven toolbar control events: double-click, item click, keys
 * and mouse; each is a void method taking the raising object and its own event argument type.
 */
namespace ESRI.ArcGIS.Controls
{
	public delegate void IToolbarControlEvents_OnDoubleClickEventHandler(object sender, 
		IToolbarControlEvents_OnDoubleClickEvent e);
	/// <summary>
	/// Item click has its own argument type, separate from the mouse events, so a handler needs a
	/// second parameter that accepts that type.
	/// </summary>
	public delegate void IToolbarControlEvents_OnItemClickEventHandler(object sender, 
		IToolbarControlEvents_OnItemClickEvent e);
	public delegate void IToolbarControlEvents_OnKeyDownEventHandler(object sender, 
		IToolbarControlEvents_OnKeyDownEvent e);
	public delegate void IToolbarControlEvents_OnKeyUpEventHandler(object sender, 
		IToolbarControlEvents_OnKeyUpEvent e);
	public delegate void IToolbarControlEvents_OnMouseDownEventHandler(object sender, 
		IToolbarControlEvents_OnMouseDownEvent e);
	public delegate void IToolbarControlEvents_OnMouseMoveEventHandler(object sender, 
		IToolbarControlEvents_OnMouseMoveEvent e);
	public delegate void IToolbarControlEvents_OnMouseUpEventHandler(object sender, 
		IToolbarControlEvents_OnMouseUpEvent e);
}
