/*
 * Hosts a COM ActiveX map control inside Windows Forms through AxHost and exposes its properties,
 * methods and events as ordinary .NET members. After AxHost creates the ActiveX object,
 * AttachInterfaces casts it to IMapControlDefault and stores it in ocx. CreateSink then connects
 * an event sink for IMapControlEvents2 using that same ocx, and DetachSink disconnects it. Almost
 * every property and method checks ocx and throws InvalidActiveXStateException while it is null,
 * then forwards the call unchanged. BackColor and Enabled instead fall back to the base Control.
 * Fifteen C# events are raised through internal RaiseOnOn... methods that pass their sender and
 * arguments straight to subscribers.
 */
namespace ESRI.ArcGIS.Controls
{
    /// <summary>
    /// The GUID in ClsidAttribute and the string passed to the base constructor are the same value,
    /// so a change to one must be made to the other. DefaultEvent names OnMouseDown, which is
    /// declared below, as the event the Forms designer wires when the control is double-clicked.
    /// That name must match an event on this class or the designer cannot find it.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{c552ea94-6fbb-11d5-a9c1-00104bb6fc1c}")]
    [System.ComponentModel.DefaultEvent("OnMouseDown")]
    public class AxMapControl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed reference to the hosted ActiveX object, assigned only in AttachInterfaces. It is
        /// null until then, and it stays null if the cast there throws. Every wrapper member tests
        /// it first, so null means the ActiveX side is not available and the call cannot be
        /// forwarded.
        /// </summary>
        private ESRI.ArcGIS.Controls.IMapControlDefault ocx = null;
        /// <summary>
        /// Sink object created in CreateSink and given a reference back to this control. It is the
        /// object registered with the ActiveX connection point, and the field keeps it referenced
        /// for as long as this control exists.
        /// </summary>
        private AxMapControlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the connection-point registration made in CreateSink; DetachSink calls
        /// Disconnect on it. It is still null if CreateSink never ran, or if it threw before this
        /// assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Each of these events has a matching internal RaiseOnOn... method at the end of the
        /// class. A subscriber receives exactly the sender and argument object handed to that
        /// method, with no wrapping or translation.
        /// </summary>
        public event IMapControlEvents2_OnMouseDownEventHandler OnMouseDown;
        public event IMapControlEvents2_OnMouseUpEventHandler OnMouseUp;
        public event IMapControlEvents2_OnMouseMoveEventHandler OnMouseMove;
        public event IMapControlEvents2_OnDoubleClickEventHandler OnDoubleClick;
        /// <summary>
        /// OnSelectionChanged uses the plain EventHandler delegate with EventArgs. Every other
        /// event here has its own IMapControlEvents2-specific delegate and argument type.
        /// </summary>
        public event System.EventHandler OnSelectionChanged;
        public event IMapControlEvents2_OnViewRefreshedEventHandler OnViewRefreshed;
        public event IMapControlEvents2_OnBeforeScreenDrawEventHandler OnBeforeScreenDraw;
        public event IMapControlEvents2_OnAfterScreenDrawEventHandler OnAfterScreenDraw;
        public event IMapControlEvents2_OnAfterDrawEventHandler OnAfterDraw;
        public event IMapControlEvents2_OnExtentUpdatedEventHandler OnExtentUpdated;
        public event IMapControlEvents2_OnFullExtentUpdatedEventHandler OnFullExtentUpdated;
        public event IMapControlEvents2_OnOleDropEventHandler OnOleDrop;
        public event IMapControlEvents2_OnKeyDownEventHandler OnKeyDown;
        public event IMapControlEvents2_OnKeyUpEventHandler OnKeyUp;
        public event IMapControlEvents2_OnMapReplacedEventHandler OnMapReplaced;

        /// <summary>
        /// Passes the CLSID string to AxHost, which is the class that creates the ActiveX object.
        /// The constructor itself never assigns ocx, so ocx is still null when construction
        /// finishes and any member that needs it will throw until AttachInterfaces has run.
        /// </summary>
        public AxMapControl():
            base("c552ea94-6fbb-11d5-a9c1-00104bb6fc1c")
        {
            // Registers AboutBox as the delegate AxHost calls for its about-box command. Because
            // AboutBox throws while ocx is null, that command only works once the ActiveX object
            // is attached.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        //*************************************************************
        //  Exposing Properties of the underlying ActiveX Control
        //*************************************************************

        [System.Runtime.InteropServices.DispId(-515)]
        [System.Runtime.InteropServices.ComAliasName("System.Int32")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int hWnd
        {
            // Read-only. Returns the window handle reported by the ActiveX object as an int, not
            // the handle of this AxHost wrapper. Browsable(false) keeps it out of the property
            // grid.
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.hWnd;
            }
        }

        /// <summary>
        /// The negative DispIds used by this and several other properties are the OLE
        /// stock-property identifiers. They tie each property to the ActiveX control's standard
        /// dispatch member rather than to one of its custom numbered members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-501)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.Browsable(true)]
        [System.Runtime.InteropServices.ComAliasName("System.Int32")]
        public override System.Drawing.Color BackColor
        {
            get
            {
                // Reads the ActiveX value only when ocx exists and AxHost's PropsValid says
                // properties may be read; otherwise it returns the colour held by the base
                // Control. The ActiveX side stores an OLE colour as an int, which is cast to uint
                // before GetColorFromOleColor converts it.
                if ((ocx != null) && PropsValid())
                    return System.Windows.Forms.AxHost.GetColorFromOleColor((uint)ocx.BackColor);
                return base.BackColor;
            }
            set
            {
                // The base value is set first and unconditionally, so a colour assigned before the
                // ActiveX object exists is kept by the Forms control instead of being lost. The
                // value is forwarded only when ocx is set, converted by GetOleColorFromColor, and
                // its uint result is cast to int to fit the interface property.
                base.BackColor = value;
                if (ocx != null)
                    ocx.BackColor = (int)System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        [System.Runtime.InteropServices.DispId(-521)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer
        {
            get
            {
                // The remaining properties follow this pattern. A null ocx throws
                // InvalidActiveXStateException naming the property and whether it was a get or a
                // set; otherwise the value passes straight to or from the ActiveX object, with no
                // caching, range checks or conversion in this class.
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.MousePointer;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MousePointer = value;
            }
        }
        [System.Runtime.InteropServices.DispId(-522)]
        [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual System.Drawing.Image MouseIcon
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                // Converts the IPictureDisp held by the ActiveX object into a System.Drawing.Image
                // with AxHost's picture helper, then casts the result to Image.
                return (System.Drawing.Image)System.Windows.Forms.AxHost.GetPictureFromIPicture(ocx.MouseIcon);
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                // The reverse conversion: the Image goes through GetIPictureFromPicture, and the
                // result is cast to stdole.IPictureDisp, which is the type the interface property
                // expects.
                ocx.MouseIcon = (stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureFromPicture((System.Drawing.Image)value);
            }
        }

        [System.Runtime.InteropServices.DispId(-504)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.BorderStyle;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.BorderStyle = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.Runtime.InteropServices.DispId(-514)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                // Mirrors BackColor. Reads fall back to base.Enabled when ocx is null or
                // PropsValid is false, and writes set base.Enabled before forwarding. Unlike the
                // other properties, neither accessor throws when the ActiveX object is missing.
                if ((ocx != null) && PropsValid())
                    return ocx.Enabled;
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (ocx != null)
                    ocx.Enabled = value;
            }
        }

        [System.Runtime.InteropServices.DispId(-520)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual ESRI.ArcGIS.Controls.esriControlsAppearance Appearance
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Appearance;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.Appearance = value;
            }
        }

        /// <summary>
        /// Every property in this class uses Hidden serialization, so the designer writes none of
        /// them into generated code. They must be set at run time, after the ActiveX object is
        /// attached. Those marked Browsable(false), such as Map, also stay out of the property
        /// grid.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.Carto.IMap Map
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Map", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Map;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Map", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);

                // Passes the caller's map object directly to the ActiveX control; this class keeps
                // no copy of it and sends no event of its own.
                ocx.Map = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual ESRI.ArcGIS.Carto.IActiveView ActiveView
        {
            // Get-only. The active view comes from the ActiveX object on every read.
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ActiveView;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual int LayerCount
        {
            get
            {
                // Get-only. The count is read from the ActiveX object on every access and is never
                // stored here, so it always reflects the control's current state.
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LayerCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.LayerCount;
            }
        }
        [System.Runtime.InteropServices.DispId(5)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.Geometry.IEnvelope Extent
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Extent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Extent;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Extent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.Extent = value;
            }
        }
        [System.Runtime.InteropServices.DispId(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.Geometry.IEnvelope FullExtent
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullExtent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.FullExtent;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullExtent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.FullExtent = value;
            }
        }
        [System.Runtime.InteropServices.DispId(7)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual bool ShowScrollbars
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowScrollbars", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowScrollbars;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowScrollbars", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowScrollbars = value;
            }
        }
        [System.Runtime.InteropServices.DispId(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.Geometry.IGeometry VisibleRegion
        {
            // Write-only: there is no getter, so a region assigned here cannot be read back
            // through this wrapper.
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisibleRegion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.VisibleRegion = value;
            }
        }
        [System.Runtime.InteropServices.DispId(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.Geometry.ISpatialReference SpatialReference
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpatialReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.SpatialReference;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpatialReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SpatialReference = value;
            }
        }
        [System.Runtime.InteropServices.DispId(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual double ReferenceScale
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReferenceScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ReferenceScale;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReferenceScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ReferenceScale = value;
            }
        }
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.Runtime.InteropServices.DispId(13)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double MapScale
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.MapScale;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                // The scale is forwarded as given. This class does no validation of zero, negative
                // or other out-of-range values, so how those are handled is up to the ActiveX
                // control.
                ocx.MapScale = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(14)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.SystemUI.ITool CurrentTool
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.CurrentTool;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.CurrentTool = value;
            }
        }
        [System.Runtime.InteropServices.DispId(37)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        public virtual bool OleDropEnabled
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OleDropEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.OleDropEnabled;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OleDropEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.OleDropEnabled = value;
            }
        }
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(38)]
        public virtual double Rotation
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Rotation;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.Rotation = value;
            }
        }
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(39)]
        public virtual ESRI.ArcGIS.esriSystem.esriUnits MapUnits
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.MapUnits;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MapUnits = value;
            }
        }
        [System.Runtime.InteropServices.DispId(40)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackCancel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.TrackCancel;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackCancel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.TrackCancel = value;
            }
        }
        [System.Runtime.InteropServices.DispId(41)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual object CustomProperty
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.CustomProperty;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                // Typed as object, so any value, null included, is passed to the ActiveX control
                // without a type check here.
                ocx.CustomProperty = value;
            }
        }
        [System.Runtime.InteropServices.DispId(43)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string DocumentFilename
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.DocumentFilename;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.DocumentFilename = value;
            }
        }
        [System.Runtime.InteropServices.DispId(44)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string DocumentMap
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentMap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.DocumentMap;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentMap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.DocumentMap = value;
            }
        }
        [System.Runtime.InteropServices.DispId(45)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual object Object
        {
            get
            {
                // Get-only. Returns whatever the ActiveX Object property yields, typed only as
                // object; callers must cast it themselves.
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Object", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.Object;
            }
        }
        [System.Runtime.InteropServices.DispId(46)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowMapTips
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowMapTips", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowMapTips;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowMapTips", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowMapTips = value;
            }
        }
        [System.Runtime.InteropServices.DispId(47)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TipStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.TipStyle;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TipStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.TipStyle = value;
            }
        }
        [System.Runtime.InteropServices.DispId(48)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int TipDelay
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TipDelay", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.TipDelay;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TipDelay", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.TipDelay = value;
            }
        }
        [System.Runtime.InteropServices.DispId(49)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int KeyIntercept
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyIntercept", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.KeyIntercept;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyIntercept", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.KeyIntercept = value;
            }
        }
        [System.Runtime.InteropServices.DispId(50)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoMouseWheel
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoMouseWheel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.AutoMouseWheel;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoMouseWheel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.AutoMouseWheel = value;
            }
        }
        [System.Runtime.InteropServices.DispId(51)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoKeyboardScrolling
        {
            get
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoKeyboardScrolling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.AutoKeyboardScrolling;
            }
            set
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoKeyboardScrolling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.AutoKeyboardScrolling = value;
            }
        }
        //*************************************************************
        //  Exposing Methods of the underlying ActiveX Control
        //*************************************************************


        public virtual void SuppressResizeDrawing(bool suppressResize)
        {
            // Every method below starts with the same null check and throws
            // InvalidActiveXStateException with MethodInvoke before any ActiveX call is made. This
            // overload forwards 0 as the second argument, which fills the resizeHWnd parameter of
            // the two-argument form.
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SuppressResizeDrawing", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SuppressResizeDrawing(suppressResize, 0);
        }

        public virtual void SuppressResizeDrawing(bool suppressResize, int resizeHWnd)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SuppressResizeDrawing", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Passes both arguments unchanged; resizeHWnd is an int, like the hWnd property.
            ocx.SuppressResizeDrawing(suppressResize, resizeHWnd);
        }

        public virtual void AddLayer(ESRI.ArcGIS.Carto.ILayer layer)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The one-argument form passes 0 as toIndex. AddLayer(layer) therefore makes the same
            // call as AddLayer(layer, 0).
            ocx.AddLayer(layer, 0);
        }

        public virtual void AddLayer(ESRI.ArcGIS.Carto.ILayer layer, int toIndex)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The caller's index is forwarded without any range check in this class.
            ocx.AddLayer(layer, toIndex);
        }

        public virtual void AddLayerFromFile(string lyrPath)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayerFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Same defaulting as AddLayer: the path is forwarded with 0 as toIndex.
            ocx.AddLayerFromFile(lyrPath, 0);
        }

        public virtual void AddLayerFromFile(string lyrPath, int toIndex)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayerFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AddLayerFromFile(lyrPath, toIndex);
        }

        public virtual void ClearLayers()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearLayers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // No argument. Any change to the layers is made inside the ActiveX control, not
            // tracked here.
            ocx.ClearLayers();
        }

        public virtual void DeleteLayer(int index)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The index goes straight to the ActiveX control. An out-of-range or negative value is
            // not caught here, so whatever the ActiveX call raises reaches the caller.
            ocx.DeleteLayer(index);
        }

        public virtual void MoveLayerTo(int fromIndex, int toIndex)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveLayerTo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Both indexes are forwarded unchanged; this class does not compare or validate them.
            ocx.MoveLayerTo(fromIndex, toIndex);
        }

        public virtual void LoadMxFile(string mxPath)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadMxFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Uses reflection so that Missing.Value can stand in for mapNameOrIndex and password;
            // COM interop treats Missing.Value as an argument that was not supplied, not as null.
            // The array must hold exactly as many entries as the interface method has parameters,
            // three here, or Invoke throws TargetParameterCountException.
            object[] paramsArray = new object[] { mxPath, System.Reflection.Missing.Value, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            // GetMethod looks the method up by name alone, so this only works while
            // IMapControlDefault has a single method of that name. With more than one, GetMethod
            // throws AmbiguousMatchException.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("LoadMxFile");
            // An error raised by the ActiveX method during Invoke reaches the caller wrapped in
            // TargetInvocationException. The three-argument overload calls the method directly, so
            // there the same error is not wrapped this way.
            methodInfo.Invoke(ocx, paramsArray);
        }

        public virtual void LoadMxFile(string mxPath, object mapNameOrIndex, object password)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadMxFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call. Both optional parameters are sent exactly as the caller passed them,
            // null included.
            ocx.LoadMxFile(mxPath, mapNameOrIndex, password);
        }

        /// <summary>
        /// Declared as a new virtual method rather than an override. It hides Control.Refresh, so a
        /// call made through a Control or AxHost reference runs the base method, not this one.
        /// </summary>
        public virtual void Refresh()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Passes 65535 cast to esriViewDrawPhase as the phase, and Missing.Value for both
            // layerOrElement and envelope, through the same reflection approach as LoadMxFile.
            object[] paramsArray = new object[] { (ESRI.ArcGIS.Carto.esriViewDrawPhase)65535, System.Reflection.Missing.Value, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("Refresh");
            methodInfo.Invoke(ocx, paramsArray);
        }

        public virtual void Refresh(ESRI.ArcGIS.Carto.esriViewDrawPhase phase, object layerOrElement, object envelope)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call with all three arguments as given; layerOrElement and envelope are plain
            // objects, so their types are not checked here.
            ocx.Refresh(phase, layerOrElement, envelope);
        }

        public virtual void Pan()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Takes no arguments; any interaction or tracking it performs happens inside the
            // ActiveX control.
            ocx.Pan();
        }

        public virtual void CenterAt(ESRI.ArcGIS.Geometry.IPoint centerPoint)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CenterAt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The point is passed unchanged; a null point is not caught here.
            ocx.CenterAt(centerPoint);
        }

        public virtual ESRI.ArcGIS.Geometry.IEnvelope TrackRectangle()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackRectangle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The four Track methods return the ActiveX result unchanged, including null.
            // TrackRectangle is typed as IEnvelope; the other three return IGeometry, which
            // callers must cast to a more specific type if they need one.
            ESRI.ArcGIS.Geometry.IEnvelope ret = ocx.TrackRectangle();
            return ret;
        }

        public virtual ESRI.ArcGIS.Geometry.IGeometry TrackPolygon()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackPolygon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ESRI.ArcGIS.Geometry.IGeometry ret = ocx.TrackPolygon();
            return ret;
        }

        public virtual ESRI.ArcGIS.Geometry.IGeometry TrackLine()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ESRI.ArcGIS.Geometry.IGeometry ret = ocx.TrackLine();
            return ret;
        }

        public virtual ESRI.ArcGIS.Geometry.IGeometry TrackCircle()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ESRI.ArcGIS.Geometry.IGeometry ret = ocx.TrackCircle();
            return ret;
        }

        public virtual void DrawShape(ESRI.ArcGIS.Geometry.IGeometry shape)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The interface method takes symbol by reference, so this overload uses reflection
            // with a two-element array to send Missing.Value in that slot. A caller therefore
            // needs no variable to hold a symbol.
            object[] paramsArray = new object[] { shape, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("DrawShape");
            methodInfo.Invoke(ocx, paramsArray);
        }

        public virtual void DrawShape(ESRI.ArcGIS.Geometry.IGeometry shape, ref object symbol)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Because symbol is passed by ref, any value the ActiveX method writes to it ends up
            // in the caller's variable after the call.
            ocx.DrawShape(shape, ref symbol);
        }

        public virtual void FlashShape(ESRI.ArcGIS.Geometry.IGeometry pShape)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlashShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Fills nFlashes with 3 and flashInterval with 300, matching the parameter positions
            // of the four-argument overload, and sends Missing.Value for symbol. FlashShape(g)
            // therefore behaves like FlashShape(g, 3, 300, <symbol not supplied>) but reaches the
            // ActiveX method through Invoke.
            object[] paramsArray = new object[] { pShape, 3, 300, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("FlashShape");
            methodInfo.Invoke(ocx, paramsArray);
        }

        public virtual void FlashShape(ESRI.ArcGIS.Geometry.IGeometry pShape, int nFlashes, int flashInterval, object symbol)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlashShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call. The counts and interval are forwarded without checks for zero or
            // negative values.
            ocx.FlashShape(pShape, nFlashes, flashInterval, symbol);
        }

        public virtual void FromMapPoint(ESRI.ArcGIS.Geometry.IPoint pt, ref int x, ref int y)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FromMapPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // x and y are ref parameters: the caller's starting values are passed in, and whatever
            // the ActiveX method assigns is written back into the caller's variables.
            ocx.FromMapPoint(pt, ref x, ref y);
        }

        public virtual ESRI.ArcGIS.Geometry.IPoint ToMapPoint(int x, int y)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToMapPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Passes the two integers and returns the point object the ActiveX call produces,
            // unchanged.
            ESRI.ArcGIS.Geometry.IPoint ret = ocx.ToMapPoint(x, y);
            return ret;
        }

        public virtual void AddShapeFile(string path, string fileName)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddShapeFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The directory and the file name are separate arguments and are not joined or checked
            // here; both strings are forwarded as given.
            ocx.AddShapeFile(path, fileName);
        }

        public virtual void DrawText(ESRI.ArcGIS.Geometry.IGeometry pGeometry, string text)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Same reflection approach as DrawShape: a three-element array with Missing.Value
            // standing in for the by-ref pSymbol parameter.
            object[] paramsArray = new object[] { pGeometry, text, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("DrawText");
            methodInfo.Invoke(ocx, paramsArray);
        }

        public virtual void DrawText(ESRI.ArcGIS.Geometry.IGeometry pGeometry, string text, ref object pSymbol)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // pSymbol is by ref, so a value assigned to it by the ActiveX method is visible to the
            // caller afterwards.
            ocx.DrawText(pGeometry, text, ref pSymbol);
        }

        public virtual bool CheckMxFile(string fileName)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckMxFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Returns the ActiveX result directly; this class adds no file checks of its own.
            bool ret = ocx.CheckMxFile(fileName);
            return ret;
        }

        public virtual ESRI.ArcGIS.esriSystem.IArray ReadMxMaps(string fileName)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadMxMaps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Missing.Value takes the place of password, so the array has two entries to match the
            // two-parameter interface method.
            object[] paramsArray = new object[] { fileName, System.Reflection.Missing.Value };
            System.Type type = typeof(ESRI.ArcGIS.Controls.IMapControlDefault);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("ReadMxMaps");
            // Invoke returns object, which is cast to IArray. A null result stays null, while a
            // non-null object that does not implement IArray throws InvalidCastException.
            ESRI.ArcGIS.esriSystem.IArray ret = (ESRI.ArcGIS.esriSystem.IArray)methodInfo.Invoke(ocx, paramsArray);
            return ret;
        }

        public virtual ESRI.ArcGIS.esriSystem.IArray ReadMxMaps(string fileName, object password)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadMxMaps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call with the password object as given, null included.
            ESRI.ArcGIS.esriSystem.IArray ret = ocx.ReadMxMaps(fileName, password);
            return ret;
        }

        public virtual void AboutBox()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Also the target of the about-box delegate registered in the constructor, so that
            // command raises the same exception while ocx is null.
            ocx.AboutBox();
        }

        public virtual ESRI.ArcGIS.Carto.ILayer get_Layer(int index)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Exposes the interface's indexed Layer property as a method named after its accessor.
            // The index is forwarded with no bounds check, and the layer object is returned
            // unchanged.
            ESRI.ArcGIS.Carto.ILayer ret = ocx.get_Layer(index);
            return ret;
        }

        /// <summary>
        /// AxHost override that hooks ActiveX events. It reads ocx, so it depends on
        /// AttachInterfaces having already set it. The multicaster is built with this control, then
        /// registered on ocx's IMapControlEvents2 connection point. Any exception from either step
        /// is discarded: no connection is made, and cookie may stay null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxMapControlEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ESRI.ArcGIS.Controls.IMapControlEvents2));
            }
            catch
            {
            }
        }

        /// <summary>
        /// AxHost override that undoes CreateSink's registration. Any exception from Disconnect is
        /// discarded, including the NullReferenceException raised when cookie was never assigned.
        /// Neither cookie nor eventMulticaster is cleared afterwards.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// AxHost override that runs once the ActiveX object exists. GetOcx returns that object,
        /// which is cast to the typed interface all forwarding members use. If the cast throws, the
        /// exception is discarded and ocx keeps its previous value, null the first time, so every
        /// forwarding member then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (ESRI.ArcGIS.Controls.IMapControlDefault)GetOcx();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The fifteen Raise methods share one pattern. A null delegate means no subscribers, so
        /// the method returns without doing anything. Otherwise every handler runs synchronously,
        /// in subscription order, on the calling thread. An exception from a handler propagates to
        /// whoever called the Raise method. They are internal, so code outside this assembly cannot
        /// raise these events.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, IMapControlEvents2_OnMouseDownEvent e)
        {
            if (OnMouseDown !=null)
                OnMouseDown(sender, e);
        }
        internal void RaiseOnOnMouseUp(object sender, IMapControlEvents2_OnMouseUpEvent e)
        {
            if (OnMouseUp !=null)
                OnMouseUp(sender, e);
        }
        internal void RaiseOnOnMouseMove(object sender, IMapControlEvents2_OnMouseMoveEvent e)
        {
            if (OnMouseMove !=null)
                OnMouseMove(sender, e);
        }
        internal void RaiseOnOnDoubleClick(object sender, IMapControlEvents2_OnDoubleClickEvent e)
        {
            if (OnDoubleClick !=null)
                OnDoubleClick(sender, e);
        }
        /// <summary>
        /// Passes an EventArgs through, matching the plain EventHandler type of OnSelectionChanged;
        /// the sender argument is forwarded unchanged here as in the others.
        /// </summary>
        internal void RaiseOnOnSelectionChanged(object sender, System.EventArgs e)
        {
            if (OnSelectionChanged !=null)
                OnSelectionChanged(sender, e);
        }
        /// <summary>
        /// The view-refresh and drawing notifications each have their own argument type. A handler
        /// written for one of these delegates cannot be attached to another unless the signatures
        /// match.
        /// </summary>
        internal void RaiseOnOnViewRefreshed(object sender, IMapControlEvents2_OnViewRefreshedEvent e)
        {
            if (OnViewRefreshed !=null)
                OnViewRefreshed(sender, e);
        }
        internal void RaiseOnOnBeforeScreenDraw(object sender, IMapControlEvents2_OnBeforeScreenDrawEvent e)
        {
            if (OnBeforeScreenDraw !=null)
                OnBeforeScreenDraw(sender, e);
        }
        internal void RaiseOnOnAfterScreenDraw(object sender, IMapControlEvents2_OnAfterScreenDrawEvent e)
        {
            if (OnAfterScreenDraw !=null)
                OnAfterScreenDraw(sender, e);
        }
        internal void RaiseOnOnAfterDraw(object sender, IMapControlEvents2_OnAfterDrawEvent e)
        {
            if (OnAfterDraw !=null)
                OnAfterDraw(sender, e);
        }
        /// <summary>
        /// Forwards extent notifications as they arrive. The Extent property can be read inside a
        /// handler, since ocx is already set once the sink is connected.
        /// </summary>
        internal void RaiseOnOnExtentUpdated(object sender, IMapControlEvents2_OnExtentUpdatedEvent e)
        {
            if (OnExtentUpdated !=null)
                OnExtentUpdated(sender, e);
        }
        internal void RaiseOnOnFullExtentUpdated(object sender, IMapControlEvents2_OnFullExtentUpdatedEvent e)
        {
            if (OnFullExtentUpdated !=null)
                OnFullExtentUpdated(sender, e);
        }
        internal void RaiseOnOnOleDrop(object sender, IMapControlEvents2_OnOleDropEvent e)
        {
            if (OnOleDrop !=null)
                OnOleDrop(sender, e);
        }
        internal void RaiseOnOnKeyDown(object sender, IMapControlEvents2_OnKeyDownEvent e)
        {
            if (OnKeyDown !=null)
                OnKeyDown(sender, e);
        }
        internal void RaiseOnOnKeyUp(object sender, IMapControlEvents2_OnKeyUpEvent e)
        {
            if (OnKeyUp !=null)
                OnKeyUp(sender, e);
        }
        /// <summary>
        /// Last of the fifteen Raise methods. It follows the same null-check-then-invoke pattern
        /// and passes sender and e unchanged to OnMapReplaced subscribers.
        /// </summary>
        internal void RaiseOnOnMapReplaced(object sender, IMapControlEvents2_OnMapReplacedEvent e)
        {
            if (OnMapReplaced !=null)
                OnMapReplaced(sender, e);
        }

    }
}
