/*
 * Answers drag-and-drop requests for a 3D map, reading ACTION, NAME and TYPE from the DROP_ACTIONS
 * parameters. On DROPTEST it sets ACCEPT to 1 for map clip globals and for grid, database and
 * voxel documents, and leaves ACCEPT unset otherwise. On HANDLEDROP it sends each of these to its
 * own handler: map clip data to the current map, voxels and grids to display classes, and
 * databases to a GX. Any other action or type does nothing.
 */
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using System;

namespace Ixritra.GX.DropActions
{
    /// <summary>
    /// Class to handle a map3d file drop
    /// </summary>
    [Translation("core", "GX/DropActions")]
    public class Map3D : TranslateCGXNETCore, IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo">Pointer to interface</param>
        public Map3D(IntPtr pGeo) : base(pGeo)
        {
        }

        /// <summary>
        /// GX entry
        /// </summary>
        [CGXAttribute("")]
        public void HandleDrop()
        {
            string sBuf = string.Empty, sData = string.Empty, sType = string.Empty;
            CSYS.GtString("DROP_ACTIONS", "ACTION", ref sBuf);
            CSYS.GtString("DROP_ACTIONS", "NAME", ref sData);
            CSYS.GtString("DROP_ACTIONS", "TYPE", ref sType);

            // ACCEPT is set only for recognized types, so a caller reading it sees no acceptance
            // for anything else.
            if (sBuf.Equals("DROPTEST"))
            {
                if (sType == _n("Global") && sData == _n("MapClip"))
                {
                    CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
                    return;
                }
                else  if (sType.Equals("Ixritra\\Document\\Grid") ||
                          sType.Equals("Ixritra\\Document\\Database") ||
                         sType.Equals("Ixritra\\Document\\Voxel"))
                {
                    CSYS.SetString("DROP_ACTIONS", "ACCEPT", "1");
                    return;
                }
            }
            else if (sBuf.Equals("HANDLEDROP"))
            {
                if (sType == _n("Global") && sData == _n("MapClip"))
                {
                    // For a map clip, HGLOBAL holds the handle of the dropped data, which is
                    // passed straight to the current map.
                    int hGlobal = CSYS.iGetInt("DROP_ACTIONS", "HGLOBAL");
                    CEMAP EM = CEMAP.Current();
                    EM.DropMapClipData(hGlobal);
                    return;
                }
                else if (sType.Equals("Ixritra\\Document\\Voxel"))
                {
                    string sname = string.Empty;
                    bool vectorVoxel = false;
                    // The voxel is opened only to read IsVectorVoxel and is disposed before any
                    // display class runs.
                    using (Ixritra.Core.IVoxel vox = Ixritra.Core.Voxel.Open(sData))
                        vectorVoxel = vox.IsVectorVoxel;
                    CEMAP EM = CEMAP.Current();
                    // The current map's 3D view name goes into the parameters, so the voxel is
                    // displayed in that view.
                    EM.IGet3DViewName(ref sname);
                    if (vectorVoxel)
                    {
                        // Vector voxels go to DispVectorVox through the DISPVECTORVOX section.
                        // Others go to DispVoxGrid through V3DVOX, and each class reads its own
                        // section.
                        CSYS.SetString("DISPVECTORVOX", "VECTORVOXEL", sData);
                        CSYS.SetString("DISPVECTORVOX", "VIEW", sname);
                        GX.VoxUtils.DispVectorVox dov3d = new GX.VoxUtils.DispVectorVox();
                        dov3d.Run();
                    }
                    else
                    {
                        CSYS.SetString("V3DVOX", "VOXEL", sData);
                        CSYS.SetString("V3DVOX", "VIEW", sname);
                        GX.VoxUtils.DispVoxGrid dov3d = new GX.VoxUtils.DispVoxGrid();
                        dov3d.Run();
                    }
                    return;
                }
                else if (sType.Equals("Ixritra\\Document\\Database"))
                {
                    // The database is loaded before v3dsymb.gx runs.
                    CEDB.Load(sData);
                    CSYS.iRunGX("v3dsymb.gx");
                    return;
                }
                else if (sType.Equals("Ixritra\\Document\\Grid"))
                {
                    // The grid name, NEW set to 0 and METHOD set to 6 are passed as they are to
                    // PlotGrids3D through the GRIDIMG3D section.
                    CSYS.SetString("GRIDIMG3D", "GRID", sData);
                    CSYS.SetString("GRIDIMG3D", "NEW", "0");
                    CSYS.SetString("GRIDIMG3D", "METHOD", "6");
                    GX.GridUtils.PlotGrids3D testclass = new GX.GridUtils.PlotGrids3D();
                    testclass.Run();
                    return;
                }
            }
        }
    }
}
