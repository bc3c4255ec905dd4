/*
 * Turns the toolbar control's COM event callbacks into .NET events on its AxToolbarControl
 * wrapper. When the control calls a method of AxToolbarControlEventMulticaster, it wraps the
 * arguments in the matching ...Event object and passes it, with the wrapper as sender, to the
 * wrapper's RaiseOn... method. The mouse and key events carry the same fields as the
 * table-of-contents ones, and OnItemClick carries only an index. OnBuddyChanged has no data. None
 * of these callbacks has a ref argument, so nothing a handler does is returned to the control.
 */
namespace ESRI.ArcGIS.Controls {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// IToolbarControlEvents_OnMouseDownEvent
	/// </summary>
	public class IToolbarControlEvents_OnMouseDownEvent {
		/// <summary>
		/// Stored exactly as the control passes them; this code neither decodes button or shift nor
		/// converts x and y.
		/// </summary>
		public int button;
		public int shift;
		public int x;
		public int y;

		public IToolbarControlEvents_OnMouseDownEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnMouseUpEvent
	/// </summary>
	public class IToolbarControlEvents_OnMouseUpEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public IToolbarControlEvents_OnMouseUpEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnMouseMoveEvent
	/// </summary>
	public class IToolbarControlEvents_OnMouseMoveEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public IToolbarControlEvents_OnMouseMoveEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnDoubleClickEvent
	/// </summary>
	public class IToolbarControlEvents_OnDoubleClickEvent {
		public int button;
		public int shift;
		public int x;
		public int y;

		public IToolbarControlEvents_OnDoubleClickEvent(int button, int shift, int x, int y)  {
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnKeyDownEvent
	/// </summary>
	public class IToolbarControlEvents_OnKeyDownEvent {
		public int keyCode;
		public int shift;

		public IToolbarControlEvents_OnKeyDownEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnKeyUpEvent
	/// </summary>
	public class IToolbarControlEvents_OnKeyUpEvent {
		public int keyCode;
		public int shift;

		public IToolbarControlEvents_OnKeyUpEvent(int keyCode, int shift)  {
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// IToolbarControlEvents_OnItemClickEvent
	/// </summary>
	public class IToolbarControlEvents_OnItemClickEvent {
		/// <summary>
		/// The index is passed on as the control gives it; nothing here checks its range.
		/// </summary>
		public int index;

		public IToolbarControlEvents_OnItemClickEvent(int index)  {
			this.index = index;
		}
	}

	/// <summary>
	/// Receives the control's IToolbarControlEvents events and raises them on the wrapper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxToolbarControlEventMulticaster: ESRI.ArcGIS.Controls.IToolbarControlEvents {

		/// <summary>
		/// The wrapper the events are raised on, set once by the constructor and used as the sender
		/// of every raise.
		/// </summary>
		private AxToolbarControl parent;

		public AxToolbarControlEventMulticaster(AxToolbarControl parent)  {
			this.parent = parent;
		}

		/// <summary>
		/// Each callback creates a fresh event object for one raise; no state is kept between
		/// calls.
		/// </summary>
		public virtual void OnMouseDown(int button, int shift, int x, int y) {
			IToolbarControlEvents_OnMouseDownEvent e = new IToolbarControlEvents_OnMouseDownEvent(button, shift, x, y);
			parent.RaiseOnOnMouseDown(parent, e);
		}

		public virtual void OnMouseUp(int button, int shift, int x, int y) {
			IToolbarControlEvents_OnMouseUpEvent e = new IToolbarControlEvents_OnMouseUpEvent(button, shift, x, y);
			parent.RaiseOnOnMouseUp(parent, e);
		}

		public virtual void OnMouseMove(int button, int shift, int x, int y) {
			IToolbarControlEvents_OnMouseMoveEvent e = new IToolbarControlEvents_OnMouseMoveEvent(button, shift, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		public virtual void OnDoubleClick(int button, int shift, int x, int y) {
			IToolbarControlEvents_OnDoubleClickEvent e = new IToolbarControlEvents_OnDoubleClickEvent(button, shift, x, y);
			parent.RaiseOnOnDoubleClick(parent, e);
		}

		public virtual void OnKeyDown(int keyCode, int shift) {
			IToolbarControlEvents_OnKeyDownEvent e = new IToolbarControlEvents_OnKeyDownEvent(keyCode, shift);
			parent.RaiseOnOnKeyDown(parent, e);
		}

		public virtual void OnKeyUp(int keyCode, int shift) {
			IToolbarControlEvents_OnKeyUpEvent e = new IToolbarControlEvents_OnKeyUpEvent(keyCode, shift);
			parent.RaiseOnOnKeyUp(parent, e);
		}

		/// <summary>
		/// The one toolbar event with a single value: the control's index is wrapped and raised
		/// unchanged.
		/// </summary>
		public virtual void OnItemClick(int index) {
			IToolbarControlEvents_OnItemClickEvent e = new IToolbarControlEvents_OnItemClickEvent(index);
			parent.RaiseOnOnItemClick(parent, e);
		}

		/// <summary>
		/// The callback has no arguments, so it raises with a new empty EventArgs instead of an
		/// event class of its own.
		/// </summary>
		public virtual void OnBuddyChanged() {
			EventArgs e = new EventArgs();
			parent.RaiseOnOnBuddyChanged(parent, e);
		}
	}
}
