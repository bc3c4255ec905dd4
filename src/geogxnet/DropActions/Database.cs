using System;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DropActions
{
	/// <summary>
	/// Subroutine to handle drag & drop on XYZ files onto the project window.
	/// </summary>
	[Translation("core", "GX/DropActions")]
	public class Database : TranslateCGXNETCore, IDisposable
	{
		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="pGeo">Ixritra environment pointer</param>
		public Database(IntPtr pGeo)
			: base(pGeo)
		{
		}

		/// <summary>
		/// Handle drag & drop
		/// </summary>
        [CGX("")]
		public void HandleDrop()
		{
			string s_action = "";
			// A drop is accepted only when the type matches exactly; prefix or case variants are
			// rejected.
			CSYS.GtString("DROP_ACTIONS", "ACTION", ref s_action);

            if (s_action.Equals("DROPTEST"))
            {
                string s_type = "";
                CSYS.GtString("DROP_ACTIONS", "TYPE", ref s_type);

                if (s_type.Equals("Ixritra\\Datafile\\XYZ"))
                {
                    CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
                }
            }
            else if (s_action.Equals("HANDLEDROP"))
            {
                string s_file = "";
                CSYS.GtString("DROP_ACTIONS", "NAME", ref s_file);

                // The dropped file is handed to import.gx through the IMPORT parameters, and MODE
                // "Replace" is passed with it.
                CSYS.SetString("IMPORT", "FILE", s_file);
                CSYS.SetString("IMPORT", "MODE", "Replace");
                CSYS.iRunGX("import.gx");
            }

		}
	}
}
