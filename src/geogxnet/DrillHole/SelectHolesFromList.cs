/*
 * Runs only in an interactive session. When both a current drillhole project and a current
 * database exist, it makes that database current and issues the edit-select command; otherwise it
 * shows an error box. Dispose releases the wrapped core handle under a lock.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using Ixritra.GX.Controls.Helpers;
using GeoC = GeoEngine.Core.GXNet;
using Desk = Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DrillHole
{
    [Translation("drillhole", "GX")]
    public class SelectHolesFromList : TranslateClass, IDisposable
    {
        protected GeoC.CGXNETCore m_hGxNet;

        public SelectHolesFromList(IntPtr pGeo)
        {
            m_hGxNet = new GeoC.CGXNETCore(pGeo);
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_hGxNet != null)
                {
                    m_hGxNet.Dispose();
                }

                // Clearing the field after disposal means a second Dispose call skips the inner
                // Dispose.
                m_hGxNet = null;
            }
        }

        [GeoC.CGXAttribute("")]
        public void Run()
        {
            if (1 == GeoC.CSYS.iInteractive())
            {
                bool bDatabase = true;
                // The database is checked only when a project is current, and a missing project or
                // database leaves bDatabase false.
                if (Ixritra.Desktop.GXNet.CDH.iHaveCurrent() == 1)
                {
                    if (Ixritra.Desktop.GXNet.CEDB.iHaveCurrent() == 0)
                        bDatabase = false;
                    else
                        Ixritra.Desktop.GXNet.CEDB.Current();
                }
                else
                {
                    bDatabase = false;
                }

                if (bDatabase)
                {
                    // Current() is called before this command, so the selection applies to that
                    // database.
                    GeoC.CSYS.DoCommand("[ID] ID_EDIT_SELECT");
                }
                else
                {
                    MessageBox.Show(
                        _("You must have a drillhole project loaded."),
                        _("Select Holes From List"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
