/*
 * Holds one process-wide context, built by the static constructor, that starts logging, the native
 * AP handle and a render context factory, and exposes them and the main form through static
 * properties. Setup failures are not thrown out of the constructor; they set bError and Error for
 * callers to check. InitGUI needs a form before it can create the APGUI, and InitESRI loads ArcGIS
 * only after an external licence tester passes. Progress keeps a nesting count under a lock, so
 * the wait cursor stays on until every Progress(true) has been matched by a Progress(false).
 * Cleanup releases the handles in order and clears the instance.
 */
using System;
using Ixritra.PELNELIA.Client.Library.Logging;
using System.IO;
using Ixritra.GUI.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using System.Management;

namespace Ixritra.PELNELIA.Client.Library
{
    public class Context : IDisposable
    {
        /// <summary>
        /// The single instance that every static member reads through Instance; Cleanup sets it to
        /// null, so static members must not be used after Cleanup.
        /// </summary>
        protected static Context m_gThis;
        protected Ixritra.PELNELIA.Core.SWIG.IRenderContextFactory m_ipFactory;
        /// <summary>
        /// Native handle passed to every ISys progress and stop call; IntPtr.Zero means it was
        /// never created or has already been destroyed.
        /// </summary>
        protected System.IntPtr m_ipAP = System.IntPtr.Zero;
        protected string m_strExeDir;
        protected string m_strError = string.Empty;
        protected System.Windows.Forms.Form m_oForm;
        /// <summary>
        /// Number of Progress(true) calls not yet matched by Progress(false); it never goes below
        /// zero.
        /// </summary>
        protected uint m_uiProgress;
        protected bool m_bError;
        protected Ixritra.Engine.Map.SWIG.IArcCore m_oArcCore;
        /// <summary>
        /// Meaningful only after InitESRI has obtained the engine; otherwise it keeps the enum's
        /// default value.
        /// </summary>
        protected Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES m_eArcLicenseType;
        protected bool m_bDesktopCataloger;
        protected Ixritra.GUI.SWIG.IAPGUI m_ipAPGUI = null;

        public static Context Instance
        {
            get { return m_gThis; }
        }

        public static System.IntPtr AP
        {
            get { return Instance.m_ipAP; }
        }

        public static Ixritra.GUI.SWIG.IAPGUI APGUI
        {
            get { return Instance.m_ipAPGUI; }
        }

        public static Ixritra.PELNELIA.Core.SWIG.IRenderContextFactory RenderContextFactory
        {
            get { return Instance.m_ipFactory; }
        }

        public static string ExeDirectory
        {
            get { return Instance.m_strExeDir; }
        }

        public static System.Windows.Forms.Form MainForm
        {
            get { return Instance.m_oForm; }
            set { Instance.m_oForm = value; }
        }

        public static System.IntPtr MainFormWindow
        {
            get 
            {
                // Zero while no form is set; reading Form.Handle creates the window handle if the
                // form does not have one yet.
                if (Instance.m_oForm != null)
                    return Instance.m_oForm.Handle;
                return System.IntPtr.Zero;
            }
        }

        public static Ixritra.Engine.Map.SWIG.IArcCore ArcCore
        {
            get { return Instance.m_oArcCore; }
        }

        public static Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES ArcLicType
        {
            get { return Instance.m_eArcLicenseType; }
        }

        public static bool bError
        {
            get { return Instance.m_bError; }
        }

        public static string Error
        {
            get { return Instance.m_strError; }
        }

        public static bool IsDesktopCataloger
        {
            get { return Instance.m_bDesktopCataloger; }
            set { Instance.m_bDesktopCataloger = value; }
        }

        /// <summary>
        /// Whether ArcGIS is licensed: InitESRI found the engine and a licence type. Until then,
        /// or when the licence is refused, false.
        /// </summary>
        public static bool HaveESRILicense
        {
            get { return Instance.m_oArcCore != null && Instance.m_eArcLicenseType != Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.ARC_LICENSE_ENGINENOTPRESENT; }
        }

        /// <summary>
        /// Extensions (with their dot, any case) of the files a cache folder keeps when it is
        /// cleared: the metadata and the ESRI auxiliary files written beside an image.
        /// </summary>
        public static readonly System.Collections.Generic.HashSet<string> ProtectedExtensions =
            new System.Collections.Generic.HashSet<string>(new[] { ".xml", ".aux", ".prj" }, System.StringComparer.OrdinalIgnoreCase);

        #region Constructors

        static Context()
        {
            // Runs once, before the first use of any static member, so that first use also starts
            // logging and creates the AP.
            m_gThis = new Context();
        }

        protected Context()
        {
            m_strExeDir = System.Windows.Forms.Application.StartupPath;
            // Every failure below is caught at the end and only recorded, so a Context can exist
            // with a zero AP or a null factory; check bError before relying on them.
            try
            {
                string strLogFile;
                string strLogFileFolder;
                // When the executable runs from a folder named bin (any case), the Log folder goes
                // beside bin instead of inside it: App\bin gives App\Log.
                if (string.Compare(System.IO.Path.GetFileName(m_strExeDir), "bin", true) == 0)
                    strLogFileFolder = System.IO.Path.GetDirectoryName(m_strExeDir); 
                else
                    strLogFileFolder = m_strExeDir;

                strLogFileFolder = System.IO.Path.Combine(strLogFileFolder, "Log");
                if (!System.IO.Directory.Exists(strLogFileFolder))
                    System.IO.Directory.CreateDirectory(strLogFileFolder);

                strLogFile = System.IO.Path.Combine(strLogFileFolder, "log.xml");

                // The first marker file found sets the level, checked from most to least verbose:
                // with both debug.config and error.config present, Debug wins; with none,
                // Information.
                Level eLoggingLevel = Level.Information;
                if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "trace.config")))
                {
                    eLoggingLevel = Level.Trace;
                }
                else if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "debug.config")))
                {
                    eLoggingLevel = Level.Debug;
                }
                else if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "information.config")))
                {
                    eLoggingLevel = Level.Information;
                }
                else if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "warning.config")))
                {
                    eLoggingLevel = Level.Warning;
                }
                else if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "error.config")))
                {
                    eLoggingLevel = Level.Error;
                }
                else if (File.Exists(System.IO.Path.Combine(strLogFileFolder, "critical.config")))
                {
                    eLoggingLevel = Level.Critical;
                }
               
                // log.xml is written inside the Log folder chosen above.
                Ixritra.PELNELIA.Client.Library.Logging.Log.Instance.bInit(eLoggingLevel, strLogFile);

                //Initialize the APGUI
                IAPGUI.LoadGeoGUILib();

                // Do normal exception handling and floating point crashes, and don't auto-start Debugger
                ISys.SetFloatExMode(false);

                // Passing empty strings to ipCreateAP; a zero handle is turned into an exception
                // so that it lands in m_strError.
                m_ipAP = ISys.ipCreateAP(string.Empty, string.Empty);
                if (m_ipAP == System.IntPtr.Zero)
                    throw new System.ApplicationException("Unable to create ap");

                m_ipFactory = IRenderContextFactory.ipCreate(16, 32);
                if (m_ipFactory == null)
                    throw new System.ApplicationException("Unable to create render context factory");

                m_uiProgress = 0;
            }
            catch (System.Exception eX)
            {
                // The message of the first step that failed is kept; the steps after it never run.
                m_bError = true;
                m_strError = eX.Message;
            }
        }
        #endregion Constructors

        #region Dispose and Release
        public void Dispose()
        {
            // Cleanup has to run first, releasing the context's own handles, before the global AP
            // is destroyed.
            Cleanup();
            ISys.DestroyGlobalAP();
        }

        public void Cleanup()
        {
            // Once a first call has set m_gThis to null, a second call does nothing, so no handle
            // is released twice. The order is ArcCore, factory, APGUI, AP, then the log is closed.
            lock (this)
            {
                if (m_gThis != null)
                {
                    if (m_oArcCore != null)
                        IArcCore.Release();

                    m_oArcCore = null;

                    if (m_ipFactory != null)
                        m_ipFactory.Destroy();

                    m_ipFactory = null;

                    if (m_ipAPGUI != null)
                        m_ipAPGUI.Destroy();

                    if (m_ipAP != System.IntPtr.Zero)
                        ISys.DestroyAP(m_ipAP);
                    m_ipAP = System.IntPtr.Zero;

                    Ixritra.PELNELIA.Client.Library.Logging.Log.Instance.bClose();
                    // Outside testing system mode, ISys.TerminateSysProc runs as the last native
                    // step, after the log has been closed.
                    if (!ISys.bTestingSystemMode())
                        ISys.TerminateSysProc();
                    m_gThis = null;
                }
            }
        }
        #endregion Dispose and Release

        #region Methods
        public static void InitGUI()
        {
            // Does nothing without a form, because the APGUI is created on the form's window
            // handle. Unlike constructor failures, a failed creation throws.
            if (m_gThis.m_oForm == null)
                return;

            m_gThis.m_ipAPGUI = IAPGUI.ipCreate(MainFormWindow);

            if (m_gThis.m_ipAPGUI == null)
                throw new System.ApplicationException("Failed to initialize APGUI subsystem.");

        }

        public static void InitGUI(System.Windows.Forms.Form oForm)
        {
            // Stores the form first so that the overload above finds a window handle.
            m_gThis.m_oForm = oForm;

            InitGUI();
        }

        public static void InitESRI()
        {
            // Stays false unless the tester exists, exits with the passing code and ipGlobal
            // returns an engine; in every other case Arc support is turned off at the end.
            bool bArcEnabled = false;

            System.Reflection.Assembly m_oDapLibAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            // The tester is looked up beside this assembly's file, not in ExeDirectory.
            string strLicTestPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_oDapLibAssembly.Location), "esrilictester.exe");

            if ( System.IO.File.Exists( strLicTestPath ))
            {
                System.Diagnostics.Process processLic = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = strLicTestPath;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                processLic.StartInfo = startInfo;
                processLic.Start();
                // Blocks the calling thread until the tester has exited.
                processLic.WaitForExit();

                // Only exit code 12345 counts as a pass; any other code is logged with its value
                // and Arc stays disabled.
                if (processLic.ExitCode == 12345)
                {
                    Ixritra.PELNELIA.Client.Library.Logging.Log.Instance.Write(new Ixritra.PELNELIA.Client.Library.Logging.Msg(Ixritra.PELNELIA.Client.Library.Logging.Level.Information, "esrilictester passed"));

                    int iLicType = 0;

                    lock (Instance)
                    {
                        // ipGlobal fills iLicType by reference, and it is cast to the licence enum
                        // only when an engine came back.
                        Instance.m_oArcCore = IArcCore.ipGlobal(ref iLicType, false);
                        if (Instance.m_oArcCore != null)
                        {
                            Instance.m_eArcLicenseType = (Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES)iLicType;
                            bArcEnabled = true;
                        }
                    }
                }
                else
                    Ixritra.PELNELIA.Client.Library.Logging.Log.Instance.Write(new Ixritra.PELNELIA.Client.Library.Logging.Msg(Ixritra.PELNELIA.Client.Library.Logging.Level.Information, string.Format ("esrilictester failed with return code {0}", processLic.ExitCode)));
            }

            if (!bArcEnabled)
            {
                Ixritra.Engine.Map.SWIG.IArcCore.EnableDisable(false);
            }
        }

        public static void ResetProgress()
        {
            lock (Instance)
            {
                // Restores the default cursor only if some progress was outstanding, then drops
                // the count to zero whatever the nesting.
                if (Instance.m_uiProgress > 0 && Instance.m_oForm != null)
                    Instance.m_oForm.Cursor = System.Windows.Forms.Cursors.Default;
                Instance.m_uiProgress = 0;
            }
        }

        public static void Progress(bool bON)
        {
            lock (Instance)
            {
                // Example: two Progress(true) calls and then one Progress(false) leave the count
                // at 1, so the wait cursor stays on; a Progress(false) at zero keeps it at zero,
                // but is still forwarded to ISys.Progress.
                if (bON)
                    Instance.m_uiProgress++;
                else if (Instance.m_uiProgress > 0)
                    Instance.m_uiProgress--;

                if (Instance.m_oForm != null)
                {
                    if (Instance.m_uiProgress > 0)
                        Instance.m_oForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    else
                        Instance.m_oForm.Cursor = System.Windows.Forms.Cursors.Default;
                }

                ISys.Progress(Instance.m_ipAP, bON);
            }
        }

        /// <summary>
        /// These wrappers forward to ISys with the context's AP handle, passing the caller's stack
        /// index through unchanged.
        /// </summary>
        public static void ProgName(string strName, int iStack, Ixritra.Engine.Core.SWIG.ISys.SYS_PROG eProg)
        {
            ISys.ProgName(Instance.m_ipAP, iStack, strName, eProg);
        }

        public static void ProgUpdate(string strName, int iStack, short sPercent)
        {
            ISys.ProgUpdate(Instance.m_ipAP, iStack, sPercent);
        }

        public static bool bCheckStop(int iStack)
        {
            return ISys.bCheckStop(Instance.m_ipAP, iStack);
        }

        public static void ProgUpdate(string strName, int iStack, int iCount, int iMax)
        {
            ISys.ProgUpdateL(Instance.m_ipAP, iStack, iCount, iMax);
        }

        public static void ForceProgress (string strName, int iStack)
        {
            ISys.ForceProgress(Instance.m_ipAP, iStack);
        }

        /// <summary>
        /// Returns ISys.lExternDebugStack's value; DebugUnstack passes such a value to
        /// ISys.ExternDebugUnStack.
        /// </summary>
        public static int iDebugStack()
        {
            int iStack = 0;

            iStack = ISys.lExternDebugStack();

            return iStack;
        }

        public static void DebugUnstack(int iStack)
        {
            ISys.ExternDebugUnStack(iStack);
        }

        public static string GetProcessOwner()
        {
            string owner_name = string.Empty;

            int p_id = System.Diagnostics.Process.GetCurrentProcess().Id;

            try
            {
                string search_criteria = "Select * from Win32_Process Where ProcessID = '" + p_id + "'";
                ObjectQuery o = new ObjectQuery(search_criteria);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(o);
                if (searcher.Get().Count == 0)
                    return owner_name;
                foreach (ManagementObject m in searcher.Get())
                {
                    String[] ownerinfo = new string[2];
                    m.InvokeMethod("GetOwner", (object[])ownerinfo);
                    owner_name = ownerinfo[1] + "\\" + ownerinfo[0];
                    return owner_name;				
                }
            }
            catch (Exception)
            {
                return owner_name;
            }

            return owner_name;
        }

        #endregion Methods
    }
}
