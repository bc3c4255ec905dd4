// ========== Direct Event Hookup ==========
namespace ESRI.ArcGIS.Controls
{
    using ESRI.ArcGIS.Controls;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// Hosts a COM ActiveX globe control in a Windows Forms control, forwarding properties and
    /// methods to the COM interface held in ocx and turning the control's COM events into .NET
    /// events. AxHost calls AttachInterfaces to obtain ocx, then CreateSink builds an
    /// AxGlobeControlEventMulticaster and connects it to the IGlobeControlEvents connection point,
    /// keeping the cookie so DetachSink can disconnect it. Each COM callback on the multicaster
    /// packs its arguments into a small event-argument object and calls the matching internal Raise
    /// method on the parent control. That method invokes whatever handlers the event accessors have
    /// stored in the private delegate fields. While ocx is null, most members throw
    /// InvalidActiveXStateException, but BackColor and Enabled fall back to the base Control values
    /// instead.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("OnMouseDown"), AxHost.Clsid("{3d389650-dc2d-4b05-9669-5eb732781beb}")]
    public class AxGlobeControl : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts the hosted object successfully. Because that cast's
        /// exceptions are swallowed, a failed cast leaves this null. Later member calls then throw
        /// InvalidActiveXStateException rather than a NullReferenceException.
        /// </summary>
        private IGlobeControlDefault ocx;

        /// <summary>
        /// Held in a field so the sink object that the connection point calls back into stays
        /// referenced by this control while it is connected.
        /// </summary>
        private AxGlobeControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Returned when the sink is connected; DetachSink calls Disconnect on it. If CreateSink
        /// failed before assigning it, the Disconnect call throws and the exception is swallowed
        /// there.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// The CLSID string passed to AxHost matches the Clsid attribute on the class. AxHost uses
        /// it to create the ActiveX object this wrapper forwards to.
        /// </summary>
        public AxGlobeControl() : 
                base("3d389650-dc2d-4b05-9669-5eb732781beb")
        {
            // Lets AxHost show the about box through the AboutBox method below. That method throws
            // if the COM interface has not been attached yet.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// DispId -501 is the standard OLE back-color dispatch id, and the COM side holds the color
        /// as a 32-bit OLE color integer, hence the ComAliasName.
        /// </summary>
        [ComAliasName("System.Int32"), Browsable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-501)]
        public override System.Drawing.Color BackColor
        {
            get
            {
                // The COM value is read only when the control is attached and AxHost reports its
                // properties valid; otherwise the managed Control's own color is returned.
                if ((this.ocx != null) 
                            && this.PropsValid())
                {
                    // The signed int from COM is reinterpreted as unsigned. Values with the top
                    // bit set then convert as OLE color bits instead of as a negative number.
                    return GetColorFromOleColor(((uint)(ocx.BackColor)));
                }
                return base.BackColor;
            }
            set
            {
                // The base Control is updated first, so the color is kept on the managed side even
                // while ocx is null. The COM control is updated only once it is attached.
                base.BackColor = value;
                if ((this.ocx != null))
                {
                    // This reverses the getter: the unsigned OLE color is cast back to the signed
                    // int the COM property expects.
                    ocx.BackColor = ((int)(GetOleColorFromColor(value)));
                }
            }
        }

        /// <summary>
        /// Unlike BackColor, this property has no managed fallback and throws whenever the COM
        /// interface is not attached, for both get and set.
        /// </summary>
        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-504)]
        public virtual esriControlsBorderStyle BorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as BackColor: it reads from COM when attached and valid, and
        /// otherwise reports the base Control's Enabled flag.
        /// </summary>
        [Browsable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-514)]
        public override bool Enabled
        {
            get
            {
                if ((this.ocx != null) 
                            && this.PropsValid())
                {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // Setting base first keeps the managed Enabled state current before attachment;
                // the COM control receives the value only when ocx exists.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    ocx.Enabled = value;
                }
            }
        }

        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-520)]
        public virtual esriControlsAppearance Appearance
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Appearance;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = value;
            }
        }

        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-521)]
        public virtual esriControlsMousePointer MousePointer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MousePointer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", ActiveXInvokeKind.PropertySet);
                }
                ocx.MousePointer = value;
            }
        }

        /// <summary>
        /// Converts between System.Drawing.Image and the COM picture type with AxHost's picture
        /// helpers, in both directions, so callers never handle IPictureDisp directly.
        /// </summary>
        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-522), ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image MouseIcon
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Image)(GetPictureFromIPicture(ocx.MouseIcon)));
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", ActiveXInvokeKind.PropertySet);
                }
                ocx.MouseIcon = ((stdole.IPictureDisp)(GetIPictureFromPicture(value)));
            }
        }

        /// <summary>
        /// Read-only and hidden from the property grid. The value comes straight from the COM
        /// control, not from the managed Control.Handle.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-515), ComAliasName("System.Int32")]
        public virtual int hWnd
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("hWnd", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.hWnd;
            }
        }

        /// <summary>
        /// The COM object references for Globe, GlobeViewer and the others are returned as-is; only
        /// GlobeDisplay and GlobeCamera below also have setters.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
        public virtual ESRI.ArcGIS.GlobeCore.IGlobe Globe
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Globe", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Globe;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual ESRI.ArcGIS.GlobeCore.IGlobeDisplay GlobeDisplay
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GlobeDisplay", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GlobeDisplay;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GlobeDisplay", ActiveXInvokeKind.PropertySet);
                }
                ocx.GlobeDisplay = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual ESRI.ArcGIS.GlobeCore.IGlobeViewer GlobeViewer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GlobeViewer", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GlobeViewer;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
        public virtual ESRI.ArcGIS.GlobeCore.IGlobeCamera GlobeCamera
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GlobeCamera", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GlobeCamera;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GlobeCamera", ActiveXInvokeKind.PropertySet);
                }
                ocx.GlobeCamera = value;
            }
        }

        /// <summary>
        /// Getting or setting passes the tool reference straight through; the COM control decides
        /// how the new tool takes effect.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
        public virtual ESRI.ArcGIS.SystemUI.ITool CurrentTool
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentTool;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentTool = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
        public virtual bool Navigate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Navigate", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Navigate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Navigate", ActiveXInvokeKind.PropertySet);
                }
                ocx.Navigate = value;
            }
        }

        /// <summary>
        /// An arbitrary object is passed through unchanged in both directions; this wrapper applies
        /// no type checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual object CustomProperty
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CustomProperty;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", ActiveXInvokeKind.PropertySet);
                }
                ocx.CustomProperty = value;
            }
        }

        /// <summary>
        /// The string goes to the COM control unchanged; no null, empty or path check happens here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual string DocumentFilename
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DocumentFilename", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DocumentFilename;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DocumentFilename", ActiveXInvokeKind.PropertySet);
                }
                ocx.DocumentFilename = value;
            }
        }

        /// <summary>
        /// Returns the COM control's own Object property, which is separate from AxHost's GetOcx
        /// result stored in ocx.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
        public virtual object Object
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Object", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Object;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual bool OverrideBackColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OverrideBackColor", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OverrideBackColor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OverrideBackColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.OverrideBackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
        public virtual ESRI.ArcGIS.GlobeCore.esriGlobeTipsType ShowGlobeTips
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowGlobeTips", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowGlobeTips;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowGlobeTips", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowGlobeTips = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipStyle", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TipStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipStyle", ActiveXInvokeKind.PropertySet);
                }
                ocx.TipStyle = value;
            }
        }

        /// <summary>
        /// The integer passes through without a range check on this side; any validation is up to
        /// the COM control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual int TipDelay
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipDelay", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TipDelay;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipDelay", ActiveXInvokeKind.PropertySet);
                }
                ocx.TipDelay = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(16)]
        public virtual int KeyIntercept
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.KeyIntercept;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", ActiveXInvokeKind.PropertySet);
                }
                ocx.KeyIntercept = value;
            }
        }
        /// <summary>
        /// Backing delegate for OnMouseDown; it is null while no handler is subscribed, which the
        /// Raise method checks.
        /// </summary>
        private IGlobeControlEvents_OnMouseDownEventHandler mouseDownHandler;

        /// <summary>
        /// Explicit accessors keep the handler chain in a field the Raise method can test and
        /// invoke. Synchronized instance accessors lock on this control, so concurrent add and
        /// remove calls do not overwrite each other's result.
        /// </summary>
        public event IGlobeControlEvents_OnMouseDownEventHandler OnMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mouseDownHandler = ((IGlobeControlEvents_OnMouseDownEventHandler)(System.Delegate.Combine(this.mouseDownHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null once the last handler is removed, and returns the
                // chain unchanged if the handler was never added.
                this.mouseDownHandler = ((IGlobeControlEvents_OnMouseDownEventHandler)(System.Delegate.Remove(this.mouseDownHandler, value)))
                ;
            }
        }
        /// <summary>
        /// Backing delegate for OnMouseUp, managed with the same combine and remove pattern as the
        /// mouse-down chain.
        /// </summary>
        private IGlobeControlEvents_OnMouseUpEventHandler mouseUpHandler;

        public event IGlobeControlEvents_OnMouseUpEventHandler OnMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mouseUpHandler = ((IGlobeControlEvents_OnMouseUpEventHandler)(System.Delegate.Combine(this.mouseUpHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mouseUpHandler = ((IGlobeControlEvents_OnMouseUpEventHandler)(System.Delegate.Remove(this.mouseUpHandler, value)))
                ;
            }
        }
        /// <summary>
        /// Backing delegate for OnMouseMove; RaiseOnOnMouseMove checks it for null before invoking.
        /// </summary>
        private IGlobeControlEvents_OnMouseMoveEventHandler mouseMoveHandler;

        public event IGlobeControlEvents_OnMouseMoveEventHandler OnMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mouseMoveHandler = ((IGlobeControlEvents_OnMouseMoveEventHandler)(System.Delegate.Combine(this.mouseMoveHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mouseMoveHandler = ((IGlobeControlEvents_OnMouseMoveEventHandler)(System.Delegate.Remove(this.mouseMoveHandler, value)))
                ;
            }
        }
        /// <summary>
        /// Backing delegate for OnDoubleClick, null while nothing is subscribed.
        /// </summary>
        private IGlobeControlEvents_OnDoubleClickEventHandler doubleClickHandler;

        public event IGlobeControlEvents_OnDoubleClickEventHandler OnDoubleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.doubleClickHandler = ((IGlobeControlEvents_OnDoubleClickEventHandler)(System.Delegate.Combine(this.doubleClickHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.doubleClickHandler = ((IGlobeControlEvents_OnDoubleClickEventHandler)(System.Delegate.Remove(this.doubleClickHandler, value)))
                ;
            }
        }
        /// <summary>
        /// Backing delegate for OnKeyDown; the keyboard events use the same accessor locking as the
        /// mouse events.
        /// </summary>
        private IGlobeControlEvents_OnKeyDownEventHandler keyDownHandler;

        public event IGlobeControlEvents_OnKeyDownEventHandler OnKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.keyDownHandler = ((IGlobeControlEvents_OnKeyDownEventHandler)(System.Delegate.Combine(this.keyDownHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.keyDownHandler = ((IGlobeControlEvents_OnKeyDownEventHandler)(System.Delegate.Remove(this.keyDownHandler, value)))
                ;
            }
        }
        private IGlobeControlEvents_OnKeyUpEventHandler keyUpHandler;

        public event IGlobeControlEvents_OnKeyUpEventHandler OnKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.keyUpHandler = ((IGlobeControlEvents_OnKeyUpEventHandler)(System.Delegate.Combine(this.keyUpHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.keyUpHandler = ((IGlobeControlEvents_OnKeyUpEventHandler)(System.Delegate.Remove(this.keyUpHandler, value)))
                ;
            }
        }
        /// <summary>
        /// Backing delegate for OnGlobeReplaced, whose argument carries the new globe object from
        /// the COM callback.
        /// </summary>
        private IGlobeControlEvents_OnGlobeReplacedEventHandler globeReplacedHandler;

        public event IGlobeControlEvents_OnGlobeReplacedEventHandler OnGlobeReplaced
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.globeReplacedHandler = ((IGlobeControlEvents_OnGlobeReplacedEventHandler)(System.Delegate.Combine(this.globeReplacedHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.globeReplacedHandler = ((IGlobeControlEvents_OnGlobeReplacedEventHandler)(System.Delegate.Remove(this.globeReplacedHandler, value)))
                ;
            }
        }

        /// <summary>
        /// This is the target of the about-box delegate set in the constructor. Like the other
        /// methods, it requires the COM interface to be attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// The file name is passed to the COM control unchanged; any failure to load is reported by
        /// the COM call itself.
        /// </summary>
        public virtual void Load3dFile(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Load3dFile", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Load3dFile(fileName);
        }

        /// <summary>
        /// Returns the COM control's answer for the given file without interpreting it; it throws
        /// before attachment like the other methods.
        /// </summary>
        public virtual bool Check3dFile(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Check3dFile", ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.Check3dFile(fileName);
            return retVal;
        }

        /// <summary>
        /// Runs after the COM interface is available. The multicaster is created first because the
        /// cookie registers that object with the control's event connection point. Any failure is
        /// swallowed, leaving the control usable but with no events raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxGlobeControlEventMulticaster(this);
                // The connection is made for the IGlobeControlEvents interface, which the
                // multicaster implements. If ocx is null or the control has no such connection
                // point, the constructor throws into the catch below.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ESRI.ArcGIS.Controls.IGlobeControlEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Disconnects the event sink so the COM control stops calling the multicaster. Exceptions
        /// are swallowed, including the one thrown when no cookie was ever created.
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
        /// AxHost calls this once the ActiveX object exists. The object is cast to the default
        /// interface that every forwarding member uses, and a failed cast is swallowed so ocx
        /// simply stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((ESRI.ArcGIS.Controls.IGlobeControlDefault)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called only by the multicaster when the COM control fires the event. It invokes the
        /// handler chain if one is subscribed and otherwise does nothing.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, IGlobeControlEvents_OnMouseDownEvent e)
        {
            if ((this.mouseDownHandler != null))
            {
                this.mouseDownHandler(sender, e);
            }
        }

        /// <summary>
        /// Same dispatch as mouse down, for the mouse-up chain; the sender passed in is the
        /// AxGlobeControl itself.
        /// </summary>
        internal void RaiseOnOnMouseUp(object sender, IGlobeControlEvents_OnMouseUpEvent e)
        {
            if ((this.mouseUpHandler != null))
            {
                this.mouseUpHandler(sender, e);
            }
        }

        internal void RaiseOnOnMouseMove(object sender, IGlobeControlEvents_OnMouseMoveEvent e)
        {
            if ((this.mouseMoveHandler != null))
            {
                this.mouseMoveHandler(sender, e);
            }
        }

        /// <summary>
        /// Dispatches double clicks. No subscribers means the field is null and the callback is
        /// dropped.
        /// </summary>
        internal void RaiseOnOnDoubleClick(object sender, IGlobeControlEvents_OnDoubleClickEvent e)
        {
            if ((this.doubleClickHandler != null))
            {
                this.doubleClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Dispatches key-down callbacks with the COM key code and shift state unchanged.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, IGlobeControlEvents_OnKeyDownEvent e)
        {
            if ((this.keyDownHandler != null))
            {
                this.keyDownHandler(sender, e);
            }
        }

        internal void RaiseOnOnKeyUp(object sender, IGlobeControlEvents_OnKeyUpEvent e)
        {
            if ((this.keyUpHandler != null))
            {
                this.keyUpHandler(sender, e);
            }
        }

        /// <summary>
        /// Dispatches the globe-replaced callback. The argument's newGlobe is whatever object the
        /// COM control passed.
        /// </summary>
        internal void RaiseOnOnGlobeReplaced(object sender, IGlobeControlEvents_OnGlobeReplacedEvent e)
        {
            if ((this.globeReplacedHandler != null))
            {
                this.globeReplacedHandler(sender, e);
            }
        }
    }

    // Next classes are used in the direct wiring between COM control and .NET events using ConnectionPointCookie
    public class IGlobeControlEvents_OnMouseDownEvent
    {
        /// <summary>
        /// Button code exactly as the COM callback supplied it; it is not converted to a
        /// MouseButtons value here.
        /// </summary>
        public int button;

        /// <summary>
        /// Shift-state value copied unchanged from the COM callback.
        /// </summary>
        public int shift;

        /// <summary>
        /// The x and y coordinates are copied from the COM callback with no conversion between
        /// coordinate systems.
        /// </summary>
        public int x;

        public int y;

        public IGlobeControlEvents_OnMouseDownEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class IGlobeControlEvents_OnMouseUpEvent
    {
        public int button;

        public int shift;

        public int x;

        public int y;

        public IGlobeControlEvents_OnMouseUpEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class IGlobeControlEvents_OnMouseMoveEvent
    {
        public int button;

        public int shift;

        public int x;

        public int y;

        public IGlobeControlEvents_OnMouseMoveEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class IGlobeControlEvents_OnDoubleClickEvent
    {
        public int button;

        public int shift;

        public int x;

        public int y;

        public IGlobeControlEvents_OnDoubleClickEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class IGlobeControlEvents_OnKeyDownEvent
    {
        /// <summary>
        /// Key code as an integer from COM; it is not mapped to the Keys enumeration here.
        /// </summary>
        public int keyCode;

        public int shift;

        public IGlobeControlEvents_OnKeyDownEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class IGlobeControlEvents_OnKeyUpEvent
    {
        public int keyCode;

        public int shift;

        public IGlobeControlEvents_OnKeyUpEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class IGlobeControlEvents_OnGlobeReplacedEvent
    {
        /// <summary>
        /// Typed as object, so handlers must cast it to whatever interface they expect.
        /// </summary>
        public object newGlobe;

        public IGlobeControlEvents_OnGlobeReplacedEvent(object newGlobe)
        {
            this.newGlobe = newGlobe;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM reaches this object
    /// only through IGlobeControlEvents, the interface the connection point calls.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGlobeControlEventMulticaster : IGlobeControlEvents
    {
        
        /// <summary>
        /// The control whose Raise methods each callback forwards to; it is set once in the
        /// constructor and never changed.
        /// </summary>
        private AxGlobeControl parent;
        
        public AxGlobeControlEventMulticaster(AxGlobeControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each COM callback allocates a fresh argument object and passes the parent, not the
        /// multicaster, as the sender. Handlers therefore see the AxGlobeControl as the source.
        /// </summary>
        public virtual void OnMouseDown(int button, int shift, int x, int y)
        {
            IGlobeControlEvents_OnMouseDownEvent e = new IGlobeControlEvents_OnMouseDownEvent(button, shift, x, y);
            parent.RaiseOnOnMouseDown(parent, e);
        }

        public virtual void OnMouseUp(int button, int shift, int x, int y)
        {
            IGlobeControlEvents_OnMouseUpEvent e = new IGlobeControlEvents_OnMouseUpEvent(button, shift, x, y);
            parent.RaiseOnOnMouseUp(parent, e);
        }

        public virtual void OnMouseMove(int button, int shift, int x, int y)
        {
            IGlobeControlEvents_OnMouseMoveEvent e = new IGlobeControlEvents_OnMouseMoveEvent(button, shift, x, y);
            parent.RaiseOnOnMouseMove(parent, e);
        }

        public virtual void OnDoubleClick(int button, int shift, int x, int y)
        {
            IGlobeControlEvents_OnDoubleClickEvent e = new IGlobeControlEvents_OnDoubleClickEvent(button, shift, x, y);
            parent.RaiseOnOnDoubleClick(parent, e);
        }

        /// <summary>
        /// Keyboard callbacks carry only the key code and shift state, which are wrapped and
        /// forwarded the same way as the mouse callbacks.
        /// </summary>
        public virtual void OnKeyDown(int keyCode, int shift)
        {
            IGlobeControlEvents_OnKeyDownEvent e = new IGlobeControlEvents_OnKeyDownEvent(keyCode, shift);
            parent.RaiseOnOnKeyDown(parent, e);
        }

        public virtual void OnKeyUp(int keyCode, int shift)
        {
            IGlobeControlEvents_OnKeyUpEvent e = new IGlobeControlEvents_OnKeyUpEvent(keyCode, shift);
            parent.RaiseOnOnKeyUp(parent, e);
        }

        /// <summary>
        /// The new globe object is forwarded untouched inside the argument object, and the parent's
        /// Raise method decides whether anyone receives it.
        /// </summary>
        public virtual void OnGlobeReplaced(object newGlobe)
        {
            IGlobeControlEvents_OnGlobeReplacedEvent e = new IGlobeControlEvents_OnGlobeReplacedEvent(newGlobe);
            parent.RaiseOnOnGlobeReplaced(parent, e);
        }
    }
}
// ========== End of Direct Event Hookup ==========
