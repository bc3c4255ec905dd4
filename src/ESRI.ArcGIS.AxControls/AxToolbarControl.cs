/*
 * Hosts a COM toolbar ActiveX control inside Windows Forms by deriving from AxHost, and exposes
 * the control's properties, methods and events as .NET members. When the host creates the COM
 * object, AttachInterfaces stores its default interface in ocx. Until that succeeds, every wrapped
 * property and method throws InvalidActiveXStateException, except Enabled and BackColor, which
 * fall back to the base Control values. Short overloads fill in fixed default arguments and then
 * make the same COM call as their full forms. CreateSink connects an event multicaster to the
 * control's connection point and keeps the cookie, so DetachSink can disconnect it later. The
 * internal RaiseOn methods pass incoming events on to subscribers of the public events.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ESRI.ArcGIS.Controls;

namespace ESRI.ArcGIS.Controls
{    
    /// <summary>
    /// Visual Representation of the ToolbarControl. Properties and methods provided by the control interface can be accessed from this class.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true), DefaultEvent("OnMouseDown"), AxHost.Clsid("{b7d4358e-3cbc-11d6-aa09-00104bb6fc1c}")]
    public class AxToolbarControl : System.Windows.Forms.AxHost
    {
    	/// <summary>
    	/// Default COM interface of the hosted control, assigned only in AttachInterfaces. It stays
    	/// null if the COM object has not been created yet or the interface cast failed. Every
    	/// guard below tests it before forwarding a call, so a null here turns any wrapped call
    	/// into an InvalidActiveXStateException rather than a NullReferenceException.
    	/// </summary>
    	private IToolbarControlDefault ocx = null;

    	/// <summary>
    	/// Event sink created in CreateSink with a reference to this wrapper. It is handed to the
    	/// connection point as the object that receives IToolbarControlEvents calls, and it lives
    	/// as long as the connection does.
    	/// </summary>
    	private AxToolbarControlEventMulticaster eventMulticaster;

    	/// <summary>
    	/// Connection-point registration made in CreateSink. DetachSink needs this same object to
    	/// disconnect the sink, so it must not be replaced or dropped while events are connected.
    	/// </summary>
    	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

    	/// <summary>AxToolbarControl initialization</summary>
        public AxToolbarControl() : base("b7d4358e-3cbc-11d6-aa09-00104bb6fc1c")
        {
			// Registers AboutBox as the delegate AxHost uses to show the control's about box.
			// AboutBox itself throws InvalidActiveXStateException if it is invoked before ocx is
			// attached.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Negative DispIds such as -504 are the standard OLE stock-property identifiers, so this
        /// maps onto the control's stock border style. The Hidden serialization setting keeps the
        /// designer from writing this value into generated initialization code.
        /// </summary>
        [Bindable(true), DispId(-504), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriControlsBorderStyle BorderStyle
        {
            get 
            {
                // Guard pattern repeated in every wrapped member. With no attached interface there
                // is nothing to forward to, so the call fails with an exception that names the
                // member and whether it was a property get, a property set or a method call.
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("BorderStyle",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.BorderStyle;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("BorderStyle",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.BorderStyle = value;
            }
        }
        /// <summary>
        /// Overrides Control.Enabled and, unlike most properties here, must work before the COM
        /// control is attached. It therefore falls back to the base value instead of throwing.
        /// </summary>
        [Browsable(true), Bindable(true), DispId(-514), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get 
            {
                // The control is queried only when it is attached and PropsValid reports that its
                // properties may be read. Otherwise the value kept by the base Control is
                // returned.
                if (ocx != null && PropsValid())
                {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base value is set first and unconditionally, so an assignment made before
                // attachment is still recorded by the base control. When ocx is present the same
                // value is also pushed to the COM control, which keeps both sides in step.
                base.Enabled = value;
                if (ocx != null)
                {
                    ocx.Enabled = value;
                }
            }
        }
        [Bindable(true), DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriControlsAppearance Appearance
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Appearance",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.Appearance;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Appearance",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.Appearance = value;
            }
        }
        [Bindable(true), DispId(-521), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriControlsMousePointer MousePointer
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MousePointer",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.MousePointer;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MousePointer",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.MousePointer = value;
            }
        }
        /// <summary>
        /// Picture-valued property. The COM side uses stdole.IPictureDisp, so both accessors
        /// convert through AxHost's picture helpers rather than passing a System.Drawing.Image
        /// across.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true), DispId(-522), ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image MouseIcon
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MouseIcon",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return GetPictureFromIPicture(ocx.MouseIcon);
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MouseIcon",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                // GetIPictureFromPicture is declared to return object. The explicit cast to
                // IPictureDisp throws InvalidCastException if the result does not implement that
                // interface.
                ocx.MouseIcon = (stdole.IPictureDisp)GetIPictureFromPicture(value);
            }
        }
        /// <summary>
        /// Read-only window handle, reported by the control as a 32-bit int. Browsable(false) keeps
        /// it out of the property grid, and there is no setter.
        /// </summary>
        [Browsable(false), DispId(-515), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.Int32")]
        public virtual int hWnd
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("hWnd",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.hWnd;
            }
        }
        /// <summary>
        /// Read-only. The value is fetched from the control on every access and is not cached in
        /// this wrapper.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Count
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Count",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.Count;
            }
        }
        /// <summary>
        /// Read-only wrapper with no setter. SetBuddyControl below is the only member in this class
        /// that passes a buddy object to the control.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Buddy
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Buddy",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.Buddy;
            }
        }
        /// <summary>
        /// The getter and setter pass the ITool interface reference straight through to the control
        /// without any conversion or checking.
        /// </summary>
        [Browsable(false), DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ESRI.ArcGIS.SystemUI.ITool CurrentTool
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CurrentTool",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.CurrentTool;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CurrentTool",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.CurrentTool = value;
            }
        }
        [Bindable(true), DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ToolTips
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("ToolTips",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.ToolTips;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("ToolTips",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.ToolTips = value;
            }
        }
        [Bindable(true), DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriControlsAppearance ItemAppearance
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("ItemAppearance",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.ItemAppearance;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("ItemAppearance",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.ItemAppearance = value;
            }
        }
        /// <summary>
        /// No range check is done here; the int goes to the control unchanged in both directions.
        /// </summary>
        [Bindable(true), DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UpdateInterval
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("UpdateInterval",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.UpdateInterval;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("UpdateInterval",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.UpdateInterval = value;
            }
        }
        /// <summary>
        /// CommandPool is passed through as a COM interface reference in both directions.
        /// Browsable(false) keeps it out of the property grid.
        /// </summary>
        [Browsable(false), DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICommandPool CommandPool
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CommandPool",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.CommandPool;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CommandPool",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.CommandPool = value;
            }
        }
        [Bindable(true), DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriToolbarTextAlignment TextAlignment
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("TextAlignment",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.TextAlignment;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("TextAlignment",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.TextAlignment = value;
            }
        }
        [Bindable(true), DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool LargeIcons
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("LargeIcons",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.LargeIcons;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("LargeIcons",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.LargeIcons = value;
            }
        }
        [Bindable(true), DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Customize
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Customize",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.Customize;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Customize",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.Customize = value;
            }
        }
        /// <summary>
        /// Like CommandPool, this is a pass-through interface reference that is hidden from the
        /// property grid and never serialized by the designer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(21)]
        public virtual ESRI.ArcGIS.SystemUI.IOperationStack OperationStack
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("OperationStack",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.OperationStack;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("OperationStack",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.OperationStack = value;
            }
        }
        /// <summary>
        /// Typed as object, so interop marshals any value the caller assigns as a VARIANT. The
        /// wrapper stores nothing itself; every read goes back to the control.
        /// </summary>
        [Bindable(true), DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CustomProperty
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CustomProperty",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.CustomProperty;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("CustomProperty",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.CustomProperty = value;
            }
        }
        [Bindable(true), DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MenuTracking
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MenuTracking",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.MenuTracking;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("MenuTracking",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.MenuTracking = value;
            }
        }
        /// <summary>
        /// Read-only. Returns whatever object reference the control's default interface reports;
        /// nothing is wrapped or converted here.
        /// </summary>
        [DispId(26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Object
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("Object",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.Object;
            }
        }
        /// <summary>
        /// A plain int passed to the control unchanged, with no validation in this wrapper.
        /// </summary>
        [Bindable(true), DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int KeyIntercept
        {
            get 
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("KeyIntercept",  AxHost.ActiveXInvokeKind.PropertyGet);
                } 
                return ocx.KeyIntercept;
            }
            set
            {
                if (ocx == null)
                {
                throw new AxHost.InvalidActiveXStateException("KeyIntercept",  AxHost.ActiveXInvokeKind.PropertySet);
                } 
                ocx.KeyIntercept = value;
            }
        }
        /// <summary>
        /// Stock back-color property (DispId -501) that overrides Control.BackColor. Like Enabled,
        /// it falls back to the base value instead of throwing when the control is absent or
        /// PropsValid is false.
        /// </summary>
        [Browsable(true), Bindable(true), DispId(-501), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.Int32")]
        public override Color BackColor
        {
            get
            {
                if (ocx != null && PropsValid())
                {
                    // The COM side stores an OLE_COLOR in an int. Casting to uint keeps the same
                    // bits for GetColorFromOleColor. For example, 0x000000FF (255) becomes pure
                    // red, because OLE colors keep red in the low byte.
                    return GetColorFromOleColor((uint)ocx.BackColor);
                }
                return base.BackColor;
            }
            set
            {
                // As in Enabled, the base value is set even when the COM control is missing, so a
                // later read through the fallback path returns it.
                base.BackColor = value;
                if (ocx != null)
                {
                    // GetOleColorFromColor yields a uint, and the cast in the default unchecked
                    // context keeps its bits. Color.Red therefore goes across as 255, while a
                    // value with the high bit set arrives at the control as a negative int.
                    ocx.BackColor = (int)GetOleColorFromColor(value);
                }
            }
        }
        [Bindable(true), DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual esriToolbarOrientation Orientation
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Orientation;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Orientation = value;
            }
        }
        [Bindable(true), DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ThemedDrawing
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ThemedDrawing", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ThemedDrawing;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ThemedDrawing", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ThemedDrawing = value;
            }
        }
        /// <summary>
        /// Uses the same int/uint OLE color conversion as BackColor. Unlike BackColor, it has no
        /// fallback and throws when the control is absent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(30), ComAliasName("System.Int32")]
        public virtual Color FadeColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FadeColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor((uint)ocx.FadeColor);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FadeColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FadeColor = (int)GetOleColorFromColor(value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(31)]
        public virtual esriToolbarFillDirection FillDirection
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FillDirection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FillDirection;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FillDirection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FillDirection = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(32)]
        public virtual bool Transparent
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Transparent;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Transparent = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(33)]
        public virtual bool ShowHiddenItems
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowHiddenItems", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowHiddenItems;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowHiddenItems", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowHiddenItems = value;
            }
        }
        /// <summary>
        /// An int passed through unchanged in both directions; any limits on it are not checked by
        /// this wrapper.
        /// </summary>
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IconSize
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IconSize;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IconSize = value;
            }
        }
        [DispId(35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AlignLeft
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AlignLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AlignLeft;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AlignLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AlignLeft = value;
            }
        }
    	
    	// Public events exposed by the ESRI control
        public event IToolbarControlEvents_OnMouseDownEventHandler OnMouseDown;
        public event IToolbarControlEvents_OnMouseUpEventHandler OnMouseUp;
        public event IToolbarControlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event IToolbarControlEvents_OnDoubleClickEventHandler OnDoubleClick;
        public event IToolbarControlEvents_OnKeyDownEventHandler OnKeyDown;
        public event IToolbarControlEvents_OnKeyUpEventHandler OnKeyUp;
        public event IToolbarControlEvents_OnItemClickEventHandler OnItemClick;
        /// <summary>
        /// Uses the plain EventHandler signature, while every other event here carries a
        /// control-specific argument type.
        /// </summary>
        public event System.EventHandler OnBuddyChanged;

        /// <summary>
        /// The stream is handed to the control unchanged. This wrapper neither seeks, flushes nor
        /// closes it, so the caller keeps ownership of the stream. The same holds for SaveItems.
        /// </summary>
        public virtual void LoadItems(ESRI.ArcGIS.esriSystem.IStream pStream)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("LoadItems",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.LoadItems(pStream);
        }
        public virtual void SaveItems(ESRI.ArcGIS.esriSystem.IStream pStream)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("SaveItems",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.SaveItems(pStream);
        }
        /// <summary>
        /// Short overload that passes -1 as finalIndex to the two-argument COM call. Neither index
        /// is checked or interpreted here.
        /// </summary>
        public virtual void MoveItem(int startIndex)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("MoveItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.MoveItem(startIndex, -1);
        }
        public virtual void MoveItem(int startIndex, int finalIndex)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("MoveItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.MoveItem(startIndex, finalIndex);
        }
        /// <summary>
        /// Short overload that forwards nearest as false. The returned int comes straight from the
        /// control, so callers get the same result as HitTest(x, y, false).
        /// </summary>
        public virtual int HitTest(int x, int y)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("HitTest",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.HitTest(x, y, false);
            return t;
        }
        public virtual int HitTest(int x, int y, bool nearest)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("HitTest",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.HitTest(x, y, nearest);
            return t;
        }
        /// <summary>
        /// The four ints are passed by reference so the control can write the rectangle edges back
        /// into the caller's variables. The order is top, left, bottom, right, which differs from
        /// the left, top, right, bottom order used by System.Drawing.Rectangle.
        /// </summary>
        public virtual void GetItemRect(int index, ref int top, ref int left, ref int bottom, ref int right)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("GetItemRect",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.GetItemRect(index, ref top, ref left, ref bottom, ref right);
        }
        /// <summary>
        /// The buddy is passed as a plain object with no type check here. Any rejection of an
        /// unsuitable object comes back from the COM call as an exception.
        /// </summary>
        public virtual void SetBuddyControl(object pToolbarBuddy)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("SetBuddyControl",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.SetBuddyControl(pToolbarBuddy);
        }
        public virtual int AddMenuItem(object menu)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddMenuItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            // Defaults for the one-argument form are index -1, beginGroup false and groupSpacing
            // 4. AddItem's short form passes 0 as groupSpacing instead, so the two short forms
            // space new groups differently.
            int t = ocx.AddMenuItem(menu, -1, false, 4);
            return t;
        }
        public virtual int AddMenuItem(object menu, int index, bool beginGroup, int groupSpacing)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddMenuItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.AddMenuItem(menu, index, beginGroup, groupSpacing);
            return t;
        }
        /// <summary>
        /// Also reached through the delegate registered in the constructor. It is guarded like
        /// every other wrapped method, so it fails until ocx is attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AboutBox",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.AboutBox();
        }
        public virtual int AddItem(object item)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            // The one-argument form fills in subType 0, index -1, beginGroup false, groupSpacing 0
            // and the icon-only command style. AddItem(x) is therefore exactly AddItem(x, 0, -1,
            // false, 0, esriCommandStyleIconOnly).
            int t = ocx.AddItem(item, 0, -1, false, 0, ESRI.ArcGIS.SystemUI.esriCommandStyles.esriCommandStyleIconOnly);
            return t;
        }
        public virtual int AddItem(object item, int subType, int index, bool beginGroup, int groupSpacing, ESRI.ArcGIS.SystemUI.esriCommandStyles style)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.AddItem(item, subType, index, beginGroup, groupSpacing, style);
            return t;
        }
        /// <summary>
        /// The index goes to the control unchanged. This wrapper does not compare it with Count or
        /// validate it in any other way.
        /// </summary>
        public virtual void Remove(int index)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("Remove",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.Remove(index);
        }
        public virtual void RemoveAll()
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("RemoveAll",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.RemoveAll();
        }
        /// <summary>
        /// Returns the IToolbarItem reference from the control as-is; no wrapper object is created
        /// around it.
        /// </summary>
        public virtual IToolbarItem GetItem(int index)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("GetItem",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            IToolbarItem t = ocx.GetItem(index);
            return t;
        }
        public virtual void Update()
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("Update",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            // Parameterless form that forwards index -1 with fullUpdate false. The wrapper gives
            // -1 no meaning of its own and passes it on like any other index.
            ocx.Update(-1, false);
        }
        public virtual void Update(int index, bool fullUpdate)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("Update",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            ocx.Update(index, fullUpdate);
        }
        /// <summary>
        /// The item object is passed unchanged, and the int result from the control is returned
        /// without translation.
        /// </summary>
        public virtual int Find(object item)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("Find",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.Find(item);
            return t;
        }
        public virtual int AddToolbarDef(object toolbarDef)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddToolbarDef",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            // Uses the same position and grouping defaults as AddMenuItem (-1, false, 4) plus the
            // icon-only style used by AddItem. AddToolbarDef(d) is therefore exactly
            // AddToolbarDef(d, -1, false, 4, esriCommandStyleIconOnly).
            int t = ocx.AddToolbarDef(toolbarDef, -1, false, 4, ESRI.ArcGIS.SystemUI.esriCommandStyles.esriCommandStyleIconOnly);
            return t;
        }
        public virtual int AddToolbarDef(object toolbarDef, int startIndex, bool group, int groupSpacing, ESRI.ArcGIS.SystemUI.esriCommandStyles style)
        {
            if (ocx == null)
            {
            	throw new AxHost.InvalidActiveXStateException("AddToolbarDef",  AxHost.ActiveXInvokeKind.MethodInvoke);
            } 
            int t = ocx.AddToolbarDef(toolbarDef, startIndex, group, groupSpacing, style);
            return t;
        }

        /// <summary>
        /// AxHost calls this to hook up events. The multicaster must exist first, because the
        /// ConnectionPointCookie constructor connects it to the control's IToolbarControlEvents
        /// connection point. Any exception is swallowed: cookie then keeps its previous value, and
        /// the public events are not wired to the control.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
				eventMulticaster = new AxToolbarControlEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(IToolbarControlEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this to unhook events. Disconnect is attempted whether or not CreateSink
        /// succeeded, and any exception, including one from a cookie that was never set, is caught
        /// so the host can continue.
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
        /// AxHost calls this once the COM object exists. GetOcx returns that object, and the cast
        /// queries it for IToolbarControlDefault. If the cast fails the exception is dropped and
        /// ocx stays null, which makes every guarded member throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
            	ocx = (IToolbarControlDefault)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
       
    	// Handle events coming from the control
        internal void RaiseOnOnMouseDown(object sender, IToolbarControlEvents_OnMouseDownEvent e)
        {
        	// The sender and event arguments are passed through unchanged, and nothing happens
        	// when no handler is subscribed. Being internal, these raise methods can be called
        	// only from code in this assembly.
        	if(OnMouseDown != null) OnMouseDown(sender, e);
        }
        internal void RaiseOnOnMouseUp(object sender, IToolbarControlEvents_OnMouseUpEvent e)
        {
        	if(OnMouseUp != null) OnMouseUp(sender, e);
        }
        internal void RaiseOnOnMouseMove(object sender, IToolbarControlEvents_OnMouseMoveEvent e)
        {
        	if(OnMouseMove != null) OnMouseMove(sender, e);
        }
        internal void RaiseOnOnDoubleClick(object sender, IToolbarControlEvents_OnDoubleClickEvent e)
        {
        	if(OnDoubleClick != null) OnDoubleClick(sender, e);
        }
        internal void RaiseOnOnKeyDown(object sender, IToolbarControlEvents_OnKeyDownEvent e)
        {
        	if(OnKeyDown != null) OnKeyDown(sender, e);
        }
        internal void RaiseOnOnKeyUp(object sender, IToolbarControlEvents_OnKeyUpEvent e)
        {
        	if(OnKeyUp != null) OnKeyUp(sender, e);
        }
        internal void RaiseOnOnItemClick(object sender, IToolbarControlEvents_OnItemClickEvent e)
        {
        	if(OnItemClick != null) OnItemClick(sender, e);
        }
        /// <summary>
        /// Same pass-through behavior as the other raise methods, but it carries plain EventArgs to
        /// match the EventHandler signature of OnBuddyChanged.
        /// </summary>
        internal void RaiseOnOnBuddyChanged(object sender, System.EventArgs e)
        {
        	if(OnBuddyChanged != null) OnBuddyChanged(sender, e);
        }
    }
}
