using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;


namespace Ixritra.Geochemistry.GUI 
{
    /// <summary>
    /// This class enables metafile copies to the clipboard.</summary>
    /// <remarks>
    /// <b>ClipboardMetafileHelper</b> is a helper class for saving metafiles
    /// to the Clipboard.
    /// </remarks>
    public class ClipboardMetafileHelper
    {
        /// <summary>
        /// Win32 clipboard and GDI entry points used to hand an enhanced metafile handle to the
        /// system clipboard.
        /// </summary>
        [DllImport("user32.dll")] 
        static extern bool OpenClipboard(IntPtr hWndNewOwner);        
        [DllImport("user32.dll")]
        static extern bool EmptyClipboard();
        [DllImport("user32.dll")]
        static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);
        [DllImport("user32.dll")] 
        static extern bool CloseClipboard();
        [DllImport("gdi32.dll")] 
        static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);
        [DllImport("gdi32.dll")] 
        static extern bool DeleteEnhMetaFile(IntPtr hemf);

        /// <summary>Error to be reported when the copy once metafile into clipboard had failed.</summary>
        public const string ClipBoardErrorCopy = "The Report is too large to copy to the clipboard. Reduce the number of assay elements in the report.";

        /// <summary>Error to be reported when the metafile into map had failed.</summary>
        public const string ClipBoardErrorLayout = "The Report is too large to plot to the map. Reduce the number of assay elements in the report.";
        
        /// <summary>
        /// Puts an enhanced metafile on the clipboard.
        /// </summary>
        /// <param name="hWnd">
        /// Handle to the window that owns the clipboard.
        ///
        /// You need not be the owner of the clipboard to place an enhanced 
        /// metafile on it.  If hWnd is (IntPtr)null, the clipboard is assumed 
        /// to be the current task's active window and warning messages from 
        /// the OpenClipboard call may appear if the process does not own the 
        /// clipboard.
        /// </param>
        /// <param name="mf">The enhanced metafile to put on the clipboard.</param>
        public static void PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
        {

            // force garbage collection now, in order to delete any previously 
            // copied metafile.
            GC.Collect();
            bool bResult = false;

            IntPtr hEMF;
            // After this call the Metafile object can no longer be used; the caller owns hEMF from
            // here on.
            hEMF = mf.GetHenhmetafile(); // invalidates mf
            if (!hEMF.Equals(new IntPtr(0)))
            {
                if (OpenClipboard(hWnd))
                {
                    if (EmptyClipboard())
                    {
                        // Format 14 is CF_ENHMETAFILE. On success the clipboard takes ownership of
                        // the handle, so it must not be deleted here.
                        IntPtr hRes = SetClipboardData(14 /*CF_ENHMETAFILE*/, hEMF);
                        // SetClipboardData returns the handle it was given on success; any other
                        // value counts as failure.
                        bResult = hRes.Equals(hEMF);
                    }
                    // The clipboard is closed whenever it was opened, even if emptying or setting
                    // the data failed.
                    CloseClipboard();
                }

                // only free buffer if failed
                if (!bResult)
                    DeleteEnhMetaFile(hEMF);
            }

            // Any failure throws, including a zero handle from GetHenhmetafile or a clipboard that
            // could not be opened.
            if (!bResult)
                throw new ApplicationException("failed to copy metafile to clipboard.");
        }
    }




}
