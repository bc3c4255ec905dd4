// Members of GXNetBridge: running a marked method, loading the tool assembly, the UTF-8 helpers,
// the tool control/GX fields and the shutdown.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Ixritra.Bridging
{
    public partial class GXNetBridge
    {
        public GeoEngine.Core.GXNetX.Windows.ToolControl m_pCtl; // tool control that receives the host's events
        public unsafe void* m_pGXX;                               // GX handle the events are raised for

        /// <summary>
        /// Loads the tool assembly by path and keeps it as the current assembly.
        /// </summary>
        public void LoadAssembly(String sAssemblyFileName)
        {
            m_szToolName = Path.GetFileName(sAssemblyFileName);
            m_hAssembly = Assembly.LoadFrom(sAssemblyFileName);
        }

        /// <summary>
        /// Creates szClass from the current assembly with its (IntPtr), (int) or () constructor,
        /// invokes szMethod and disposes the instance. The method takes @params when given, else
        /// the parameter token when it has one parameter. An ApplicationException with an empty
        /// message is a cancel (nothing reported); any other failure is reported as an abort. Both
        /// set *bError.
        /// </summary>
        public unsafe object Run(String szClass, String szMethod, Boolean bHasPluginFunctionSet, bool* bError, object[] @params, String sAssemblyFileName, String szParameterToken)
        {
            object oResult = null;
            object oInstance = null;
            try
            {
                Type hType = m_hAssembly.GetType(szClass, false, true);
                if (null == hType)
                {
                    throw new ApplicationException("class " + szClass + " was not found in " + (sAssemblyFileName ?? m_hAssembly.GetName().Name));
                }
                MethodInfo pMethod = hType.GetMethod(szMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase);
                if (null == pMethod)
                {
                    throw new ApplicationException("method " + szMethod + " was not found in class " + szClass);
                }
                if (!pMethod.IsStatic)
                {
                    ConstructorInfo pConstructor;
                    if (null != (pConstructor = hType.GetConstructor(new[] { typeof(IntPtr) })))
                        oInstance = pConstructor.Invoke(new object[] { new IntPtr(GxHandle) });
                    else if (null != (pConstructor = hType.GetConstructor(new[] { typeof(int) })))
                        oInstance = pConstructor.Invoke(new object[] { (int)new IntPtr(GxHandle) });
                    else
                        oInstance = Activator.CreateInstance(hType);
                }
                object[] aArguments = @params;
                if (aArguments == null && szParameterToken != null && pMethod.GetParameters().Length == 1)
                {
                    aArguments = new object[] { szParameterToken };
                }
                oResult = pMethod.Invoke(oInstance, aArguments);
            }
            catch (Exception e)
            {
                // An empty reason is not reported by RegisterError: that is the cancel path.
                RegisterError(szClass + "." + szMethod, GetExceptionMessage(e));
                *bError = true;
            }
            finally
            {
                IDisposable pDisposable = oInstance as IDisposable;
                if (pDisposable != null)
                {
                    try
                    {
                        pDisposable.Dispose();
                    }
                    catch (Exception e)
                    {
                        RegisterError("Disposal of " + szClass, GetExceptionMessage(e));
                    }
                }
            }
            return oResult;
        }

        /// <summary>
        /// Reads a zero-terminated UTF-8 string.
        /// </summary>
        public static unsafe String UTF8ToString(sbyte* pcText)
        {
            if (pcText == null) return "";
            int iLength = 0;
            while (pcText[iLength] != 0) iLength++;
            return new String(pcText, 0, iLength, Encoding.UTF8);
        }

        /// <summary>
        /// Writes szText as zero-terminated UTF-8 into a buffer of iSize bytes, cut to fit.
        /// </summary>
        public static unsafe void StringToUTF8(String szText, sbyte* pcBuffer, int iSize)
        {
            if (pcBuffer == null || iSize <= 0) return;
            byte[] aBytes = Encoding.UTF8.GetBytes(szText ?? "");
            int iCount = Math.Min(aBytes.Length, iSize - 1);
            for (int i = 0; i < iCount; i++) pcBuffer[i] = (sbyte)aBytes[i];
            pcBuffer[iCount] = 0;
        }

        /// <summary>
        /// Undoes one StartApplication; the last one ends the message thread.
        /// </summary>
        public static void EndApplication()
        {
            if (GXNetBridge.g_iStartAppRefCount > 0)
            {
                GXNetBridge.g_iStartAppRefCount = GXNetBridge.g_iStartAppRefCount - 1;
                if (GXNetBridge.g_iStartAppRefCount == 0 && GXNetBridge.g_hMessageThread != null)
                {
                    GXNetBridge.g_hMessageThread.Abort();
                    GXNetBridge.g_hMessageThread = null;
                }
            }
        }

        /// <summary>
        /// Releases the native tool structure, freeing its storage.
        /// </summary>
        public static unsafe void DeleteToolBridge(_GXNetToolBridge* pBridge)
        {
            GlobalFunctions.DeleteToolBridge(pBridge, 1u);
        }
    }
}
