using System;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    /// <summary>
    /// Shows voxel related dialogs.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VOX
    {
        /// <summary>
        /// The private constructor keeps callers from creating instances, so the class is reached
        /// only through its static members.
        /// </summary>
        private VOX() { }

        public static void ThematicVoxelInfoDialog(IntPtr pAP, IntPtr hVOX, IntPtr ParentHandle)
        {
            // The false argument is passed to the wrapper along with the native handle, which
            // stays owned by the caller.
            Ixritra.Engine.Core.SWIG.IVOX v = new Ixritra.Engine.Core.SWIG.IVOX(hVOX, false);

            ClassifiedVoxelMetaTool voxelMetaTool = new ClassifiedVoxelMetaTool(pAP, v);
            // ShowDialog blocks until the dialog closes, and the wrapped native window becomes its
            // owner so it stays on top of that window.
            voxelMetaTool.ShowDialog(new Win32Wrapper(ParentHandle));
        }
    }

    /// <summary>
    /// Wraps an HWND so it can be used as a window owner
    /// </summary>
    public class Win32Wrapper : IWin32Window
    {
        /// <summary>
        /// Constructor: wraps an HWND so it can be used as a window owner
        /// </summary>
        /// <param name="Handle">HWND to be wrapped</param>
        public Win32Wrapper(IntPtr Handle)
        {
            m_Handle = Handle;
        }
        
        /// <summary>
        /// Return the Handle from this object
        /// </summary>
        public IntPtr Handle
        {
            get { return (m_Handle); }
        }

        private IntPtr m_Handle;    
    }
}
