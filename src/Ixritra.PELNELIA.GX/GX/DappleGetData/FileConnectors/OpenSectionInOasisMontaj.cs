/*
 * Displays a downloaded grid as a section in a 3D view of the current map. It fills the GRIDIMG3D
 * parameter group and then runs the 3D grid plot. The constructor builds the extraction's
 * coordinate system, which Display assigns to a view it creates. Dispose releases that coordinate
 * system, so it must be called after Display, not before.
 */
using System;
using System.IO;
using Ixritra;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GridUtils;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenSectionInOasisMontaj : TranslateClass, IDisposable, IOpenOperation
  {
    private readonly string qualifiedGridFileName;
    private readonly bool openInNewMap;
    private readonly CIPJ gridCoordinateSystem;
    private readonly string gx = "GRIDIMG3D";

    public OpenSectionInOasisMontaj(string _gridFilename, bool _openInNewMap, DatasetExtractInformation _extractInformation)
    {
      qualifiedGridFileName = _gridFilename;
      openInNewMap = _openInNewMap;
      gridCoordinateSystem = _extractInformation.Create_ExtractCoordinateSystem_CIPJ();
    }
 
    public void Dispose()
    {
      if (gridCoordinateSystem != null)
        gridCoordinateSystem.Dispose();
    }

    public void Display()
    {
      // Clears earlier GRIDIMG3D values first, so only the three values set below reach the plot.
      CSYS.ClearGroup(gx);

      if (openInNewMap)
        DownloadHelpers.CreateNewMapWithWorldExtents(DownloadHelpers.MakeMapName(qualifiedGridFileName));

      // Default view name, taken from the file name without its extension: C:\data\dem.grd gives
      // dem. It is replaced by a name read from the list when the map already has views.
      string viewName = Path.GetFileNameWithoutExtension(qualifiedGridFileName);

      using (var cmap = CMAP.Current())
      {
        using (CLST viewLst = CLST.Create(128))
        {
          cmap.ViewListEx(viewLst, 1);
          // With no views, a new 3D view is created under the default name, fitted to the map's
          // full size and given the grid's coordinate system.
          if (viewLst.iSize() == 0)
          {
            // Create a new 3d view
            using (CMVIEW cmview = CMVIEW.Create(cmap, viewName, 1))
            {
              using (C3DN n3d = C3DN.Create())
              {
                cmview.SetH3DN(n3d);

                double mapmin_x = 0, mapmax_x = 0, mapmin_y = 0, mapmax_y = 0;

                cmap.GetMapSize(ref mapmin_x, ref mapmax_x, ref mapmin_y, ref mapmax_y);

                cmview.FitMapWindow3D(mapmin_x, mapmax_x,
                                        mapmin_y, mapmax_y,
                                        0, 0,
                                        1, 1);

                // Assign the grid's coorindate system to the new 3d view.
                cmview.SetIPJ(gridCoordinateSystem);
              }
            }
          }
          else
            viewLst.GtItem(1, 0, ref viewName);
        }
      }

      // Set after the view is settled, so VIEW names a view that exists, and before the plot runs.
      CSYS.SetString(gx, "GRID", qualifiedGridFileName);
      CSYS.SetString(gx, "VIEW", viewName);
      CSYS.SetString(gx, "METHOD", "6");

      var gridimg3d = new PlotGrids3D();
      gridimg3d.Run();

      DownloadHelpers.RedrawCurrentMap();

      CPROJ.iAddDocument(qualifiedGridFileName, "Grid", 0);
    }
  }
}
