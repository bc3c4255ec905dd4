/*
 * Declares the native entry points of the OISDap library. Each static extern binds by its exact
 * EntryPoint string, so renaming a C# method is harmless, but changing an EntryPoint string makes
 * the lookup fail at the first call. OISEXT functions take their object as a raw IntPtr and
 * LogRequest functions take it as a HandleRef, while text comes back through a ref UTF8RefString
 * with an int after it.
 */
namespace Ixritra.SWIG.OISDap {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With no access modifier the class is internal, so only code in this assembly can reach these
/// entry points.
/// </summary>
class OISDapPINVOKE {
  /// <summary>
  /// Takes a bare IntPtr, unlike the LogRequest calls, so nothing here keeps a managed owner of the
  /// pointer alive during the call.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_Destr_OISEXT")]
  public static extern void Destr_OISEXT(global::System.IntPtr jarg1);

  /// <summary>
  /// The six strings and the int are matched by position; no CharSet is set, so each string is
  /// marshaled with the platform default, not as UTF-8.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_LogErrors_OISEXT")]
  public static extern void LogErrors_OISEXT(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, string jarg5, int jarg6, string jarg7);

  /// <summary>
  /// The HandleRef keeps the wrapper it names reachable until the native call returns, so that
  /// wrapper cannot be collected mid-call.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetBytesIn")]
  public static extern int LogRequest_GetBytesIn(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetBytesOut")]
  public static extern int LogRequest_GetBytesOut(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Date and Time cross as doubles, and StartTime and EndTime as unsigned ints; each getter has a
  /// setter of the same type further down.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetDate")]
  public static extern double LogRequest_GetDate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetEndTime")]
  public static extern uint LogRequest_GetEndTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Fills the caller's UTF8RefString, passed by ref; every ref UTF8RefString in this class is
  /// followed by an int argument.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetIPAddress")]
  public static extern void LogRequest_GetIPAddress(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetRequest")]
  public static extern void LogRequest_GetRequest(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetStartTime")]
  public static extern uint LogRequest_GetStartTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetTime")]
  public static extern double LogRequest_GetTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_GetUser")]
  public static extern void LogRequest_GetUser(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetBytesIn")]
  public static extern void LogRequest_SetBytesIn(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetBytesOut")]
  public static extern void LogRequest_SetBytesOut(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetDate")]
  public static extern void LogRequest_SetDate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetEndTime")]
  public static extern void LogRequest_SetEndTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The setters take plain strings with default marshaling, while the matching getters return text
  /// through UTF8RefString.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetIPAddress")]
  public static extern void LogRequest_SetIPAddress(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetRequest")]
  public static extern void LogRequest_SetRequest(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetStartTime")]
  public static extern void LogRequest_SetStartTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetTime")]
  public static extern void LogRequest_SetTime(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_LogRequest_SetUser")]
  public static extern void LogRequest_SetUser(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// A C# bool without MarshalAs crosses as a 4-byte Win32 BOOL, so the native side receives an
  /// int-sized value.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_SetPersonaDAP_OISEXT")]
  public static extern void SetPersonaDAP_OISEXT(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_bCanHandleCommand_OISEXT")]
  public static extern bool bCanHandleCommand_OISEXT(global::System.IntPtr jarg1, string jarg2);

  /// <summary>
  /// Counterpart of new_LogRequest, but it takes the object as a HandleRef rather than the IntPtr
  /// that new_LogRequest returns.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_delete_LogRequest")]
  public static extern void delete_LogRequest(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Both create calls take the OISEXT pointer as an IntPtr and return an IntPtr; hCreatEx adds a
  /// bool before the HandleRef.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_hCreatEx_OISEXT")]
  public static extern global::System.IntPtr hCreatEx_OISEXT(global::System.IntPtr jarg1, bool jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("OISDap", EntryPoint="CSharp_hCreat_OISEXT")]
  public static extern global::System.IntPtr hCreat_OISEXT(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("OISDap", EntryPoint="CSharp_new_LogRequest")]
  public static extern global::System.IntPtr new_LogRequest();

  /// <summary>
  /// The short results of the s-prefixed calls are returned unchanged, and nothing in this class
  /// checks them.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_sFilter_OISEXT")]
  public static extern short sFilter_OISEXT(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// Argument order matters: the command string, two HandleRefs, two out-strings each with its int,
  /// then a final HandleRef.
  /// </summary>
  [DllImport("OISDap", EntryPoint="CSharp_sHandleCommand_OISEXT")]
  public static extern short sHandleCommand_OISEXT(global::System.IntPtr jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  [DllImport("OISDap", EntryPoint="CSharp_sHandleTASK_OISEXT")]
  public static extern short sHandleTASK_OISEXT(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, ref UTF8RefString jarg4, int jarg5, ref UTF8RefString jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  [DllImport("OISDap", EntryPoint="CSharp_sTestTask_OISEXT")]
  public static extern short sTestTask_OISEXT(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

}

}
