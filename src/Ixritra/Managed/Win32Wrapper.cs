/*
 * Adapts a raw native window handle to IWin32Window so WinForms dialogs can take a non-managed
 * window as their owner.
 */
using System;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    /// <summary>
    /// Description of Win32Wrapper.
    /// </summary>
    public class Win32Wrapper : IWin32Window
    {
        IntPtr m_Handle;

        public Win32Wrapper(IntPtr Handle)
        {
            m_Handle = Handle;
        }

        public IntPtr Handle
        {
            get
            {
                return m_Handle;
            }
        }

    }
}
