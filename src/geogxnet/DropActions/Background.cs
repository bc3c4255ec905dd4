using System;
using System.Collections.Generic;
using Ixritra.GX;
using System.IO;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DropActions
{
	/// <summary>
	/// Subroutine to handle drag & drop on project window background. This routine
	/// is a green light to anything that is a map clip!
	/// </summary>
	[Translation("core", "GX/DropActions")]
	public class Background : TranslateCGXNETCore, IDisposable
	{
		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="pGeo">Ixritra environment pointer</param>
		public Background(IntPtr pGeo)
			: base(pGeo)
		{

		}

		/// <summary>
		/// Handle drag & drop
		/// </summary>
        [CGX("")]
		public void HandleDrop()
		{
			string s_action = string.Empty;
			string s_type = string.Empty;
            string s_name = string.Empty;
			
			// The host passes the drop request through the DROP_ACTIONS parameter group; each
			// handler is called once for DROPTEST and again for HANDLEDROP.
			CSYS.GtString("DROP_ACTIONS", "ACTION", ref s_action);
			CSYS.GtString("DROP_ACTIONS", "NAME", ref s_name);
			CSYS.GtString("DROP_ACTIONS", "TYPE", ref s_type);
			
			switch (s_action)
			{
				// Only setting ACCEPT to "1" accepts the drop; leaving it unset rejects it.
				case "DROPTEST": // test if drop is valid
					if ((s_type == _n("Global")) && (s_name == _n("MapClip")))
					{
						CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
					}
					else if (s_type.StartsWith("Ixritra\\Document\\"))
					{
						CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
					}
                    else if (File.Exists(s_name) &&
                        (string.Compare(Path.GetExtension(s_name), ".ixritra_3dv", true) == 0))
                    {
                        CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
                    }
					break;

				case "HANDLEDROP": // handle drop
					if ((s_type == _n("Global")) && (s_name == _n("MapClip")))
					{
						int hGlobal = CSYS.iGetInt("DROP_ACTIONS","HGLOBAL");
						CPROJ.DropMapClipData(hGlobal);
					}
					else if (s_type.StartsWith("Ixritra\\Document\\"))
					{
						// Grid documents turn interactive mode on before being added.
						if (s_type.EndsWith("Grid"))
						{
							CSYS.SetInteractive(1);
						}

						// Removing 17 characters strips the "Ixritra\Document\" prefix, whose
						// length is exactly 17, leaving the document type, for example "Grid".
						CPROJ.iAddDocument(s_name, s_type.Remove(0,17), 2);
					}
                    else if (File.Exists(s_name) &&
                        (string.Compare(Path.GetExtension(s_name), ".ixritra_3dv", true) == 0))
                    {
                        CSYS.SetInteractive(1);
                        CSYS.SetString("IMPORT_FROM_3DV","FILE",s_name);
                        CSYS.SetString("IMPORT_FROM_3DV","NEW","1");
						CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.GEO3DV.ImportFrom3DV;Run)"));
                    }
					break;
			}
		}
	}
}
