// The native exception-pointer block that Module1's filter takes, and the native release that
// CEMXD (fy) and CGOLEDB (gk) call on disposal.
internal struct _EXCEPTION_POINTERS
{
    public System.IntPtr ExceptionRecord;
    public System.IntPtr ContextRecord;
}

namespace Ixritra.Desktop.GXNetX
{
    public partial class CEMXD
    {
        private void fy()
        {
            Cleanup();
        }
    }

    public partial class CGOLEDB
    {
        private void gk()
        {
            Cleanup();
        }
    }
}
