/*
 * Displays a voxel or vector voxel file in a 3D view of a map, driven by parameters stored under
 * the SAVEVOXTOMAP group. In interactive mode, Run first fills those parameters from the current
 * voxel document and a map name not yet on disk, then reads them back, so a non-interactive caller
 * must set them beforehand. It can create a new 3D view, then hands off to DispVectorVox or
 * DispVoxGrid by writing their parameter groups and running them with interactive mode off.
 * Failures end in CSYS.Abort.
 */
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Map;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public class SaveVoxToMap : TranslateCGXNETCore, IDisposable
    {
        public SaveVoxToMap(System.IntPtr pGeo) : base(pGeo)
        {
        }
        [CGX("")]
        public void Run()
        {
            try
            {
                string voxfile = string.Empty;
                string mapfile = string.Empty;

                //  Setup the default for DEFAULT (interactive only)
                int iOldInteractive = CSYS.iInteractive();
                if (iOldInteractive != 0)
                {
                    // The voxel name comes from the current voxel document, which the clean-up
                    // step unloads again.
                    CEDOC edoc = CEDOC.Current((int)IxritraToolKit.EdocType.Voxel);
                    edoc.IGetName(ref voxfile);

                    int i = 1;
                    // The map name is tried in the current directory with a growing suffix: for a
                    // voxel rock.vox the candidates are rock.map, then rock_2.map, rock_3.map, and
                    // the first missing file wins, because i starts at 1.
                    mapfile = Path.Combine(Directory.GetCurrentDirectory(), string.Format("{0}.map", Path.GetFileNameWithoutExtension(voxfile)));
                    while (File.Exists(mapfile))
                    {
                        i++;
                        mapfile = Path.Combine(Directory.GetCurrentDirectory(), string.Format("{0}_{1}.map", Path.GetFileNameWithoutExtension(voxfile), i));
                    }

                    CSYS.SetString("SAVEVOXTOMAP", "MAP", mapfile);
                    CSYS.SetString("SAVEVOXTOMAP", "NEW", "1");
                    CSYS.SetString("SAVEVOXTOMAP", "VOXEL", voxfile);
                }

                /*
                 * Get external variables
                 */
                CSYS.GtString("SAVEVOXTOMAP", "MAP", ref mapfile);
                // Any nonzero stored value counts as true.
                bool isNew = CSYS.iGetInt("SAVEVOXTOMAP", "NEW") == 0 ? false : true;
                bool isShow = CSYS.iGetInt("SAVEVOXTOMAP", "SHOW") == 0 ? false : true;
                
                /*
                 * Voxel transparency
                 */
                double transparency = CSYS.rGetReal("SAVEVOXTOMAP", "TRANSPARENCY");
                // Transparency is passed to V3DVOX only when it is set and between 0 and 1. It is
                // then reset to dummy so a later run does not apply it again.
                if (transparency != CSYS.rDUMMY && transparency >= 0.0 && transparency <= 1.0)
                {
                    CSYS.SetReal("V3DVOX", "TRANSPARENCY", transparency);
                    CSYS.SetReal("SAVEVOXTOMAP", "TRANSPARENCY", CSYS.rDUMMY);
                }

                CSYS.GtString("SAVEVOXTOMAP", "VOXEL", ref voxfile);
                // An empty voxel name is rejected before any view is created.
                if (string.IsNullOrEmpty(voxfile))
                    CSYS.Abort(_("Voxel name is not defined"));
                // The extension test ignores case, and any other extension takes the voxel grid
                // path.
                bool isVectorVox = Path.GetExtension(voxfile).ToLower().Equals(_n(".ixritra_vectorvoxel"));

                string viewName = string.Empty;
                CSYS.GtString("SAVEVOXTOMAP", "VIEWNAME", ref viewName);
                // The new view is built from the chosen map and view name before display, because
                // both display paths target that VIEW name.
                if (isNew)
                {
                    CSYS.SetString("NEW3DVIEW", "MAP", mapfile);
                    CSYS.SetString("NEW3DVIEW", "NEW", "1");
                    CSYS.SetString("NEW3DVIEW", "NAME", viewName);
                    New3DView new3DView = new New3DView();
                    if (isVectorVox)
                    {
                        new3DView.CreateNew3DViewForVectorVoxel();
                    }
                    else
                    {
                        new3DView.CreateNew3DViewForVoxel();
                    }
                }

                string zoneFile = string.Empty;
                // The zone file is read only when the parameter exists; otherwise an empty name is
                // passed as the colour table.
                if (CSYS.iExistString(_n("SAVEVOXTOMAP"), _n("ZONEFILE")) == 1)
                    CSYS.GtString(_n("SAVEVOXTOMAP"), _n("ZONEFILE"), ref zoneFile);

                if (isVectorVox)
                {
                    /*
                     * Display vector vox
                     */
                    CSYS.SetString("DISPVECTORVOX", "VIEW", viewName);
                    CSYS.SetString("DISPVECTORVOX", "VECTORVOXEL", voxfile);
                    CSYS.SetString("DISPVECTORVOX", "COLOURTABLE", zoneFile);
                    CSYS.SetInt("DISPVECTORVOX", "SHOW", isShow == true ? 1 : 0);
                    DispVectorVox dispVectorVox = new DispVectorVox();
                    // Interactive mode is switched off so the display uses the parameters just
                    // written, and is then restored to the caller's value.
                    CSYS.SetInteractive(0);
                    dispVectorVox.Run();
                    CSYS.SetInteractive(iOldInteractive);
                }
                else
                {
                    /*
                     * Display voxel                    
                     */
                    CSYS.SetString(_n("V3DVOX"), _n("COLOR"), zoneFile);
                    CSYS.SetString("V3DVOX", "VIEW", viewName);
                    CSYS.SetString("V3DVOX", "VOXEL", voxfile);
                    CSYS.SetInt("V3DVOX", "SHOW", isShow == true ? 1 : 0);
                    DispVoxGrid dispVoxGrid = new DispVoxGrid();
                    CSYS.SetInteractive(0);
                    dispVoxGrid.RunGX(true);
                    CSYS.SetInteractive(iOldInteractive);
                }

                /*
                 * Clean up
                 */
                if (iOldInteractive != 0)
                    CEDOC.UnLoad(voxfile, (int)IxritraToolKit.EdocType.Voxel);
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message ends the run without an abort
                // message.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is reported with its message wrapped in this form's name.
                CSYS.Abort(string.Format(_("Failure in the \"SaveVoxToMap\" GX.NET Form ({0})"), e.Message));
            }
        }
    }
}
