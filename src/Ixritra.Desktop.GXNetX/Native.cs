// The native exception-pointer block that Module1's filter takes, and the native release that
// CEMXD and CGOLEDB call on disposal (DestroyNative, as in Ixritra.Desktop.GXNet).
internal struct _EXCEPTION_POINTERS
{
    public System.IntPtr ExceptionRecord;
    public System.IntPtr ContextRecord;
}

namespace Ixritra.Desktop.GXNetX
{
    public partial class CEMXD
    {
        private void DestroyNative()
        {
            Cleanup();
        }
    }

    public partial class CGOLEDB
    {
        private void DestroyNative()
        {
            Cleanup();
        }
    }
}
