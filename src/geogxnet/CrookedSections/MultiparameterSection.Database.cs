// MultiparameterSection's ExecuteFromDatabase, which Execute calls; it works from the form's state,
// in the form of GridArrayData.Execute's loop:
// each selected line of the current database gets its map (GetMapName(line), the names
// ValidateMapNames asks about), and each selected array channel of the line a section view in it,
// stacked below the last (gridded, pixel plotted or left empty, as the display method says).
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GridUtils;
using static Ixritra.Core.Data;

namespace Ixritra.GX.CrookedSections
{
    public partial class MultiparameterSection
    {
        private void ExecuteFromDatabase()
        {
            // The display method is upper-cased so the comparisons below match whatever case the
            // combo returns. "NONE" gives an empty view and "PIXEL_PLOT" a pixel plot.
            // "MINCURV_GRIDDING" and "IDW_GRIDDING" choose their gridders, and any other value is
            // gridded directly.
            string displayMethod = comboBoxControlDisplayMethod.strGetValue().ToUpper();
            // With an elevation channel, depths are added to the line's elevations, and each
            // finished grid is clipped to the topography.
            bool useElevationArray = !string.IsNullOrEmpty(elevationControl.strGetName());

            // Direct and inverse distance gridding: the cell sizes given, else the defaults of the
            // longest line; minimum curvature takes its own below.
            double cellSizeX = editRealControlCellSizeX.dGetValue();
            if (cellSizeX == DoubleDummy)
                cellSizeX = defaultCellSizeX;
            double cellSizeZ = editRealControlCellSizeZ.dGetValue();
            if (cellSizeZ == DoubleDummy)
                cellSizeZ = DefaultCellSizeZ(null);
            // With no default vertical size either, the vertical cells match the horizontal ones:
            // a cell size X of 10 gives Z cells of 10.
            if (cellSizeZ == DoubleDummy)
                cellSizeZ = cellSizeX;

            // The working vectors are created empty once and passed to every line and channel in
            // turn. Each use refills them, so no line's values carry over to the next.
            using (CLST lineLST = GetLineLST())
            using (CVV VVx = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVV VVy = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVV distVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVV elevationVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVV topographyVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVA dataVA = CVA.CreateExt(VVTYPE.DOUBLE, 0, numberOfVAColumns))
            using (CVA depthVA = CVA.CreateExt(VVTYPE.DOUBLE, 0, numberOfVAColumns))
            using (CVV p = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CVV values = CVV.CreateExt(VVTYPE.DOUBLE, 0))
            using (CIPJ fromIPJ = CIPJ.Create())
            using (CIPJ viewIPJ = CIPJ.Create())
            {
                // The X channel's projection is read once. Each grid copies it into viewIPJ before
                // bending it along its line, so fromIPJ stays the data's own projection.
                hDB.GetIPJ(XCh, fromIPJ);

                for (int i = 0; i < lineLST.iSize(); i++)
                {
                    string line = string.Empty;
                    int lineSymb = -1;
                    // The line's symbol, not its name, is what GetLineArraysAndValidity reads the
                    // line by.
                    lineLST.GtSymbItem(i, ref line, ref lineSymb);

                    // mapName starts as the line name, and ExecuteGridView may change it through
                    // ref.
                    string mapName = line;
                    // newMap stays true until the line's first view is drawn. yBottom carries the
                    // bottom of the last view so the next one is stacked below it.
                    bool newMap = true;
                    double yBottom = 0.0;

                    foreach (object item in selectedChannels.Items)
                    {
                        string channel = item.ToString();

                        // GetLineArraysAndValidity reads the data channel's arrays.
                        dataCh = FindAndLockChannel(channel);
                        if (!GetLineArraysAndValidity(lineSymb, VVx, VVy, distVV, dataVA, depthVA, elevationVV, topographyVV))
                            continue;   // not a valid line

                        int length = distVV.iLength();
                        string gridFile = CreateDefaultGridFileName(displayMethod, line, channel);

                        TypeOfGridExecution type = TypeOfGridExecution.SectionGrid;
                        if (displayMethod.Equals("NONE"))
                            type = TypeOfGridExecution.EmptyView;
                        else if (displayMethod.Equals("PIXEL_PLOT"))
                            type = TypeOfGridExecution.PixelPlot;

                        // An empty view grids nothing, so its depths are left as read.
                        if (type != TypeOfGridExecution.EmptyView)
                        {
                            // The depths as elevations, as GetSectionExtentsFromDatabase takes them.
                            if (IsSeparateDepthArray)
                            {
                                // For example, with no elevation channel and the box unchecked, a
                                // depth of 50 becomes -50, an elevation below zero. With
                                // elevations, the box's state is passed as the down flag.
                                if (useElevationArray)
                                    depthVA.AddElevationsVVToDepths(elevationVV, useNegativeDepthsDown.Checked ? 1 : 0);
                                else if (!useNegativeDepthsDown.Checked)
                                    depthVA.Trans(0.0, -1.0);
                            }
                            else
                            {
                                // Without a separate depth array, each station's row takes the
                                // same array base coordinates, so every column keeps one depth
                                // along the whole line. Elevations are then added with the down
                                // flag set to 1.
                                depthVA.SetLn(length);
                                for (int r = 0; r < length; r++)
                                    depthVA.SetVV(r, 0, arrayBaseVV);
                                if (useElevationArray)
                                    depthVA.AddElevationsVVToDepths(elevationVV, 1);
                            }
                        }

                        // Gridding runs only when the grid file is missing or existing grids are
                        // not reused. Otherwise the file already on disk is displayed as it is.
                        if (type == TypeOfGridExecution.SectionGrid && (CSYS.iFileExist(gridFile) == 0 || !useExistingGrids))
                        {
                            // The grid's projection: the data's, bent along the line.
                            fromIPJ.Copy(viewIPJ);
                            viewIPJ.SetCrookedSectionView(distVV, VVx, VVy, 0);

                            // Each station's distance once per array column, beside the flattened
                            // depths and data.
                            p.SetLen(0);
                            // For example, 3 stations at distances 0, 10 and 20 with 4 columns
                            // give p = 0,0,0,0,10,10,10,10,20,20,20,20, one entry for each
                            // flattened depth and data value.
                            values.SetLen(numberOfVAColumns);
                            for (int r = 0; r < length; r++)
                            {
                                values.FillReal(distVV.rGetReal(r));
                                p.Append(values);
                            }

                            using (CVV zWork = depthVA.GetFullVV())
                            using (CVV pWork = dataVA.GetFullVV())
                            {
                                // Removes the positions holding dummies while keeping p, the
                                // depths and the data aligned entry for entry.
                                CVVU.RemoveDummy3(p, zWork, pWork);
                                // This continue also skips ExecuteGridView, so the channel gets no
                                // view, and newMap is left unchanged.
                                if (zWork.iLength() == 0)
                                    continue;   // no data where both depth and data are defined

                                if (displayMethod.Equals("MINCURV_GRIDDING"))
                                {
                                    // Minimum curvature reads the X cell size again, but falls
                                    // back to DefaultCellSize of the depths rather than
                                    // defaultCellSizeX. With no size at all, the channel gets no
                                    // grid or view.
                                    double mcCellSize = editRealControlCellSizeX.dGetValue();
                                    if (mcCellSize == DoubleDummy)
                                        mcCellSize = DefaultCellSize(depthVA);
                                    if (mcCellSize == DoubleDummy)
                                        continue;

                                    CSYS.SetReal("MINIMUM_CURVATURE", "CS", mcCellSize);
                                    CSYS.SetString("MINIMUM_CURVATURE", "XY", "");
                                    CSYS.SetString("MINIMUM_CURVATURE", "DSF", "");
                                    MinimumCurvatureAdvancedOptions mca = new MinimumCurvatureAdvancedOptions();
                                    mca.CellSize = mcCellSize;
                                    // RunVV reads its settings from this control file. The name is
                                    // fixed, so each channel's run overwrites the last one's file.
                                    mca.WriteControlFile("SectionFromData_Rangrid.ctl");
                                    CRGRD.RunVV(p, zWork, pWork, viewIPJ, "SectionFromData_Rangrid.ctl", gridFile);
                                }
                                else
                                {
                                    // cellSizeX can still be a dummy here only when
                                    // defaultCellSizeX was one too.
                                    if (cellSizeX == DoubleDummy)
                                        continue;

                                    double xmin = DoubleDummy, xmax = DoubleDummy, ymin = DoubleDummy, ymax = DoubleDummy;
                                    p.RangeDouble(ref xmin, ref xmax);
                                    zWork.RangeDouble(ref ymin, ref ymax);
                                    // A node a cell from the first sample to the last.
                                    int nx = (int)Math.Floor((xmax - xmin) / cellSizeX + 0.5) + 1;
                                    // For example, xmin 0, xmax 95 and a cell of 10 give floor(9.5
                                    // + 0.5) + 1 = 11 columns, covering 0 to 100. ymin -120, ymax
                                    // 0 and a cell of 10 give 13 rows.
                                    int ny = (int)Math.Floor((ymax - ymin) / cellSizeZ + 0.5) + 1;

                                    // The pager is sized rows first, then columns.
                                    using (CPG pg = CPG.Create(ny, nx, 5))
                                    {
                                        if (displayMethod.Equals("IDW_GRIDDING"))
                                        {
                                            using (CREG reg = CREG.Create(32))
                                            {
                                                double wtPower, wtSlope, searchRadius, blankingDistance;
                                                // Weighting, search and blanking come from the IDW
                                                // advanced options. The origin and cell sizes come
                                                // from the ranges and cell sizes above.
                                                new IDWGriddingAdvancedOptions().GetWeightingParameters(out wtPower, out wtSlope, out searchRadius, out blankingDistance);
                                                reg.SetReal("X0", xmin);
                                                reg.SetReal("Y0", ymin);
                                                reg.SetReal("DX", cellSizeX);
                                                reg.SetReal("DY", cellSizeZ);
                                                reg.SetReal("WT_POWER", wtPower);
                                                reg.SetReal("WT_SLOPE", wtSlope);
                                                reg.SetReal("SEARCH_RADIUS", searchRadius);
                                                reg.SetReal("BLANKING_DISTANCE", blankingDistance);
                                                reg.SetInt("LOG", 0);
                                                CPGU.IDWGriddingVV(pg, p, zWork, pWork, reg);
                                            }
                                        }
                                        else
                                        {
                                            CPGU.DirectGriddingVV(pg, xmin, ymin, cellSizeX, cellSizeZ, 0.0, p, zWork, pWork, 2);
                                        }

                                        using (CIMG img = CIMG.CreateNewFile(5, 1, nx, ny, gridFile))
                                        {
                                            img.SetPG(pg);
                                            // The grid takes the bent view projection, so it plots
                                            // along the line, and its origin is (xmin, ymin).
                                            img.SetIPJ(viewIPJ);
                                            img.SetInfo(cellSizeX, cellSizeZ, xmin, ymin, 0.0);
                                        }
                                    }
                                }

                                // Cells above the topography along the line are removed.
                                if (useElevationArray)
                                    GridGXUtils.ClipGridToTopography(gridFile, distVV, elevationVV);
                            }
                        }

                        // Draws this channel's view into the line's map, creating the map when
                        // newMap is true. mapName and yBottom are updated through ref.
                        ExecuteGridView(type, VVx, VVy, distVV, topographyVV, dataVA, depthVA, fromIPJ, gridFile, line, channel,
                                        newMap, ref mapName, channel, ref yBottom);
                        // Later channels of this line are added to the same map, below this view.
                        newMap = false;
                    }

                    // The line's map is finished.
                    if (!newMap)
                    {
                        // The map exists only if a view was drawn. Clearing it lets the next line
                        // start a new map, and runs outside a script open it as a project
                        // document.
                        map.Dispose();
                        map = null;
                        if (CSYS.iScript() == 0)
                            CPROJ.iAddDocument(mapName, "Map", 1);
                    }
                }
            }
        }
    }
}
