/*
 * Declares the handler signatures for eight TOC control events: label editing, double-click, keys
 * and mouse; all share the object-plus-argument shape, with a distinct argument type for each
 * event.
 */
namespace ESRI.ArcGIS.Controls
{
	/// <summary>
	/// Begin and end label edit are separate delegate types, so one method can handle both only if
	/// its second parameter accepts both argument types.
	/// </summary>
	public delegate void ITOCControlEvents_OnBeginLabelEditEventHandler(object sender, 
		ITOCControlEvents_OnBeginLabelEditEvent e);
	public delegate void ITOCControlEvents_OnEndLabelEditEventHandler(object sender, 
		ITOCControlEvents_OnEndLabelEditEvent e);
	public delegate void ITOCControlEvents_OnDoubleClickEventHandler(object sender, 
		ITOCControlEvents_OnDoubleClickEvent e);
	public delegate void ITOCControlEvents_OnKeyDownEventHandler(object sender, 
		ITOCControlEvents_OnKeyDownEvent e);
	public delegate void ITOCControlEvents_OnKeyUpEventHandler(object sender, 
		ITOCControlEvents_OnKeyUpEvent e);
	public delegate void ITOCControlEvents_OnMouseDownEventHandler(object sender, 
		ITOCControlEvents_OnMouseDownEvent e);
	public delegate void ITOCControlEvents_OnMouseMoveEventHandler(object sender, 
		ITOCControlEvents_OnMouseMoveEvent e);
	public delegate void ITOCControlEvents_OnMouseUpEventHandler(object sender, 
		ITOCControlEvents_OnMouseUpEvent e);
}
