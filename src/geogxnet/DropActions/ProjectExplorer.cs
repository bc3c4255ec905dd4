using System;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DropActions
{
    /// <summary>
    /// Subroutine to handle drag & drop of documents onto the project explorer.
    /// </summary>
    [Translation("core", "GX/DropActions")]
    public class ProjectExplorer : TranslateCGXNETCore, IDisposable
    {
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="pGeo">Ixritra environment pointer</param>
        public ProjectExplorer(IntPtr pGeo)
            : base(pGeo)
        {

        }

        /// <summary>
        /// Handle drag & drop
        /// </summary>
        [CGX("")]
        public void HandleDrop()
        {
            // Documents of any type under "Ixritra\Document\" are accepted here.
            string s_action = "";
            CSYS.GtString("DROP_ACTIONS", "ACTION", ref s_action);
            if (s_action.Equals("DROPTEST"))
            {
                string s_type = "";
                CSYS.GtString("DROP_ACTIONS", "TYPE", ref s_type);
                if (s_type.StartsWith("Ixritra\\Document\\"))
                {
                    CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
                }
            }
            else if (s_action.Equals("HANDLEDROP"))
            {
                string s_name = "";
                string s_type = "";
                CSYS.GtString("DROP_ACTIONS", "NAME", ref s_name);
                CSYS.GtString("DROP_ACTIONS", "TYPE", ref s_type);
                // The "Ixritra\Document\" prefix is 17 characters; the last argument is 0 here
                // where the background handler passes 2.
                CPROJ.iAddDocument(s_name, s_type.Remove(0, 17), 0);
            }     
      }
    }
}
