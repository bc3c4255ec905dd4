// P/Invoke class of the native module "geoguilib.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
global using Ixritra.Engine.Core.SWIG;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.GUI.SWIG {

partial class geoguilibPINVOKE {

  /// <summary>
  /// Holds an exception raised during a native call until managed code rethrows it: Set stores one
  /// per thread, Pending tests for it, and Retrieve takes it and clears the slot.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception set on one thread is invisible to Pending and
    /// Retrieve on another.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under a lock on the geoguilibPINVOKE type, it counts
    /// pending exceptions over every thread, letting Pending and Retrieve skip the thread's slot
    /// when it is zero.
    /// </summary>
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        // Example: another thread has one pending, so the count is 1, but this thread's slot is
        // null, so the result is false.
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // Set twice on one thread without a Retrieve between throws ApplicationException naming the
      // earlier exception, with the new one as inner; the slot keeps the earlier one and the count
      // is unchanged.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(geoguilibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      // Returns null and leaves the count alone when this thread has nothing pending; otherwise it
      // empties the slot and decrements the count, so each Set is matched by one Retrieve.
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geoguilibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Each declaration binds to the export named in EntryPoint; HandleRef arguments marshal as the
  /// bare native pointer while keeping the wrapping proxy alive until the call returns.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocumentVector_Add")]
  public static extern void GPDocumentVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocumentVector_Clear")]
  public static extern void GPDocumentVector_Clear(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocumentVector_Count_get")]
  public static extern int GPDocumentVector_Count_get(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocumentVector_getitem")]
  public static extern IntPtr GPDocumentVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocumentVector_setitem")]
  public static extern void GPDocumentVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// No CharSet is given, so string arguments and results use the default ANSI marshalling.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocument_Name_get")]
  public static extern string GPDocument_Name_get(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GPDocument_Name_set")]
  public static extern void GPDocument_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFontVector_Add")]
  public static extern void GeoFontVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFontVector_Clear")]
  public static extern void GeoFontVector_Clear(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFontVector_Count_get")]
  public static extern int GeoFontVector_Count_get(HandleRef jarg1);

  /// <summary>
  /// Returns the element's raw pointer; GeoFontVector's indexer turns zero into null and anything
  /// else into a non-owning GeoFont.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFontVector_getitem")]
  public static extern IntPtr GeoFontVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFontVector_setitem")]
  public static extern void GeoFontVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFont_Name_get")]
  public static extern string GeoFont_Name_get(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFont_Name_set")]
  public static extern void GeoFont_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Name and Value each have a get and a set export; the GeoFont properties call them on every
  /// access, caching nothing.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFont_Value_get")]
  public static extern string GeoFont_Value_get(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_GeoFont_Value_set")]
  public static extern void GeoFont_Value_set(HandleRef jarg1, string jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_Destroy")]
  public static extern void IAPGUI_Destroy(HandleRef jarg1);

  /// <summary>
  /// A ref string is marshalled both ways: native receives the current text and may hand back a
  /// replacement, which overwrites the caller's variable.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_GetDATDefaults")]
  public static extern void IAPGUI_GetDATDefaults(HandleRef jarg1, int jarg2, bool jarg3, ref string jarg4, ref string jarg5);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_GetDocumentsList")]
  public static extern IntPtr IAPGUI_GetDocumentsList(HandleRef jarg1, string jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_GetFileFilter")]
  public static extern void IAPGUI_GetFileFilter(HandleRef jarg1, int jarg2, ref string jarg3, ref string jarg4, ref string jarg5, ref int jarg6);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_GetGeoFontList")]
  public static extern IntPtr IAPGUI_GetGeoFontList(HandleRef jarg1, int jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_GetGlobal")]
  public static extern void IAPGUI_GetGlobal(HandleRef jarg1, string jarg2, ref string jarg3);

  /// <summary>
  /// Fifteen arguments, in the order IAPGUI.RenderPattern passes them; bool arguments marshal by
  /// default as 4-byte Win32 BOOL values.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_RenderPattern")]
  public static extern void IAPGUI_RenderPattern(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, double jarg8, int jarg9, double jarg10, int jarg11, int jarg12, bool jarg13, bool jarg14, bool jarg15);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_bBrowseDat")]
  public static extern bool IAPGUI_bBrowseDat(HandleRef jarg1, IntPtr jarg2, string jarg3, string jarg4, int jarg5, bool jarg6, bool jarg7, ref string jarg8);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_bBrowseDir")]
  public static extern bool IAPGUI_bBrowseDir(HandleRef jarg1, IntPtr jarg2, string jarg3, string jarg4, ref string jarg5);

  /// <summary>
  /// jarg5 carries the int_vector of filters as a HandleRef.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_bBrowseFile")]
  public static extern bool IAPGUI_bBrowseFile(HandleRef jarg1, IntPtr jarg2, string jarg3, string jarg4, HandleRef jarg5, bool jarg6, bool jarg7, ref int jarg8, ref string jarg9);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_bColorGui")]
  public static extern bool IAPGUI_bColorGui(HandleRef jarg1, ref int jarg2, bool jarg3);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_bPatternGui")]
  public static extern bool IAPGUI_bPatternGui(HandleRef jarg1, ref int jarg2, ref double jarg3, ref int jarg4, ref double jarg5, ref int jarg6, ref int jarg7);

  /// <summary>
  /// Returns a raw pointer that IAPGUI.hAP hands out unwrapped.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_hAP")]
  public static extern IntPtr IAPGUI_hAP(HandleRef jarg1);

  /// <summary>
  /// Overloads of ipCreate become separate exports with suffixes: _0 takes nothing, _1 a proxy
  /// handle, and _2, declared in IAPGUI.Window.cs, a window handle.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_ipCreate__SWIG_0")]
  public static extern IntPtr IAPGUI_ipCreate__SWIG_0();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_ipCreate__SWIG_1")]
  public static extern IntPtr IAPGUI_ipCreate__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The UTF8RefString is passed by reference, so native can write into the caller's value.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IHelpGUI_GetHelpFile")]
  public static extern void IHelpGUI_GetHelpFile(IntPtr jarg1, ref UTF8RefString jarg2, int jarg3);

  /// <summary>
  /// The first argument is a plain IntPtr, so no proxy is involved.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IHelpGUI_ShowHelpTopic")]
  public static extern void IHelpGUI_ShowHelpTopic(IntPtr jarg1, string jarg2);

  /// <summary>
  /// The five handles come from the proxies' getCPtr; the short result is passed back unchanged by
  /// the wrapper.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IProjectExtension_DigitizePolylineOnCurrentMap")]
  public static extern short IProjectExtension_DigitizePolylineOnCurrentMap(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// Each proxy here calls its delete_ export only from Dispose, and only while it owns the native
  /// object.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_GPDocument")]
  public static extern void delete_GPDocument(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_GPDocumentVector")]
  public static extern void delete_GPDocumentVector(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_GeoFont")]
  public static extern void delete_GeoFont(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_GeoFontVector")]
  public static extern void delete_GeoFontVector(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_IAPGUI")]
  public static extern void delete_IAPGUI(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_IHelpGUI")]
  public static extern void delete_IHelpGUI(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_IProjectExtension")]
  public static extern void delete_IProjectExtension(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_any")]
  public static extern void delete_any(HandleRef jarg1);

  /// <summary>
  /// Called by int_vector.Dispose only when that proxy owns its vector, as after its parameterless,
  /// capacity or ICollection constructors.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_int_vector")]
  public static extern void delete_int_vector(HandleRef jarg1);

  /// <summary>
  /// Elements cross by value as plain ints, with no proxy per element.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_int_vector_Add")]
  public static extern void int_vector_Add(HandleRef jarg1, int jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_int_vector_Clear")]
  public static extern void int_vector_Clear(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_int_vector_Count_get")]
  public static extern int int_vector_Count_get(HandleRef jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_int_vector_getitem")]
  public static extern int int_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_int_vector_setitem")]
  public static extern void int_vector_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GPDocument")]
  public static extern IntPtr new_GPDocument();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GPDocumentVector__SWIG_0")]
  public static extern IntPtr new_GPDocumentVector__SWIG_0();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GPDocumentVector__SWIG_1")]
  public static extern IntPtr new_GPDocumentVector__SWIG_1(int jarg1);

  /// <summary>
  /// The pointer is wrapped by GeoFont's parameterless constructor with ownership set, so that
  /// proxy's Dispose later calls delete_GeoFont.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GeoFont")]
  public static extern IntPtr new_GeoFont();

  /// <summary>
  /// _0 backs the empty constructor and _1 the one taking a capacity int; both results are owned by
  /// the new proxy.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GeoFontVector__SWIG_0")]
  public static extern IntPtr new_GeoFontVector__SWIG_0();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_GeoFontVector__SWIG_1")]
  public static extern IntPtr new_GeoFontVector__SWIG_1(int jarg1);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_any")]
  public static extern IntPtr new_any();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_int_vector__SWIG_0")]
  public static extern IntPtr new_int_vector__SWIG_0();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_new_int_vector__SWIG_1")]
  public static extern IntPtr new_int_vector__SWIG_1(int jarg1);
}

}
