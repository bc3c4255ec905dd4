/*
 * Turns the table-of-contents control's COM event callbacks into .NET events on its AxTOCControl
 * wrapper. The control calls a method of AxTOCControlEventMulticaster, which packs the arguments
 * into the matching ...Event object and hands it, with the wrapper as sender, to the wrapper's
 * RaiseOn... method. The event classes only hold values in public fields for handlers to read. For
 * the two label-edit events, handlers may also write a field: after raising, the multicaster
 * copies canEdit back into the ref argument, so a handler's choice reaches the control.
 */
namespace ESRI.ArcGIS.Controls {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ITOCControlEvents_OnMouseDownEvent
	/// </summary>
	public class ITOCControlEvents_OnMouseDownEvent {
		/// <summary>
		/// The four values are stored exactly as the control passes them, with no decoding of
		/// button or shift and no conversion of x and y.
		/// </summary>
		public int button;
		public int shift;
		public int x;
		public int y;

		public ITOCControlEvents_OnMouseDownEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnMouseUpEvent
	/// </summary>
	public class ITOCControlEvents_OnMouseUpEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public ITOCControlEvents_OnMouseUpEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnMouseMoveEvent
	/// </summary>
	public class ITOCControlEvents_OnMouseMoveEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public ITOCControlEvents_OnMouseMoveEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnDoubleClickEvent
	/// </summary>
	public class ITOCControlEvents_OnDoubleClickEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public ITOCControlEvents_OnDoubleClickEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnKeyDownEvent
	/// </summary>
	public class ITOCControlEvents_OnKeyDownEvent {
		public int keyCode;
		public int shift;

		public ITOCControlEvents_OnKeyDownEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnKeyUpEvent
	/// </summary>
	public class ITOCControlEvents_OnKeyUpEvent {
		public int keyCode;
		public int shift;

		public ITOCControlEvents_OnKeyUpEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnBeginLabelEditEvent
	/// </summary>
	public class ITOCControlEvents_OnBeginLabelEditEvent {
		public int x;
		public int y;
		/// <summary>
		/// canEdit is the one value that travels back: OnBeginLabelEdit reads it after the event is
		/// raised and returns it to the control through its ref argument.
		/// </summary>
		public bool canEdit;

		public ITOCControlEvents_OnBeginLabelEditEvent(int x, int y, bool canEdit)  {
			this.x = x;
			this.y = y;
			this.canEdit = canEdit;
		}
	}

	/// <summary>
	/// ITOCControlEvents_OnEndLabelEditEvent
	/// </summary>
	public class ITOCControlEvents_OnEndLabelEditEvent {
		public int x;
		public int y;
		/// <summary>
		/// newLabel is copied in but never read back, so a handler that changes it does not change
		/// what the control receives; only canEdit is returned.
		/// </summary>
		public string newLabel;
		public bool canEdit;

		public ITOCControlEvents_OnEndLabelEditEvent(int x, int y, string newLabel, bool canEdit)  {
			this.x = x;
			this.y = y;
			this.newLabel = newLabel;
			this.canEdit = canEdit;
		}
	}

	/// <summary>
	/// Receives the control's ITOCControlEvents events and raises them on the wrapper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxTOCControlEventMulticaster: ESRI.ArcGIS.Controls.ITOCControlEvents {

		/// <summary>
		/// The wrapper that owns the events, given once by the constructor; every callback raises
		/// on it and also passes it as the sender.
		/// </summary>
		private AxTOCControl parent;

		public AxTOCControlEventMulticaster(AxTOCControl parent)  {
			this.parent = parent;
		}

		/// <summary>
		/// A new event object is built for each callback and used for one raise, so handlers never
		/// see values left over from an earlier call.
		/// </summary>
		public virtual void OnMouseDown(int button, int shift, int x, int y) {
			ITOCControlEvents_OnMouseDownEvent e = new ITOCControlEvents_OnMouseDownEvent(button, shift, x, y);
			parent.RaiseOnOnMouseDown(parent, e);
		}

		public virtual void OnMouseUp(int button, int shift, int x, int y) {
			ITOCControlEvents_OnMouseUpEvent e = new ITOCControlEvents_OnMouseUpEvent(button, shift, x, y);
			parent.RaiseOnOnMouseUp(parent, e);
		}

		public virtual void OnMouseMove(int button, int shift, int x, int y) {
			ITOCControlEvents_OnMouseMoveEvent e = new ITOCControlEvents_OnMouseMoveEvent(button, shift, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		public virtual void OnDoubleClick(int button, int shift, int x, int y) {
			ITOCControlEvents_OnDoubleClickEvent e = new ITOCControlEvents_OnDoubleClickEvent(button, shift, x, y);
			parent.RaiseOnOnDoubleClick(parent, e);
		}

		public virtual void OnKeyDown(int keyCode, int shift) {
			ITOCControlEvents_OnKeyDownEvent e = new ITOCControlEvents_OnKeyDownEvent(keyCode, shift);
			parent.RaiseOnOnKeyDown(parent, e);
		}

		public virtual void OnKeyUp(int keyCode, int shift) {
			ITOCControlEvents_OnKeyUpEvent e = new ITOCControlEvents_OnKeyUpEvent(keyCode, shift);
			parent.RaiseOnOnKeyUp(parent, e);
		}

		/// <summary>
		/// Round trip for the ref argument: the incoming canEdit seeds e.canEdit, handlers may
		/// change it while the event is raised, and the next line writes it back. Without that
		/// write-back a handler setting canEdit to false would not reach the control.
		/// </summary>
		public virtual void OnBeginLabelEdit(int x, int y, ref bool canEdit) {
			ITOCControlEvents_OnBeginLabelEditEvent e = new ITOCControlEvents_OnBeginLabelEditEvent(x, y, canEdit);
			parent.RaiseOnOnBeginLabelEdit(parent, e);
			canEdit = e.canEdit;
		}

		/// <summary>
		/// Same round trip as OnBeginLabelEdit, but for canEdit only; newLabel goes to handlers and
		/// is not returned.
		/// </summary>
		public virtual void OnEndLabelEdit(int x, int y, string newLabel, ref bool canEdit) {
			ITOCControlEvents_OnEndLabelEditEvent e = new ITOCControlEvents_OnEndLabelEditEvent(x, y, newLabel, canEdit);
			parent.RaiseOnOnEndLabelEdit(parent, e);
			canEdit = e.canEdit;
		}

	}
}
