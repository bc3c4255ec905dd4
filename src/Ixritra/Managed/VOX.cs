/*
 * Shows the classified voxel information dialog modally over a native parent window, giving the
 * tool the voxel handle wrapped in an IVOX.
 */
using System;
using System.Windows.Forms;
using Ixritra.SWIG.Geolib;


namespace Ixritra.Managed
{
    public class VOX
    {
        private VOX()  {}


        public static void ThematicVoxelInfoDialog(IntPtr pAP, IntPtr hVOX, IntPtr ParentHandle)
        {
            IVOX vox = new IVOX(hVOX, false);
            ClassifiedVoxelMetaTool ctv = new ClassifiedVoxelMetaTool(pAP, vox);
            ctv.ShowDialog( new Win32Wrapper (ParentHandle));
        }
    }
}
