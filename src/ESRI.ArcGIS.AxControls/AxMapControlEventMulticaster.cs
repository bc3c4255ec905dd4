/*
 * Receives the map control's event callbacks through IMapControlEvents2 and forwards each one to
 * the owning AxMapControl, which raises the matching .NET event. Every method packs its arguments
 * into a new event-args object and calls the parent's Raise method for that event, with the parent
 * as sender. The parent reference is the only state and is fixed at construction. OnOleDrop is the
 * one path that returns data: its by-ref effect goes into the args object and is copied back after
 * handlers run. OnSelectionChanged has no arguments, so it passes a plain EventArgs.
 */
namespace ESRI.ArcGIS.Controls {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// With no class interface generated, COM callers can reach this object only through the
	/// interfaces it implements, here IMapControlEvents2.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxMapControlEventMulticaster: ESRI.ArcGIS.Controls.IMapControlEvents2 {

		/// <summary>
		/// Set once by the constructor and read by every callback; if it is null, each callback
		/// throws NullReferenceException when it calls the Raise method.
		/// </summary>
		private AxMapControl parent;

		public AxMapControlEventMulticaster(AxMapControl parent)  {
			this.parent = parent;
		}

		/// <summary>
		/// Both the screen position (x, y) and the map position (mapX, mapY) are passed through
		/// unchanged; any changes handlers make to the args fields are not read back.
		/// </summary>
		public virtual void OnMouseDown(int button, int shift, int x, int y, double mapX, double mapY) {
			IMapControlEvents2_OnMouseDownEvent e = new IMapControlEvents2_OnMouseDownEvent(button, shift, x, y, mapX, mapY);
			parent.RaiseOnOnMouseDown(parent, e);
		}

		public virtual void OnMouseUp(int button, int shift, int x, int y, double mapX, double mapY) {
			IMapControlEvents2_OnMouseUpEvent e = new IMapControlEvents2_OnMouseUpEvent(button, shift, x, y, mapX, mapY);
			parent.RaiseOnOnMouseUp(parent, e);
		}

		public virtual void OnMouseMove(int button, int shift, int x, int y, double mapX, double mapY) {
			IMapControlEvents2_OnMouseMoveEvent e = new IMapControlEvents2_OnMouseMoveEvent(button, shift, x, y, mapX, mapY);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		public virtual void OnDoubleClick(int button, int shift, int x, int y, double mapX, double mapY) {
			IMapControlEvents2_OnDoubleClickEvent e = new IMapControlEvents2_OnDoubleClickEvent(button, shift, x, y, mapX, mapY);
			parent.RaiseOnOnDoubleClick(parent, e);
		}

		public virtual void OnSelectionChanged() {
			// A new EventArgs is built on each call, so handlers never share an instance between
			// calls.
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectionChanged(parent, e);
		}

		public virtual void OnViewRefreshed(object activeView, int viewDrawPhase, object layerOrElement, object envelope) {
			IMapControlEvents2_OnViewRefreshedEvent e = new IMapControlEvents2_OnViewRefreshedEvent(activeView, viewDrawPhase, layerOrElement, envelope);
			parent.RaiseOnOnViewRefreshed(parent, e);
		}

		public virtual void OnBeforeScreenDraw(int hdc) {
			IMapControlEvents2_OnBeforeScreenDrawEvent e = new IMapControlEvents2_OnBeforeScreenDrawEvent(hdc);
			parent.RaiseOnOnBeforeScreenDraw(parent, e);
		}

		public virtual void OnAfterScreenDraw(int hdc) {
			IMapControlEvents2_OnAfterScreenDrawEvent e = new IMapControlEvents2_OnAfterScreenDrawEvent(hdc);
			parent.RaiseOnOnAfterScreenDraw(parent, e);
		}

		public virtual void OnAfterDraw(object display, int viewDrawPhase) {
			IMapControlEvents2_OnAfterDrawEvent e = new IMapControlEvents2_OnAfterDrawEvent(display, viewDrawPhase);
			parent.RaiseOnOnAfterDraw(parent, e);
		}

		public virtual void OnExtentUpdated(object displayTransformation, bool sizeChanged, object newEnvelope) {
			IMapControlEvents2_OnExtentUpdatedEvent e = new IMapControlEvents2_OnExtentUpdatedEvent(displayTransformation, sizeChanged, newEnvelope);
			parent.RaiseOnOnExtentUpdated(parent, e);
		}

		public virtual void OnFullExtentUpdated(object displayTransformation, object newEnvelope) {
			IMapControlEvents2_OnFullExtentUpdatedEvent e = new IMapControlEvents2_OnFullExtentUpdatedEvent(displayTransformation, newEnvelope);
			parent.RaiseOnOnFullExtentUpdated(parent, e);
		}

		/// <summary>
		/// The only callback whose by-ref parameter carries a handler's answer back to the caller.
		/// </summary>
		public virtual void OnOleDrop(ESRI.ArcGIS.Controls.esriControlsDropAction dropAction, object dataObjectHelper, ref int effect, int button, int shift, int x, int y) {
			IMapControlEvents2_OnOleDropEvent e = new IMapControlEvents2_OnOleDropEvent(dropAction, dataObjectHelper, effect, button, shift, x, y);
			parent.RaiseOnOnOleDrop(parent, e);
			// This must run after the raise so that handler changes reach the caller: if effect
			// comes in as 1 and a handler sets e.effect to 0, the caller sees 0.
			effect = e.effect;
		}

		public virtual void OnKeyDown(int keyCode, int shift) {
			IMapControlEvents2_OnKeyDownEvent e = new IMapControlEvents2_OnKeyDownEvent(keyCode, shift);
			parent.RaiseOnOnKeyDown(parent, e);
		}

		public virtual void OnKeyUp(int keyCode, int shift) {
			IMapControlEvents2_OnKeyUpEvent e = new IMapControlEvents2_OnKeyUpEvent(keyCode, shift);
			parent.RaiseOnOnKeyUp(parent, e);
		}

		public virtual void OnMapReplaced(object newMap) {
			IMapControlEvents2_OnMapReplacedEvent e = new IMapControlEvents2_OnMapReplacedEvent(newMap);
			parent.RaiseOnOnMapReplaced(parent, e);
		}
	
	}
}
