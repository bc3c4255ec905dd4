using System;
using System.Windows.Forms;


namespace GeostringsUI
{
    /// <summary>
    /// Wraps a raw window handle so it can be passed wherever an IWin32Window owner is expected,
    /// such as when showing a dialog.
    /// </summary>
    public class Win32Wrapper : System.Windows.Forms.IWin32Window
    {
        // When implemented by a class, gets the handle to the window represented by the implementor.
        // When exposed via an interface, specifies the handle for this window.
        private IntPtr m_Handle;

        // Constructor sets the handle.
        public Win32Wrapper(IntPtr Handle)
        {
            // The handle is stored as given and is never checked or owned by this wrapper.
            m_Handle = Handle;
        }

        // Property to return our handle back.
        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}
