/*
 * Parses command strings from a native host and runs the named code, either a public method in a
 * compiled .dll or a class compiled in memory from C# or .geoscript source. It also lists a .dll's
 * attributed entry points, tears down a tool's control and native bridge, and reports failures.
 * Each entry method first stores the host's GX pointer in GxHandle, which RegisterError later uses
 * to report through the host, with a message box as the fallback. Static members set up the
 * process once: invariant culture, a background thread running a message loop, and an assembly
 * resolver that looks in a module directory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Ixritra.Desktop.GXNetX;
using System.Security.Policy;
using CSYS = GeoEngine.Core.GXNetX.CSYS;


namespace Ixritra.Bridging
{
    public partial class GXNetBridge : IDisposable
    {   // GXNetBridge

        /// <summary>
        /// Created and started only by the first StartApplication call; it runs BeginMessageLoop
        /// for the life of the process.
        /// </summary>
        public static Thread g_hMessageThread = null;
        /// <summary>
        /// Incremented on every StartApplication call; only the call that takes it to 1 does the
        /// setup.
        /// </summary>
        public static int g_iStartAppRefCount = 0;
        //
        // Data members
        // /////////////////////////////////////////////////////////////////////////
        public unsafe _GXNetToolBridge* m_pBridge; // pointer to tool interface (Ixritra.Desktop.GXNetTools define in the plugin), NULL if not valid.

        /// <summary>
        /// Used only as text in DestroyTool's error messages; an empty string until set elsewhere.
        /// </summary>
        public string m_szToolName;   // tool name for debugging purposes

        public unsafe void* GxHandle;     // opaque handle to the GX. Valid for as long as the GXX is...which
        // should correspond with how long this bridge persists. iow's don't
        // cache this value for re-use between invocations of the GX, since
        // every GX creates it's own.
        public Assembly m_hAssembly; // handle of the assembly that is currently loaded. Will be null if not
        // loaded. Usually invalid between calls.
        public GeoEngine.Core.GXNetX.Windows.ToolControl Control; // handle to the tool control for the tool attached to this GX
        /// <summary>
        /// Directory set by SetModulePaths and searched by ResolveAssemblyEventHandler for
        /// assemblies the runtime could not find.
        /// </summary>
        public static String g_VoxiModulePath;

        /// <summary>
        /// Used by DestroyTool to destroy the native window behind the tool control before the
        /// control is disposed.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DestroyWindow(IntPtr hWnd);

        /// <summary>
        /// Constructor for GXNetBridge.
        /// </summary>
        public unsafe GXNetBridge()
        {
            // GxHandle and m_hAssembly start null; RegisterError treats a null GxHandle as having
            // no host to report to.
            this.m_szToolName = "";
            this.GxHandle = null;
            this.m_hAssembly = null;
        }

        /// <summary>
        /// Runs a Ixritra GX.
        /// </summary>
        /// <param name="pGXX"> [I] Pointer to GXX struct as passed to the GX from the Ixritra bridge plugin.</param>
        /// <param name="pcCmd"> [I] String containing a full description of the GX to execute. This describes the dll name, the library name and the method name, as well as any parameters that should be set. See documentation for more details.</param>
        /// <param name="bError"> [O] Whether an error occurred running the GX. If FALSE then the GX executed ok; otherwise an error occurred (which will be displayed by the GX)</param>
        public unsafe object RunGxWithParams(void* pGXX, String pcCmd, bool* bError, object[] @params)
        {
            // Stays null when parsing or running fails, so callers must check bError rather than
            // rely on the result.
            object oResult = null;
            *bError = false; // no need for synchronized interlock. There is nowhere else that references this code

            // Stored before parsing so RegisterError in the catch below can report through this
            // GX.
            GxHandle = pGXX;
            try
            {
                // Searching for the last '(' keeps any parentheses in the path with the file name.
                // For "C:\t\a.dll(NS.Cls;Go)", the path is "C:\t\a.dll" and the command is
                // "(NS.Cls;Go)".
                int iCommandIndex = pcCmd.LastIndexOf('(');
                if (-1 == iCommandIndex)
                {
                    string szErrorMsg = "Missing qualifiers in command string: " + pcCmd;
                    throw new ApplicationException(szErrorMsg);
                }

                // Compiled File
                String sAssemblyFullFileName = pcCmd.Substring(0, iCommandIndex);
                String sAssemblyFileName = sAssemblyFullFileName;
                String sAssemblyExtension = Path.GetExtension(sAssemblyFileName);

                // Commands and Resources
                String sCommands = pcCmd.Substring(iCommandIndex);
                // The leading '(' always makes token 0 empty. "(NS.Cls;Go)" gives "", "NS.Cls",
                // "Go", "" (4 tokens), and "(NS.Cls;Go;P)" gives 5 tokens with "P" at index 3.
                String[] sCommandTokens = sCommands.Split(new [] {'(', ')', ';' });
                if (null == sCommandTokens)
                {
                    string szErrorMsg = "incorrect number of parameters in command string: " + pcCmd;
                    throw new ApplicationException(szErrorMsg);
                }

                // The compiled branch accepts the command with or without one parameter token, and
                // the extension check ignores case.
                if (
                    (sCommandTokens.Length >= 4) &&
                    (sCommandTokens.Length <= 5) &&
                    (0 == String.Compare(Path.GetExtension(sAssemblyFileName), ".dll", true))
                    )
                {
                    // Command Components
                    String szClass = null;
                    String szMethod = null;
                    String szTool = null;
                    String szParameterToken = null;
                    Boolean bHasPluginFunctionSet = false;



                    // Token 1 is the class and token 2 the method in both branches.
                    szClass = sCommandTokens[1];
                    szMethod = sCommandTokens[2];
                    if (sCommandTokens.Length == 5)
                    {
                        szParameterToken = sCommandTokens[3];
                    }

                    // Is this a GXNet Native Tool?
                    LoadAssembly(sAssemblyFileName);
                    // True only for a file named geogxnet.dll in any letter case; the flag is
                    // passed on to Run.
                    bHasPluginFunctionSet = (0 == String.Compare(Path.GetFileName(sAssemblyFileName), "geogxnet.dll", true));

                    // Run the GXNetWrapper Method
                    //   --- User must use CGXNet as the enclosing class
                    //   --- <NATIVE_DLL_PATH>(CGXNET;CreateNewMenu;Tool;Toolname;Description)
                    oResult = Run(szClass, szMethod, bHasPluginFunctionSet, bError, @params, sAssemblyFileName, szParameterToken);
                }
                else if (
                    (sCommandTokens.Length == 5) &&
                    ((String.Compare(Path.GetExtension(sAssemblyFileName), ".geoscript", true) == 0) ||
                     (String.Compare(Path.GetExtension(sAssemblyFileName), ".cs", true) == 0))
                    )
                {
                    // GeoScript or C-Script source?
                    String[] sSourceFile = new String[1];
                    String szClass = null;
                    String szMethod = null;
                    String szDefaultResourceLibrary = null;

                    sSourceFile[0] = sAssemblyFullFileName;
                    szClass = sCommandTokens[1];
                    szMethod = sCommandTokens[2];
                    szDefaultResourceLibrary = sCommandTokens[3];
                    // Passes false for bSrc, so the single entry is compiled as a file path, not
                    // as source text.
                    oResult = RunOnTheFlyGxWithParams(GxHandle, szDefaultResourceLibrary, sSourceFile, sSourceFile.Length, szClass, szMethod, false, bError, @params);
                }
                else
                {
                    string szErrorMsg = "incorrect number of parameters in command string: " + pcCmd;
                    throw new ApplicationException(szErrorMsg);
                }
            }
            catch (Exception e)
            {
                // Any failure, including the malformed-command exceptions above, ends here: it is
                // reported with the innermost exception's message and the result stays null.
                RegisterError(pcCmd, GetExceptionMessage(e));
                *bError = true;
            }
            return oResult;
        }


        public unsafe void RunGx(void* pGXX, String pcCmd, bool* bError)
        {
            // Runs the command and discards whatever the invoked method returned.
            RunGxWithParams(pGXX, pcCmd, bError, null);
        }

        /// <summary>
        /// Returns 0 on success and 1 if loading or reflection throws. Each public class method
        /// that directly carries the attribute adds "(Namespace.Type;Method)|", so two such methods
        /// give "(A.B;X)|(A.B;Y)|".
        /// </summary>
        public unsafe int FindEntryPoints(void* pGXX, String pcDll, sbyte* szEntryList, int iEntryListSize)
        {
            short uiResult = 0;
            StringBuilder szTempEntryList = new StringBuilder();
            // Stored so RegisterError can report through this GX if loading fails.
            GxHandle = pGXX;
            try
            {
                // intentionally call load assembly since we want to find this information out *before* the tool is visible
                LoadAssembly(pcDll);

                // Using Reflection, go through each class in object and finding any that
                // have a method called "Tool"
                Type[] aTypes = m_hAssembly.GetTypes();
                // LoadAssembly sets m_hAssembly, which is read right after it is called.
                if (null == aTypes)
                {
                    throw new ApplicationException("unable to retrieve list of methods in assembly " + pcDll);
                }
                for (int iType = 0; iType < aTypes.Length; ++iType)
                {
                    Type hType = aTypes[iType];
                    // Public classes only; nested or non-public types are ignored even if their
                    // methods carry the attribute.
                    if (!hType.IsPublic) continue;    // skip non-public types
                    if (hType.IsClass)
                    {
                        // go through the list of methods in the class
                        MethodInfo[] aMethods = hType.GetMethods();
                        for (int iMethod = 0; iMethod < aMethods.Length; ++iMethod)
                        {
                            MethodInfo pMethod = aMethods[iMethod];
                            if (!pMethod.IsPublic) continue;
                            // GetMethods also returns inherited public methods; only those
                            // declared on this exact type are listed.
                            if (!pMethod.DeclaringType.Equals(hType)) continue; // don't include base class methods
                            // Does this method carry the tool attribute? If so then add the entry.
                            Object[] aAttributes = pMethod.GetCustomAttributes(false);
                            for (int iAttribute = 0; iAttribute < aAttributes.Length; ++iAttribute)
                            {
                                // the attribute is identified by its type name rather than by its type
                                if (0 == String.Compare(aAttributes[iAttribute].GetType().FullName, "GeoEngine.Core.GXNet.CGXAttribute"))
                                {
                                    szTempEntryList.Append("(");
                                    szTempEntryList.Append(hType.FullName);
                                    szTempEntryList.Append(";");
                                    szTempEntryList.Append(pMethod.Name);
                                    szTempEntryList.Append(")|");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RegisterError("Finding entry points for dll " + pcDll, GetExceptionMessage(e));
                uiResult = 1;
            }
            // copy out the information we've found
            StringToUTF8(szTempEntryList.ToString(), szEntryList, iEntryListSize);
            return uiResult;
        }


        /// <summary>
        /// Compiles the sources in memory against System, System.Windows.Forms and the two
        /// assemblies found below, reports compiler errors through the GX, and on success keeps the
        /// compiled assembly and invokes pcClass.pcMethod through Run.
        /// </summary>
        public unsafe object RunOnTheFlyGxWithParams(void* pGXX, String pcLibraries, String[] pcSource, int iNumSourceFiles, String pcClass, String pcMethod, [MarshalAs(UnmanagedType.U1)] bool bSrc, bool* bError, object[] @params)
        {
            String[] sSourceAssembliesReference = { "System.dll", "System.Windows.Forms.dll" };
            *bError = false;
            GxHandle = pGXX;
            CompilerResults oCompilerResults;

            try
            {
                CompilerParameters xParameters = new CompilerParameters();
                xParameters.GenerateInMemory = true;
                xParameters.TreatWarningsAsErrors = false;
                xParameters.WarningLevel = 3;
                xParameters.ReferencedAssemblies.AddRange(sSourceAssembliesReference);
                #pragma warning disable 618
                
                Assembly LibraryAssembly = Assembly.GetAssembly(new GeoEngine.Core.GXNet.CGXNETCore().GetType());
                #pragma warning restore 0618
                // Referenced by file location so the compiled code can use the GX library types
                // loaded in this process.
                xParameters.ReferencedAssemblies.Add(LibraryAssembly.Location);
                Assembly ToolAssembly = Assembly.GetAssembly(new Ixritra.Desktop.GXNet.CGX_NET().GetType());
                xParameters.ReferencedAssemblies.Add(ToolAssembly.Location);
                
                // Compile the whole thing
                CSharpCodeProvider oCodeProvider = new CSharpCodeProvider();
                String[] tempSource;
                // bSrc true means each string in pcSource is source text; false means each is a
                // file path.
                if (bSrc)
                {
                    tempSource = pcSource;
                    oCompilerResults = oCodeProvider.CompileAssemblyFromSource(xParameters, tempSource);
                }
                else
                {
                    tempSource = pcSource;
                    oCompilerResults = oCodeProvider.CompileAssemblyFromFile(xParameters, tempSource);
                }
            }
            catch (Exception e)
            {
                // Covers failures in setting up or running the compiler, not errors in the
                // compiled code, which are handled below.
                RegisterError(pcClass + "." + pcMethod, ": " + GetExceptionMessage(e));
                *bError = true;
                return null;
            }

            // Handle Compile Errors
            if (0 != oCompilerResults.Errors.Count) // handle compile errors
            {
                IntPtr intptr = new IntPtr(GxHandle);
                Ixritra.Desktop.GXNetX.CGX_NET oToolBridge = new Ixritra.Desktop.GXNetX.CGX_NET(intptr);
                Boolean bFirstWarning = true;
                for (Int32 iErrorIndex = 0; iErrorIndex < oCompilerResults.Errors.Count; iErrorIndex++)
                {
                    CompilerError oCompilerError = oCompilerResults.Errors[iErrorIndex];
                    if (!oCompilerError.IsWarning)
                    {
                        // Only the first real error is reported: the message number gets tags %1
                        // to %5 for file, line, column, error number and text, and the loop then
                        // breaks.
                        CSYS.Error(oToolBridge, "", "OMDotNetBridge.dll", 31850);
                        CSYS.ErrorTag(oToolBridge, "%1", oCompilerError.FileName);
                        CSYS.ErrorTag(oToolBridge, "%2", oCompilerError.Line.ToString());
                        CSYS.ErrorTag(oToolBridge, "%3", oCompilerError.Column.ToString());
                        CSYS.ErrorTag(oToolBridge, "%4", oCompilerError.ErrorNumber);
                        CSYS.ErrorTag(oToolBridge, "%5", oCompilerError.ErrorText);
                        *bError = true;
                        break;
                    }
                    else if (0 != oCompilerError.ErrorNumber.CompareTo("CS0219"))
                    {
                        // The header message is raised once, naming the first warned file; each
                        // later warning goes to the debug log only.
                        if (bFirstWarning)
                        {
                            bFirstWarning = false;
                            CSYS.Error(oToolBridge, "", "OMDotNetBridge.dll", 31851);
                            CSYS.ErrorTag(oToolBridge, "%1", oCompilerError.FileName);
                        }
                        Object[] p = { oCompilerError.FileName, oCompilerError.Line.ToString(), oCompilerError.Column.ToString(), oCompilerError.ErrorNumber, oCompilerError.ErrorText };
                        // Produces lines such as "a.cs(12,5): warning CS0168: text".
                        CSYS.WriteDebugLog(oToolBridge, String.Format("{0}({1},{2}): warning {3}: {4}", p));
                    }
                }
                // Only a real error sets bError, so code with warnings alone still runs.
                if (*bError == true)
                {
                    return null;
                }
            }
            // save the assembly handle for later execution
            m_hAssembly = oCompilerResults.CompiledAssembly;

            // Finally, Run the Method
            return Run(pcClass, pcMethod, false, bError, @params, null, null);
        }

        public unsafe object RunOnTheFlyGx(void* pGXX, String pcLibraries, String[] pcSource, int iNumSourceFiles, String pcClass, String pcMethod, [MarshalAs(UnmanagedType.U1)] bool bSrc, bool* bError)
        {
            return RunOnTheFlyGxWithParams(pGXX, pcLibraries, pcSource, iNumSourceFiles, pcClass, pcMethod, bSrc, bError, null);
        }

        /// <summary>
        /// Uses two separate try blocks, so a failure tearing down the control is reported and the
        /// native bridge is still deleted.
        /// </summary>
        public unsafe void DestroyTool()
        {
            try
            {
                if (Control != null)
                {
                    // We should unhook the tool control as well
                    UserControl pCtlWin = Control;
                    // Destroys the native window first, then disposes the managed control below;
                    // Control is cleared so a second call does nothing here.
                    DestroyWindow(pCtlWin.Handle);
                    pCtlWin = null;

                    GeoEngine.Core.GXNetX.Windows.ToolControl hCtrlToCleanup = Control;
                    if (null != hCtrlToCleanup)
                    {
                        hCtrlToCleanup.Dispose();
                    }
                    Control = null;
                }
            }
            catch (Exception e)
            {
                RegisterError("Destruction of tool control " + m_szToolName, GetExceptionMessage(e));
            }

            try
            {
                // m_pBridge is cleared after deletion, so repeated calls do not delete the same
                // bridge twice.
                if (m_pBridge != null)
                {
                    _GXNetToolBridge* pBridge = m_pBridge;
                    DeleteToolBridge(pBridge);
                    m_pBridge = null;
                }
            }
            catch (Exception e)
            {
                RegisterError("Destruction of internal tool structure for " + m_szToolName, GetExceptionMessage(e));
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
        }

        /// <summary>
        /// Standard dispose pattern: calls the virtual overload with true and stops the finalizer
        /// from running.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reference-counted start. The first call sets invariant culture on Application and the
        /// calling thread, enables visual styles, and starts the named message thread; later calls
        /// only bump the count. Failures are shown in a message box rather than thrown.
        /// </summary>
        public static void StartApplication()
        {
            Exception xEx = null;
            try
            {
                GXNetBridge.g_iStartAppRefCount = GXNetBridge.g_iStartAppRefCount + 1;
                if (GXNetBridge.g_iStartAppRefCount == 1)
                {
                    Application.CurrentCulture = CultureInfo.InvariantCulture;
                    Application.EnableVisualStyles();

                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

                    // This check also keeps an existing thread from being replaced if the count is
                    // ever brought back to 1.
                    if (GXNetBridge.g_hMessageThread == null)
                    {
                        GXNetBridge.g_hMessageThread = new Thread(new ThreadStart(BeginMessageLoop));
                        GXNetBridge.g_hMessageThread.Name = "IxritraMessageContextThread";
                        GXNetBridge.g_hMessageThread.CurrentCulture = CultureInfo.InvariantCulture;
                        GXNetBridge.g_hMessageThread.CurrentUICulture = CultureInfo.InvariantCulture;
                        GXNetBridge.g_hMessageThread.Start();
                    }
                }
            }
            catch (Exception xExcept)
            {
                xEx = xExcept;
                MessageBox.Show("Unable to initialize .NET subsystem" + xEx.Message, "OMDotNetBridge.dll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the module directory and subscribes the resolver. The handler is added again on
        /// each call, so it then runs once per subscription.
        /// </summary>
        public static void SetModulePaths(String pcModulePath)
        {
            Exception xEx = null;
            try
            {

                g_VoxiModulePath = pcModulePath;
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssemblyEventHandler);

            }
            catch (Exception xExcept)
            {
                xEx = xExcept;
                MessageBox.Show("Unable to initialize .NET subsystem" + xEx.Message, "OMDotNetBridge.dll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static Assembly ResolveAssemblyEventHandler(Object sender, ResolveEventArgs args)
        {
            string assemblyName;
            if(args.Name.IndexOf(",") > -1)
            {
                assemblyName = args.Name.Substring(0, args.Name.IndexOf(","));
            }
            else
            {
                assemblyName = args.Name;
            }
            String strTemp = Path.Combine(g_VoxiModulePath, Path.GetFileName(assemblyName));
            // The ".dll" check is case-sensitive, so a name already ending in ".DLL" gets a second
            // extension.
            if (strTemp.EndsWith(".dll") == false)
            {
                strTemp += ".dll";
            }
            if (File.Exists(strTemp))
            {
                Assembly myAssembly = Assembly.LoadFrom(strTemp);
                // The loaded assembly is returned only if its full name matches the request
                // exactly; otherwise null lets resolution fail or fall to other handlers.
                if (String.Compare(myAssembly.FullName, args.Name) == 0)
                {
                    return myAssembly;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing for an empty reason. With a GX handle it raises an error message whose
        /// number depends on whether the reason ends in "." or ". ", tags %1 with the action and %2
        /// with the reason, then disposes the wrapper.
        /// </summary>
        public unsafe void RegisterError(String pcWhat, String pcReason)
        {
            if (pcReason.Length > 0)
            {
                CGX_NET oToolBridge;
                Boolean bError = true;
                if (GxHandle != null)
                {
                    try
                    {
                        oToolBridge = null;
                        IntPtr intptr = new IntPtr(GxHandle);
                        oToolBridge = new Ixritra.Desktop.GXNetX.CGX_NET(intptr);
                        if (!pcReason.EndsWith(".") && !pcReason.EndsWith(". "))
                        {
                            CSYS.Error(oToolBridge, "", "OMDotNetBridge.dll", 10000);
                        }
                        else
                        {
                            CSYS.Error(oToolBridge, "", "OMDotNetBridge.dll", 10002);
                        }
                        CSYS.ErrorTag(oToolBridge, "%1", pcWhat);
                        // Lowercases only the first character so the reason reads as a clause:
                        // "File not found." becomes "file not found.".
                        String sTempReason = pcReason.Substring(0, 1).ToLower() + pcReason.Substring(1);
                        CSYS.ErrorTag(oToolBridge, "%2", sTempReason);
                        ((IDisposable)oToolBridge).Dispose();
                        bError = false;
                    }
                    catch (Exception)
                    {
                        // skip this
                    }
                }
                // Reached when there is no GX handle or reporting through it threw; the same text
                // then appears as "X failed because y" in a message box.
                if (bError)
                {
                    String sTempReason = pcReason.Substring(0, 1).ToLower() + pcReason.Substring(1);
                    MessageBox.Show(pcWhat + " failed because " + sTempReason, "OMDotNetBridge.dll", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Walks InnerException to the deepest one. A TargetInvocationException wrapping a
        /// FileNotFoundException yields the file error's message, not the generic invocation text.
        /// </summary>
        public String GetExceptionMessage(Exception e)
        {
            // search the exception stack for the true exception.
            Exception myInnerException = e;
            Exception myException = e.InnerException;
            if (myException != null)
            {
                do
                {
                    myInnerException = myException;
                    myException = myException.InnerException;
                } while (myException != null);
            }
            return myInnerException.Message;
        }

        /// <summary>
        /// Runs on g_hMessageThread; Application.Run does not return until the context's
        /// constructor below finishes.
        /// </summary>
        protected static void BeginMessageLoop()
        {
            Application.Run(new MessageContext());
        }

    };

    /// <summary>
    /// Opaque 40-byte block handled only through _GXNetToolBridge pointers; its content is never
    /// read in this code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    public struct _GXNetToolBridge
    {
        private long m_lData;
    }

}

/// <summary>
/// A context whose constructor blocks its thread forever, so the message thread stays parked inside
/// Application.Run's argument evaluation.
/// </summary>
internal class MessageContext : ApplicationContext
{   // MessageContext
    // /////////////////////////////////////////////////////////////////////////
    // Construction/Destruction
    // /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor for MessageContext.
    /// </summary>
    public MessageContext()
    {
        // Set on the abort path, and after the sleep, which never returns on its own. The finally
        // block disposes the base context only when some other exception leaves the constructor.
        Boolean bDisposing = false;
        try
        {
            // Sleeps the current thread indefinitely.
            Thread.Sleep(Timeout.Infinite);
            bDisposing = true;
            return;
        }
        catch (ThreadAbortException)
        {
            // Causes the current thread to terminate itself.
            Application.ExitThread();
            bDisposing = true;
            return;
        }
        finally
        {
            if (!bDisposing)
            {
                base.Dispose(true);
            }
        }

    }

}
