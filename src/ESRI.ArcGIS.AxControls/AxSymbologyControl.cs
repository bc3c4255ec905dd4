/*
 * Hosts a COM ActiveX control as a Windows Forms control by deriving from AxHost, which creates
 * the COM object from the class id passed to the base constructor. AxHost calls AttachInterfaces
 * to store the control's ISymbologyControlDefault interface in ocx, and CreateSink, which needs
 * ocx already set, to hook an AxSymbologyControlEventMulticaster to the control's
 * ISymbologyControlEvents connection point. Properties and methods forward to ocx and throw
 * InvalidActiveXStateException while it is null, except BackColor and Enabled, which fall back to
 * the AxHost base values. COM callbacks reach the multicaster, which packs their arguments into
 * the ISymbologyControlEvents_*Event classes and calls the internal Raise methods, which fire the
 * public .NET events with the control as sender.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ESRI.ArcGIS.Display ;
    using esriControls=ESRI.ArcGIS.Controls;


    /// <summary>
    /// The Clsid attribute repeats the class id given to the base constructor, and DefaultEvent
    /// makes OnMouseDown the event a designer wires up on double-click.
    /// </summary>
    [AxHost.Clsid("{2acee55e-c5f5-483c-8b10-d2b25b81f46f}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnMouseDown")]
    public class AxSymbologyControl : AxHost
    {
        /// <summary>
        /// Live COM interface, null until AttachInterfaces succeeds; every forwarding member below
        /// tests it before use.
        /// </summary>
        private ESRI.ArcGIS.Controls.ISymbologyControlDefault ocx ;
        /// <summary>
        /// Receives the COM callbacks; created in CreateSink and kept referenced here while the
        /// connection stands.
        /// </summary>
        private AxSymbologyControlEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection-point registration made in CreateSink and released in DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        // Events
        public event ISymbologyControlEvents_OnMouseDownEventHandler OnMouseDown;
        /// <summary>
        /// Each event fires only through its matching internal RaiseOn method; with no subscriber
        /// the COM callback is simply dropped.
        /// </summary>
        public event ISymbologyControlEvents_OnMouseUpEventHandler OnMouseUp;
        public event ISymbologyControlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event ISymbologyControlEvents_OnDoubleClickEventHandler OnDoubleClick;
        public event ISymbologyControlEvents_OnKeyDownEventHandler OnKeyDown;
        public event ISymbologyControlEvents_OnKeyUpEventHandler OnKeyUp;
        public event ISymbologyControlEvents_OnStyleClassChangedEventHandler OnStyleClassChanged;
        /// <summary>
        /// Its argument carries the selected item as an untyped object, exactly as the COM callback
        /// handed it over.
        /// </summary>
        public event ISymbologyControlEvents_OnItemSelectedEventHandler OnItemSelected;
    
        /// <summary>
        /// AboutBox is registered so that AxHost's about verb calls it; AboutBox itself still
        /// throws while ocx is null.
        /// </summary>
        public AxSymbologyControl()
        : base("2acee55e-c5f5-483c-8b10-d2b25b81f46f")
        {
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Unlike most properties here, BackColor never throws before the COM control exists: a
        /// copy lives in the AxHost base and is mirrored into the COM control when one is attached.
        /// </summary>
        [BrowsableAttribute( true )]
        [BindableAttribute( true )]
		[ComAliasName("System.Int32")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-501)]
        public override System.Drawing.Color BackColor
        {
            get
            {
                // Reads from COM only when ocx is attached and AxHost's PropsValid check passes;
                // the COM int holds an OLE color and is reinterpreted as uint for
                // GetColorFromOleColor.
                if (ocx != null && PropsValid())
                    return GetColorFromOleColor((uint) ocx.BackColor);
                else
                    return base.BackColor ;
            }
            set
            {
                // Base is set first so the value is kept even while ocx is null.
                base.BackColor = value;
                // The OLE color goes over as an int, e.g. Color.Red becomes 0x0000FF = 255; a uint
                // above int.MaxValue wraps to a negative int under the default unchecked cast, and
                // the getter's (uint) cast restores the same bits.
                if (ocx != null) ocx.BackColor = (int) GetOleColorFromColor(value);
            }
        }

        [BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-521)]
        public virtual ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer
        {
            get 
            {
                // Throws InvalidActiveXStateException naming the member and access kind rather
                // than a NullReferenceException; every remaining forwarding member follows this
                // pattern.
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.MousePointer;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MousePointer = value;
            }
        }

		[BindableAttribute( true )]
		[ComAliasName("stdole.IPictureDisp")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-522)]
        public virtual System.Drawing.Image MouseIcon
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                // The COM side holds the icon as an IPictureDisp; AxHost's helpers convert it to a
                // System.Drawing.Image here and back again in the setter.
                return (System.Drawing.Image)GetPictureFromIPicture(ocx.MouseIcon);
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
                // The conversion result is cast to stdole.IPictureDisp before it is handed to the
                // COM control.
                ocx.MouseIcon = (stdole.IPictureDisp)GetIPictureFromPicture(value);
            }
        }

        [BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-504)]
        public virtual ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.BorderStyle;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.BorderStyle = value;
            }
        }

        [BrowsableAttribute( true )]
        [BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-514)]
        public override System.Boolean Enabled
        {
            get
            {
                // Same fallback as BackColor: the COM value only when attached and PropsValid
                // passes, otherwise the base value.
                if (ocx != null && PropsValid())
                    return ocx.Enabled;
                else
                    return base.Enabled ;
            }
            set
            {
                // Base first, then the COM control if attached, so Enabled can be set before the
                // COM object exists.
                base.Enabled = value;
                if (ocx != null) ocx.Enabled = value;
            }
        }

        [BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(-520)]
        public virtual ESRI.ArcGIS.Controls.esriControlsAppearance Appearance
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Appearance;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.Appearance = value;
            }
        }

        [BrowsableAttribute( false )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("System.Int32")]
		[DispId(-515)]
        public virtual int hWnd
        {
            // Read-only and hidden from the property grid; unlike BackColor it has no fallback and
            // throws while ocx is null.
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.hWnd;
            }
        }

		[BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(1)]
        public virtual ESRI.ArcGIS.Controls.esriSymbologyStyleClass StyleClass
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("StyleClass", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.StyleClass;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("StyleClass", AxHost.ActiveXInvokeKind.PropertySet);
                // Takes the same enum type that GetStyleClass accepts.
                ocx.StyleClass = value;
            }
        }

		[BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(2)]
        public virtual ESRI.ArcGIS.Controls.esriSymbologyDisplayStyle DisplayStyle
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("DisplayStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.DisplayStyle;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("DisplayStyle", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.DisplayStyle = value;
            }
        }

		[BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
        public virtual int KeyIntercept
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.KeyIntercept;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("KeyIntercept", AxHost.ActiveXInvokeKind.PropertySet);
                // No range check here; the int reaches the COM control as given.
                ocx.KeyIntercept = value;
            }
        }

		[BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]
        public virtual object CustomProperty
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", AxHost.ActiveXInvokeKind.PropertyGet);
                // Passed through as object in both directions with no conversion by the wrapper.
                return ocx.CustomProperty;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("CustomProperty", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.CustomProperty = value;
            }
        }

		[BindableAttribute( true )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]
        public virtual bool ShowContextMenu
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("ShowContextMenu", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowContextMenu;
            }
            set
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("ShowContextMenu", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowContextMenu = value;
            }
        }

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
        public virtual object Object
        {
            get 
            {
                if( ocx == null ) 
                    throw new AxHost.InvalidActiveXStateException("Object", AxHost.ActiveXInvokeKind.PropertyGet);
                // Read-only, untyped value exposed by the COM control; callers must cast it
                // themselves.
                return ocx.Object;
            }
        }
        
        // Methods
        public virtual void AboutBox()
        {
            if( ocx == null ) 
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke );
            ocx.AboutBox();
        }

        public virtual ESRI.ArcGIS.Display.IStyleGalleryItem HitTest(int x, int y)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke );
            // If the COM call returns null the cast yields null; a non-null object lacking
            // IStyleGalleryItem throws InvalidCastException.
            ESRI.ArcGIS.Display.IStyleGalleryItem _ret_val = (ESRI.ArcGIS.Display.IStyleGalleryItem)ocx.HitTest(x, y);
            return _ret_val;
        }

        public virtual void LoadStyleFile(string fileName)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("LoadStyleFile", AxHost.ActiveXInvokeKind.MethodInvoke );
            // The wrapper does not check fileName; any error comes from the COM call.
            ocx.LoadStyleFile(fileName);
        }

        public virtual void LoadDesktopStyleFile(string fileName)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("LoadDesktopStyleFile", AxHost.ActiveXInvokeKind.MethodInvoke );
            ocx.LoadDesktopStyleFile(fileName);
        }

        public virtual ESRI.ArcGIS.Controls.ISymbologyStyleClass GetStyleClass(esriControls.esriSymbologyStyleClass styleClass)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("GetStyleClass", AxHost.ActiveXInvokeKind.MethodInvoke );
            // Same casting rule as HitTest: null passes through, an object without
            // ISymbologyStyleClass throws InvalidCastException.
            esriControls.ISymbologyStyleClass _ret_val = (esriControls.ISymbologyStyleClass)ocx.GetStyleClass(styleClass);
            return _ret_val;
        }

        public virtual void RemoveFile(string fileName)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("RemoveFile", AxHost.ActiveXInvokeKind.MethodInvoke );
            ocx.RemoveFile(fileName);
        }

        public virtual void Clear()
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("Clear", AxHost.ActiveXInvokeKind.MethodInvoke );
            // Forwarded as is; like the other methods it throws while ocx is null.
            ocx.Clear();
        }

        protected override void CreateSink()
        {
            // Create a new Event Multicaster Object
            try
            {
                // The multicaster must exist before the cookie, because ConnectionPointCookie
                // registers the sink with ocx immediately.
                eventMulticaster = new AxSymbologyControlEventMulticaster(this);
                // If the connection fails, the exception is discarded, cookie stays unset and no
                // COM events reach the .NET events.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(esriControls.ISymbologyControlEvents));
            }
            catch(Exception ) 
            {
            }
        }
     
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink never set cookie, this call throws NullReferenceException, which
                // the empty catch absorbs.
                cookie.Disconnect();
            }
            catch(Exception ) 
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the COM object AxHost created, and the cast queries it for
                // ISymbologyControlDefault; on failure ocx stays null, so the throwing members
                // raise InvalidActiveXStateException.
                ocx = (ESRI.ArcGIS.Controls.ISymbologyControlDefault)GetOcx();
            }
            catch(Exception ) 
            {
            }
        }

        /// <summary>
        /// Called only from the multicaster, which passes this control as sender; the null check
        /// skips firing when nothing has subscribed.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, ISymbologyControlEvents_OnMouseDownEvent e)
        {
            if (OnMouseDown != null) OnMouseDown(sender, e);
        }

        internal void RaiseOnOnMouseUp(object sender, ISymbologyControlEvents_OnMouseUpEvent e)
        {
            if (OnMouseUp != null) OnMouseUp(sender, e);
        }

        internal void RaiseOnOnMouseMove(object sender, ISymbologyControlEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null) OnMouseMove(sender, e);
        }

        internal void RaiseOnOnDoubleClick(object sender, ISymbologyControlEvents_OnDoubleClickEvent e)
        {
            // Invokes a delegate of the type declared in ISymbologyControlEvents_Events.cs.
            if (OnDoubleClick != null) OnDoubleClick(sender, e);
        }

        internal void RaiseOnOnKeyDown(object sender, ISymbologyControlEvents_OnKeyDownEvent e)
        {
            if (OnKeyDown != null) OnKeyDown(sender, e);
        }

        internal void RaiseOnOnKeyUp(object sender, ISymbologyControlEvents_OnKeyUpEvent e)
        {
            if (OnKeyUp != null) OnKeyUp(sender, e);
        }

        internal void RaiseOnOnStyleClassChanged(object sender, ISymbologyControlEvents_OnStyleClassChangedEvent e)
        {
            if (OnStyleClassChanged != null) OnStyleClassChanged(sender, e);
        }

        internal void RaiseOnOnItemSelected(object sender, ISymbologyControlEvents_OnItemSelectedEvent e)
        {
            // Passes through the same argument object the multicaster built, so every subscriber
            // sees one shared instance.
            if (OnItemSelected != null) OnItemSelected(sender, e);
        }
   }

    // define event handler arguments

    public class ISymbologyControlEvents_OnMouseDownEvent
    {
        /// <summary>
        /// The int values are copied from the COM callback unchanged; nothing here converts them to
        /// MouseButtons or Keys.
        /// </summary>
        public int button;
        public int shift;
        public int x;
        public int y;

        /// <summary>
        /// Stores the four arguments in the same order as the COM callback passes them.
        /// </summary>
        public ISymbologyControlEvents_OnMouseDownEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class ISymbologyControlEvents_OnMouseUpEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public ISymbologyControlEvents_OnMouseUpEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class ISymbologyControlEvents_OnMouseMoveEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public ISymbologyControlEvents_OnMouseMoveEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class ISymbologyControlEvents_OnDoubleClickEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public ISymbologyControlEvents_OnDoubleClickEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class ISymbologyControlEvents_OnKeyDownEvent
    {
        /// <summary>
        /// Raw int key code from COM, not a System.Windows.Forms.Keys value.
        /// </summary>
        public int keyCode;
        public int shift;

        public ISymbologyControlEvents_OnKeyDownEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class ISymbologyControlEvents_OnKeyUpEvent
    {
        public int keyCode;
        public int shift;

        public ISymbologyControlEvents_OnKeyUpEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class ISymbologyControlEvents_OnStyleClassChangedEvent
    {
        /// <summary>
        /// Untyped object as received; handlers must cast it themselves.
        /// </summary>
        public object symbologyStyleClass;

        public ISymbologyControlEvents_OnStyleClassChangedEvent(object symbologyStyleClass)
        {
            this.symbologyStyleClass = symbologyStyleClass;
        }
    }

    public class ISymbologyControlEvents_OnItemSelectedEvent
    {
        /// <summary>
        /// HitTest casts its result to IStyleGalleryItem, but this event leaves that cast to the
        /// handler.
        /// </summary>
        public object styleGalleryItem;

        public ISymbologyControlEvents_OnItemSelectedEvent(object styleGalleryItem)
        {
            this.styleGalleryItem = styleGalleryItem;
        }
    }


	[ClassInterface(ClassInterfaceType.None)]
	public class AxSymbologyControlEventMulticaster : ESRI.ArcGIS.Controls.ISymbologyControlEvents
    {
        /// <summary>
        /// Control whose events are fired; fixed at construction.
        /// </summary>
        private AxSymbologyControl parent;

        public AxSymbologyControlEventMulticaster(AxSymbologyControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback allocates a fresh argument object and passes parent as sender, so handlers
        /// see the AxSymbologyControl rather than this multicaster.
        /// </summary>
        public virtual void OnMouseDown(int button, int shift, int x, int y) 
        {
            ISymbologyControlEvents_OnMouseDownEvent e = new ISymbologyControlEvents_OnMouseDownEvent(button, shift, x, y);
            parent.RaiseOnOnMouseDown(parent, e);
        }

        public virtual void OnMouseUp(int button, int shift, int x, int y) 
        {
            ISymbologyControlEvents_OnMouseUpEvent e = new ISymbologyControlEvents_OnMouseUpEvent(button, shift, x, y);
            parent.RaiseOnOnMouseUp(parent, e);
        }

        public virtual void OnMouseMove(int button, int shift, int x, int y) 
        {
            ISymbologyControlEvents_OnMouseMoveEvent e = new ISymbologyControlEvents_OnMouseMoveEvent(button, shift, x, y);
            parent.RaiseOnOnMouseMove(parent, e);
        }

        public virtual void OnDoubleClick(int button, int shift, int x, int y) 
        {
            ISymbologyControlEvents_OnDoubleClickEvent e = new ISymbologyControlEvents_OnDoubleClickEvent(button, shift, x, y);
            parent.RaiseOnOnDoubleClick(parent, e);
        }

        public virtual void OnKeyDown(int keyCode, int shift) 
        {
            ISymbologyControlEvents_OnKeyDownEvent e = new ISymbologyControlEvents_OnKeyDownEvent(keyCode, shift);
            parent.RaiseOnOnKeyDown(parent, e);
        }

        public virtual void OnKeyUp(int keyCode, int shift) 
        {
            ISymbologyControlEvents_OnKeyUpEvent e = new ISymbologyControlEvents_OnKeyUpEvent(keyCode, shift);
            parent.RaiseOnOnKeyUp(parent, e);
        }

        /// <summary>
        /// The style class arrives as object and is wrapped without a cast.
        /// </summary>
        public virtual void OnStyleClassChanged(object symbologyStyleClass) 
        {
            ISymbologyControlEvents_OnStyleClassChangedEvent e = new ISymbologyControlEvents_OnStyleClassChangedEvent(symbologyStyleClass);
            parent.RaiseOnOnStyleClassChanged(parent, e);
        }

        /// <summary>
        /// Same shape as OnStyleClassChanged: the untyped item is wrapped and forwarded.
        /// </summary>
        public virtual void OnItemSelected(object styleGalleryItem) 
        {
            ISymbologyControlEvents_OnItemSelectedEvent e = new ISymbologyControlEvents_OnItemSelectedEvent(styleGalleryItem);
            parent.RaiseOnOnItemSelected(parent, e);
        }

    }
}
