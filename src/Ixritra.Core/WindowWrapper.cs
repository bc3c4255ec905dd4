using System;
using System.Windows.Forms;

namespace Ixritra.Core
{
    /// <summary>
    /// This class wraps window handles (HWNDs, or IntPtrs) to provide support as IWin32Window.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Traditionally .NET code has passed around window handles as IntPtrs.  This is
    /// cumbersome.  Starting with .NET 1.1, Microsoft added IWin32Window as a general means to pass
    /// around window handles in a standard way.
    /// </para>
    /// <para>
    /// Some classes here require a window handle.  These classes will switch to using IWin32Window,
    /// which is Microsoft's standard way to pass around window handles.
    /// </para>
    /// <para>
    /// Because of this change, code that uses IntPtrs that need to be converted to IWin32Windows
    /// can wrap them with this class.  In the long term, the code should use IWin32Window instead
    /// of IntPtr.  This class should be used in the short term as transition code to help ease the
    /// transition to the new standard.
    /// </para>
    /// </remarks>
    internal class WindowWrapper : IWin32Window
    {
        /// <summary>
        /// The handle is stored as given; no check is made that it names a live window.
        /// </summary>
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
