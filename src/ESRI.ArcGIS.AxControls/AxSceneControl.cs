/*
 * Hosts a COM scene control on a Windows Forms surface and exposes its properties, methods and
 * events as ordinary .NET members. AxSceneControl keeps one cached interface pointer, which
 * AttachInterfaces sets. BackColor and Enabled fall back to the base Control values while that
 * pointer is missing; the other properties and the three methods throw
 * InvalidActiveXStateException instead. Events travel the other way: CreateSink advises an
 * AxSceneControlEventMulticaster on the COM object. Each sink method packs its arguments into one
 * of the small event classes and calls the matching internal Raise method, which invokes the
 * handlers added through the public events. DetachSink releases that connection.
 */
namespace ESRI.ArcGIS.Controls
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ESRI.ArcGIS.Analyst3D;
    using ESRI.ArcGIS.SystemUI;
    using stdole;
    
    
    /// <summary>
    /// DesignTimeVisible lets the designer show the control, and DefaultEvent makes OnMouseDown the
    /// handler the designer creates on double-click. The class id in the Clsid attribute must equal
    /// the string passed to the base constructor.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("OnMouseDown")]
    [AxHost.ClsidAttribute("{dd4b8602-61f1-4528-82df-8b5acc862f84}")]
    public class AxSceneControl : AxHost
    {

        /// <summary>
        /// Cached default interface of the hosted COM object. It is null until AttachInterfaces
        /// succeeds, and every guarded member tests it before use.
        /// </summary>
        private ESRI.ArcGIS.Controls.ISceneControlDefault ocx;

        /// <summary>
        /// Sink created in CreateSink; it turns each incoming COM event into a call on one of this
        /// control's Raise methods.
        /// </summary>
        private AxSceneControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection made when the sink is advised; DetachSink calls Disconnect on it. It stays
        /// null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegate for OnMouseDown, null while no handler is attached. The six handler
        /// fields below follow the same rule for their own events.
        /// </summary>
        private ISceneControlEvents_OnMouseDownEventHandler onMouseDownEvent;

        private ISceneControlEvents_OnMouseUpEventHandler onMouseUpEvent;

        private ISceneControlEvents_OnMouseMoveEventHandler onMouseMoveEvent;

        private ISceneControlEvents_OnDoubleClickEventHandler onDoubleClickEvent;

        private ISceneControlEvents_OnKeyDownEventHandler onKeyDownEvent;

        private ISceneControlEvents_OnKeyUpEventHandler onKeyUpEvent;

        private ISceneControlEvents_OnSceneReplacedEventHandler onSceneReplacedEvent;

        /// <summary>
        /// Hands the class id to AxHost, which uses it to create the underlying COM object; it must
        /// stay identical to the Clsid attribute on the class.
        /// </summary>
        public AxSceneControl() : 
                base("dd4b8602-61f1-4528-82df-8b5acc862f84")
        {
            // Registers AboutBox as the design-time About action. Because AboutBox throws while
            // ocx is null, the action only works once the object is attached.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into serialized form code, and
        /// Bindable allows data binding. The same pair of attributes recurs on most properties
        /// below.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-501)]
        [ComAliasNameAttribute("System.Int32")]
        [BrowsableAttribute(true)]
        [BindableAttribute(BindableSupport.Yes)]
        public override System.Drawing.Color BackColor
        {
            get
            {
                // Reads from the COM object only when the interface is attached and PropsValid()
                // reports that its properties can be read. Otherwise the base Control value is
                // returned, so this getter does not raise InvalidActiveXStateException as the
                // other properties do.
                if ((this.ocx != null))
                {
                    if (PropsValid())
                    {
                        // The COM side stores the OLE color as an int, so it is cast to uint
                        // before conversion. For example, an OLE system color 0x8000000F arrives
                        // as -2147483633, and the cast restores 0x8000000F for
                        // GetColorFromOleColor.
                        return GetColorFromOleColor(((uint)(this.ocx.BackColor)));
                    }
                }
                return base.BackColor;
            }
            set
            {
                // The base value is updated first and unconditionally, so a color assigned before
                // the COM object is attached is what the getter's fallback returns.
                base.BackColor = value;
                if ((this.ocx != null))
                {
                    // OLE colors keep red in the low byte, so Color.Red converts to 0x000000FF,
                    // which is 255. High-bit system colors become negative when cast to int, and
                    // the getter reverses that cast.
                    this.ocx.BackColor = ((int)(GetOleColorFromColor(value)));
                }
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-504)]
        [BindableAttribute(BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle
        {
            get
            {
                // Unlike BackColor, this property has no fallback. Reading or writing it before
                // AttachInterfaces has set ocx throws InvalidActiveXStateException, naming the
                // property and whether a get or a set failed.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as BackColor: it reads from COM only when attached and valid,
        /// and otherwise falls back to the base Control state.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        [BrowsableAttribute(true)]
        [BindableAttribute(BindableSupport.Yes)]
        public override bool Enabled
        {
            get
            {
                if ((this.ocx != null))
                {
                    if (PropsValid())
                    {
                        return this.ocx.Enabled;
                    }
                }
                return base.Enabled;
            }
            set
            {
                // The .NET enabled state changes even with no COM object; the COM copy is updated
                // only when ocx is attached.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    this.ocx.Enabled = value;
                }
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        [BindableAttribute(BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsAppearance Appearance
        {
            // The same guard-then-forward pattern as BorderStyle; the enum value crosses to the
            // COM object unchanged.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-521)]
        [BindableAttribute(BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer
        {
            // The enum value is forwarded without mapping; no conversion to a Windows Forms cursor
            // happens here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MousePointer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MousePointer = value;
            }
        }

        /// <summary>
        /// Converts between a .NET Image and the COM picture interface in both directions through
        /// AxHost's helper methods.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [ComAliasNameAttribute("stdole.IPictureDisp")]
        [DispId(-522)]
        [BindableAttribute(BindableSupport.Yes)]
        public virtual System.Drawing.Image MouseIcon
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetPictureFromIPicture builds an Image from the COM picture, so callers receive
                // a .NET object rather than the raw interface.
                return ((System.Drawing.Image)(GetPictureFromIPicture(this.ocx.MouseIcon)));
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The result of GetIPictureFromPicture is cast to IPictureDisp, the type the COM
                // property is declared with.
                this.ocx.MouseIcon = ((IPictureDisp)(GetIPictureFromPicture(value)));
            }
        }

        /// <summary>
        /// Read-only because there is no setter. Browsable(false) keeps it out of the property
        /// grid, and the value is whatever int the COM object reports.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-515)]
        [ComAliasNameAttribute("System.Int32")]
        [BrowsableAttribute(false)]
        public virtual int hWnd
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.hWnd;
            }
        }

        /// <summary>
        /// Read-only pass-through of the COM object's IScene. Handlers of OnSceneReplaced receive
        /// the new scene as a plain object instead.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        [BrowsableAttribute(false)]
        public virtual ESRI.ArcGIS.Analyst3D.IScene Scene
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Scene", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scene;
            }
        }

        /// <summary>
        /// Both accessors go straight to the COM object; the setter hands over the given
        /// ISceneGraph with no null or other check on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        [BrowsableAttribute(false)]
        public virtual ESRI.ArcGIS.Analyst3D.ISceneGraph SceneGraph
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SceneGraph", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SceneGraph;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SceneGraph", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SceneGraph = value;
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        [BrowsableAttribute(false)]
        public virtual ESRI.ArcGIS.Analyst3D.ISceneViewer SceneViewer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SceneViewer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SceneViewer;
            }
        }

        /// <summary>
        /// Like SceneGraph, the camera is forwarded in both directions without validation here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        [BrowsableAttribute(false)]
        public virtual ESRI.ArcGIS.Analyst3D.ICamera Camera
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Camera", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Camera;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Camera", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Camera = value;
            }
        }

        /// <summary>
        /// The assigned ITool goes directly to the COM object; nothing on this side keeps its own
        /// reference to it.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        [BrowsableAttribute(false)]
        public virtual ESRI.ArcGIS.SystemUI.ITool CurrentTool
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentTool;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentTool = value;
            }
        }

        /// <summary>
        /// Plain bool pass-through, guarded like the other COM-backed properties.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual bool Navigate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Navigate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Navigate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Navigate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Navigate = value;
            }
        }

        /// <summary>
        /// Typed as object, so interop marshals whatever value is given as a VARIANT to the COM
        /// property.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual object CustomProperty
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CustomProperty;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CustomProperty = value;
            }
        }

        /// <summary>
        /// The string is forwarded unchanged; no path existence or format check happens in this
        /// wrapper.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual string DocumentFilename
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DocumentFilename", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DocumentFilename;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DocumentFilename", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DocumentFilename = value;
            }
        }

        /// <summary>
        /// Read-only; returns the COM object's Object property typed as object, so callers must
        /// cast it themselves.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual object Object
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Object", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Object;
            }
        }

        /// <summary>
        /// Guarded bool pass-through. This wrapper keeps it independent of the BackColor logic
        /// above.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual bool OverrideBackColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OverrideBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OverrideBackColor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OverrideBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OverrideBackColor = value;
            }
        }

        /// <summary>
        /// Guarded bool pass-through to the COM object.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual bool ShowSceneTips
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowSceneTips", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowSceneTips;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowSceneTips", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowSceneTips = value;
            }
        }

        /// <summary>
        /// The enum value is forwarded as is to the COM object.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TipStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TipStyle = value;
            }
        }

        /// <summary>
        /// The int is forwarded unchanged; no range check happens on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual int TipDelay
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipDelay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TipDelay;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TipDelay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TipDelay = value;
            }
        }

        /// <summary>
        /// The int is forwarded unchanged; its meaning and valid values are left entirely to the
        /// COM object.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual int KeyIntercept
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyIntercept;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyIntercept = value;
            }
        }

        public event ISceneControlEvents_OnMouseDownEventHandler OnMouseDown
        {
            // Synchronized makes add and remove lock on this instance, so two threads subscribing
            // at once cannot drop each other's handler. Delegate.Combine on a null field simply
            // returns value, so the first subscriber needs no special case.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onMouseDownEvent = ((ISceneControlEvents_OnMouseDownEventHandler)(System.Delegate.Combine(this.onMouseDownEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns the list unchanged when value is not in it, and null
                // once the last handler is removed; the Raise methods test for that null.
                this.onMouseDownEvent = ((ISceneControlEvents_OnMouseDownEventHandler)(System.Delegate.Remove(this.onMouseDownEvent, value)));
            }
        }

        public event ISceneControlEvents_OnMouseUpEventHandler OnMouseUp
        {
            // Uses the same locked Combine and Remove pattern as OnMouseDown.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onMouseUpEvent = ((ISceneControlEvents_OnMouseUpEventHandler)(System.Delegate.Combine(this.onMouseUpEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onMouseUpEvent = ((ISceneControlEvents_OnMouseUpEventHandler)(System.Delegate.Remove(this.onMouseUpEvent, value)));
            }
        }

        public event ISceneControlEvents_OnMouseMoveEventHandler OnMouseMove
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onMouseMoveEvent = ((ISceneControlEvents_OnMouseMoveEventHandler)(System.Delegate.Combine(this.onMouseMoveEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onMouseMoveEvent = ((ISceneControlEvents_OnMouseMoveEventHandler)(System.Delegate.Remove(this.onMouseMoveEvent, value)));
            }
        }

        public event ISceneControlEvents_OnDoubleClickEventHandler OnDoubleClick
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onDoubleClickEvent = ((ISceneControlEvents_OnDoubleClickEventHandler)(System.Delegate.Combine(this.onDoubleClickEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onDoubleClickEvent = ((ISceneControlEvents_OnDoubleClickEventHandler)(System.Delegate.Remove(this.onDoubleClickEvent, value)));
            }
        }

        public event ISceneControlEvents_OnKeyDownEventHandler OnKeyDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onKeyDownEvent = ((ISceneControlEvents_OnKeyDownEventHandler)(System.Delegate.Combine(this.onKeyDownEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onKeyDownEvent = ((ISceneControlEvents_OnKeyDownEventHandler)(System.Delegate.Remove(this.onKeyDownEvent, value)));
            }
        }

        public event ISceneControlEvents_OnKeyUpEventHandler OnKeyUp
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onKeyUpEvent = ((ISceneControlEvents_OnKeyUpEventHandler)(System.Delegate.Combine(this.onKeyUpEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onKeyUpEvent = ((ISceneControlEvents_OnKeyUpEventHandler)(System.Delegate.Remove(this.onKeyUpEvent, value)));
            }
        }

        /// <summary>
        /// This is the only event whose payload carries an object rather than integers. It is still
        /// stored with the same locked Combine and Remove pattern.
        /// </summary>
        public event ISceneControlEvents_OnSceneReplacedEventHandler OnSceneReplaced
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.onSceneReplacedEvent = ((ISceneControlEvents_OnSceneReplacedEventHandler)(System.Delegate.Combine(this.onSceneReplacedEvent, value)));
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.onSceneReplacedEvent = ((ISceneControlEvents_OnSceneReplacedEventHandler)(System.Delegate.Remove(this.onSceneReplacedEvent, value)));
            }
        }

        /// <summary>
        /// Throws InvalidActiveXStateException while ocx is null; otherwise the call is forwarded
        /// to the COM object.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// The path is handed to the COM object unchanged, with no check on this side.
        /// </summary>
        public virtual void LoadSxFile(string sxPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadSxFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadSxFile(sxPath);
        }

        /// <summary>
        /// Requires an attached object like LoadSxFile; the bool comes straight back from the COM
        /// call.
        /// </summary>
        public virtual bool CheckSxFile(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CheckSxFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool temp_return = this.ocx.CheckSxFile(fileName);
            return temp_return;
        }

        /// <summary>
        /// Called by AxHost to connect events. It relies on AttachInterfaces having set ocx
        /// already, because the cookie is built from this.ocx.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSceneControlEventMulticaster(this);
                // ConnectionPointCookie finds the ISceneControlEvents connection point on the
                // object and advises the multicaster. If that throws, the exception is discarded
                // and cookie stays null, so no COM events reach the public handlers.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ESRI.ArcGIS.Controls.ISceneControlEvents));
            }
            catch (System.Exception _)
            {
            }
        }

        /// <summary>
        /// Ends the connection made in CreateSink. If no cookie was ever created, the exception
        /// from the null reference is absorbed by the catch below.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception _)
            {
            }
        }

        /// <summary>
        /// Called by AxHost when the COM object exists. The cast fails if the object lacks
        /// ISceneControlDefault, and then ocx stays null, so every guarded member throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((ESRI.ArcGIS.Controls.ISceneControlDefault)(this.GetOcx()));
            }
            catch (System.Exception _)
            {
            }
        }

        /// <summary>
        /// In this code only the multicaster calls it. The null test skips the call when no handler
        /// is attached, and every handler in the chain receives the same e instance.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, ISceneControlEvents_OnMouseDownEvent e)
        {
            if (onMouseDownEvent != null)
            {
                onMouseDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch as RaiseOnOnMouseDown.
        /// </summary>
        internal void RaiseOnOnMouseUp(object sender, ISceneControlEvents_OnMouseUpEvent e)
        {
            if (onMouseUpEvent != null)
            {
                onMouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch; it fires for every mouse move the COM object
        /// reports, so handlers run often.
        /// </summary>
        internal void RaiseOnOnMouseMove(object sender, ISceneControlEvents_OnMouseMoveEvent e)
        {
            if (onMouseMoveEvent != null)
            {
                onMouseMoveEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch, for double clicks.
        /// </summary>
        internal void RaiseOnOnDoubleClick(object sender, ISceneControlEvents_OnDoubleClickEvent e)
        {
            if (onDoubleClickEvent != null)
            {
                onDoubleClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch, for key presses.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, ISceneControlEvents_OnKeyDownEvent e)
        {
            if (onKeyDownEvent != null)
            {
                onKeyDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch, for key releases.
        /// </summary>
        internal void RaiseOnOnKeyUp(object sender, ISceneControlEvents_OnKeyUpEvent e)
        {
            if (onKeyUpEvent != null)
            {
                onKeyUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same null-guarded dispatch; e carries the replacement scene as a plain object.
        /// </summary>
        internal void RaiseOnOnSceneReplaced(object sender, ISceneControlEvents_OnSceneReplacedEvent e)
        {
            if (onSceneReplacedEvent != null)
            {
                onSceneReplacedEvent(sender, e);
            }
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnMouseDownEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnMouseDownEvent
    {

        /// <summary>
        /// Copied unchanged from the COM event; this class does no decoding of the value.
        /// </summary>
        public int button;

        /// <summary>
        /// Also copied unchanged; no interpretation of its bits happens here.
        /// </summary>
        public int shift;

        /// <summary>
        /// Coordinates are kept exactly as the COM event reported them; no conversion to Control
        /// coordinates happens here.
        /// </summary>
        public int x;

        public int y;

        /// <summary>
        /// The constructor only copies its arguments. The fields are public and mutable, so a
        /// handler that changes them alters what later handlers in the same chain see, since they
        /// all share this object.
        /// </summary>
        public ISceneControlEvents_OnMouseDownEvent(int button, int shift, int x, int
            y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnMouseUpEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnMouseUpEvent
    {

        /// <summary>
        /// Same unchanged pass-through as in the mouse-down arguments.
        /// </summary>
        public int button;

        public int shift;

        public int x;

        public int y;

        /// <summary>
        /// The constructor only copies its four arguments; the fields stay writable by any handler.
        /// </summary>
        public ISceneControlEvents_OnMouseUpEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnMouseMoveEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnMouseMoveEvent
    {

        /// <summary>
        /// Same unchanged pass-through; a fresh instance is built for each move event.
        /// </summary>
        public int button;

        public int shift;

        public int x;

        public int y;

        /// <summary>
        /// The constructor only copies its arguments into public fields.
        /// </summary>
        public ISceneControlEvents_OnMouseMoveEvent(int button, int shift, int x, int
            y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnDoubleClickEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnDoubleClickEvent
    {

        /// <summary>
        /// Same unchanged pass-through as the other mouse events.
        /// </summary>
        public int button;

        public int shift;

        public int x;

        public int y;

        /// <summary>
        /// The constructor only copies its arguments into public fields.
        /// </summary>
        public ISceneControlEvents_OnDoubleClickEvent(int button, int shift, int x, int
            y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnKeyDownEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnKeyDownEvent
    {

        /// <summary>
        /// The key code is stored exactly as the COM event sent it; it is not mapped to the Keys
        /// enum.
        /// </summary>
        public int keyCode;

        public int shift;

        /// <summary>
        /// The constructor only copies both values.
        /// </summary>
        public ISceneControlEvents_OnKeyDownEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnKeyUpEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnKeyUpEvent
    {

        /// <summary>
        /// The key code is stored as sent by the COM event, without mapping.
        /// </summary>
        public int keyCode;

        public int shift;

        /// <summary>
        /// The constructor only copies both values.
        /// </summary>
        public ISceneControlEvents_OnKeyUpEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    ///Wrapper class for the '_ISceneControlEvents_OnSceneReplacedEvent' event (in AxSceneControl class)
    ///</summary>
    public class ISceneControlEvents_OnSceneReplacedEvent
    {

        /// <summary>
        /// Typed as object, so handlers must cast it to the scene type they expect.
        /// </summary>
        public object newScene;

        public ISceneControlEvents_OnSceneReplacedEvent(object newScene)
        {
            this.newScene = newScene;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None makes COM see only the ISceneControlEvents implementation, which is
    /// the interface the connection point advises on.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxSceneControlEventMulticaster : ESRI.ArcGIS.Controls.ISceneControlEvents
    {

        /// <summary>
        /// Back reference set once in the constructor. Every event is raised with parent as sender,
        /// so handlers see the AxSceneControl rather than this sink.
        /// </summary>
        private AxSceneControl parent;

        public AxSceneControlEventMulticaster(AxSceneControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Runs when the COM object fires OnMouseDown through the connection point. It builds a new
        /// argument object and passes it to the parent's Raise method.
        /// </summary>
        public virtual void OnMouseDown(int button, int shift, int x, int y)
        {
            ISceneControlEvents_OnMouseDownEvent e = new ISceneControlEvents_OnMouseDownEvent(button, shift, x, y);
            parent.RaiseOnOnMouseDown(parent, e);
        }

        /// <summary>
        /// Same pattern: it wraps the four values and raises the event on the parent.
        /// </summary>
        public virtual void OnMouseUp(int button, int shift, int x, int y)
        {
            ISceneControlEvents_OnMouseUpEvent e = new ISceneControlEvents_OnMouseUpEvent(button, shift, x, y);
            parent.RaiseOnOnMouseUp(parent, e);
        }

        /// <summary>
        /// Same pattern; one argument object is allocated per move.
        /// </summary>
        public virtual void OnMouseMove(int button, int shift, int x, int y)
        {
            ISceneControlEvents_OnMouseMoveEvent e = new ISceneControlEvents_OnMouseMoveEvent(button, shift, x, y);
            parent.RaiseOnOnMouseMove(parent, e);
        }

        /// <summary>
        /// Same pattern, for the double-click event.
        /// </summary>
        public virtual void OnDoubleClick(int button, int shift, int x, int y)
        {
            ISceneControlEvents_OnDoubleClickEvent e = new ISceneControlEvents_OnDoubleClickEvent(button, shift, x, y);
            parent.RaiseOnOnDoubleClick(parent, e);
        }

        /// <summary>
        /// Same pattern with only the key code and shift value.
        /// </summary>
        public virtual void OnKeyDown(int keyCode, int shift)
        {
            ISceneControlEvents_OnKeyDownEvent e = new ISceneControlEvents_OnKeyDownEvent(keyCode, shift);
            parent.RaiseOnOnKeyDown(parent, e);
        }

        /// <summary>
        /// Same pattern with only the key code and shift value.
        /// </summary>
        public virtual void OnKeyUp(int keyCode, int shift)
        {
            ISceneControlEvents_OnKeyUpEvent e = new ISceneControlEvents_OnKeyUpEvent(keyCode, shift);
            parent.RaiseOnOnKeyUp(parent, e);
        }

        /// <summary>
        /// Wraps the new scene as received and raises OnSceneReplaced on the parent.
        /// </summary>
        public virtual void OnSceneReplaced(object newScene)
        {
            ISceneControlEvents_OnSceneReplacedEvent e = new ISceneControlEvents_OnSceneReplacedEvent(newScene);
            parent.RaiseOnOnSceneReplaced(parent, e);
        }
    }
}
