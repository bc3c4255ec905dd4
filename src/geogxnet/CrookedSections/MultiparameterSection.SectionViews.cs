/*
 * Builds the section maps for a multi-parameter crooked-section dialog and keeps its extent
 * controls in step with the open database. ExecuteGridView is the per-section driver. It resolves
 * the map name, gets extents and scale from CalculateExtentsAndScalingForExecution, creates the
 * crooked-section or plain view, and plots grids, pixel plots and annotations. It then advances
 * yBottom so each later section stacks above the one before. On the dialog side,
 * LoadCurrentDatabaseAndPopulateControls locks the database and fills the channel lists. The UI
 * handlers call CalculateSectionExtents, which fills the per-line extent dictionaries that the
 * execution path later indexes by line name.
 */
using GeoEngine.Core.GXNet;
using Ixritra.GUI;
using Ixritra.GX.Controls;
using Ixritra.Core;
using Ixritra.Desktop;
using Ixritra.Desktop.GXNet;
using System;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.GridUtils;
using static Ixritra.Core.Data;

namespace Ixritra.GX.CrookedSections
{
    public partial class MultiparameterSection : BaseForm
    {
        /// <summary>
        /// Draws one section (one line and channel) into the shared map field. When newMap is true
        /// a map is created and its name is returned through mapName. yBottom is both input and
        /// output: the view is placed at it, and it is then raised by the view height plus spacing
        /// so the next call stacks above. map.Commit runs at the end for every execution type.
        /// </summary>
        private void ExecuteGridView(TypeOfGridExecution type, CVV VVx, CVV VVy, CVV hDistVV, CVV hTopoVV, CVA dataVA, CVA depthVA, CIPJ ipj,
                                     string gridName, string lineName, string channelName, bool newMap, ref string mapName, string viewName, 
                                     ref double yBottom)
        {
            if (newMap)
            {
                mapName = GetMapName(mapName);
            }

            // USE_INPUT_MAP_NAME works as a one-shot flag: it is cleared right after being read,
            // so a later run without the flag falls back to the generated name.
            bool useInputMapName = CSYS.iGetInt(ini.GroupName, "USE_INPUT_MAP_NAME") == 1;

            if (useInputMapName)
            {
                string inputMapName = string.Empty;
                CSYS.GtString(ini.GroupName, "MAP", ref inputMapName);
                if (!string.IsNullOrEmpty(inputMapName))
                {
                    mapName = inputMapName;
                }
                CSYS.SetString(ini.GroupName, "USE_INPUT_MAP_NAME", "");
            }

            double scale = 1.0;
            double verticalExaggeration = 1.0;
            double viewStart = 0.0;
            double viewEnd = 1.0;
            double viewTop = 1.0;
            double viewBottom = 0.0;

            CalculateExtentsAndScalingForExecution(lineName, out scale, out verticalExaggeration, out viewStart, out viewEnd, out viewTop, out viewBottom);
            // Pixel plots and empty views have no grid file to measure, so only the grid-based
            // types are clipped to the real grid footprint. This happens only when the user left
            // the width or height unset.
            if (type != TypeOfGridExecution.PixelPlot && type != TypeOfGridExecution.EmptyView)
            {
                if (IsDummy(widthControl.dGetValue()) || IsDummy(heightControl.dGetValue()))
                {
                    RestrictViewBasedOnActualGridExtents(gridName, ref viewStart, ref viewEnd, ref viewTop, ref viewBottom);
                }
            }

            if (newMap)
            {
                // The removal happens only when interactive (iScript() == 0) and a file with that
                // name is already on disk. In script mode the map is created over the existing
                // name directly.
                if (CSYS.iScript() == 0 && System.IO.File.Exists(mapName))
                {
                    // When running interactive, delete an existing layout so it won't prompt for overwrite
                    // during execution of map creation.
                    CPROJ.iRemoveDocument(mapName);
                }

                map = CMAP.Create(mapName, 1);
            }

            // Width and height are worked out after the grid-extent clipping, so the view size
            // follows the clipped range rather than the raw line length.
            double widthMM = GetOrCalculateViewWidthInMM(scale, viewStart, viewEnd);
            double heightMM = GetOrCalculateViewHeightInMM(scale, verticalExaggeration, viewBottom, viewTop);

            switch (type)
            {
                case TypeOfGridExecution.SectionGrid:
                case TypeOfGridExecution.PixelPlot:
                case TypeOfGridExecution.EmptyView:
                    // The three section-style types share one crooked-section view placed at x 0
                    // and y yBottom. Only PixelPlot draws into it here. SectionGrid is drawn later
                    // by PlotGrid, and EmptyView leaves the view with only the title and
                    // annotations.
                    using (CMVIEW hSectionView = CMVIEW.CreateCrookedSection(map, ipj, viewName, 0.0, yBottom, widthMM, heightMM, scale, verticalExaggeration, viewStart, viewTop, hDistVV, VVx, VVy))
                    {
                        // The zone file for the colour transform is the dialog-wide one unless
                        // this channel has its own entry in GridDisplayZoneFiles.
                        string itrFile = zoneFile.ZoneFile;
                        if (GridDisplayZoneFiles.ContainsKey(channelName))
                        {
                            itrFile = GridDisplayZoneFiles[channelName];
                        }

                        // Only the section-style views are added to viewList; the NonSectionGrid
                        // branch does not add its view name.
                        viewList.Add(viewName);

                        if (type == TypeOfGridExecution.PixelPlot)
                        {
                            using (CITR hITR = CITR.CreateFile(itrFile))
                            {
                                // The pixel plot object is named from the line and channel, e.g.
                                // line L10 and channel RES give PIX_L10_RES.
                                string gridMAName = string.Format("PIX_{0}_{1}", lineName, channelName);
                                SetUpColourTransform(channelName, hITR, dataVA);
                                CMVU.CDIPixelPlot(hSectionView, gridMAName, dataVA, depthVA, hDistVV, hITR);
                            }
                        }
                    }
                    break;

                case TypeOfGridExecution.NonSectionGrid:
                    // A plain view is used here, and the section is drawn in the projection's user
                    // coordinates rather than along the line path.
                    using (CMVIEW hSectionView = CMVIEW.Create(map, viewName, 1))
                    {
                        using (CIPJ tempIpj = CIPJ.Create())
                        {
                            // tempIpj is a copy of ipj with its orientation cleared. The
                            // conversion maps from that unoriented system into ipj, so the top and
                            // bottom elevations are re-expressed in the oriented view's Y.
                            ipj.Copy(tempIpj);
                            tempIpj.ClearOrientation();
                            using (CPJ skewCoordinateConversion = CPJ.CreateIPJ(tempIpj, ipj))
                            {
                                double tempStart = viewStart;
                                double tempEnd = 0;
                                double tempTop = viewBottom;
                                // The point (viewStart, 0, viewBottom) is converted and its
                                // resulting Y becomes the new viewBottom. The same is done below
                                // for viewTop, with the same start and a zero Y.
                                skewCoordinateConversion.ConvertXYZ(ref tempStart, ref tempEnd, ref tempTop);
                                viewBottom = tempEnd;
                                tempStart = viewStart;
                                tempEnd = 0;
                                tempTop = viewTop;
                                skewCoordinateConversion.ConvertXYZ(ref tempStart, ref tempEnd, ref tempTop);
                                viewTop = tempEnd;
                                // cmPerM is the horizontal value passed to ScaleWindow. The
                                // vertical value is that number divided by verticalExaggeration,
                                // so a larger exaggeration stretches the elevation axis relative
                                // to distance.
                                double cmPerM = (scale / xyUnitsScaling) / 1000;
                                hSectionView.ScaleWindow(viewStart, viewBottom, viewEnd, viewTop, 0, yBottom, cmPerM, cmPerM / verticalExaggeration);
                                hSectionView.SetIPJ(ipj);
                                hSectionView.SetUserIPJ(tempIpj);
                            }
                        }
                    }
                    break;
            }

            // title overlay
            using (CMVIEW hTView = CMVIEW.Create(map, viewName, 2))
            {
                // The channel name is stored as TITLE in the REG of the overlay view created with
                // the second argument 2, so each section carries its own title entry.
                using (CREG hRegionCur = hTView.GetREG())
                {
                    hRegionCur.Set(Ixritra.GX.Controls.Helpers.TranslateForm._n("TITLE"), channelName);
                }
            }

            // The spacing control value is multiplied by 10 like the other centimetre values in
            // this file. For example, heightMM 150 and spacing 2 move yBottom up by 170.
            yBottom += (heightMM + spaceBetweenSections.dGetValue() * 10);
            if (newMap)
            {
                // The generated or input map name is written back to the MAP setting only when a
                // new map was made.
                CSYS.SetString(ini.GroupName, "MAP", mapName);
            }

            // PixelPlot completely covers up the gridplot, so no need.
            if (type != TypeOfGridExecution.EmptyView && type != TypeOfGridExecution.PixelPlot)
            {
                if (CSYS.iScript() == 0)
                {
                    // In interactive mode the grid is also opened as a project document before it
                    // is plotted.
                    CPROJ.iAddDocument(gridName, "Grid", 0);
                }
                PlotGrid(map, gridName, viewName, channelName);
            }

            // PlotSectionAnnotations checks the same two boxes again, so this guard only avoids
            // creating the overlay view when neither is checked.
            if (plotTopOfSection.Checked || plotLocationSymbols.Checked)
            {
                PlotSectionAnnotations(map, viewName, hDistVV, hTopoVV);
            }

            map.Commit();
        }

        /// <summary>
        /// Draws the topography line and station symbols into the overlay view of an existing
        /// section. Both use hDistVV as X and the elevation copy as Y, so the two vectors are
        /// expected to have matching lengths.
        /// </summary>
        private void PlotSectionAnnotations(CMAP map, string viewName, CVV hDistVV, CVV hElevationVV)
        {
            // A null distance or elevation vector means there is nothing to position against, so
            // the method quietly does nothing.
            if (hDistVV == null || hElevationVV == null)
            {
                return;
            }

            // Nothing to plot...
            if (!plotTopOfSection.Checked && !plotLocationSymbols.Checked)
            {
                return;
            }

            using (CMVIEW hTView = CMVIEW.Create(map, viewName, 2))
            {
                // A working copy is used so the caller's elevation vector is never changed by the
                // zero fill below.
                using (CVV hElevationCopy = CVV.Create(VVTYPE.FLOAT, 0))
                {

                    int length = hDistVV.iLength();

                    // With no elevation data the copy is sized to the distance vector and filled
                    // with 0.0, so the line and symbols are drawn along elevation zero.
                    if (hElevationVV.iLength() == 0)
                    {
                        hElevationCopy.SetLen(length);
                        hElevationCopy.FillReal(0.0);
                    }
                    else
                    {
                        hElevationCopy.Copy(hElevationVV);
                    }

                    if (plotTopOfSection.Checked)
                    {
                        string groupName = _("Topography");
                        hTView.StartGroup(groupName, 1);
                        // Thickness and, below, symbol size come from the controls in millimetres.
                        // They are multiplied by rScaleMM so they keep that printed size whatever
                        // the view scale.
                        hTView.LineThick(lineThickness.dGetValue() * hTView.rScaleMM());
                        hTView.LineColor(lineColour.iGetColor());
                        hTView.PolyLineDm(hDistVV, hElevationCopy);

                        // Unmarking every group and then marking only the new one limits
                        // ClipMarkedGroups to this group, leaving groups already in the view as
                        // they were.
                        hTView.MarkAllGroups(0);
                        hTView.MarkGroup(groupName, 1);
                        hTView.ClipMarkedGroups(1);
                    }

                    if (plotLocationSymbols.Checked)
                    {
                        string groupName = _("StationLocations");
                        hTView.StartGroup(groupName, 1);
                        hTView.SymbNumber(7);
                        hTView.SymbSize(symbolSize.dGetValue() * hTView.rScaleMM());
                        hTView.SymbColor(symbolEdgeColour.iGetColor());
                        // A fill colour of 0 skips SymbFillColor, so the symbols keep whatever
                        // fill the view already has.
                        int symbolFill = symbolFillColour.iGetColor();
                        if (symbolFill != 0)
                        {
                            hTView.SymbFillColor(symbolFill);
                        }

                        hTView.Symbols(hDistVV, hElevationCopy);

                        hTView.MarkAllGroups(0);
                        hTView.MarkGroup(groupName, 1);
                        hTView.ClipMarkedGroups(1);
                    }
                }
            }
        }

        /// <summary>
        /// Narrows the requested view to the grid's actual cell-edge extents. The grid is read
        /// through CIMG, and each bound is changed only when its own control is dummy and the grid
        /// edge lies inside the current range, so the view can shrink but never grow.
        /// </summary>
        private void RestrictViewBasedOnActualGridExtents(string gridName, ref double viewStart, ref double viewEnd, ref double viewTop, ref double viewBottom)
        {
            using (CIMG hIMG = CIMG.CreateFile(-32767, gridName, 0))
            {
                double x0 = 0.0;
                double y0 = 0.0;
                double dx = 0.0;
                double dy = 0.0;
                double rot = 0.0;
                hIMG.GetInfo(ref dx, ref dy, ref x0, ref y0, ref rot);
                int nx = hIMG.iNX();
                int ny = hIMG.iNY();

                // For a Section Grid, start and end are always dummied out, top and bottom only conditionally
                // For a PixelPlot, top and bottom are always dummied out, start and end might be.
                if (IsDummy(widthControl.dGetValue()))
                {
                    // Grid origin values are cell centres, so the outer edge is half a cell beyond
                    // them. For example, x0 = 5, dx = 10 and nx = 100 give a start of 0 and an end
                    // of 5 + 99.5 × 10 = 1000.
                    if (IsDummy(startHorizontalExtent.dGetValue()) && (x0 - dx / 2.0 > viewStart))
                    {
                        viewStart = x0 - dx / 2.0;
                    }
                    if (IsDummy(endHorizontalExtent.dGetValue()) && (x0 + (nx - 0.5) * dx < viewEnd))
                    {
                        viewEnd = x0 + (nx - 0.5) * dx;
                    }
                }

                // The vertical check runs on its own, so with only the height unset the horizontal
                // range is left as computed and only top and bottom are clipped.
                if (IsDummy(heightControl.dGetValue()))
                {
                    if (IsDummy(bottomElevationControl.dGetValue()) && (y0 - dy / 2.0 > viewBottom))
                    {
                        viewBottom = y0 - dy / 2.0;
                    }
                    if (IsDummy(topElevationControl.dGetValue()) && (y0 + (ny - 0.5) * dy < viewTop))
                    {
                        viewTop = y0 + (ny - 0.5) * dy;
                    }
                }
            }
        }

        /// <summary>
        /// Sets a colour transform from the data only when iGetZoneModelType returns -1. A zone
        /// file that already carries a model is used unchanged. The method code comes from the
        /// dialog or from this channel's entry in GridDisplayMethods and must parse as an integer,
        /// or int.Parse throws.
        /// </summary>
        private void SetUpColourTransform(string channel, CITR hITR, CVA hDataVA)
        {
            if (hITR.iGetZoneModelType() == -1)
            {
                using (CVV hDataVV = hDataVA.GetFullVV())
                {
                    using (CST stats = CST.Create())
                    {
                        double dmin = 0.0;
                        double dmax = 0.0;
                        // The full data range is taken once and used by the linear, log-linear and
                        // histogram methods; the normal method uses statistics instead.
                        hDataVV.RangeDouble(ref dmin, ref dmax);

                        double EXCLUDE = DoubleDummy;
                        int colorMethodValue = int.Parse(colorMethod.strGetValue());

                        if (GridDisplayMethods.ContainsKey(channel))
                        {
                            colorMethodValue = int.Parse(GridDisplayMethods[channel]);
                        }

                        if (colorMethodValue == 1)
                        {
                            hITR.Linear(dmin, dmax, EXCLUDE);
                        }
                        else if (colorMethodValue == 5)
                        {
                            hITR.LogLinear(dmin, dmax, EXCLUDE);
                        }
                        else if (colorMethodValue == 2)
                        {
                            // Info items 11 and 6 from CST are passed to Normal as mu and sigma;
                            // the stats object is filled before either is read.
                            stats.DataVV(hDataVV);
                            double mu = stats.rGetInfo(11);
                            double sigma = stats.rGetInfo(6);

                            hITR.Normal(mu, sigma, 1.0, EXCLUDE);
                        }
                        else
                        {
                            // Any code other than 1, 5 or 2 falls through to equal-area. The
                            // histogram of 1024 bins over dmin to dmax must be set up before
                            // DataVV adds the values.
                            stats.Histogram2(1024, dmin, dmax);
                            stats.DataVV(hDataVV);
                            hITR.EqualArea(stats, EXCLUDE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves each display option for one channel and hands them to
        /// DisplayGrid.DisplayGridToMap. Every option takes the dialog-wide value unless this
        /// channel has its own entry in the matching GridDisplay dictionary.
        /// </summary>
        private void PlotGrid(CMAP map, string gridName, string viewName, string channel)
        {
            string zoneFileName = zoneFile.ZoneFile;

            if (GridDisplayZoneFiles.ContainsKey(channel))
            {
                zoneFileName = GridDisplayZoneFiles[channel];
            }

            // A zone file name that is not a path on disk is searched for through iFindPathEx,
            // where 0 means found. If the search fails, defaultZoneFile is used, so plotting goes
            // ahead with some colour table.
            if (!System.IO.File.Exists(zoneFileName))
            {
                string filePath = string.Empty;

                if (CSYS.iFindPathEx(zoneFileName, 0, 5, ref filePath) == 0)
                {
                    zoneFileName = filePath;
                }
                else
                {
                    zoneFileName = defaultZoneFile;
                }
            }

            int colorMethodValue = int.Parse(colorMethod.strGetValue());
            if (GridDisplayMethods.ContainsKey(channel))
            {
                colorMethodValue = int.Parse(GridDisplayMethods[channel]);
            }

            bool reverseZone = reverse.Checked;
            if (GridDisplayReversed.ContainsKey(channel))
            {
                reverseZone = (GridDisplayReversed[channel] == 1);
            }

            // The dialog-wide pixel option counts only when the box is both enabled and checked,
            // while a per-channel entry of 1 turns it on regardless of the control state.
            bool pixelViewValue = pixelView.Enabled && pixelView.Checked;
            if (GridDisplayPixel.ContainsKey(channel))
            {
                pixelViewValue = (GridDisplayPixel[channel] == 1);
            }

            double brigtness = zoneFile.Brightness;
            if (GridDisplayBrightness.ContainsKey(channel))
            {
                brigtness = GridDisplayBrightness[channel];
            }

            // Exclude value and fixed minimum and maximum are all dummies, so the display does not
            // set a fixed colour range.
            double exclude = DoubleDummy;
            double fixedMin = DoubleDummy;
            double fixedMax = DoubleDummy;

            string loadingGrid = _("Loading grid into map");
            string displayGrid = _("Display grid...");

            DisplayGrid.DisplayGridToMap(map, gridName, viewName, zoneFileName, colorMethodValue, exclude, fixedMin, fixedMax,
                                         reverseZone, brigtness, pixelViewValue,
                                         loadingGrid, displayGrid);
        }

        /// <summary>
        /// Returns the channel symbol, or -1 when the channel is not found. A found channel is
        /// locked through LockSymb and stays locked after return.
        /// </summary>
        private int FindAndLockChannel(string channelName)
        {
            int channelSymbol = hDB.FindChan(channelName);
            if (channelSymbol != -1)
            {
                hDB.LockSymb(channelSymbol, 0, -1);
            }
            return channelSymbol;
        }

        /// <summary>
        /// Builds the map file name from the line name and the optional prefix. For example, prefix
        /// P and name L10 give P_L10.map, while an empty prefix gives L10.map.
        /// </summary>
        private string GetMapName(string name)
        {
            if (string.IsNullOrEmpty(mapPrefix.strGetValue()))
            {
                return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}.map"), name);
            }

            return string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}_{1}.map"), mapPrefix.strGetValue(), name);
        }

        //From the input MultipleSectionSets \ Section Set structure for the given line name
        //determine the extents and scaling to be used when
        //gridding the associated array channels.
        //  Outputs: 
        //      viewScale : scale to be used for this line
        //      viewVerticalExaggeration : vertical exaggeration to be used for this line
        //      viewStart : 0.0, actual start, useViewStartEndControl dependent
        //      viewEnd: start + viewLength, viewLength is the section length of the db, useViewStartEndControl dependent
        //      viewTop : according to criteria for what left (see the code...)
        //      viewBottom : according to criteria with what was left.
        private void CalculateExtentsAndScalingForExecution(string sectionSetName, out double viewScale, out double viewVerticalExaggeration,
                                                            out double viewStart, out double viewEnd, out double viewTop, out double viewBottom)
        {
            //     first, check to see if the individual line wants to do this?
            viewStart = startHorizontalExtent.dGetValue();
            viewEnd = endHorizontalExtent.dGetValue();
            // Each bound left dummy in the dialog takes this line's own stored extent.
            // sectionSetName must be a key filled by GetSectionExtentsFromDatabase, or the
            // dictionary indexer throws.
            if (viewStart == DoubleDummy)
            {
                viewStart = horizontalExtentStart[sectionSetName];
            }
            if (viewEnd == DoubleDummy)
            {
                viewEnd = horizontalExtentEnd[sectionSetName];
            }

            // take the scale (if given)
            viewScale = horizontalScaleControl.dGetValue();
            // With no scale entered, GetScale is called on the horizontal length after the start
            // and end have been resolved.
            if (viewScale == DoubleDummy)
            {
                viewScale = GetScale(viewEnd - viewStart);
            }

            // vertical scale
            viewTop = topElevationControl.dGetValue();
            viewBottom = bottomElevationControl.dGetValue();

            // defer to the value given
            viewVerticalExaggeration = verticalExaggerationControl.dGetValue();

            // if we still don't have the vertical exaggeration, go find it
            if (viewVerticalExaggeration != DoubleDummy)
            {
                double viewVerticalExtent;
                // The vertical span comes from the data range when the height control is dummy or
                // zero. Otherwise GetVerticalHeight computes it from the scale and exaggeration,
                // so the chosen paper height decides how much elevation is shown.
                if (IsDummy(heightControl.dGetValue()) || (heightControl.dGetValue() == 0.0))
                {
                    viewVerticalExtent = (verticalExtentMax[sectionSetName] - verticalExtentMin[sectionSetName]);
                }
                else
                {
                    viewVerticalExtent = GetVerticalHeight(viewScale, viewVerticalExaggeration);
                }

                // With both bounds missing the window is centred on the data. For example, data
                // from -50 to 100 and a span of 200 give a midpoint of 25, a top of 125 and a
                // bottom of -75.
                if (viewTop == DoubleDummy && viewBottom == DoubleDummy)
                { // we need these 2 so get them
                    double viewMed = (verticalExtentMax[sectionSetName] + verticalExtentMin[sectionSetName]) / 2.0;
                    viewTop = viewMed + viewVerticalExtent / 2.0;
                    viewBottom = viewMed - viewVerticalExtent / 2.0;
                }
                else if (viewBottom == DoubleDummy)
                { // we need only this so get only this
                    viewBottom = viewTop - viewVerticalExtent;
                }
                else if (viewTop == DoubleDummy)
                { // we need only this so get only this
                    viewTop = viewBottom + viewVerticalExtent;
                }
            }

            // if it is still dummied out, all defaults are ignored and we require defaults
            if (viewTop == DoubleDummy)
            {
                viewTop = verticalExtentMax[sectionSetName];
            }
            if (viewBottom == DoubleDummy)
            {
                viewBottom = verticalExtentMin[sectionSetName];
            }

            // do we still need the vertical exaggeration, as requested?
            if (viewVerticalExaggeration == DoubleDummy)
            { // we need to calculate
                viewVerticalExaggeration = GetVerticalExaggeration(viewTop - viewBottom, viewScale);
            }
        }

        /// <summary>
        /// Returns the view width in millimetres. A width entered in the control is taken as
        /// centimetres; otherwise it is derived from the distance range. For example, a length of
        /// 2000, xyUnitsScaling 1 and scale 10000 give 1000 × 2000 / 10000 / 10 = 20 cm, returned
        /// as 200 mm.
        /// </summary>
        private double GetOrCalculateViewWidthInMM(double viewScale, double viewStart, double viewEnd)
        {
            double viewLengthMM = widthControl.dGetValue();

            if (IsDummy(viewLengthMM) || (viewLengthMM == 0.0))
            {
                double viewLength = viewEnd - viewStart;
                viewLengthMM = 1000 * viewLength * xyUnitsScaling / viewScale / 10;
            }

            return viewLengthMM * 10;   // convert to millimeters from centimeters.
        }

        /// <summary>
        /// Same convention as the width. For example, an elevation span of 100, scale 10000,
        /// exaggeration 2 and xyUnitsScaling 1 give 100 / 10000 × 100 × 2 = 2 cm, returned as 20
        /// mm.
        /// </summary>
        private double GetOrCalculateViewHeightInMM(double scale, double verticalExaggeration, double viewBottom, double viewTop)
        {
            double heightMM = heightControl.dGetValue();

            if (IsDummy(heightMM) || (heightMM == 0.0))
            {
                double elevationDistance = viewTop - viewBottom;
                heightMM = elevationDistance / scale * 100 * verticalExaggeration * xyUnitsScaling;
            }

            return heightMM * 10;    // Convert to millimeters from centimeters.
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the form open so the user can correct the
                // inputs. The same is done after any exception below.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // These SECTION values record the database, line and channels of this run, saved
                // before the dialog's own INI groups are synced.
                CSYS.SetString("SECTION", "PREV_DATABASE", currentDatabase);
                CSYS.SetString("SECTION", "PREV_LINE", CurrentLine);
                CSYS.SetString("SECTION", "PREV_DEPTHCHAN", depthArray.strGetName());
                CSYS.SetString("SECTION", "PREV_TOPOCHAN", elevationControl.strGetName());
                CSYS.SetInt("SECTION", "PREV_DEPTHSIGN", (useNegativeDepthsDown.Checked) ? 1 : 0);

                ini.SyncDiskToMatchCurrentControls();
                iniCDI.SyncDiskToMatchCurrentControls();

                SaveArrayChannelsToINI();
                SetGridDisplayValuesToINI();

                // The expanded state and selected tab are stored only in interactive sessions.
                if (CSYS.iInteractive() == 1)
                {
                    CSYS.SetString(ini.GroupName, "EXPANDED_STATE", m_btnAdvanced.ExpandedState.ToString());
                    CSYS.SetString(ini.GroupName, "SELECTED_TAB", tabControl1.SelectedIndex.ToString());
                }
            }
            catch (System.Exception ex)
            {
                // An empty message skips the box but still clears the error state and keeps the
                // dialog open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void LoadCurrentDatabaseAndPopulateControls()
        {
            // The database is locked once; later calls return at once while hDB is already set, so
            // the channel lists are not rebuilt.
            if (hDB != null) return;

            // The line name and symbol are read before Lock so the current selection of the open
            // database is captured.
            hEDB = CEDB.Current();

            hEDB.IGetName(ref currentDatabase);

            if (CSYS.iInteractive() == 1)
            {
                hEDB.IGetCurLine(ref CurrentLine);
                currentLineSymb = hEDB.GetCurLineSymb();
                CSYS.SetString("SECTION", "LINE", CurrentLine);
            }

            hDB = hEDB.Lock();
            XCh = hDB.GetXYZChanSymb(0);
            YCh = hDB.GetXYZChanSymb(1);
            if (XCh == -1 || YCh == -1)
            {
                // Both X and Y channels are needed for section positions, so a database lacking
                // either stops here before any channel is locked.
                CSYS.Abort(_("The current database does not contain current X or Y channels."));
            }

            hDB.LockSymb(XCh, 0, -1);
            hDB.LockSymb(YCh, 0, -1);

            using (CIPJ hDIPJ = CIPJ.Create())
            {
                hDB.GetIPJ(XCh, hDIPJ);
                // xyUnitsScaling comes from the X channel's projection and feeds every width,
                // height and scale conversion in this file.
                xyUnitsScaling = GetUnitsScaling(hDIPJ);
            }

            // Backward compatibility - define the line channel if running in script mode if
            // the setting is present.   Note that SECTION.LINE is defined as the unit 
            // name (1 based).  
            if (CSYS.iInteractive() == 0 && lineSelectionControl.strGetValue().Equals("D"))
            {
                CSYS.GtString("SECTION", "LINE", ref CurrentLine);
                if (String.IsNullOrEmpty(CurrentLine))
                {
                    CSYS.Abort(_("the SECTION.LINE parameter must be defined when running in script or non-interactive mode."));
                }

                currentLineSymb = hDB.FindSymb(CurrentLine, 1);
            }

            // The elevation list is filled before the depth control, because PopulateDepthControl
            // may recompute extents, and those read the elevation selection.
            PopulateElevationChannelControl();
            PopulateArrayChannelList();
            PopulateDepthControl();
            UpdateGridDisplayChannel();
        }

        private void PopulateElevationChannelControl()
        {
            elevationControl.Items.Clear();
            topographyControl.Items.Clear();
            using (CLST lst = CLST.Create(128))
            {
                hDB.NormalChanLST(lst);
                lst.Sort(CLST.SORTBY.NAME, 0);
                // An empty first entry lets both controls show no channel. The same sorted list
                // feeds the elevation and topography controls, each restored from its own INI
                // group.
                lst.InsertItem(0, "", "");

                elevationControl.Init(lst, 0);
                iniCDI.RefreshControl(elevationControl);

                topographyControl.Init(lst, 0);
                ini.RefreshControl(topographyControl);
            }
        }

        private void PopulateDepthControl()
        {
            // The depth array list is offered only when depths come from a separate array and at
            // least one data array is selected.
            bool enableVisible = (IsSeparateDepthArray) && (selectedChannels.Items.Count > 0);
            EnableDisableDepthControl(enableVisible);

            string currentDepthChannel = depthArray.strGetName();
            depthArray.Items.Clear();

            if (enableVisible)
            {
                using (CLST lst = CLST.Create(128))
                {
                    // Only arrays with numberOfVAColumns columns are listed, and the arrays
                    // already chosen as data are removed so one array cannot serve as both data
                    // and depth.
                    hDB.ArraySizeLST(numberOfVAColumns, lst);

                    // remove selected arrays from the available depth channel list
                    foreach (object item in selectedChannels.Items)
                    {
                        lst.DelItem(lst.iFindItem(0, item.ToString()));
                    }

                    lst.Sort(CLST.SORTBY.NAME, 0);
                    depthArray.Init(lst, 0);
                }

                // A selection made before the rebuild is kept. Otherwise the saved INI value is
                // restored.
                if (String.IsNullOrEmpty(currentDepthChannel))
                {
                    iniCDI.RefreshControl(depthArray);
                }
                else
                {
                    depthArray.SetName(currentDepthChannel);
                }
            }
            else
            {
                // With no depth array in use the vertical extents depend only on the other depth
                // sources, so they are recomputed right away.
                DealWithDepthChanges();
            }
        }

        /// <summary>
        /// The depth controls are visible whenever the flag is set, but editable and required only
        /// when arrayBaseType is 0. With any other base type they are shown disabled.
        /// </summary>
        private void EnableDisableDepthControl(bool visible)
        {
            depthArray.Visible = visible;
            depthArray.Enabled = visible && (arrayBaseType == 0);
            depthArray.Required = visible && (arrayBaseType == 0);
            depthArrayLabel.Enabled = visible && (arrayBaseType == 0);
            useNegativeDepthsDown.Enabled = (visible && (arrayBaseType == 0));
        }

        /// <summary>
        /// Recomputes the extents and resets only the vertical controls, since depth, elevation and
        /// sign changes do not alter line lengths.
        /// </summary>
        private void DealWithDepthChanges()
        {
            CalculateSectionExtents();
            ResetVerticalExtentControls();
        }

        /// <summary>
        /// A change of line selection or data channel can change lengths as well as elevations, so
        /// both the horizontal and vertical controls are reset.
        /// </summary>
        private void DealWithDataOverallChanges()
        {
            CalculateSectionExtents();
            ResetExtentControls();
        }

        #region UI Event Handlers
        private void depthArray_SelectedValueChanged(object sender, EventArgs e)
        {
            // isConstructing stops these handlers from recomputing extents while the form is still
            // being filled in.
            if (isConstructing) return;
            DealWithDepthChanges();
        }

        private void elevationControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            DealWithDepthChanges();
            // Whether topography is required depends on the elevation selection, so it is
            // re-evaluated on every change.
            topographyControl.Required = IsTopoChannelRequired();
        }

        private void checkBoxControlDepthsSign_CheckedChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            DealWithDepthChanges();
        }

        private void lineSelection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            DealWithDataOverallChanges();
        }
        private void comboBoxControlData_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            DealWithDataOverallChanges();
        }
        #endregion

        /// <summary>
        /// Returns a new list, which the caller must dispose. D gives only the current line, A
        /// gives every database line, and any other value gives the selected lines.
        /// </summary>
        private CLST GetLineLST()
        {
            CLST lineLST = CLST.Create(80);
            if (lineSelectionControl.strGetValue().Equals("D"))
            {
                lineLST.AddItem(CurrentLine, currentLineSymb.ToString());
            }
            else if (lineSelectionControl.strGetValue().Equals("A"))
            {
                hDB.LineLST(lineLST);
            }
            else
            {
                hDB.SelectedLineLST(lineLST);
            }

            return lineLST;
        }

        /// <summary>
        /// Everything is reset to dummy and the per-line dictionaries are cleared first, so lines
        /// that have left the selection leave no stale extents behind.
        /// </summary>
        private void CalculateSectionExtents()
        {
            sectionStart = DoubleDummy;
            sectionEnd = DoubleDummy;
            sectionsMaxLength = DoubleDummy;
            dataMinElevation = DoubleDummy;
            dataMaxElevation = DoubleDummy;
            dataMaxVerticalExtent = DoubleDummy;

            horizontalExtentStart.Clear();
            horizontalExtentEnd.Clear();
            verticalExtentMin.Clear();
            verticalExtentMax.Clear();

            GetSectionExtentsFromDatabase();

            EnableDisableExtentsControls();
        }

        /// <summary>
        /// Scans each line in the selection and records its horizontal and vertical extents in the
        /// per-line dictionaries. It also tracks the longest line, its cell size, the widest data
        /// range and the overall elevation bounds. Lines that fail validation or have a dummy
        /// length are skipped completely.
        /// </summary>
        private void GetSectionExtentsFromDatabase()
        {
            defaultCellSizeX = DoubleDummy;
            dataRange = DoubleDummy;

            // Run through all lines in selection set and get them.
            bool hasElevationChan = !String.IsNullOrEmpty(elevationControl.strGetName());
            bool useNeg = useNegativeDepthsDown.Checked;
            bool missingDepthArray = IsSeparateDepthArray && String.IsNullOrEmpty(depthArray.strGetName());

            double arrayRes1 = 0;
            double arrayRes2 = 0;

            // Without a separate depth array the cell sizes do not depend on the line, so they are
            // fetched once before the loop.
            if (!IsSeparateDepthArray)
            {
                GetTopAndBottomCellSizes(null, out arrayRes2, out arrayRes1);
            }

            using (CLST lineLST = GetLineLST())
            {
                using (CVV VVx = CVV.CreateExt(VVTYPE.DOUBLE, 0))
                {
                    using (CVV VVy = CVV.CreateExt(VVTYPE.DOUBLE, 0))
                    {
                        using (CVV distVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
                        {
                            using (CVA dataArray = CVA.CreateExt(VVTYPE.DOUBLE, 0, numberOfVAColumns))
                            {
                                using (CVA depthVA = CVA.CreateExt(VVTYPE.DOUBLE, 0, numberOfVAColumns))
                                {
                                    using (CVV elevationVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
                                    {
                                        using (CVV topographyVV = CVV.CreateExt(VVTYPE.DOUBLE, 0))
                                        {
                                            double maxLength = 0.0;
                                            for (int i = 0; i < lineLST.iSize(); i++)
                                            {
                                                string lineName = string.Empty;
                                                int lineSymbol = -1;
                                                lineLST.GtSymbItem(i, ref lineName, ref lineSymbol);
                                                if (!GetLineArraysAndValidity(lineSymbol, VVx, VVy, distVV, dataArray, depthVA, elevationVV, topographyVV))
                                                {
                                                    continue;           // not a valid line
                                                }

                                                // A line's length is the last cumulative distance
                                                // value.
                                                double lineLength = distVV.rGetReal(distVV.iLength() - 1);
                                                // CASE lineLength is DUMMY line is zero length.

                                                if (lineLength == DoubleDummy)
                                                {
                                                    continue;
                                                }

                                                // BLOCK
                                                // find the max line length, to go with its section spacing
                                                if (lineLength > maxLength)
                                                {
                                                    // The longest line sets defaultCellSizeX, its length
                                                    // over its intervals rounded to three places. For
                                                    // example, a length of 1000 over 401 points gives
                                                    // 2.5.
                                                    maxLength = lineLength;
                                                    longestLineSymb = lineSymbol;
                                                    defaultCellSizeX = CMATH.rRound(lineLength / (distVV.iLength() - 1), 3);
                                                }

                                                // BLOCK - horizontal extents
                                                // horizontal extents
                                                horizontalExtentStart[lineName] = 0.0;
                                                horizontalExtentEnd[lineName] = lineLength;

                                                // BLOCK - data range
                                                // dataRangeComputation
                                                // find the overall max/min values, just to display the range value in the UI                
                                                double minData = DoubleDummy;
                                                double maxData = DoubleDummy;
                                                dataArray.RangeDouble(ref minData, ref maxData);

                                                if (minData != DoubleDummy)
                                                {
                                                    // dataRange keeps the largest single-line span, not
                                                    // the gap between the global minimum and maximum.
                                                    dataRange = (dataRange == DoubleDummy) ? (maxData - minData) :
                                                        Math.Max(dataRange, maxData - minData);  // motto: whole range for making colour transform as all lines will be in same transform
                                                }

                                                // Without the required depth array a line still gets
                                                // horizontal extents and counts toward the data
                                                // range, but it gets no vertical entry.
                                                if (missingDepthArray)
                                                {
                                                    continue;
                                                }

                                                //  BLOCK - extremities of the point
                                                // vertical extents                                
                                                double lowerExtreme = 0.0;
                                                double upperExtreme = 0.0;

                                                if (!IsSeparateDepthArray)
                                                {
                                                    // With built-in depths the fixed array base range is
                                                    // shifted by the elevation channel's range, so the
                                                    // vertical extent spans the lowest and highest
                                                    // possible cell positions.
                                                    arrayBaseVV.RangeDouble(ref lowerExtreme, ref upperExtreme);

                                                    if (hasElevationChan)
                                                    {
                                                        double min = 0.0;
                                                        double max = 0.0;
                                                        elevationVV.RangeDouble(ref min, ref max);

                                                        lowerExtreme += min;
                                                        upperExtreme += max;
                                                    }
                                                }
                                                else
                                                {
                                                    GetTopAndBottomCellSizes(depthVA, out arrayRes2, out arrayRes1);
                                                    if (hasElevationChan)
                                                    {
                                                        // With an elevation channel the depths become
                                                        // absolute elevations, and the sign flag tells the
                                                        // shift which way depth runs. Without one,
                                                        // positive-down depths are negated so up is
                                                        // positive.
                                                        depthVA.AddElevationsVVToDepths(elevationVV, (useNeg) ? 1 : 0);
                                                    }
                                                    else
                                                    {
                                                        if (!useNeg)
                                                        {
                                                            depthVA.Trans(0.0, -1.0);
                                                        }
                                                    }
                                                    depthVA.RangeDouble(ref lowerExtreme, ref upperExtreme);
                                                    if (lowerExtreme == DoubleDummy)
                                                    {
                                                        continue;		// nothing on this line
                                                    }
                                                }

                                                // take the one cell margins, take everything, and round it
                                                lowerExtreme -= 0.5 * arrayRes1;
                                                upperExtreme += 0.5 * arrayRes2;

                                                lowerExtreme = 0.1 * Math.Floor(10.0 * lowerExtreme);
                                                upperExtreme = 0.1 * Math.Ceiling(10.0 * upperExtreme);


                                                verticalExtentMin[lineName] = lowerExtreme;
                                                verticalExtentMax[lineName] = upperExtreme;


                                                // The overall bounds and the largest per-line
                                                // vertical extent are combined across lines,
                                                // starting from the first valid line.
                                                dataMinElevation = dataMinElevation == DoubleDummy ? lowerExtreme :
                                                    Math.Min(dataMinElevation, lowerExtreme);
                                                dataMaxElevation = dataMaxElevation == DoubleDummy ? upperExtreme :
                                                    Math.Max(dataMaxElevation, upperExtreme);
                                                dataMaxVerticalExtent = dataMaxVerticalExtent == DoubleDummy ? upperExtreme -
                                                                        lowerExtreme : Math.Max(dataMaxVerticalExtent, upperExtreme - lowerExtreme);
                                            } // all lines
                                            // A maxLength of 0 means no line had a usable length,
                                            // so the section bounds stay dummy and the horizontal
                                            // controls are disabled.
                                            sectionEnd = (maxLength == 0) ? DoubleDummy : maxLength;
                                            sectionStart = (sectionEnd == DoubleDummy) ? DoubleDummy : 0;
                                            sectionsMaxLength = (sectionEnd == DoubleDummy) ? DoubleDummy : sectionEnd;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The extent controls are editable only when a matching extent was found. Vertical needs
        /// both elevation bounds, and horizontal needs a section start.
        /// </summary>
        private void EnableDisableExtentsControls()
        {
            bool enableVertical = dataMinElevation != DoubleDummy && dataMaxElevation != DoubleDummy;
            bottomElevationControl.Enabled = enableVertical;
            topElevationControl.Enabled = enableVertical;

            bool enableHorizontal = sectionStart != DoubleDummy;
            startHorizontalExtent.Enabled = enableHorizontal;
            endHorizontalExtent.Enabled = enableHorizontal;
        }
    }
}
