/*
 * Hosts an ActiveX page layout control as a Windows Forms control by deriving from AxHost, and
 * exposes its properties, methods and events as ordinary .NET members. AxHost drives the
 * lifecycle: AttachInterfaces casts the created object into the ocx field, CreateSink then
 * connects a multicaster object to the control's IPageLayoutControlEvents connection point, and
 * DetachSink disconnects it again. Almost every property and method forwards straight to ocx and
 * throws InvalidActiveXStateException while ocx is null; BackColor and Enabled instead fall back
 * to the base Control state. Several short overloads supply default arguments, some by calling the
 * COM method through reflection with System.Reflection.Missing.Value. Each public event stores its
 * subscribers in a private delegate field, and a matching internal RaiseOn method invokes them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ESRI.ArcGIS.Controls
{
	/// <summary>
	/// The class attributes make OnMouseDown the event a designer wires by default and keep the
	/// control visible on a design surface; the ClsidAttribute carries the same class ID string
	/// that the constructor passes to AxHost.
	/// </summary>
	[DefaultEvent("OnMouseDown")]
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{ea0c208f-0459-45ae-a5aa-48943ac8ab68}")]
	public class AxPageLayoutControl : AxHost
	{
		/// <summary>
		/// Typed reference to the hosted ActiveX object, assigned only in AttachInterfaces; every
		/// forwarding member reads it, and all of them except BackColor and Enabled refuse to run
		/// while it is still null.
		/// </summary>
		private ESRI.ArcGIS.Controls.IPageLayoutControlDefault ocx = null;
		/// <summary>
		/// Sink object handed to the connection point in CreateSink; holding it in a field keeps it
		/// referenced for as long as this control lives.
		/// </summary>
		private AxPageLayoutControlEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Handle to the event connection; DetachSink calls Disconnect on it, and it stays null if
		/// CreateSink failed before the cookie was built.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;
		/// <summary>
		/// Each of these private delegate fields backs the public event with the same suffix: the
		/// event's add and remove accessors combine into it, the matching RaiseOn method invokes
		/// it, and a null field means nobody is subscribed.
		/// </summary>
		private IPageLayoutControlEvents_OnMouseDownEventHandler IPageLayoutControlEvents_OnMouseDownEvent;
		private IPageLayoutControlEvents_OnMouseUpEventHandler IPageLayoutControlEvents_OnMouseUpEvent;
		private IPageLayoutControlEvents_OnMouseMoveEventHandler IPageLayoutControlEvents_OnMouseMoveEvent;
		private IPageLayoutControlEvents_OnDoubleClickEventHandler IPageLayoutControlEvents_OnDoubleClickEvent;
		private IPageLayoutControlEvents_OnKeyDownEventHandler IPageLayoutControlEvents_OnKeyDownEvent;
		private IPageLayoutControlEvents_OnKeyUpEventHandler IPageLayoutControlEvents_OnKeyUpEvent;
		private IPageLayoutControlEvents_OnOleDropEventHandler IPageLayoutControlEvents_OnOleDropEvent;
		private IPageLayoutControlEvents_OnViewRefreshedEventHandler IPageLayoutControlEvents_OnViewRefreshedEvent;
		private IPageLayoutControlEvents_OnAfterDrawEventHandler IPageLayoutControlEvents_OnAfterDrawEvent;
		private IPageLayoutControlEvents_OnExtentUpdatedEventHandler IPageLayoutControlEvents_OnExtentUpdatedEvent;
		private IPageLayoutControlEvents_OnFullExtentUpdatedEventHandler IPageLayoutControlEvents_OnFullExtentUpdatedEvent;
		/// <summary>
		/// These two fields use plain EventHandler, so their events carry nothing beyond
		/// System.EventArgs.
		/// </summary>
		private EventHandler IPageLayoutControlEvents_OnFocusMapChangedEvent;
		private EventHandler IPageLayoutControlEvents_OnPageSizeChangedEvent;
		private IPageLayoutControlEvents_OnPageLayoutReplacedEventHandler IPageLayoutControlEvents_OnPageLayoutReplacedEvent;
		private IPageLayoutControlEvents_OnBeforeScreenDrawEventHandler IPageLayoutControlEvents_OnBeforeScreenDrawEvent;
		private IPageLayoutControlEvents_OnAfterScreenDrawEventHandler IPageLayoutControlEvents_OnAfterScreenDrawEvent;
		/// <summary>
		/// The class ID string tells AxHost which ActiveX class to create for this wrapper.
		/// </summary>
		public AxPageLayoutControl() : base("ea0c208f-0459-45ae-a5aa-48943ac8ab68")
		{
			// Registers AboutBox with AxHost so an about-box request reaches AboutBox, which
			// throws InvalidActiveXStateException if the ActiveX object is not attached yet.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		#region Properties
		/// <summary>
		/// Unlike most properties here, BackColor never throws when the ActiveX object is missing;
		/// the base Control value serves as its fallback in both directions.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-501)]
		[ComAliasName("System.Int32")]
		[Bindable(true)]
		public override Color BackColor
		{
			// Reads from the ActiveX object only when it is attached and AxHost reports its
			// properties valid; otherwise the base value is returned. The COM int is reinterpreted
			// as a uint OLE color and converted, so an OLE value of 0x000000FF comes back as red,
			// because OLE colors keep red in the low byte.
			get
			{
				if (ocx != null && PropsValid())
					return GetColorFromOleColor((uint)ocx.BackColor);
				else
					return base.BackColor;
			}
			set
			{
				// The base value is written first and unconditionally, so a color set before the
				// ActiveX object exists is kept and returned by the getter's fallback; the ActiveX
				// object is updated only once it is attached.
				base.BackColor = value;
				if (ocx != null)
					ocx.BackColor = (int)GetOleColorFromColor(value);
			}
		}
		/// <summary>
		/// BorderStyle and most members after it share one pattern: throw
		/// InvalidActiveXStateException naming the member and the access kind while ocx is null,
		/// otherwise forward the value unchanged to the ActiveX object.
		/// </summary>
		[Bindable(true)]
		[DispId(-504)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertyGet);
				return ocx.BorderStyle;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertySet);
				ocx.BorderStyle = value;
			}
		}
		/// <summary>
		/// Enabled mirrors BackColor: the getter falls back to base.Enabled until the ActiveX
		/// object is attached and its properties are valid, and the setter always updates the base
		/// control before forwarding.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-514)]
		[Browsable(true)]
		[Bindable(true)]
		public override bool Enabled
		{
			get
			{
				if (ocx != null && PropsValid())
					return ocx.Enabled;
				else
					return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				if (ocx != null) ocx.Enabled = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		[DispId(-520)]
		public virtual ESRI.ArcGIS.Controls.esriControlsAppearance Appearance
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertyGet);
				return ocx.Appearance;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertySet);
				ocx.Appearance = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		[DispId(-521)]
		public virtual ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("MousePointer", ActiveXInvokeKind.PropertyGet);
				return ocx.MousePointer;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("MousePointer", ActiveXInvokeKind.PropertySet);
				ocx.MousePointer = value;
			}
		}
		/// <summary>
		/// MouseIcon converts between the Windows Forms Image type and the COM IPictureDisp type
		/// with AxHost's picture helpers, one direction in the getter and the other in the setter.
		/// </summary>
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-522)]
		[ComAliasName("stdole.IPictureDisp")]
		public virtual Image MouseIcon
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("MouseIcon", ActiveXInvokeKind.PropertyGet);
				return (Image)GetPictureFromIPicture(ocx.MouseIcon);
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("MouseIcon", ActiveXInvokeKind.PropertySet);
				ocx.MouseIcon = (stdole.IPictureDisp)GetIPictureFromPicture(value);
			}
		}
		/// <summary>
		/// Read-only and hidden from the property browser; it returns, as an int, the window handle
		/// value the ActiveX object reports.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(-515)]
		[ComAliasName("System.Int32")]
		public virtual int hWnd
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("hWnd", ActiveXInvokeKind.PropertyGet);
				return ocx.hWnd;
			}
		}
		/// <summary>
		/// Browsable(false) keeps this and the following object-valued properties out of the
		/// property grid, and the Hidden serialization setting keeps the designer from writing them
		/// into generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(2)]
		public virtual ESRI.ArcGIS.SystemUI.ITool CurrentTool
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentTool", ActiveXInvokeKind.PropertyGet);
				return ocx.CurrentTool;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentTool", ActiveXInvokeKind.PropertySet);
				ocx.CurrentTool = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
		public virtual ESRI.ArcGIS.Carto.IPageLayout PageLayout
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("PageLayout", ActiveXInvokeKind.PropertyGet);
				return ocx.PageLayout;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("PageLayout", ActiveXInvokeKind.PropertySet);
				ocx.PageLayout = value;
			}
		}
		/// <summary>
		/// ActiveView has only a getter, as do Page and GraphicsContainer further down, so none of
		/// the three can be replaced through this wrapper.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]
		public virtual ESRI.ArcGIS.Carto.IActiveView ActiveView
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("ActiveView", ActiveXInvokeKind.PropertyGet);
				return ocx.ActiveView;
			}
		}
		/// <summary>
		/// Extent and FullExtent both read and write envelope objects on the ActiveX object; the
		/// wrapper passes the reference through without checking it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
		public virtual ESRI.ArcGIS.Geometry.IEnvelope Extent
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Extent", ActiveXInvokeKind.PropertyGet);
				return ocx.Extent;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Extent", ActiveXInvokeKind.PropertySet);
				ocx.Extent = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(7)]
		public virtual ESRI.ArcGIS.Geometry.IEnvelope FullExtent
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("FullExtent", ActiveXInvokeKind.PropertyGet);
				return ocx.FullExtent;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("FullExtent", ActiveXInvokeKind.PropertySet);
				ocx.FullExtent = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(8)]
		public virtual ESRI.ArcGIS.Carto.IPage Page
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Page", ActiveXInvokeKind.PropertyGet);
				return ocx.Page;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(9)]
		public virtual ESRI.ArcGIS.Carto.IGraphicsContainer GraphicsContainer
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("GraphicsContainer", ActiveXInvokeKind.PropertyGet);
				return ocx.GraphicsContainer;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(11)]
		public virtual ESRI.ArcGIS.Output.IPrinter Printer
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Printer", ActiveXInvokeKind.PropertyGet);
				return ocx.Printer;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Printer", ActiveXInvokeKind.PropertySet);
				ocx.Printer = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(12)]
		public virtual ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("TrackCancel", ActiveXInvokeKind.PropertyGet);
				return ocx.TrackCancel;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("TrackCancel", ActiveXInvokeKind.PropertySet);
				ocx.TrackCancel = value;
			}
		}
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(20)]
		public virtual bool OleDropEnabled
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("OleDropEnabled", ActiveXInvokeKind.PropertyGet);
				return ocx.OleDropEnabled;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("OleDropEnabled", ActiveXInvokeKind.PropertySet);
				ocx.OleDropEnabled = value;
			}
		}
		/// <summary>
		/// Typed as object, so any value is handed to the ActiveX object as it is, and the getter
		/// returns whatever that object holds.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(27)]
		public virtual System.Object CustomProperty
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("CustomProperty", ActiveXInvokeKind.PropertyGet);
				return ocx.CustomProperty;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("CustomProperty", ActiveXInvokeKind.PropertySet);
				ocx.CustomProperty = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(29)]
		public virtual string DocumentFilename
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("DocumentFilename", ActiveXInvokeKind.PropertyGet);
				return ocx.DocumentFilename;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("DocumentFilename", ActiveXInvokeKind.PropertySet);
				ocx.DocumentFilename = value;
			}
		}
		/// <summary>
		/// Returns whatever the ActiveX object exposes under this property, typed only as object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(30)]
		public virtual System.Object Object
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Object", ActiveXInvokeKind.PropertyGet);
				return ocx.Object;
			}
		}
		/// <summary>
		/// A plain int passed through unchanged; no range is checked on this side.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(31)]
		public virtual int KeyIntercept
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("KeyIntercept", ActiveXInvokeKind.PropertyGet);
				return ocx.KeyIntercept;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("KeyIntercept", ActiveXInvokeKind.PropertySet);
				ocx.KeyIntercept = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(32)]
		public virtual bool AutoMouseWheel
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoMouseWheel", ActiveXInvokeKind.PropertyGet);
				return ocx.AutoMouseWheel;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoMouseWheel", ActiveXInvokeKind.PropertySet);
				ocx.AutoMouseWheel = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(33)]
		public virtual bool AutoKeyboardScrolling
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoKeyboardScrolling", ActiveXInvokeKind.PropertyGet);
				return ocx.AutoKeyboardScrolling;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoKeyboardScrolling", ActiveXInvokeKind.PropertySet);
				ocx.AutoKeyboardScrolling = value;
			}
		}
		#endregion
		#region Events
		/// <summary>
		/// Each add and remove accessor is marked Synchronized, so it locks on this instance and
		/// concurrent subscriptions cannot lose a handler. Delegate.Combine appends, so adding the
		/// same handler twice makes it run twice; Delegate.Remove drops the last occurrence, yields
		/// null once the list is empty, and leaves the list unchanged for a handler that was never
		/// added.
		/// </summary>
		public event IPageLayoutControlEvents_OnMouseDownEventHandler OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnMouseDownEvent = (IPageLayoutControlEvents_OnMouseDownEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnMouseDownEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnMouseDownEvent = (IPageLayoutControlEvents_OnMouseDownEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnMouseDownEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnMouseUpEventHandler OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnMouseUpEvent = (IPageLayoutControlEvents_OnMouseUpEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnMouseUpEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnMouseUpEvent = (IPageLayoutControlEvents_OnMouseUpEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnMouseUpEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnMouseMoveEventHandler OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnMouseMoveEvent = (IPageLayoutControlEvents_OnMouseMoveEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnMouseMoveEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnMouseMoveEvent = (IPageLayoutControlEvents_OnMouseMoveEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnMouseMoveEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnDoubleClickEventHandler OnDoubleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnDoubleClickEvent = (IPageLayoutControlEvents_OnDoubleClickEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnDoubleClickEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnDoubleClickEvent = (IPageLayoutControlEvents_OnDoubleClickEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnDoubleClickEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnKeyDownEventHandler OnKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnKeyDownEvent = (IPageLayoutControlEvents_OnKeyDownEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnKeyDownEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnKeyDownEvent = (IPageLayoutControlEvents_OnKeyDownEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnKeyDownEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnKeyUpEventHandler OnKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnKeyUpEvent = (IPageLayoutControlEvents_OnKeyUpEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnKeyUpEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnKeyUpEvent = (IPageLayoutControlEvents_OnKeyUpEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnKeyUpEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnOleDropEventHandler OnOleDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnOleDropEvent = (IPageLayoutControlEvents_OnOleDropEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnOleDropEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnOleDropEvent = (IPageLayoutControlEvents_OnOleDropEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnOleDropEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnViewRefreshedEventHandler OnViewRefreshed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnViewRefreshedEvent = (IPageLayoutControlEvents_OnViewRefreshedEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnViewRefreshedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnViewRefreshedEvent = (IPageLayoutControlEvents_OnViewRefreshedEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnViewRefreshedEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnAfterDrawEventHandler OnAfterDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnAfterDrawEvent = (IPageLayoutControlEvents_OnAfterDrawEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnAfterDrawEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnAfterDrawEvent = (IPageLayoutControlEvents_OnAfterDrawEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnAfterDrawEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnExtentUpdatedEventHandler OnExtentUpdated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnExtentUpdatedEvent = (IPageLayoutControlEvents_OnExtentUpdatedEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnExtentUpdatedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnExtentUpdatedEvent = (IPageLayoutControlEvents_OnExtentUpdatedEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnExtentUpdatedEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnFullExtentUpdatedEventHandler OnFullExtentUpdated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnFullExtentUpdatedEvent = (IPageLayoutControlEvents_OnFullExtentUpdatedEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnFullExtentUpdatedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnFullExtentUpdatedEvent = (IPageLayoutControlEvents_OnFullExtentUpdatedEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnFullExtentUpdatedEvent, value);
			}
		}
		/// <summary>
		/// OnFocusMapChanged and OnPageSizeChanged are standard EventHandler events rather than
		/// events with custom delegate types.
		/// </summary>
		public event System.EventHandler OnFocusMapChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnFocusMapChangedEvent = (System.EventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnFocusMapChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnFocusMapChangedEvent = (System.EventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnFocusMapChangedEvent, value);
			}
		}
		public event System.EventHandler OnPageSizeChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnPageSizeChangedEvent = (System.EventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnPageSizeChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnPageSizeChangedEvent = (System.EventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnPageSizeChangedEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnPageLayoutReplacedEventHandler OnPageLayoutReplaced
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnPageLayoutReplacedEvent = (IPageLayoutControlEvents_OnPageLayoutReplacedEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnPageLayoutReplacedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnPageLayoutReplacedEvent = (IPageLayoutControlEvents_OnPageLayoutReplacedEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnPageLayoutReplacedEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnBeforeScreenDrawEventHandler OnBeforeScreenDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnBeforeScreenDrawEvent = (IPageLayoutControlEvents_OnBeforeScreenDrawEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnBeforeScreenDrawEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnBeforeScreenDrawEvent = (IPageLayoutControlEvents_OnBeforeScreenDrawEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnBeforeScreenDrawEvent, value);
			}
		}
		public event IPageLayoutControlEvents_OnAfterScreenDrawEventHandler OnAfterScreenDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				IPageLayoutControlEvents_OnAfterScreenDrawEvent = (IPageLayoutControlEvents_OnAfterScreenDrawEventHandler)System.Delegate.Combine(IPageLayoutControlEvents_OnAfterScreenDrawEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				IPageLayoutControlEvents_OnAfterScreenDrawEvent = (IPageLayoutControlEvents_OnAfterScreenDrawEventHandler)System.Delegate.Remove(IPageLayoutControlEvents_OnAfterScreenDrawEvent, value);
			}
		}
		#endregion
		#region Methods
		public virtual ESRI.ArcGIS.Geometry.IEnvelope TrackRectangle()
		{
			// Returns the envelope the ActiveX object produces, with no further processing here.
			if (ocx == null) throw new InvalidActiveXStateException("TrackRectangle", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Geometry.IEnvelope pOutEnvelope = ocx.TrackRectangle();
			return pOutEnvelope;
		}
		/// <summary>
		/// Short overload: it calls the five-argument COM method through reflection so that
		/// geometry, symbology and name can be sent as System.Reflection.Missing.Value, which marks
		/// them as omitted, while zOrder is fixed at 0.
		/// </summary>
		public virtual void AddElement(ESRI.ArcGIS.Carto.IElement pElement)
		{
			if (ocx == null) throw new InvalidActiveXStateException("AddElement", ActiveXInvokeKind.MethodInvoke);
			// The array order must match the parameter order of
			// IPageLayoutControlDefault.AddElement: element, geometry, symbology, name, zOrder.
			object[] o = new object[5];
			o[0] = pElement;
			o[1] = System.Reflection.Missing.Value;
			o[2] = System.Reflection.Missing.Value;
			o[3] = System.Reflection.Missing.Value;
			o[4] = 0;
			object[] args = o;
			System.Type type = typeof(ESRI.ArcGIS.Controls.IPageLayoutControlDefault);
			// GetMethod looks the method up by name on the interface type, and Invoke calls it on
			// ocx; any exception thrown by the COM call arrives wrapped in a
			// TargetInvocationException rather than as itself.
			System.Reflection.MethodInfo method = type.GetMethod("AddElement");
			method.Invoke(ocx, args);
		}
		/// <summary>
		/// Full overload: calls the interface method directly, so the caller chooses every
		/// argument, including which ones to pass as Missing.
		/// </summary>
		public virtual void AddElement(ESRI.ArcGIS.Carto.IElement pElement, object geometry, object symbology, object name, int zOrder)
		{
			if (ocx == null) throw new InvalidActiveXStateException("AddElement", ActiveXInvokeKind.MethodInvoke);
			ocx.AddElement(pElement, geometry, symbology, name, zOrder);
		}
		/// <summary>
		/// Without a tolerance, 0 is passed.
		/// </summary>
		public virtual ESRI.ArcGIS.Carto.IElement LocateFrontElement(double pageX, double pageY)
		{
			if (ocx == null) throw new InvalidActiveXStateException("LocateFrontElement", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Carto.IElement _retVal = ocx.LocateFrontElement(pageX, pageY, 0);
			return _retVal;
		}
		public virtual ESRI.ArcGIS.Carto.IElement LocateFrontElement(double pageX, double pageY, double tolerance)
		{
			if (ocx == null) throw new InvalidActiveXStateException("LocateFrontElement", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Carto.IElement _retVal = ocx.LocateFrontElement(pageX, pageY, tolerance);
			return _retVal;
		}
		/// <summary>
		/// Without an occurrence number, 1 is passed.
		/// </summary>
		public virtual ESRI.ArcGIS.Carto.IElement FindElementByName(string name)
		{
			if (ocx == null) throw new InvalidActiveXStateException("FindElementByName", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Carto.IElement _retVal = ocx.FindElementByName(name, 1);
			return _retVal;
		}
		public virtual ESRI.ArcGIS.Carto.IElement FindElementByName(string name, int occurence)
		{
			if (ocx == null) throw new InvalidActiveXStateException("FindElementByName", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Carto.IElement _retVal = ocx.FindElementByName(name, occurence);
			return _retVal;
		}
		/// <summary>
		/// Uses the same reflection technique as the short AddElement overload, sending
		/// Missing.Value for the password argument.
		/// </summary>
		public virtual void LoadMxFile(string fileName)
		{
			if (ocx == null) throw new InvalidActiveXStateException("LoadMxFile", ActiveXInvokeKind.MethodInvoke);
			object[] o = new object[2];
			o[0] = fileName;
			o[1] = System.Reflection.Missing.Value;
			object[] args = o;
			System.Type type = typeof(ESRI.ArcGIS.Controls.IPageLayoutControlDefault);
			System.Reflection.MethodInfo method = type.GetMethod("LoadMxFile");
			method.Invoke(ocx, args);
		}
		/// <summary>
		/// Direct call; the password is typed as object and forwarded unchanged.
		/// </summary>
		public virtual void LoadMxFile(string fileName, object password)
		{
			if (ocx == null) throw new InvalidActiveXStateException("LoadMxFile", ActiveXInvokeKind.MethodInvoke);
			ocx.LoadMxFile(fileName, password);
		}
		/// <summary>
		/// Returns the boolean the ActiveX object reports for the given file name.
		/// </summary>
		public virtual bool CheckMxFile(string fileName)
		{
			if (ocx == null) throw new InvalidActiveXStateException("CheckMxFile", ActiveXInvokeKind.MethodInvoke);
			bool _retVal = ocx.CheckMxFile(fileName);
			return _retVal;
		}
		public virtual void ZoomToWholePage()
		{
			if (ocx == null) throw new InvalidActiveXStateException("ZoomToWholePage", ActiveXInvokeKind.MethodInvoke);
			ocx.ZoomToWholePage();
		}
		/// <summary>
		/// Without an overlap, 0 is passed.
		/// </summary>
		public virtual short get_PrinterPageCount()
		{
			if (ocx == null) throw new InvalidActiveXStateException("get_PrinterPageCount", ActiveXInvokeKind.MethodInvoke);
			short _retVal = ocx.get_PrinterPageCount(0);
			return _retVal;
		}
		public virtual short get_PrinterPageCount(double overlap)
		{
			if (ocx == null) throw new InvalidActiveXStateException("get_PrinterPageCount", ActiveXInvokeKind.MethodInvoke);
			short _retVal = ocx.get_PrinterPageCount(overlap);
			return _retVal;
		}
		/// <summary>
		/// Parameterless refresh: invokes the COM Refresh through reflection with the draw phase
		/// fixed to 65535 and Missing.Value for both layerOrElement and envelope.
		/// </summary>
		public virtual void Refresh()
		{
			if (ocx == null) throw new InvalidActiveXStateException("Refresh", ActiveXInvokeKind.MethodInvoke);
			object[] o = new object[3];
			// C# lets an integer be cast to an enum even when no named member has that value, so
			// this number reaches the COM method unchanged.
			o[0] = (ESRI.ArcGIS.Carto.esriViewDrawPhase)65535;
			o[1] = System.Reflection.Missing.Value;
			o[2] = System.Reflection.Missing.Value;
			object[] args = o;
			System.Type type = typeof(ESRI.ArcGIS.Controls.IPageLayoutControlDefault);
			System.Reflection.MethodInfo method = type.GetMethod("Refresh");
			method.Invoke(ocx, args);
		}
		/// <summary>
		/// Direct overload: the caller supplies the phase, the layer or element, and the envelope.
		/// </summary>
		public virtual void Refresh(ESRI.ArcGIS.Carto.esriViewDrawPhase phase, object layerOrElement, object envelope)
		{
			if (ocx == null) throw new InvalidActiveXStateException("Refresh", ActiveXInvokeKind.MethodInvoke);
			ocx.Refresh(phase, layerOrElement, envelope);
		}
		/// <summary>
		/// The result comes back through the ref parameters x and y, which the ActiveX object
		/// writes; their incoming values are passed along as well.
		/// </summary>
		public virtual void FromPagePoint(ESRI.ArcGIS.Geometry.IPoint pt, ref int x, ref int y)
		{
			if (ocx == null) throw new InvalidActiveXStateException("FromPagePoint", ActiveXInvokeKind.MethodInvoke);
			ocx.FromPagePoint(pt, ref x, ref y);
		}
		/// <summary>
		/// The reverse conversion: takes integer x and y and returns the IPoint the ActiveX object
		/// builds.
		/// </summary>
		public virtual ESRI.ArcGIS.Geometry.IPoint ToPagePoint(int x, int y)
		{
			if (ocx == null) throw new InvalidActiveXStateException("ToPagePoint", ActiveXInvokeKind.MethodInvoke);
			ESRI.ArcGIS.Geometry.IPoint _retVal = ocx.ToPagePoint(x, y);
			return _retVal;
		}
		/// <summary>
		/// Without a window handle, 0 is passed as resizeHWnd.
		/// </summary>
		public virtual void SuppressResizeDrawing(bool suppressResize)
		{
			if (ocx == null) throw new InvalidActiveXStateException("SuppressResizeDrawing", ActiveXInvokeKind.MethodInvoke);
			ocx.SuppressResizeDrawing(suppressResize, 0);
		}
		public virtual void SuppressResizeDrawing(bool suppressResize, int resizeHWnd)
		{
			if (ocx == null) throw new InvalidActiveXStateException("SuppressResizeDrawing", ActiveXInvokeKind.MethodInvoke);
			ocx.SuppressResizeDrawing(suppressResize, resizeHWnd);
		}
		/// <summary>
		/// Also the target of the delegate registered in the constructor.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null) throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		/// <summary>
		/// Parameterless print passes startPage 1, endPage 0 and overlap 0.
		/// </summary>
		public virtual void PrintPageLayout()
		{
			if (ocx == null) throw new InvalidActiveXStateException("PrintPageLayout", ActiveXInvokeKind.MethodInvoke);
			ocx.PrintPageLayout((short)1, (short)0, 0);
		}
		public virtual void PrintPageLayout(short startPage, short endPage, double overlap)
		{
			if (ocx == null) throw new InvalidActiveXStateException("PrintPageLayout", ActiveXInvokeKind.MethodInvoke);
			ocx.PrintPageLayout(startPage, endPage, overlap);
		}
		/// <summary>
		/// Pan and CenterAt forward to the ActiveX object without checking their input.
		/// </summary>
		public virtual void Pan()
		{
			if (ocx == null) throw new InvalidActiveXStateException("Pan", ActiveXInvokeKind.MethodInvoke);
			ocx.Pan();
		}
		public virtual void CenterAt(ESRI.ArcGIS.Geometry.IPoint centerPoint)
		{
			if (ocx == null) throw new InvalidActiveXStateException("CenterAt", ActiveXInvokeKind.MethodInvoke);
			ocx.CenterAt(centerPoint);
		}
		#endregion
		/// <summary>
		/// AxHost calls this override to hook up events, and it relies on ocx having been set by
		/// AttachInterfaces. Any failure is swallowed, so the control keeps working but subscribed
		/// handlers never fire; eventMulticaster can already be assigned even when building the
		/// cookie fails.
		/// </summary>
		protected override void CreateSink()
		{
			// Create a new instance of our event multicaster
			try
			{
				eventMulticaster = new AxPageLayoutControlEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(ESRI.ArcGIS.Controls.IPageLayoutControlEvents));
			}
			catch (System.Exception)
			{
			}
		}
		/// <summary>
		/// Disconnects the event connection; if CreateSink never produced a cookie, the resulting
		/// NullReferenceException is caught as well, so teardown carries on.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}
		/// <summary>
		/// A failed GetOcx call or cast is swallowed and leaves ocx null, after which the throwing
		/// members report InvalidActiveXStateException and BackColor and Enabled keep using their
		/// base values.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				this.ocx = (ESRI.ArcGIS.Controls.IPageLayoutControlDefault)this.GetOcx();
			}
			catch (System.Exception)
			{
			}
		}
		/// <summary>
		/// Each RaiseOn method invokes the matching event field with the given sender and arguments
		/// and does nothing when no handler is attached. Handlers run synchronously in subscription
		/// order on the calling thread, and an exception from one skips the rest.
		/// </summary>
		internal void RaiseOnOnMouseDown(object sender, IPageLayoutControlEvents_OnMouseDownEvent e)
		{
			if (IPageLayoutControlEvents_OnMouseDownEvent != null) IPageLayoutControlEvents_OnMouseDownEvent(sender, e);
		}
		internal void RaiseOnOnMouseUp(object sender, IPageLayoutControlEvents_OnMouseUpEvent e)
		{
			if (IPageLayoutControlEvents_OnMouseUpEvent != null) IPageLayoutControlEvents_OnMouseUpEvent(sender, e);
		}
		internal void RaiseOnOnMouseMove(object sender, IPageLayoutControlEvents_OnMouseMoveEvent e)
		{
			if (IPageLayoutControlEvents_OnMouseMoveEvent != null) IPageLayoutControlEvents_OnMouseMoveEvent(sender, e);
		}
		internal void RaiseOnOnDoubleClick(object sender, IPageLayoutControlEvents_OnDoubleClickEvent e)
		{
			if (IPageLayoutControlEvents_OnDoubleClickEvent != null) IPageLayoutControlEvents_OnDoubleClickEvent(sender, e);
		}
		internal void RaiseOnOnKeyDown(object sender, IPageLayoutControlEvents_OnKeyDownEvent e)
		{
			if (IPageLayoutControlEvents_OnKeyDownEvent != null) IPageLayoutControlEvents_OnKeyDownEvent(sender, e);
		}
		internal void RaiseOnOnKeyUp(object sender, IPageLayoutControlEvents_OnKeyUpEvent e)
		{
			if (IPageLayoutControlEvents_OnKeyUpEvent != null) IPageLayoutControlEvents_OnKeyUpEvent(sender, e);
		}
		internal void RaiseOnOnOleDrop(object sender, IPageLayoutControlEvents_OnOleDropEvent e)
		{
			if (IPageLayoutControlEvents_OnOleDropEvent != null) IPageLayoutControlEvents_OnOleDropEvent(sender, e);
		}
		internal void RaiseOnOnViewRefreshed(object sender, IPageLayoutControlEvents_OnViewRefreshedEvent e)
		{
			if (IPageLayoutControlEvents_OnViewRefreshedEvent != null) IPageLayoutControlEvents_OnViewRefreshedEvent(sender, e);
		}
		internal void RaiseOnOnAfterDraw(object sender, IPageLayoutControlEvents_OnAfterDrawEvent e)
		{
			if (IPageLayoutControlEvents_OnAfterDrawEvent != null) IPageLayoutControlEvents_OnAfterDrawEvent(sender, e);
		}
		internal void RaiseOnOnExtentUpdated(object sender, IPageLayoutControlEvents_OnExtentUpdatedEvent e)
		{
			if (IPageLayoutControlEvents_OnExtentUpdatedEvent != null) IPageLayoutControlEvents_OnExtentUpdatedEvent(sender, e);
		}
		internal void RaiseOnOnFullExtentUpdated(object sender, IPageLayoutControlEvents_OnFullExtentUpdatedEvent e)
		{
			if (IPageLayoutControlEvents_OnFullExtentUpdatedEvent != null) IPageLayoutControlEvents_OnFullExtentUpdatedEvent(sender, e);
		}
		/// <summary>
		/// The FocusMapChanged and PageSizeChanged raisers take plain System.EventArgs, matching
		/// their EventHandler fields.
		/// </summary>
		internal void RaiseOnOnFocusMapChanged(object sender, System.EventArgs e)
		{
			if (IPageLayoutControlEvents_OnFocusMapChangedEvent != null) IPageLayoutControlEvents_OnFocusMapChangedEvent(sender, e);
		}
		internal void RaiseOnOnPageSizeChanged(object sender, System.EventArgs e)
		{
			if (IPageLayoutControlEvents_OnPageSizeChangedEvent != null) IPageLayoutControlEvents_OnPageSizeChangedEvent(sender, e);
		}
		internal void RaiseOnOnPageLayoutReplaced(object sender, IPageLayoutControlEvents_OnPageLayoutReplacedEvent e)
		{
			if (IPageLayoutControlEvents_OnPageLayoutReplacedEvent != null) IPageLayoutControlEvents_OnPageLayoutReplacedEvent(sender, e);
		}
		internal void RaiseOnOnBeforeScreenDraw(object sender, IPageLayoutControlEvents_OnBeforeScreenDrawEvent e)
		{
			if (IPageLayoutControlEvents_OnBeforeScreenDrawEvent != null) IPageLayoutControlEvents_OnBeforeScreenDrawEvent(sender, e);
		}
		internal void RaiseOnOnAfterScreenDraw(object sender, IPageLayoutControlEvents_OnAfterScreenDrawEvent e)
		{
			if (IPageLayoutControlEvents_OnAfterScreenDrawEvent != null) IPageLayoutControlEvents_OnAfterScreenDrawEvent(sender, e);
		}
	}
}
