/*
 * Handles drops onto a map in two calls, each reading ACTION, NAME and TYPE from the
 * "DROP_ACTIONS" settings group: a DROPTEST call sets ACCEPT to "1" for a map clip, a grid or
 * database document, or an existing .ixritra_3dv file, and a HANDLEDROP call carries out the drop.
 * A 3D view file goes to the 3D import GX with a placement rectangle taken from the current map,
 * and handling stops there. Otherwise the map is locked just long enough to read its scale and
 * whether its "*Data" view is 3D. Drops into a 3D view are refused with a message; the rest either
 * add the map clip or run an imaging or symbol GX between a group snapshot and its realization.
 */
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Map;

namespace Ixritra.GX.DropActions
{
	/// <summary>
	/// Subroutine to handle drag & drop of map clips, grids, databases and 3D view
	/// files onto a map.
	/// </summary>
	[Translation("core", "GX/DropActions")]
	public class Map : TranslateCGXNETCore, IDisposable
	{
		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="pGeo">Ixritra environment pointer</param>
		public Map(IntPtr pGeo)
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
            string s_name = string.Empty;
            string s_type = string.Empty;

			CSYS.GtString("DROP_ACTIONS", "ACTION", ref s_action);
			CSYS.GtString("DROP_ACTIONS", "NAME", ref s_name);
			CSYS.GtString("DROP_ACTIONS", "TYPE", ref s_type);

			// Any ACTION other than these two cases does nothing.
			switch (s_action)
			{
				case "DROPTEST": // test if drop is valid
					if ((s_type == _n("Global")) && (s_name == _n("MapClip")))
					{
                        CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
					} 
					else if (s_type.Equals(_n("Ixritra\\Document\\Grid")) || 
						s_type.Equals(_n("Ixritra\\Document\\Database")))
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
                    CEMAP emap = CEMAP.Current();

                    // Checked before TYPE, so an existing 3D view file is imported whatever TYPE
                    // says.
                    if (File.Exists(s_name) &&
                        (string.Compare(Path.GetExtension(s_name), ".ixritra_3dv", true) == 0))
                    {
                        // All four bounds start at -1.0e32 and are filled through the ref
                        // arguments by GetDefault3DViewPlacementInActiveEMAP below.
                        double minx = -1.0e32;
                        double miny = -1.0e32;
                        double maxx = -1.0e32;
                        double maxy = -1.0e32;

                        CSYS.SetString("IMPORT_FROM_3DV", "FILE", s_name);
                        CSYS.SetString("IMPORT_FROM_3DV", "NAME", "3D");
                        // NEW is "0" here, where the project background handler passes "1".
                        CSYS.SetString("IMPORT_FROM_3DV", "NEW", "0");

                        New3DView.GetDefault3DViewPlacementInActiveEMAP(emap, ref minx, ref miny, ref maxx, ref maxy);
                        CSYS.SetReal("IMPORT_FROM_3DV", "MINX", minx);
                        CSYS.SetReal("IMPORT_FROM_3DV", "MINY", miny);
                        CSYS.SetReal("IMPORT_FROM_3DV", "MAXX", maxx);
                        CSYS.SetReal("IMPORT_FROM_3DV", "MAXY", maxy);

                        CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.GEO3DV.ImportFrom3DV;Run)"));

                        // Leaving the switch here skips the map lock and the 3D view check.
                        break; // we're finished!
                    }

                    // lock the map so we can test to view scale and presence of 3D views
                    CMAP cMap = emap.Lock();
                    // The scale is read while the map is locked and kept for the symbol GX, which
                    // runs after the unlock.
                    double scale = cMap.rGetMapScale();

                    bool in3Dview;
                    using (CMVIEW cView = CMVIEW.Create(cMap, "*Data", 0))
                    {
                        in3Dview = cView.iIsView3D() != 0;
                    }
                    // Unlocking here, before the 3D view check and before any GX runs, leaves the
                    // map unlocked on every later path.
                    emap.UnLock();

                    if (in3Dview)
                    {
                        CSYS.DisplayMessage(_("Drag & Drop"), _("Drag and drop into 3D views can only work inside the 3D viewer."));
                        break;
                    }

					if ((s_type == _n("Global")) && (s_name == _n("MapClip")))
					{
						int hGlobal = CSYS.iGetInt("DROP_ACTIONS","HGLOBAL");
                        emap.DropMapClipData(hGlobal);
					} 
					else
					{
						// to prevent reprojection of the symbols, we want to turn off 
						// the snapshot/realization grooming
                        using (CLST lst = CLST.Create(4096))
                        {
                            // The snapshot taken here is realized after the grid or database work,
                            // so those GX runs sit inside that bracket.
                            emap.iCreateGroupSnapshot(lst);

                            if (s_type.Equals(_n("Ixritra\\Document\\Grid")))
                            {
                                using (CMETA cMeta = CMETA.Create())
                                {
                                    CSYS.GetSettingsMETA(cMeta);
                                    int umnImage = cMeta.ResolveUMN(_n("CLASS:/Ixritra/Core/AppSettings/Image Settings"));
                                    int umnShade = cMeta.ResolveUMN(_n("ATTRIB:/Ixritra/Core/AppSettings/Image Settings/Colour-Shaded Grids"));
                                    // If either name fails to resolve to a UMN, the lookup is
                                    // skipped, shade keeps this value, and the single-image
                                    // gridimg1.gx path runs.
                                    int shade = -0x7fffffff;

                                    if (umnImage != -1 && umnShade != -1)
                                        cMeta.GetAttribBool(umnImage, umnShade, ref shade);

                                    // Only an exact 1 selects the colour-shaded gridimgs.gx.
                                    if (shade == 1)
                                    {
                                        CSYS.SetString("GRIDIMGS", "GRID", s_name);
                                        CSYS.SetString("GRIDIMGS", "NEW", "0");
                                        CSYS.SetString("GRIDIMGS", "ZONE", "6");
                                        CSYS.iRunGX(_n("gridimgs.gx"));
                                    }
                                    else
                                    {
                                        CSYS.SetString("GRIDIMG1", "GRID", s_name);
                                        CSYS.SetString("GRIDIMG1", "NEW", "0");
                                        CSYS.SetString("GRIDIMG1", "ZONE", "6");
                                        CSYS.iRunGX(_n("gridimg1.gx"));
                                    }
                                }
                            }
                            else
                            {
                                // HANDLEDROP does not recheck TYPE, so every type other than a
                                // grid ends up here; DROPTEST accepts only databases besides grids
                                // and map clips.
                                CEDB.Load(s_name); // load the database
                                CSYS.SetReal("SCLMAP", "SCALE", scale); // use this map scale for symbols
                                CSYS.iRunGX(_n("symbols.gx")); // symbols from active coordinate system
                            }

                            emap.iRealizeGroupSnapshot(lst);
                        }
					}
                    break;
            }
		}
	}
}
