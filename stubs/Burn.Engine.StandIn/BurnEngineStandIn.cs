// Stand-in for the WiX Burn engine, the native host that loads a bootstrapper application and
// answers its IBootstrapperEngine calls. It keeps the bundle's string, numeric and version
// variables in memory, records the log, and records Detect/Plan/Apply/Quit without installing
// anything. Attach gives a bootstrapper application the engine Burn would hand it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn.Engine.StandIn
{
    public class BurnEngineStandIn : IBootstrapperEngine
    {
        private const int S_OK = 0;
        private const int E_NOTFOUND = unchecked((int)0x80070490);
        private const int E_MOREDATA = unchecked((int)0x800700EA);

        public readonly Dictionary<string, string> StringVariables = new Dictionary<string, string>();
        public readonly Dictionary<string, long> NumericVariables = new Dictionary<string, long>();
        public readonly Dictionary<string, long> VersionVariables = new Dictionary<string, long>();
        public readonly List<string> LogLines = new List<string>();
        public readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Gives the bootstrapper application an engine backed by this stand-in, as Burn does
        /// before it calls Run.
        /// </summary>
        public Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine Attach(BootstrapperApplication application)
        {
            var engine = (Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine)Activator.CreateInstance(
                typeof(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { this }, null);
            typeof(BootstrapperApplication).GetProperty("Engine").SetValue(application, engine);
            return engine;
        }

        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            if (!StringVariables.TryGetValue(wzVariable, out value))
                return E_NOTFOUND;
            if (wzValue == IntPtr.Zero || pcchValue <= value.Length)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }
            for (int i = 0; i < value.Length; i++)
                Marshal.WriteInt16(wzValue, i * 2, value[i]);
            Marshal.WriteInt16(wzValue, value.Length * 2, 0);
            pcchValue = value.Length;
            return S_OK;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            StringVariables[wzVariable] = Marshal.PtrToStringUni(wzValue);
        }

        public int GetVariableNumeric(string wzVariable, out long pllValue)
        {
            return NumericVariables.TryGetValue(wzVariable, out pllValue) ? S_OK : E_NOTFOUND;
        }

        public void SetVariableNumeric(string wzVariable, long llValue)
        {
            NumericVariables[wzVariable] = llValue;
        }

        public int GetVariableVersion(string wzVariable, out long pqwValue)
        {
            return VersionVariables.TryGetValue(wzVariable, out pqwValue) ? S_OK : E_NOTFOUND;
        }

        public void SetVariableVersion(string wzVariable, long qwValue)
        {
            VersionVariables[wzVariable] = qwValue;
        }

        public void Log(LogLevel level, string wzMessage)
        {
            lock (LogLines)
                LogLines.Add(level + ": " + wzMessage);
        }

        public void GetPackageCount(out int pcPackages) { pcPackages = 0; }
        /// <summary>
        /// Copies the text unchanged in this stub, while Burn's FormatString replaces [name]
        /// references with the values of bundle variables and EscapeString escapes bracket
        /// characters so they are not read as references.
        /// </summary>
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { return Copy(wzIn, wzOut, ref pcchOut); }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { return Copy(wzIn, wzOut, ref pcchOut); }
        /// <summary>
        /// Every condition comes out false here, whatever its text or the variables set, while Burn
        /// evaluates the condition against the bundle variables.
        /// </summary>
        public void EvaluateCondition(string wzCondition, out bool pf) { pf = false; }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { pnResult = 0; }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { pnResult = 0; }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { }
        public void CloseSplashScreen() { Calls.Add("CloseSplashScreen"); }
        /// <summary>
        /// Only records the call in this stub, while the real engine runs detection and raises
        /// DetectBegin through DetectComplete on the bootstrapper application; no such callbacks
        /// arrive here, and the same holds for Plan and Apply.
        /// </summary>
        public void Detect(IntPtr hwndParent) { Calls.Add("Detect"); }
        public void Plan(LaunchAction action) { Calls.Add("Plan " + action); }
        public int Elevate(IntPtr hwndParent) { Calls.Add("Elevate"); return S_OK; }
        public void Apply(IntPtr hwndParent) { Calls.Add("Apply"); }
        public void Quit(int dwExitCode) { Calls.Add("Quit " + dwExitCode); }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { Calls.Add("LaunchApprovedExe " + wzApprovedExeForElevationId); }

        private static int Copy(string wzIn, StringBuilder wzOut, ref int pcchOut)
        {
            if (wzOut == null || pcchOut <= wzIn.Length)
            {
                pcchOut = wzIn.Length + 1;
                return E_MOREDATA;
            }
            wzOut.Clear().Append(wzIn);
            pcchOut = wzIn.Length;
            return S_OK;
        }
    }
}
