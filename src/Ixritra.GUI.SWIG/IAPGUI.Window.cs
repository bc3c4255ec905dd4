// IAPGUI's loading of the GUI library and its creation for a window handle, as the DAP client
// library's Context calls them, in the form SWIG generates.
using System;
using System.Runtime.InteropServices;

namespace Ixritra.GUI.SWIG {

public partial class IAPGUI {
  public static void LoadGeoGUILib() {
    geoguilibPINVOKE.IAPGUI_LoadGeoGUILib();
  }

  public static IAPGUI ipCreate(IntPtr hWnd) {
    IntPtr cPtr = geoguilibPINVOKE.IAPGUI_ipCreate__SWIG_2(hWnd);
    IAPGUI ret = (cPtr == IntPtr.Zero) ? null : new IAPGUI(cPtr, false);
    return ret;
  }
}

partial class geoguilibPINVOKE {
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_LoadGeoGUILib")]
  public static extern void IAPGUI_LoadGeoGUILib();

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IAPGUI_ipCreate__SWIG_2")]
  public static extern IntPtr IAPGUI_ipCreate__SWIG_2(IntPtr jarg1);
}

}
