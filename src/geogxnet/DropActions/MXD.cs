using System;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DropActions
{
    /// <summary>
    /// This is the CS source code for the DropActions addin.
    /// It is a translatable class so it gets exported to GX.xml and translated into all
    /// installed languages. The class must derive from TranslateCGXNETCore.  That class
    /// is also translatable so the header given here will automatically be found for GX.xml.
    /// </summary>
    [Translation("core", "GX/DropActions")]
    public class MXD : TranslateCGXNETCore
    {
        #region Constructors
        /// <summary>
        /// Required constructor.
        /// </summary>
        /// <param name="pGeo">Constructor parameter required from calling code.</param>
        public MXD(System.IntPtr pGeo)
            : base(pGeo)
        { }
        #endregion

        /// <summary>
        /// Reads the drop action, name and type and accepts a drop test for a global MapClip item.
        /// </summary>
        [CGX("")]
        public void HandleDrop()
        {
            // The three values start empty so a key the host did not set compares unequal and the
            // drop is left unaccepted.
            string strAction = string.Empty;
            string strName = string.Empty;
            string strType = string.Empty;

            CSYS.GtString("DROP_ACTIONS", "ACTION", ref strAction);
            CSYS.GtString("DROP_ACTIONS", "NAME", ref strName);
            CSYS.GtString("DROP_ACTIONS", "TYPE", ref strType);
            // Only a drop test for a global MapClip is accepted; the actual drop and every other
            // item type fall through with nothing written back.
            if (strAction == "DROPTEST" && strType == _n("Global") && strName == _n("MapClip"))
            {
                CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
            }

        }

    }
}
