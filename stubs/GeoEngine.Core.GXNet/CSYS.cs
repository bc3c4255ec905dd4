// Stand-in for the desktop host's CSYS (system services of the GX API): the parameter store, the
// interactive and script flags, Abort/Cancel, the error list, file helpers through System.IO, and
// plain progress/message/lineage members. Licence queries refuse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GeoEngine.Core.GXNet
{
    public partial class CSYS : CHANDLE
    {
        public const int NULL = 0;
        public const int TRUE = 1;
        public const int FALSE = 0;
        public const int iDUMMY = -2147483647;
        public const double rDUMMY = -1.0E32;

        public enum ERR_OUTPUT_TYPE { GXERRORLOG = 0, GXERRORDIALOG = 1 }
        public enum FILE_SEARCHMODE { IGEN_SM_LOCAL = 0, IGEN_SM_LOCALRES = 1, IGEN_SM_RES = 2 }
        public enum FILE_TYPES { IGEN_TT_GRID = 0, IGEN_TT_COLORTABLE = 5 }
        public enum eSearchPathType { SYS_LOCAL = 0, SYS_GEO = 1, SYS_USER = 2, SYS_TEMP = 3, SYS_GRD = 4 }
        public enum eType { GS_BYTE = 0, GS_USHORT = 1, GS_SHORT = 2, GS_LONG = 3, GS_FLOAT = 4, GS_DOUBLE = 5 }

        public CSYS(int iHandle, bool bDestroy) : base(iHandle, bDestroy) { }
        public CSYS(int iHandle) : base(iHandle) { }
        protected CSYS() : base() { }

        static string Text(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }

        // ---------------------------------------------------------------- parameter store
        public static void SetString(string group, string name, string value) { GXSession.Set(group, name, value); }
        public static void SetInt(string group, string name, int value) { GXSession.Set(group, name, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetReal(string group, string name, double value) { GXSession.Set(group, name, Text(value)); }

        public static void GtString(string group, string name, ref string value)
        {
            value = GXSession.Get(group, name) ?? "";
        }

        public static int iGetInt(string group, string name)
        {
            int i;
            double d;
            string s = GXSession.Get(group, name);
            if (s == null) return iDUMMY;
            if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= int.MinValue && d <= int.MaxValue) return (int)d;
            return iDUMMY;
        }

        public static double rGetReal(string group, string name)
        {
            double d;
            string s = GXSession.Get(group, name);
            if (s != null && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return rDUMMY;
        }

        /// <summary>Sets the parameter only when the group has no value for it yet.</summary>
        public static void DefaultInt(string group, string name, int value)
        {
            if (GXSession.Get(group, name) == null) SetInt(group, name, value);
        }

        public static int iExistString(string group, string name) { return GXSession.Get(group, name) != null ? 1 : 0; }
        public static int iExistInt(string group, string name) { return iGetInt(group, name) != iDUMMY ? 1 : 0; }
        public static int iExistReal(string group, string name) { return rGetReal(group, name) != rDUMMY ? 1 : 0; }
        public static void ClearGroup(string group) { GXSession.ClearGroup(group); }
        public static void ClearGroupParm(string group) { GXSession.ClearGroup(group); }

        /// <summary>Writes the parameters of a group ("" or "*" for all) as GROUP.NAME="value" lines.</summary>
        public static void SaveParm(string file, int mode, string group)
        {
            var lines = new List<string>();
            lock (GXSession.Lock)
            {
                foreach (var kv in GXSession.Parameters)
                    if (string.IsNullOrEmpty(group) || group == "*" || kv.Key.StartsWith(group + ".", StringComparison.OrdinalIgnoreCase))
                        lines.Add(kv.Key + "=\"" + kv.Value + "\"");
            }
            File.WriteAllLines(file, lines);
        }

        public static void LoadParm(string file, string group)
        {
            if (!File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                int dot = line.IndexOf('.');
                if (eq < 0 || dot < 0 || dot > eq) continue;
                string g = line.Substring(0, dot).Trim();
                if (!string.IsNullOrEmpty(group) && group != "*" && !string.Equals(g, group, StringComparison.OrdinalIgnoreCase)) continue;
                GXSession.Set(g, line.Substring(dot + 1, eq - dot - 1).Trim(), line.Substring(eq + 1).Trim().Trim('"'));
            }
        }

        public static void GetREG(CREG reg, string group)
        {
            lock (GXSession.Lock)
            {
                foreach (var kv in GXSession.Parameters)
                    if (kv.Key.StartsWith(group + ".", StringComparison.OrdinalIgnoreCase))
                        reg.Set(kv.Key, kv.Value);
            }
        }

        public static void SetREG(CREG reg)
        {
            foreach (var kv in reg.Entries())
            {
                int dot = kv.Key.IndexOf('.');
                if (dot > 0) GXSession.Set(kv.Key.Substring(0, dot), kv.Key.Substring(dot + 1), kv.Value);
            }
        }

        public static void ResetSettings() { lock (GXSession.Lock) GXSession.Globals.Clear(); }

        public static int IiGlobal(string name, ref string value)
        {
            lock (GXSession.Lock)
            {
                string v;
                if (GXSession.Globals.TryGetValue(name, out v)) { value = v; return 0; }
            }
            return 1;
        }

        // ---------------------------------------------------------------- modes
        public static void SetInteractive(int mode) { GXSession.Interactive = mode; }
        public static int iInteractive() { return GXSession.Interactive; }
        public static int iScript() { return GXSession.Script; }
        public static int iScriptRecord() { return 0; }

        // ---------------------------------------------------------------- termination and errors
        /// <summary>Ends the running GX with a message (the bridge reports it as aborted).</summary>
        public static void Abort(string message) { throw new ApplicationException(message); }

        /// <summary>Ends the running GX silently (the bridge reports it as cancelled).</summary>
        public static void Cancel() { throw new ApplicationException(""); }

        public static void Exit() { throw new ApplicationException(""); }

        public static void Assert(int expression)
        {
            if (expression == 0) throw new ApplicationException("Assertion failed");
        }

        public static int iClearErrAP()
        {
            lock (GXSession.Lock) GXSession.Errors.Clear();
            return 0;
        }

        public static int iNumErrorsAP() { lock (GXSession.Lock) return GXSession.Errors.Count; }

        public static int iGetTopErrorAP()
        {
            lock (GXSession.Lock) return GXSession.Errors.Count > 0 ? GXSession.Errors[GXSession.Errors.Count - 1].Number : 0;
        }

        public static void IGetErrorMessageAP(int index, ref string message)
        {
            lock (GXSession.Lock) message = index >= 0 && index < GXSession.Errors.Count ? GXSession.Errors[index].ToString() : "";
        }

        public static void Error(string file, int number) { GXSession.AddError(file, number); }
        public static void ErrorTag(string tag, string value) { GXSession.AddTag(tag, value); }
        public static void SetServerMessagesAP(int flag) { }

        /// <summary>Shows the error list (on the console here) and clears it.</summary>
        public static void ShowError()
        {
            lock (GXSession.Lock)
            {
                foreach (var e in GXSession.Errors) Console.Error.WriteLine(e.ToString());
                GXSession.Errors.Clear();
            }
        }

        // ---------------------------------------------------------------- messages and progress
        public static void DisplayMessage(string title, string message) { Console.WriteLine(title + ": " + message); }
        public static void DisplayReal(string title, double value) { Console.WriteLine(title + Text(value)); }

        public static int iDisplayQuestion(string title, string question)
        {
            if (GXSession.Interactive == 0) return 1;
            return MessageBox.Show(question, title, MessageBoxButtons.YesNo) == DialogResult.Yes ? 1 : 0;
        }

        public static int iDisplayQuestionWithCancel(string title, string question)
        {
            if (GXSession.Interactive == 0) return 1;
            var r = MessageBox.Show(question, title, MessageBoxButtons.YesNoCancel);
            return r == DialogResult.Yes ? 1 : r == DialogResult.No ? 0 : -1;
        }

        public static void DisplayHelp(string group, string topic) { }
        static int s_iProgress;
        public static void Progress(int on) { s_iProgress = on; }
        public static int iProgState() { return s_iProgress; }
        public static void ProgName(string name, int reset) { }
        /// <summary>
        /// ProgName, ProgUpdate and ProgUpdateL do nothing in this stub, while the host shows
        /// progress with them; iProgState only gives back the last flag passed to Progress.
        /// </summary>
        public static void ProgUpdate(int percent) { }
        public static void ProgUpdateL(int done, int total) { }
        /// <summary>
        /// Always 0 in this stub, so a loop that polls for a stop request never ends early, while
        /// the host's call reports when the user has asked to stop.
        /// </summary>
        public static int iCheckStop() { return 0; }
        public static void WriteDebugLog(string text) { System.Diagnostics.Debug.WriteLine(text); }
        public static void DoCommand(string command) { }

        /// <summary>Runs a GX by name: the stand-in runs nothing and returns 0.</summary>
        public static int iRunGX(string gx) { return 0; }
        /// <summary>
        /// Both overloads ignore their arguments and report success in this stub, while the host's
        /// call runs the named GX and passes on its result.
        /// </summary>
        public static int iRunGX(System.Windows.Forms.IWin32Window owner, string gx) { return 0; }

        public static void Destr(int window) { }
        public static void Destr(CHANDLE window) { }
        public static double rDate() { return (DateTime.Today - new DateTime(1, 1, 1)).TotalDays; }

        // ---------------------------------------------------------------- lineage
        static readonly Dictionary<string, string> s_Lineage = new Dictionary<string, string>();
        public static void AddLineageParameter(string name, string value) { lock (s_Lineage) s_Lineage[name] = value; }
        public static void ClearLineageParameters() { lock (s_Lineage) s_Lineage.Clear(); }
        public static void ClearLineageSources() { }
        public static void RemoveLineageOutput(string file) { }

        // ---------------------------------------------------------------- licences (refused)
        public static int iCheckIntrinsic(int cls, string name) { return 0; }
        public static int iCheckArcLicense() { return 0; }
        public static int iCheckArcLicenseEx(ref string version) { version = ""; return 0; }
        public static void IGetLicenseClass(ref string licenseClass) { licenseClass = ""; }
        public static void GetEntitlementRights(CLST lst) { }

        // ---------------------------------------------------------------- menus and settings
        public static void GetLoadedMenus(CLST menus, CLST nestedTop, CLST nested) { }
        public static void SetLoadedMenus(CLST menus, CLST nestedTop, CLST nested) { }
        public static void GetSettingsMETA(CMETA meta) { }
        public static void FontLST(CLST lst, int type) { }
        public static void IGetSysInfo(int info, ref string value) { value = ""; }

        // ---------------------------------------------------------------- files and folders
        static string Dir(string d)
        {
            return d.EndsWith(Path.DirectorySeparatorChar.ToString()) ? d : d + Path.DirectorySeparatorChar;
        }

        /// <summary>0 is the working folder; other ids are folders under the system temp folder.</summary>
        public static void IGetDirectory(int dir, ref string folder)
        {
            if (dir == 0) { folder = Dir(Environment.CurrentDirectory); return; }
            string d = Path.Combine(Path.GetTempPath(), "GXHost", dir.ToString(CultureInfo.InvariantCulture));
            Directory.CreateDirectory(d);
            folder = Dir(d);
        }

        public static void IGetPath(int path, ref string folder) { IGetDirectory(path, ref folder); }
        public static int iFileExist(string file) { return File.Exists(GXSession.HostPath(file)) ? 1 : 0; }
        public static int iDirExist(string dir) { return Directory.Exists(GXSession.HostPath(dir)) ? 1 : 0; }
        public static int iFileSize(string file) { return File.Exists(file) ? (int)new FileInfo(file).Length : 0; }
        public static int iMakeDir(string dir) { try { Directory.CreateDirectory(dir); return 0; } catch (Exception) { return 1; } }

        public static int iDeleteFile(string file)
        {
            try { file = GXSession.HostPath(file); if (!File.Exists(file)) return 1; File.Delete(file); return 0; } catch (Exception) { return 1; }
        }

        public static int iDeleteGridFile(string grid) { return iDeleteFile(StripQualifiers(grid)); }
        public static int iDeleteGIFile(string grid) { return iDeleteFile(StripQualifiers(grid) + ".gi"); }

        public static int iCopyFile(string src, string dst)
        {
            try { File.Copy(GXSession.HostPath(src), GXSession.HostPath(dst), true); return 0; } catch (Exception) { return 1; }
        }

        /// <summary>The file name without its GX qualifiers ("(GRD)" and the like).</summary>
        internal static string StripQualifiers(string file)
        {
            int i = file.IndexOf('(');
            return i > 0 ? file.Substring(0, i) : file;
        }

        public static void IAbsoluteFileName(string file, ref string full) { full = Path.GetFullPath(file); }

        public static void IRelativeFileName(string file, ref string relative)
        {
            string cwd = Dir(Environment.CurrentDirectory);
            relative = file.StartsWith(cwd, StringComparison.OrdinalIgnoreCase) ? file.Substring(cwd.Length) : file;
        }

        public static void ITempFileExt(string ext, ref string file)
        {
            file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + ext.TrimStart('.'));
        }

        public static void ITempFileName(string name, ref string file)
        {
            file = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + "_" + name);
        }

        public static void ITransferPath(string from, ref string to)
        {
            to = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(from)) ?? "", Path.GetFileName(to));
        }

        /// <summary>Finds a file in the working folder (search mode local) or the executable's folder.</summary>
        public static int iFindPathEx(string file, int mode, int type, ref string path)
        {
            // The mode and type arguments are ignored in this stub, while the host's search uses
            // the search mode it is given; here only the working folder and then the executable's
            // folder are tried, and the result is 0 when the file is found and 1 when it is not.
            foreach (var dir in new[] { Environment.CurrentDirectory, AppDomain.CurrentDomain.BaseDirectory })
            {
                string p = Path.Combine(dir, file);
                if (File.Exists(p)) { path = p; return 0; }
            }
            return 1;
        }

        public static void FindFilesVV(CVV vv, string mask)
        {
            string dir = Path.GetDirectoryName(mask);
            if (string.IsNullOrEmpty(dir)) dir = Environment.CurrentDirectory;
            if (!Directory.Exists(dir)) return;
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(mask)).OrderBy(f => f))
                vv.Append(f);
        }

        public static void IReplaceString(string input, ref string output, string group)
        {
            output = Regex.Replace(input, @"%([^%]+)%", m =>
            {
                string name = m.Groups[1].Value;
                int dot = name.IndexOf('.');
                string v = dot > 0 ? GXSession.Get(name.Substring(0, dot), name.Substring(dot + 1)) : GXSession.Get(group, name);
                return v ?? "";
            });
        }

        /// <summary>
        /// The file is never read in this stub and the size always comes back as 0 by 0, while the
        /// host's call reports the object's size.
        /// </summary>
        public static void EMFObjectSize(string file, ref double width, ref double height) { width = 0; height = 0; }
    }
}
