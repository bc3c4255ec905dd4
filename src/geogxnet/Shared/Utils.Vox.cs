// Utils (voxel slices and voxel-to-grids): finding the 3D view of a map and showing the grids the
// voxel GXs wrote, in that 3D view or in the map's data view, for VoxelHorizontalSlice and
// VoxelToGrids. The grids are drawn as DisplayGrid draws one.
using System;
using System.Collections.Generic;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GridUtils;

namespace Ixritra.GX.VoxUtils
{
    public static partial class Utils
    {
        /// <summary>True when the map holds a 3D view; its name in <paramref name="viewName"/>.</summary>
        public static bool DoesMapContainA3DView(CEMAP map, out string viewName)
        {
            viewName = string.Empty;
            if (map == null) return false;
            map.IGet3DViewName(ref viewName);
            return !string.IsNullOrEmpty(viewName);
        }

        /// <summary>True when there is a current map and it holds a 3D view; its name in <paramref name="viewName"/>.</summary>
        public static bool DoesMapContainA3DView(out string viewName)
        {
            viewName = string.Empty;
            if (CEMAP.iHaveCurrent() == 0) return false;
            return DoesMapContainA3DView(CEMAP.Current(), out viewName);
        }

        /// <summary>Draws the grids into the current map's 3D view.</summary>
        public static void DisplayGridsIn3DView(IEnumerable<string> grids, string zoneMethod, string colorTable, string notA3DViewMessageFormat)
        {
            DisplayGrids(grids, zoneMethod, colorTable, true, notA3DViewMessageFormat);
        }

        /// <summary>Draws the grids (grid to its relief grid) into the current map's 3D view.</summary>
        public static void DisplayReliefGridsIn3DView(IDictionary<string, string> reliefGrids, string zoneMethod, string colorTable, string notA3DViewMessageFormat)
        {
            DisplayGrids(reliefGrids.Keys, zoneMethod, colorTable, true, notA3DViewMessageFormat);
        }

        /// <summary>Draws the grids into the current map's data view.</summary>
        public static void DisplayGridsInDataView(IEnumerable<string> grids, string zoneMethod, string colorTable)
        {
            DisplayGrids(grids, zoneMethod, colorTable, false, null);
        }

        private static void DisplayGrids(IEnumerable<string> grids, string zoneMethod, string colorTable, bool in3D, string notA3DViewMessageFormat)
        {
            if (CEMAP.iHaveCurrent() == 0)
            {
                AddFilesToProject(grids, "Grid", true);
                return;
            }
            CEMAP emap = CEMAP.Current();
            string viewName = "*Data";
            if (in3D && !DoesMapContainA3DView(emap, out viewName))
                CSYS.Abort(string.Format(notA3DViewMessageFormat ?? "{0}", viewName));
            int method;
            if (!int.TryParse(zoneMethod, out method)) method = 0;
            CMAP map = emap.Lock();
            try
            {
                foreach (string grid in grids)
                    DisplayGrid.DisplayGridToMap(map, grid, viewName, colorTable, method, CSYS.rDUMMY, CSYS.rDUMMY,
                        CSYS.rDUMMY, false, 0.0, false, "Loading grid into map", "Display grid...");
            }
            finally
            {
                emap.UnLock();
            }
        }
    }
}
