/*
 * Panel that asks its parent DatasetInfo to hide on mouse leave; any other parent fails the cast.
 */
using System;
using System.Windows.Forms;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs
{
    public class HidePanel : Panel
    {
        protected override void OnMouseLeave(EventArgs e)
        {
            ((DatasetInfo)Parent).CloseMeMaybe();
        }
    }
}
