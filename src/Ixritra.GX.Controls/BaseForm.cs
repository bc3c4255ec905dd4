using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixritra.Desktop.GXNet;
using Ixritra.DotNetTools;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// GX .NET replacement for the Forms
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class BaseForm : HelpForm, IAdapterProperties
    {
        /// <summary>
        /// Padding is left, top, right, bottom. It must match the DefaultValue on the Padding
        /// property, "14, 12, 18, 7", or the designer will serialize it as changed.
        /// </summary>
        Padding m_Padding = new Padding(14, 12, 18, 7);

        /// <summary> Contains all ini components </summary>
        private HashSet<INI> inis = new HashSet<INI>();
        /// <summary>
        /// Class wrapper around CGX_NET object
        /// </summary>
        public CGXNETCore GxNet = null;

        private System.ComponentModel.IContainer components;
        private GeoErrorProvider m_errorProvider;

        #region Translation of an GXIWin32Window object in a .NET handle

        [DllImport("geoguilib.dll", EntryPoint = "GetMainModalParentHWnd_GUI")]
        static extern IntPtr GetMainModalParentHWnd_GUI();

        /// <summary>
        /// Used to wrap handles in the IWin32Window class.
        /// </summary>
        class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            private IntPtr m_handle;
            public WindowWrapper(IntPtr handle)
            {
                m_handle = handle;
            }

            #region IWin32Window Members
            public IntPtr Handle
            {
                get
                {
                    return m_handle;
                }
            }

            #endregion
        
        }

        #endregion

        #region Variables
        private int iMFCWnd = 0;
        /// <summary>
        /// Previous parent window of the MFC window
        /// </summary>
        private int iPrevMFCParentWnd = 0;

        private IParamStorage m_IParamStorage;
        private IAPIAdapter m_IAPIAdapter;

        /// <summary>
        /// The next three flags are read only when the handle is created, so they must be set
        /// before the form is first shown.
        /// </summary>
        private bool m_bExternalAppMainForm = false;
        private bool m_bUseOwnDir = false;
        private bool m_bSuppressGuiProgress = false;

        #endregion

        #region Construcors
        /// <summary>
        /// Constructor
        /// </summary>
        public BaseForm(IntPtr pGeo)
        {
            // don't scale form!
            Padding = m_Padding;
            // This goes through base because the AutoScaleMode property on this class ignores
            // every assignment.
            base.AutoScaleMode = AutoScaleMode.None;

            // A zero pointer leaves GxNet null. OnHandleCreated then skips the parent window swap
            // unless ExternalAppMainForm is set.
            if (pGeo != IntPtr.Zero)
                GxNet = new CGXNETCore(pGeo);

            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseForm()
        {
            Padding = m_Padding;
            base.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo"></param>
        /// <param name="IParamStorage"></param>
        public BaseForm(IntPtr pGeo, IParamStorage IParamStorage)
        {
            m_IParamStorage = IParamStorage;
            // don't scale form!
            Padding = m_Padding;
            base.AutoScaleMode = AutoScaleMode.None;

            if (pGeo != IntPtr.Zero)
                GxNet = new CGXNETCore(pGeo);

            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseForm(IParamStorage IParamStorage)
        {
            m_IParamStorage = IParamStorage;
            Padding = m_Padding;
            // don't scale form!
            base.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();
        }

        /// <summary>
        /// Show a dialog in an expanded or collapsed state
        /// </summary>
        [Description("Show a dialog in an expanded or collapsed state")]
        [DefaultValue(false), Browsable(false)]
        [Category("GX_Parameters")]
        public bool ExpandedState
        {
            get 
            {
                // In the designer the form always reports expanded so every control can be edited,
                // and setting the value does nothing there.
                if (DesignMode)
                    return true;

                AdvancedButtonControl btn = GetAdvancedButtonControl(this);

                // A dialog with no advanced button is reported as expanded, so callers treat all
                // of its options as visible.
                if (btn == null)
                    return true;
                else
                    return btn.ExpandedState;
            }
            set 
            {
                if (DesignMode)
                    return;

                AdvancedButtonControl btn = GetAdvancedButtonControl(this);

                // With no advanced button, setting the value is silently ignored.
                if (btn != null)
                    btn.ExpandedState = value;
            }
        }

        private AdvancedButtonControl GetAdvancedButtonControl(Control container)
        {
            AdvancedButtonControl retCtrl = null;

            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is AdvancedButtonControl)
                {
                    retCtrl = ctrl as AdvancedButtonControl;
                    break;
                }
                else
                {
                    // The search is depth-first in Controls order, and the first
                    // AdvancedButtonControl found wins. Later ones are ignored.
                    retCtrl = GetAdvancedButtonControl(ctrl);
                    
                    if (retCtrl != null)
                        break;
                }
            }

            return retCtrl;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseForm(IParamStorage IParamStorage, IAPIAdapter IAPIAdapter)
        {
            m_IParamStorage = IParamStorage;
            m_IAPIAdapter = IAPIAdapter;
            // don't scale form!
            Padding = m_Padding;
            base.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();
        }
        #endregion

        #region Overrided methods

        /// <summary>
        /// Overrides the Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

            // GxNet is released whether or not disposing is true, so the native session is also
            // freed on the finalizer path. The lock keeps two Dispose calls from releasing it
            // twice.
            lock (this)
            {
                if (GxNet != null)
                    GxNet.Dispose();

                GxNet = null;
            }
        }

        /// <summary>
        /// Overrides the OnHandleCreated method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                if (!DesignMode)
                {
                    // As an application's main form, this form creates its own GX session instead
                    // of joining the host's parent window chain.
                    if (m_bExternalAppMainForm)
                        GxNet = new Ixritra.Desktop.GXNet.CGX_NET(Application.ProductName,
                            Application.ProductVersion,
                            0,
                            this, 
                            1 + (m_bUseOwnDir ? 2 : 0) + (m_bSuppressGuiProgress ? (128) : 0)); // 128 is defined in the dll
                    else if (GxNet != null)
                    {
                        // The host's current parent window is saved before this form takes its
                        // place, so it can be put back when the handle is destroyed.
                        iPrevMFCParentWnd = CGUI.GetParentWND();
                        iMFCWnd = CGUI.CreateWNDFromHWND(this);

                        // If the host hands back the window that is already its parent, nothing is
                        // swapped and iMFCWnd goes back to 0, so OnHandleDestroyed neither
                        // restores a parent nor destroys that window.
                        if (iMFCWnd != iPrevMFCParentWnd)
                            CGUI.SetParentWND(iMFCWnd);
                        else
                            iMFCWnd = 0;
                    }
                }
            }
            finally
            {
                base.OnHandleCreated(e);
            }
        }

        /// <summary>
        /// Overrides the OnHandleDestroyed method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (GxNet != null)
            {
                // The parent is restored and the wrapper window destroyed only when
                // OnHandleCreated actually swapped one in. iMFCWnd is then reset so a second
                // handle destruction does nothing.
                if (iMFCWnd != 0)
                {
                    CGUI.SetParentWND(iPrevMFCParentWnd);
                    CSYS.Destr(iMFCWnd);
                    iMFCWnd = 0;
                }
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Needed to have a Modal parent for a given form
        /// </summary>
        protected DialogResult ShowDialog()
        {
            // The owner is taken from the host's modal parent handle, so the dialog stays modal to
            // the host program rather than to a .NET form.
            return this.ShowDialog(new WindowWrapper(GetMainModalParentHWnd_GUI()));
        }

        /// <summary>
        /// Special case when showing a modal dialog
        /// </summary>
        /// <returns></returns>
        protected DialogResult ShowModalDialog()
        {
            // This uses the plain WinForms ShowDialog, whose owner is the active window, without
            // going through the host.
            return base.ShowDialog();
        }

        /// <summary>
        /// override the std padding and autoscale in this app
        /// </summary>
        [DefaultValue(typeof(Padding), "14, 12, 18, 7")]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = value; }
        }

        /// <summary>
        ///  Hidden in designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoScaleMode AutoScaleMode
        {
            get { return base.AutoScaleMode; }
            // Assignments are ignored on purpose, so the Font mode set in InitializeComponent and
            // any designer value never take effect. Scaling stays None, as set through
            // base.AutoScaleMode in the constructors.
            set { }
        }
        #endregion

        #region Properties
        [Description("Sets this to true if this form is to be used as the main form of an application.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("GX_Parameters")]
        public bool ExternalAppMainForm
        {
            get {
                return m_bExternalAppMainForm;
            }
            set {
                m_bExternalAppMainForm = value;
            }
        }
        /// <summary>
        /// Only used for GX API initialization with ExternalAppMainForm property
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("GX_Parameters")]
        [Description("Use our own directories instead of Oasis Montaj's (only used for GX API initialization with ExternalAppMainForm property).")]
         public bool UseOwnDir
        {
            get {
                return m_bUseOwnDir;
            }
            set {
                m_bUseOwnDir = value;
            }
        }
        /// <summary>
        /// Only used for GX API initialization with ExternalAppMainForm property
        /// </summary>
        [DefaultValue(false)]
        [Description("Suppress GUI Progress Bar (only used for GX API initialization with ExternalAppMainForm property).")]
        [Browsable(true)]
        [Category("GX_Parameters")]
        public bool SuppressGuiProgress
        {
            get { 
                return m_bSuppressGuiProgress;
            }
            set { 
                m_bSuppressGuiProgress = value;
            }
        }

        /// <summary>
        /// Error provider used to show the validation errors of the controls
        /// </summary>
        [Browsable(false)]
        public GeoErrorProvider ControlErrorProvider
        {
            get { return m_errorProvider; }
        }
        #endregion

        #region Public methods
        /// <param name="voxelFilePath"></param>
        public virtual void AddVoxelToProjectExplorer(string voxelFilePath)
        {
            // Only interactive.
            if (CSYS.iInteractive() == 1)
                CPROJ.iAddDocument(voxelFilePath, "Voxel", 1);
        }

        /// <param name="gridFilePath"></param>
        public virtual void AddGridToProjectExplorer(string gridFilePath)
        {

            // Only interactive.
            if (CSYS.iInteractive() == 1)
                CPROJ.iAddDocument(gridFilePath, "Grid", 1);

        }
        #endregion

        #region Protected methods (GX_.NET wrappers)

        /// <summary>
        /// Use this method to initialize your form.  Default implementation is to tell all
        /// containing INI controls to initialize themselves.
        /// </summary>
        protected virtual void InitializeForm()
        {
            // Initialize fields on the form (if some contain ini file parameters)
            foreach (INI ini in inis)
            {
                // Display the parameters in the fields
                ini.RefreshControls();
            }            
        }


        /// <summary>
        /// Method to validate the form, override for special validation
        /// </summary>
        /// <param name="strINIError">ini error (if any, else empty)</param>
        /// <param name="bUseErrorProvider">True if the error provider has to be displayed</param>
        /// <returns>True if the dialog is complete, false otherwise</returns>
        public virtual bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Validation starts from the form itself, so every nested control is covered.
            return bValidateContainer(this, bUseErrorProvider, ref strINIError);
        }

        /// <summary>
        /// This overload takes its arguments in a different order and only forwards them to the
        /// protected version.
        /// </summary>
        public virtual bool bValidateContainer(Control cont, ref string strINIError, bool bUseErrorProvider)
        {
            return bValidateContainer(cont, bUseErrorProvider, ref strINIError);
        }

        /// <summary>
        /// Registers to this dialog the specified INI component. The INI component must exist within this dialog's
        /// scope
        /// </summary>
        /// <param name="ini"></param>
        public void RegisterINIComponent(INI ini)
        {
            // An INI registered more than once is kept only once, so InitializeForm refreshes it a
            // single time.
            if(!inis.Contains(ini))
            {
                inis.Add(ini);
            }
        }
        #endregion

        #region Override frequently used methods

        /// <summary>
        /// Method to validate the form, GIVEN bUseErrorProvider = true
        /// </summary>
        new public bool bValidateDialog()
        {
            // Cleared error provider in case the error is still present and the user doesn't move the mouse
            string strINIError = string.Empty;
            // Old errors are cleared first so that controls which are now valid lose their icons.
            ControlErrorProvider.Clear();
            return bValidateDialog(ref strINIError, true);
        }

        /// <summary>
        /// Method to validate the form WITHOUT error provider by setting bUseErrorProvider to false
        /// </summary>
        /// <returns></returns>
        public bool bValidateDialogWithoutShowingErrors()
        {
            string strINIError = string.Empty;
            // The collected message text is thrown away here; only the pass or fail result is
            // returned.
            return bValidateDialog(ref strINIError, false);
        }
        
        protected bool bValidateContainer(Control cont, bool bUseErrorProvider, ref string strINIError)
        {
            string strErrMessage = string.Empty;
            bool bRet = true;

            foreach (Control ctrl in cont.Controls)
            {
                // Disabled controls are not checked themselves, but their children still are.
                if (ctrl.Enabled)
                {
                    if (ctrl is BaseControl)
                    {
                        if (!((BaseControl)ctrl).bIsValid(ref strErrMessage))
                        {
                            bRet = false;
                            // Messages are joined with newlines. After two failures the text reads
                            // "Invalid value for a : x\nInvalid value for b : y".
                            if (strINIError.Length > 0)
                                strINIError = string.Format("{0}\n", strINIError);
                            strINIError = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}Invalid value for {1} : {2}"), strINIError, ctrl.Name, strErrMessage);
                        }
                        // The provider is set for every enabled BaseControl, valid or not, so a
                        // control that passes gets whatever text is in strErrMessage after its
                        // check.
                        if (bUseErrorProvider && m_errorProvider != null)
                            m_errorProvider.SetError(ctrl, strErrMessage);
                    }
                }

                // The recursion runs for every child, even a disabled one, so enabled BaseControls
                // inside a disabled container are still validated. The result is ANDed in, so one
                // failure anywhere makes the whole check false.
                if (!bValidateContainer(ctrl, bUseErrorProvider, ref strINIError))
                    bRet = false;
            }

            return bRet;
        }

        protected string CreateGXFailureMessage(string failureReason)
        {
            string strMessage;
            strMessage = string.Format(_("Failure in the \"{0}\" GX.NET Form ({1})"),
                this.Name,
                failureReason);

            return strMessage;
        }
        #endregion

        #region Event handlers
        private void BaseForm_MouseHover(object sender, EventArgs e)
        {
            // A copy of the list is walked: under Mono GetError adds the provider's icon control to
            // the form's Controls, and walking the live list would never end.
            foreach(Control ctrl in new List<Control>(this.Controls.Cast<Control>()))
            {
                String error = ControlErrorProvider.GetError(ctrl);
                if (!string.IsNullOrEmpty(error))
                {
                    ControlErrorProvider.SetError(ctrl, "");
                    // Clearing the error and setting it again makes the provider show its icon
                    // again. Only direct children of the form are refreshed; controls inside
                    // nested containers are not.
                    ControlErrorProvider.SetError(ctrl, error);
                }
            }
        }
        #endregion

        public IParamStorage ParamStorage
        {
            get { return m_IParamStorage; }
        }

        public IAPIAdapter APIAdapter
        {
            get { return m_IAPIAdapter; }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseForm));
            this.m_errorProvider = new GeoErrorProvider(this.components);
            ((ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.m_errorProvider.ContainerControl = this;
            // 
            // BaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "BaseForm";
            this.MouseHover += new EventHandler(this.BaseForm_MouseHover);
            ((ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
