// Proxy of the schema helper that gives a metadata object the engine's standard data schema, in
// the form SWIG generates; the DAP client library's ArcGIS connectors use it.
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class ISCHEMA {
  public static short sCreateData(IMETA ipMeta) {
    short ret = geoengine_corePINVOKE.ISCHEMA_sCreateData(IMETA.getCPtr(ipMeta));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

partial class geoengine_corePINVOKE {
  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISCHEMA_sCreateData")]
  public static extern short ISCHEMA_sCreateData(HandleRef jarg1);
}

}
