// For GlobalFunctions: the native tool structure whose first 8 bytes hold the bridge's GCHandle,
// and the release of its storage (the mixed-mode original's operator delete).
using System.Runtime.InteropServices;

internal struct BridgeRoot
{
    private long m_lHandle;
}

internal unsafe partial class GlobalFunctions
{
    internal static void delete(void* p0)
    {
        Marshal.FreeHGlobal(new System.IntPtr(p0));
    }
}
