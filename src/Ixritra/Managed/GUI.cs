/*
 * Shows a folder picker owned by the native window ParentHandle. On OK it writes the chosen path
 * to strResult and returns true; otherwise strResult is left untouched.
 */
using System;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    public class GUI
    {
        // Do not instantiate this
        private GUI() { }
        public static bool bBrowseFolder(string strTitle, string strInitialDir, ref string strResult, IntPtr ParentHandle)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = strInitialDir;
            dlg.Description = strTitle;
            if (dlg.ShowDialog(new Win32Wrapper(ParentHandle)) == DialogResult.OK)
            {
                strResult = dlg.SelectedPath;
                return true;
            }
            else
                return false;
        }
    }
}
