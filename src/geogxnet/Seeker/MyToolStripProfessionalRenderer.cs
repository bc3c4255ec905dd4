/*
 * Paints toolbar item text MediumBlue when it exactly matches the name of the results page's
 * selected DAP or Image server, so the active server stands out; other text keeps default styling.
 * The page control's state is read on every text paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Ixritra.GX.Seeker
{
    internal class MyToolStripProfessionalRenderer : System.Windows.Forms.ToolStripProfessionalRenderer
    {
        private ResultsPageControl buddyResultsPageControl;
        public MyToolStripProfessionalRenderer(ResultsPageControl rpc)
            : base()
        {
            buddyResultsPageControl = rpc;
        }
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (buddyResultsPageControl != null)
            {
                // A hidden page or one without a find-data control leaves the colour untouched.
                if (buddyResultsPageControl.BuddyFindDataControl != null && buddyResultsPageControl.Visible)
                {
                    if (buddyResultsPageControl.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP && e.Text.Equals(buddyResultsPageControl.BuddyFindDataControl.ListOfDapServers.GetName(buddyResultsPageControl.selectedDAPServerURL)))
                    {
                        e.TextColor = Color.MediumBlue;
                    }
                    else if (buddyResultsPageControl.CurrentServerType == ResultsPageControl.DisplayedServerType.Image && e.Text.Equals(buddyResultsPageControl.BuddyFindDataControl.ListOfImageServers.GetName(buddyResultsPageControl.selectedImageServerURL)))
                    {
                        e.TextColor = Color.MediumBlue;
                    }

                }
            }
            // Runs after the colour is set so the base renderer draws the text in it.
            base.OnRenderItemText(e);
        }
    }
}
