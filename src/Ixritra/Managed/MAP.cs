using System;
using System.Windows.Forms;
using Ixritra.Engine.Map.SWIG;


namespace Ixritra.Managed
{
    /// <summary>
    /// Summary description for MAP.
    /// </summary>
    public class MAP
    {
        /// <summary>
        /// Only one identify window is kept; it is reused while open and recreated once closed or
        /// hidden.
        /// </summary>
        static public IdentifyTool idTool = null;

        private MAP()
        {
        }

        public static long lSnapshotManager(IntPtr pAP, IntPtr hMAP, IntPtr ParentHandle)
        {
            // Create the Snapshot Manager object
            SnapshotsDialog sManager = new SnapshotsDialog(pAP, hMAP);

            // Wrap our native parent window into a compatible object that can be put into ShowDialog
            sManager.ShowDialog(new Win32Wrapper(ParentHandle));

            // Whatever the dialog set in lOpen is returned to the native caller after it closes.
            return sManager.lOpen;
        }

        public static long lCreateSnapshotName(IntPtr hMAP, ref string szName, IntPtr ParentHandle)
        {
            long lResult = 0;

            // create map
            IMap oMAP = IMap.ipCreate(hMAP, false);

            RenameSnapshot dlg = new RenameSnapshot();
            int i;

            // Existing names go into strList, presumably so the dialog can reject duplicates; the
            // name field starts empty.
            dlg.szName = "";  // We don't want to automatically create a snapshot name
            for (i = 0; i < oMAP.lSnapshots(); i++)
            {
                // Each name is read into a 1024-character buffer, so longer names are cut.
                UTF8RefString szTempName = new UTF8RefString("", 1024);

                oMAP.sGetSnapshotName(i, ref szTempName, 1024);
                dlg.strList.Add(szTempName.ToString());
            }
            // The map wrapper is released before the modal dialog is shown, as only the names are
            // needed.
            oMAP.Destroy();

            // show dialog, get name back
            if (dlg.ShowDialog(new Win32Wrapper(ParentHandle)) == DialogResult.OK)
            {
                szName = dlg.szName;
                lResult = 1;
            }

            return lResult;
        }

        public static void SimpleMapDialog(IntPtr hMAP, String strTitle, IntPtr ParentHandle)
        {
            // map
            IMap oMAP = IMap.ipCreate(hMAP, false);

            try
            {
                // Go to the map dialog form and set the IMap in this class as a variable for 
                // drawing on the forms map

                SimpleMapDialog mdf = new SimpleMapDialog(oMAP, strTitle);
                mdf.ShowDialog( new Win32Wrapper(ParentHandle));
            }
            finally
            {
                oMAP.Destroy();
            }
        }

        public static void ShowIdentifyTool(IntPtr pAP, IntPtr results, IntPtr ParentHandle)
        {
            // A hidden window is replaced rather than reshown.
            if (idTool == null || (idTool != null && (idTool.IsDisposed || !idTool.Visible)))
            {
                CloseIdentifyTool();
                idTool = new IdentifyTool(pAP);
            }

            // The vector wraps the native results without owning them; a zero pointer clears the
            // display.
            if (results != System.IntPtr.Zero)
                    idTool.IdentifyResults = new identify_results_vector ( results, false);
            else
                idTool.IdentifyResults = null;

            // For some reason the TopMost property doesn't work, so we are doing it unsightly this way
            if ( !idTool.Visible )
                  idTool.Show ( new Win32Wrapper(ParentHandle) );
        }

        public static void CloseIdentifyTool ()
        {
            if (idTool != null && !idTool.IsDisposed)
            {
                idTool.Close();
                // Close alone does not dispose a form that was shown modelessly with an owner, so
                // Dispose follows.
                idTool.Dispose();
            }

            idTool = null;
        }
    }
}
