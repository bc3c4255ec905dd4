/*
 * Wraps ArcGIS ActiveX controls for Windows Forms. The small argument classes each hold the
 * parameters of one control callback. AxPageLayoutControlEventMulticaster implements
 * IPageLayoutControlEvents, packs each callback's arguments into a new argument object and passes
 * it to a RaiseOn method on its parent control, so .NET handlers see ordinary events. AxTOCControl
 * hosts the table-of-contents control through AxHost: AttachInterfaces stores the
 * ITOCControlDefault interface in ocx, CreateSink connects an AxTOCControlEventMulticaster to the
 * control's ITOCControlEvents connection point, and DetachSink disconnects it. Every property and
 * method wrapper throws InvalidActiveXStateException while ocx is still null.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;

namespace ESRI.ArcGIS.Controls
{
    /// <summary>
    /// Holds the arguments of a page layout mouse-down callback in public, writable fields. The
    /// multicaster creates a new instance for each callback, so a handler's changes do not carry
    /// over to later events.
    /// </summary>
    public class IPageLayoutControlEvents_OnMouseDownEvent
    { 
        /// <summary>
        /// button and shift hold the raw integers passed by the control. Nothing here decodes them
        /// into separate buttons or modifier keys.
        /// </summary>
        public int button;
        public int shift;
        /// <summary>
        /// x and y are the integer control coordinates. pageX and pageY below are the
        /// double-precision position that the control passes along with them.
        /// </summary>
        public int x;
        public int y;
        public double pageX;
        public double pageY;

        /// <summary>
        /// Copies each argument into the field of the same name, with no validation or conversion.
        /// </summary>
        public IPageLayoutControlEvents_OnMouseDownEvent(int button, int shift, int x, int y, double pageX, double pageY)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.pageX = pageX;
            this.pageY = pageY;
        }
    }

    /// <summary>
    /// Has the same six fields and constructor as the mouse-down class, filled from the mouse-up
    /// callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnMouseUpEvent
    { 
        public int button;
        public int shift;
        public int x;
        public int y;
        public double pageX;
        public double pageY;

        public IPageLayoutControlEvents_OnMouseUpEvent(int button, int shift, int x, int y, double pageX, double pageY)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.pageX = pageX;
            this.pageY = pageY;
        }
    }

    /// <summary>
    /// Has the same shape as the mouse-down class. The multicaster allocates one of these on every
    /// mouse-move callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnMouseMoveEvent
    { 
        public int button;
        public int shift;
        public int x;
        public int y;
        public double pageX;
        public double pageY;

        public IPageLayoutControlEvents_OnMouseMoveEvent(int button, int shift, int x, int y, double pageX, double pageY)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.pageX = pageX;
            this.pageY = pageY;
        }
    }

    /// <summary>
    /// Has the same shape as the mouse-down class, filled from the double-click callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnDoubleClickEvent
    { 
        public int button;
        public int shift;
        public int x;
        public int y;
        public double pageX;
        public double pageY;

        public IPageLayoutControlEvents_OnDoubleClickEvent(int button, int shift, int x, int y, double pageX, double pageY)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.pageX = pageX;
            this.pageY = pageY;
        }
    }

    /// <summary>
    /// Holds the raw key code and shift value from a key-down callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnKeyDownEvent
    { 
        public int keyCode;
        public int shift;

        /// <summary>
        /// Stores both integers unchanged, so keyCode is not turned into a Keys value.
        /// </summary>
        public IPageLayoutControlEvents_OnKeyDownEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Has the same two fields as the key-down class, filled from the key-up callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnKeyUpEvent
    { 
        public int keyCode;
        public int shift;

        public IPageLayoutControlEvents_OnKeyUpEvent(int keyCode, int shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Holds the arguments of an OLE drop callback. effect is the only field of any argument class
    /// in this file that the multicaster reads back after the handlers run.
    /// </summary>
    public class IPageLayoutControlEvents_OnOleDropEvent
    { 
        public esriControlsDropAction dropAction;
        /// <summary>
        /// Typed as object, so a handler must cast it to whatever helper type the control supplies.
        /// </summary>
        public object dataObjectHelper;
        /// <summary>
        /// A handler may overwrite this value. OnOleDrop copies it back into the ref parameter,
        /// which returns the new value to the control.
        /// </summary>
        public int effect;
        public int button;
        public int shift;
        public int x;
        public int y;

        public IPageLayoutControlEvents_OnOleDropEvent(esriControlsDropAction dropAction, object dataObjectHelper, int effect, int button, int shift, int x, int y)
        {
            this.dropAction = dropAction;
            this.dataObjectHelper = dataObjectHelper;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Holds view-refresh arguments. Three of its four fields are typed as object and are passed
    /// through without casting.
    /// </summary>
    public class IPageLayoutControlEvents_OnViewRefreshedEvent
    { 
        public object activeView;
        /// <summary>
        /// The draw phase arrives as a plain int and is not converted to an enumeration.
        /// </summary>
        public int viewDrawPhase;
        public object layerOrElement;
        public object envelope;

        public IPageLayoutControlEvents_OnViewRefreshedEvent(object activeView, int viewDrawPhase, object layerOrElement, object envelope)
        {
            this.activeView = activeView;
            this.viewDrawPhase = viewDrawPhase;
            this.layerOrElement = layerOrElement;
            this.envelope = envelope;
        }
    }

    /// <summary>
    /// Holds the display object and the integer draw phase from the after-draw callback.
    /// </summary>
    public class IPageLayoutControlEvents_OnAfterDrawEvent
    { 
        public object display;
        public int viewDrawPhase;

        public IPageLayoutControlEvents_OnAfterDrawEvent(object display, int viewDrawPhase)
        {
            this.display = display;
            this.viewDrawPhase = viewDrawPhase;
        }
    }

    /// <summary>
    /// Holds extent-update arguments. sizeChanged is the only typed value; the transformation and
    /// envelope stay as object.
    /// </summary>
    public class IPageLayoutControlEvents_OnExtentUpdatedEvent
    { 
        public object displayTransformation;
        public bool sizeChanged;
        public object newEnvelope;

        public IPageLayoutControlEvents_OnExtentUpdatedEvent(object displayTransformation, bool sizeChanged, object newEnvelope)
        {
            this.displayTransformation = displayTransformation;
            this.sizeChanged = sizeChanged;
            this.newEnvelope = newEnvelope;
        }
    }

    /// <summary>
    /// Has the same fields as the extent-update class except sizeChanged, because the full-extent
    /// callback does not supply it.
    /// </summary>
    public class IPageLayoutControlEvents_OnFullExtentUpdatedEvent
    { 
        public object displayTransformation;
        public object newEnvelope;

        public IPageLayoutControlEvents_OnFullExtentUpdatedEvent(object displayTransformation, object newEnvelope)
        {
            this.displayTransformation = displayTransformation;
            this.newEnvelope = newEnvelope;
        }
    }

    /// <summary>
    /// Carries the replacement page layout as an untyped object.
    /// </summary>
    public class IPageLayoutControlEvents_OnPageLayoutReplacedEvent
    { 
        public object newPageLayout;

        public IPageLayoutControlEvents_OnPageLayoutReplacedEvent(object newPageLayout)
        {
            this.newPageLayout = newPageLayout;
        }
    }

    /// <summary>
    /// Holds the device-context handle passed before screen drawing, stored as a 32-bit int.
    /// </summary>
    public class IPageLayoutControlEvents_OnBeforeScreenDrawEvent
    { 
        public int hdc;

        public IPageLayoutControlEvents_OnBeforeScreenDrawEvent(int hdc)
        {
            this.hdc = hdc;
        }
    }

    /// <summary>
    /// Has the same single hdc field as the before-draw class, filled after screen drawing.
    /// </summary>
    public class IPageLayoutControlEvents_OnAfterScreenDrawEvent
    { 
        public int hdc;

        public IPageLayoutControlEvents_OnAfterScreenDrawEvent(int hdc)
        {
            this.hdc = hdc;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface. COM clients
    /// reach this sink only through IPageLayoutControlEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxPageLayoutControlEventMulticaster : IPageLayoutControlEvents
    {
        /// <summary>
        /// Set once by the constructor. Every callback raises its event on this control, so a null
        /// parent makes the first callback throw NullReferenceException.
        /// </summary>
        AxPageLayoutControl parent;

        public AxPageLayoutControlEventMulticaster(AxPageLayoutControl parent)
        {
            this.parent = parent;
        }

         /// <summary>
         /// Each callback builds a new argument object and passes parent as the sender. Handlers
         /// therefore receive the control, not this multicaster.
         /// </summary>
         public virtual void OnMouseDown(int button, int shift, int x, int y, double pageX, double pageY)
        {
            IPageLayoutControlEvents_OnMouseDownEvent e = new IPageLayoutControlEvents_OnMouseDownEvent(button, shift, x, y, pageX, pageY);
            parent.RaiseOnOnMouseDown(parent, e);
        }
         /// <summary>
         /// Follows the same pattern as OnMouseDown: wrap the arguments, then raise on the parent.
         /// </summary>
         public virtual void OnMouseUp(int button, int shift, int x, int y, double pageX, double pageY)
        {
            IPageLayoutControlEvents_OnMouseUpEvent e = new IPageLayoutControlEvents_OnMouseUpEvent(button, shift, x, y, pageX, pageY);
            parent.RaiseOnOnMouseUp(parent, e);
        }
         /// <summary>
         /// Runs on every mouse-move notification, so it allocates one argument object per move.
         /// </summary>
         public virtual void OnMouseMove(int button, int shift, int x, int y, double pageX, double pageY)
        {
            IPageLayoutControlEvents_OnMouseMoveEvent e = new IPageLayoutControlEvents_OnMouseMoveEvent(button, shift, x, y, pageX, pageY);
            parent.RaiseOnOnMouseMove(parent, e);
        }
         public virtual void OnDoubleClick(int button, int shift, int x, int y, double pageX, double pageY)
        {
            IPageLayoutControlEvents_OnDoubleClickEvent e = new IPageLayoutControlEvents_OnDoubleClickEvent(button, shift, x, y, pageX, pageY);
            parent.RaiseOnOnDoubleClick(parent, e);
        }
         /// <summary>
         /// Forwards the key code and shift unchanged through a new key-down argument object.
         /// </summary>
         public virtual void OnKeyDown(int keyCode, int shift)
        {
            IPageLayoutControlEvents_OnKeyDownEvent e = new IPageLayoutControlEvents_OnKeyDownEvent(keyCode, shift);
            parent.RaiseOnOnKeyDown(parent, e);
        }
         public virtual void OnKeyUp(int keyCode, int shift)
        {
            IPageLayoutControlEvents_OnKeyUpEvent e = new IPageLayoutControlEvents_OnKeyUpEvent(keyCode, shift);
            parent.RaiseOnOnKeyUp(parent, e);
        }
         /// <summary>
         /// The only callback with a ref parameter. Its value is copied into e.effect before the
         /// handlers run and copied back afterwards. For example, if the control passes effect 1
         /// and a handler sets e.effect to 0, the control receives 0. If a handler throws, the
         /// copy-back is skipped and effect keeps its incoming value.
         /// </summary>
         public virtual void OnOleDrop(esriControlsDropAction dropAction, object dataObjectHelper, ref int effect, int button, int shift, int x, int y)
        {
            IPageLayoutControlEvents_OnOleDropEvent e = new IPageLayoutControlEvents_OnOleDropEvent(dropAction, dataObjectHelper, effect, button, shift, x, y);
            parent.RaiseOnOnOleDrop(parent, e);
            effect = e.effect;
        }
         /// <summary>
         /// Passes all four refresh arguments through untouched, without casting them to specific
         /// interfaces.
         /// </summary>
         public virtual void OnViewRefreshed(object activeView, int viewDrawPhase, object layerOrElement, object envelope)
        {
            IPageLayoutControlEvents_OnViewRefreshedEvent e = new IPageLayoutControlEvents_OnViewRefreshedEvent(activeView, viewDrawPhase, layerOrElement, envelope);
            parent.RaiseOnOnViewRefreshed(parent, e);
        }
         public virtual void OnAfterDraw(object display, int viewDrawPhase)
        {
            IPageLayoutControlEvents_OnAfterDrawEvent e = new IPageLayoutControlEvents_OnAfterDrawEvent(display, viewDrawPhase);
            parent.RaiseOnOnAfterDraw(parent, e);
        }
         /// <summary>
         /// Also forwards sizeChanged, so handlers can tell a resize apart from an extent change
         /// with the same size.
         /// </summary>
         public virtual void OnExtentUpdated(object displayTransformation, bool sizeChanged, object newEnvelope)
        {
            IPageLayoutControlEvents_OnExtentUpdatedEvent e = new IPageLayoutControlEvents_OnExtentUpdatedEvent(displayTransformation, sizeChanged, newEnvelope);
            parent.RaiseOnOnExtentUpdated(parent, e);
        }
         public virtual void OnFullExtentUpdated(object displayTransformation, object newEnvelope)
        {
            IPageLayoutControlEvents_OnFullExtentUpdatedEvent e = new IPageLayoutControlEvents_OnFullExtentUpdatedEvent(displayTransformation, newEnvelope);
            parent.RaiseOnOnFullExtentUpdated(parent, e);
        }
         /// <summary>
         /// This callback has no parameters, so a fresh empty EventArgs is raised instead of a
         /// dedicated argument class.
         /// </summary>
         public virtual void OnFocusMapChanged()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnFocusMapChanged(parent, e);
        }
         /// <summary>
         /// Uses the same parameterless pattern as OnFocusMapChanged.
         /// </summary>
         public virtual void OnPageSizeChanged()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPageSizeChanged(parent, e);
        }
         /// <summary>
         /// Hands the new page layout object to handlers without inspecting it.
         /// </summary>
         public virtual void OnPageLayoutReplaced(object newPageLayout)
        {
            IPageLayoutControlEvents_OnPageLayoutReplacedEvent e = new IPageLayoutControlEvents_OnPageLayoutReplacedEvent(newPageLayout);
            parent.RaiseOnOnPageLayoutReplaced(parent, e);
        }
         /// <summary>
         /// Forwards the integer hdc before screen drawing. OnAfterScreenDraw below does the same
         /// after drawing.
         /// </summary>
         public virtual void OnBeforeScreenDraw(int hdc)
        {
            IPageLayoutControlEvents_OnBeforeScreenDrawEvent e = new IPageLayoutControlEvents_OnBeforeScreenDrawEvent(hdc);
            parent.RaiseOnOnBeforeScreenDraw(parent, e);
        }
         public virtual void OnAfterScreenDraw(int hdc)
        {
            IPageLayoutControlEvents_OnAfterScreenDrawEvent e = new IPageLayoutControlEvents_OnAfterScreenDrawEvent(hdc);
            parent.RaiseOnOnAfterScreenDraw(parent, e);
        }
    }

    /// <summary>
    /// The CLSID in this attribute is the same string passed to the AxHost base constructor, which
    /// uses it to create the hosted control.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{a0f9a9a2-4a3f-4888-826f-ca2bfa23cf17}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnMouseDown")]
    public class AxTOCControl
        : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts the created control successfully. Every wrapper below
        /// checks it before calling through.
        /// </summary>
        private ITOCControlDefault ocx;
        /// <summary>
        /// Holding the sink in a field keeps it referenced for as long as it is connected to the
        /// control.
        /// </summary>
        private AxTOCControlEventMulticaster eventMulticaster;
        /// <summary>
        /// Assigned only when CreateSink succeeds. DetachSink uses it to disconnect the sink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        #region Event Declarations
        /// <summary>
        /// Handlers attached to these events are invoked only through the internal RaiseOn methods,
        /// which the event sink calls.
        /// </summary>
        public event ITOCControlEvents_OnMouseDownEventHandler OnMouseDown;
        public event ITOCControlEvents_OnMouseUpEventHandler OnMouseUp;
        public event ITOCControlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event ITOCControlEvents_OnDoubleClickEventHandler OnDoubleClick;
        public event ITOCControlEvents_OnKeyDownEventHandler OnKeyDown;
        public event ITOCControlEvents_OnKeyUpEventHandler OnKeyUp;
        public event ITOCControlEvents_OnBeginLabelEditEventHandler OnBeginLabelEdit;
        public event ITOCControlEvents_OnEndLabelEditEventHandler OnEndLabelEdit;
        #endregion
        /// <summary>
        /// Passes the CLSID to AxHost, which creates the control from it. Registering AboutBox here
        /// lets AxHost's about-box request call the wrapper below.
        /// </summary>
        public AxTOCControl()
            : base("a0f9a9a2-4a3f-4888-826f-ca2bfa23cf17")
        {
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }
        #region Wrappers for properties

        #region Wrappers for Properties on the default interface ITOCControlDefault
        /// <summary>
        /// DispId -514 is the standard enabled property. The getter asks the control only when ocx
        /// is attached and PropsValid() returns true; otherwise it falls back to the host's own
        /// value.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(-514), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public override bool Enabled
        {
            get
            {
                if (ocx != null && this.PropsValid())
                    return ocx.Enabled;
                return base.Enabled;
            }
            set
            {
                // The base value is set first and unconditionally, so a value assigned before the
                // control exists is still kept on the host. It is forwarded to the control only
                // when ocx is present.
                base.Enabled = value;
                if (ocx != null)
                    ocx.Enabled = value;
            }
        }
        /// <summary>
        /// Unlike Enabled, this has no fallback: reading it before attachment throws instead of
        /// returning a default.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-515), ComAliasName("System.Int32"), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual int hWnd
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (int)(ocx.hWnd);
            }
        }
        /// <summary>
        /// The getter and setter each throw with their own invoke kind, so the exception shows
        /// whether a read or a write failed.
        /// </summary>
        [DispId(-521), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Controls.esriControlsMousePointer)(ocx.MousePointer);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MousePointer = (ESRI.ArcGIS.Controls.esriControlsMousePointer)value;
            }
        }
        /// <summary>
        /// AxHost's picture helpers convert in both directions, between a .NET Image and the COM
        /// IPictureDisp that the control stores.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IPictureDisp"), DispId(-522), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual System.Drawing.Image MouseIcon
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.Drawing.Image)GetPictureFromIPicture(ocx.MouseIcon);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MouseIcon = (stdole.IPictureDisp)GetIPictureFromPicture(value);
            }
        }
        /// <summary>
        /// Reads and writes the appearance enumeration through ocx. The casts match the enumeration
        /// type already used by the interface.
        /// </summary>
        [DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsAppearance Appearance
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Controls.esriControlsAppearance)(ocx.Appearance);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.Appearance = (ESRI.ArcGIS.Controls.esriControlsAppearance)value;
            }
        }
        /// <summary>
        /// The property name hides nothing in AxHost's API here; it simply forwards the control's
        /// border style enumeration.
        /// </summary>
        [DispId(-504), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Controls.esriControlsBorderStyle)(ocx.BorderStyle);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.BorderStyle = (ESRI.ArcGIS.Controls.esriControlsBorderStyle)value;
            }
        }
        /// <summary>
        /// Read-only here. To change the view, call SetActiveView.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual ESRI.ArcGIS.Carto.IActiveView ActiveView
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Carto.IActiveView)(ocx.ActiveView);
            }
        }
        /// <summary>
        /// Read-only here. The buddy is assigned through SetBuddyControl and is returned as an
        /// untyped object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual object Buddy
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Buddy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (object)(ocx.Buddy);
            }
        }
        /// <summary>
        /// Gets or sets whether layer visibility can be edited in the control, using the
        /// esriTOCControlEdit enumeration.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
        public virtual ESRI.ArcGIS.Controls.esriTOCControlEdit LayerVisibilityEdit
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LayerVisibilityEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Controls.esriTOCControlEdit)(ocx.LayerVisibilityEdit);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LayerVisibilityEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.LayerVisibilityEdit = (ESRI.ArcGIS.Controls.esriTOCControlEdit)value;
            }
        }
        /// <summary>
        /// Uses the same enumeration as LayerVisibilityEdit, but for editing labels.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual ESRI.ArcGIS.Controls.esriTOCControlEdit LabelEdit
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LabelEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (ESRI.ArcGIS.Controls.esriTOCControlEdit)(ocx.LabelEdit);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LabelEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.LabelEdit = (ESRI.ArcGIS.Controls.esriTOCControlEdit)value;
            }
        }
        /// <summary>
        /// Stores and returns any object on the control, with no type checks in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual object CustomProperty
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (object)(ocx.CustomProperty);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.CustomProperty = (object)value;
            }
        }
        /// <summary>
        /// Returns the control's own Object property, untyped. Callers must cast it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual object Object
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Object", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (object)(ocx.Object);
            }
        }
        /// <summary>
        /// Passed straight through as an int. This wrapper places no range limits on it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
        public virtual int KeyIntercept
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyIntercept", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (int)(ocx.KeyIntercept);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyIntercept", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.KeyIntercept = (int)value;
            }
        }
        /// <summary>
        /// Forwards the layer drag-and-drop switch to the control in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual bool EnableLayerDragDrop
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableLayerDragDrop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (bool)(ocx.EnableLayerDragDrop);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableLayerDragDrop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.EnableLayerDragDrop = (bool)value;
            }
        }

        #endregion
        #endregion

        #region Wrappers for methods

        #region Wrappers for methods on the default interface ITOCControlDefault
        /// <summary>
        /// Also reached through the delegate registered in the constructor, so it throws if AxHost
        /// asks for the about box before the control is attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AboutBox();
        }
        /// <summary>
        /// The results come back through the ref parameters. C# requires each one to be assigned
        /// before the call, even when the caller only wants the output.
        /// </summary>
        public virtual void HitTest(System.Int32 x, System.Int32 y, ref ESRI.ArcGIS.Controls.esriTOCControlItem itemType, ref ESRI.ArcGIS.Carto.IBasicMap basicMap, ref ESRI.ArcGIS.Carto.ILayer layer, ref object unk, ref object data)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HitTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.HitTest(x, y, ref itemType, ref basicMap, ref layer, ref unk, ref data);
        }
        /// <summary>
        /// Forwards a refresh request to the control. Like the other methods, it throws when called
        /// before attachment.
        /// </summary>
        public virtual void Update()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Update", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Update();
        }
        /// <summary>
        /// Hands the active view to the control. The ActiveView property reads it back.
        /// </summary>
        public virtual void SetActiveView(ESRI.ArcGIS.Carto.IActiveView activeView)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetActiveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetActiveView(activeView);
        }
        /// <summary>
        /// The buddy is set only through this method, because the Buddy property has no setter.
        /// </summary>
        public virtual void SetBuddyControl(object pTOCBuddy)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBuddyControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetBuddyControl(pTOCBuddy);
        }
        /// <summary>
        /// Fills the ref parameters with the current selection in the same layout that HitTest
        /// uses.
        /// </summary>
        public virtual void GetSelectedItem(ref ESRI.ArcGIS.Controls.esriTOCControlItem itemType, ref ESRI.ArcGIS.Carto.IBasicMap basicMap, ref ESRI.ArcGIS.Carto.ILayer layer, ref object unk, ref object data)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.GetSelectedItem(ref itemType, ref basicMap, ref layer, ref unk, ref data);
        }
        /// <summary>
        /// This overload calls through reflection so the second argument can be
        /// System.Reflection.Missing.Value. COM interop then treats that parameter as omitted
        /// rather than as null.
        /// </summary>
        public virtual void SelectItem(object unk)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            object[] _varResult;
            System.Type type = typeof(ITOCControlDefault);
            // Looks up SelectItem on the interface type by name on every call; the result is not
            // cached.
            System.Reflection.MethodInfo method = type.GetMethod("SelectItem");
            _varResult = new object[]{unk, System.Reflection.Missing.Value};
            // Invoke runs the method on the live ocx. Any exception the control raises reaches the
            // caller wrapped in TargetInvocationException.
            method.Invoke(this.ocx, _varResult);
        }
        /// <summary>
        /// When both arguments are supplied, this calls the interface directly without reflection.
        /// </summary>
        public virtual void SelectItem(object unk, object data)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SelectItem(unk, data);
        }
        #endregion
        #endregion
        /// <summary>
        /// Called by the control when the underlying ActiveX control is created.
        /// </summary>
        protected override void CreateSink()
        {
            // Create an instance of the EventSink class and hook up the events.
            // The second parameter is the type of event interface you expect
            // the ActiveX control to support.  This must be an type of COM 
            // callback interface, otherwise the ConnectionPointCookie class
            // will throw the InvalidCastException.
            try
            {
                // Create an instance of the 
                //		  EventSink class to listen to events coming out of the
                //		  ActiveX control.
                eventMulticaster = new AxTOCControlEventMulticaster(this);
                // Connects the sink to the control's connection point for ITOCControlEvents, using
                // this.ocx. If ocx is still null or the connection fails, the exception is caught,
                // cookie stays unset, and no TOC events are raised.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(ITOCControlEvents));
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Called by the control to detach all events.
        /// </summary>
        protected override void DetachSink()
        {
            // Detach the event sink.
            try
            {
                // If CreateSink failed and cookie is null, this throws NullReferenceException,
                // which the surrounding catch swallows.
                cookie.Disconnect();
            }
            catch (System.Exception) { }
        }
        /// <summary>
        /// Called when the underlying ActiveX control is created. This method 
        /// casts the OCX property to the appropriate interface and assigns the
        /// default interface to a private member variable.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // A failed cast is swallowed and leaves ocx null, so every wrapper then throws
            // InvalidActiveXStateException instead of calling through.
            try
            {
                // GetOcx returns the underlying control object created by AxHost. It is kept only
                // as its default interface.
                ocx = (ITOCControlDefault)GetOcx();
            }
            catch (System.Exception) { }
        }
        /// <summary>
        /// Raises the OnMouseDown event to the client.
        /// <seealso cref="ITOCControlEvents_OnMouseDownEventHandler"/>
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, ITOCControlEvents_OnMouseDownEvent e)
        {
            // The null check skips the call when no handler is attached. Handlers run in the order
            // they were added.
            if (this.OnMouseDown != null)
                this.OnMouseDown(sender, e);
        }

        /// <summary>
        /// Raises the OnMouseUp event to the client.
        /// <seealso cref="ITOCControlEvents_OnMouseUpEventHandler"/>
        /// </summary>
        internal void RaiseOnOnMouseUp(object sender, ITOCControlEvents_OnMouseUpEvent e)
        {
            // Same pattern: raise the event only when at least one handler is attached.
            if (this.OnMouseUp != null)
                this.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Raises the OnMouseMove event to the client.
        /// <seealso cref="ITOCControlEvents_OnMouseMoveEventHandler"/>
        /// </summary>
        internal void RaiseOnOnMouseMove(object sender, ITOCControlEvents_OnMouseMoveEvent e)
        {
            // Called on every mouse move the sink receives, so handlers here run often.
            if (this.OnMouseMove != null)
                this.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Raises the OnDoubleClick event to the client.
        /// <seealso cref="ITOCControlEvents_OnDoubleClickEventHandler"/>
        /// </summary>
        internal void RaiseOnOnDoubleClick(object sender, ITOCControlEvents_OnDoubleClickEvent e)
        {
            // Invokes double-click handlers with the sender the sink passes in.
            if (this.OnDoubleClick != null)
                this.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// Raises the OnKeyDown event to the client.
        /// <seealso cref="ITOCControlEvents_OnKeyDownEventHandler"/>
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, ITOCControlEvents_OnKeyDownEvent e)
        {
            // Invokes key-down handlers only when some are attached.
            if (this.OnKeyDown != null)
                this.OnKeyDown(sender, e);
        }

        /// <summary>
        /// Raises the OnKeyUp event to the client.
        /// <seealso cref="ITOCControlEvents_OnKeyUpEventHandler"/>
        /// </summary>
        internal void RaiseOnOnKeyUp(object sender, ITOCControlEvents_OnKeyUpEvent e)
        {
            // Invokes key-up handlers only when some are attached.
            if (this.OnKeyUp != null)
                this.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Raises the OnBeginLabelEdit event to the client.
        /// <seealso cref="ITOCControlEvents_OnBeginLabelEditEventHandler"/>
        /// </summary>
        internal void RaiseOnOnBeginLabelEdit(object sender, ITOCControlEvents_OnBeginLabelEditEvent e)
        {
            // Like the others, it passes e to the handlers without reading it back afterwards.
            if (this.OnBeginLabelEdit != null)
                this.OnBeginLabelEdit(sender, e);
        }

        /// <summary>
        /// Raises the OnEndLabelEdit event to the client.
        /// <seealso cref="ITOCControlEvents_OnEndLabelEditEventHandler"/>
        /// </summary>
        internal void RaiseOnOnEndLabelEdit(object sender, ITOCControlEvents_OnEndLabelEditEvent e)
        {
            // The last raise method. It follows the same null-checked pattern.
            if (this.OnEndLabelEdit != null)
                this.OnEndLabelEdit(sender, e);
        }
    }
}
