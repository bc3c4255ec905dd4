using System;
using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Ixritra.GX.CrookedSections
{
    public partial class CrookedSection : BaseForm
    {
        #region "Control actions methods"
        private void elevationControl_SelectedValueChanged(object sender, EventArgs e)
        {
            // Change events that fire while the form is being set up are ignored, so partial state
            // is never recalculated.
            if (isConstructing)
                return;

            DealWithDepthChanges();

            topographyControl.Required = IsTopoChannelRequired();
        }

        private void checkBoxControlDepthsSign_CheckedChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            DealWithDepthChanges();
        }

        private void lineSelection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            // The section count is refreshed before the overall recalculation, which depends on
            // it.
            this.numberOfSections = this.GetNumberOfSections();
            this.DealWithDataOverallChanges();
        }

        private void dataArray_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            UpdateDataArrayInfo();
            
            PopulateDepthControl();
        }

        private void sectionsSource_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.SetupForDatabaseOrGrids();
        }

        private void gridFilesControl_FileTextChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            try
            {
                // The flag is raised while the grids are recalculated, so nested change events are
                // ignored. It also lets the extent code clear a file path that has no valid grids.
                this.isConstructing = true;

                this.numberOfSections = this.GetNumberOfSections();
                this.DealWithDataOverallChanges();
            }
            finally
            {
                this.isConstructing = false;
            }
        }

        private void sectionsPerMap_ValueChanged(object sender, EventArgs e)
        {
            this.EnableDisableSpaceBetweenSectionsControl();
        }


        /// <summary>
        /// Returns a <see cref="CLST"/> object with one or all the symbols and aliases of the crooked sections found in
        /// the database, depending on the line selection.
        /// </summary>
        /// <returns><see cref="CLST"/>object.</returns>
        private CLST GetLineLST()
        {
            CLST hSectionLST = CLST.Create(80);

            if (hDB != null)
            {
                // The selection codes are D for the displayed line, A for all lines, and anything
                // else for the selected lines. With no database, the returned list is empty.
                if (lineSelectionControl.strGetValue().Equals("D")) // D - currently displayed line (database Viewer)
                    hSectionLST.AddItem(CurrentLine, currentLineSymb.ToString());
                else if (lineSelectionControl.strGetValue().Equals("A")) // A - all lines in database
                    hDB.LineLST(hSectionLST);
                else // C - currently selected lines
                    hDB.SelectedLineLST(hSectionLST);
            }

            return hSectionLST;
        }

        private void CalculateSectionExtents()
        {
            // Everything is reset to dummy first, because both extent routines only widen values
            // that are already set and treat dummy as "not yet set".
            sectionStart = Data.DoubleDummy;
            sectionEnd = Data.DoubleDummy;
            sectionsMaxLength = Data.DoubleDummy;
            dataMinElevation = Data.DoubleDummy;
            dataMaxElevation = Data.DoubleDummy;
            dataMaxVerticalExtent = Data.DoubleDummy;

            this.horizontalExtentStart.Clear();
            this.horizontalExtentEnd.Clear();
            this.verticalExtentMin.Clear();
            this.verticalExtentMax.Clear();

            // A source value of 0 means the database. Any other value means grids.
            if (this.sectionsSource.DefaultValue == 0)
                GetSectionExtentsFromDatabase();
            else
                CalculateSectionExtentsFromGrids();

            EnableDisableExtentsControls();
            
        }

        private void GetSectionExtentsFromDatabase()
        {
            defaultCellSizeX = -1e32;
            dataRange = -1e32;

            bool isSectionsSurface = !string.IsNullOrEmpty(this.elevationControl.strGetName());
            bool negativeDepthsDown = this.useNegativeDepthsDown.Checked;
            // This is true when a separate depth array is expected but none is selected. In that
            // case the vertical extents cannot be worked out, and only the horizontal ones are
            // recorded.
            bool supposedToHaveDepthsArray = this.isSeparateDepthArray && string.IsNullOrEmpty(this.depthArray.strGetName());

            double topCellSize = 0.0;
            double botCellSize = 0.0;
            if (!this.isSeparateDepthArray)
                GetTopAndBottomCellSizes(null, out botCellSize, out topCellSize);

            using (CLST hLST = this.GetLineLST())
            using (CVV VVx = CVV.CreateExt(5, 0))
            using (CVV VVy = CVV.CreateExt(5, 0))
            using (CVV distVV = CVV.CreateExt(5, 0))
            using (CVA dataVA = CVA.CreateExt(5, 0, numberOfVAColumns))
            using (CVA depthVA = CVA.CreateExt(5, 0, numberOfVAColumns))
            using (CVV elevVV = CVV.CreateExt(5, 0))
            using (CVV topoVV = CVV.CreateExt(5, 0))
            {

                double aAllLineMaxLen = 0.0;

                for (int j = 0; j < hLST.iSize(); j++)
                {
                    string symbAlias = String.Empty;
                    int lineSymb = -1;

                    hLST.GtSymbItem(j, ref symbAlias, ref lineSymb);
                    
                    if ( GetLineArraysAndValidity(lineSymb, VVx, VVy, distVV, dataVA, depthVA, elevVV, topoVV) == false )
                        continue;

                    // The last cumulative distance is the along-line length of the line.
                    double lineLength = distVV.rGetReal(distVV.iLength() - 1);


                    if ( lineLength != -1e32)
                    {
                        if (lineLength > aAllLineMaxLen)
                        {
                            aAllLineMaxLen = lineLength;
                            longestLineSymb = lineSymb;
                            // round to mm
                            this.defaultCellSizeX = CMATH.rRound(lineLength / (distVV.iLength() - 1), 3);
                        }

                        horizontalExtentStart[symbAlias] = 0;
                        horizontalExtentEnd[symbAlias] = lineLength;

                        double min = Data.DoubleDummy;
                        double max = Data.DoubleDummy;
                        dataVA.RangeDouble(ref min, ref max);
                        if ( min != -1e32)
                        {
                            // The widest min-to-max data span over all lines is kept, and -1e32
                            // marks that nothing has been found yet.
                            if ( dataRange == -1e32)
                                dataRange = max - min;
                            else
                                dataRange = Math.Max( dataRange, max - min ); 
                        }

                        if ( ! supposedToHaveDepthsArray)
                        {
                            double lineMinVertExtent = 0.0;
                            double lineMaxVertExtent = 0.0;
                            if (this.isSeparateDepthArray == false)
                            {
                                baseVV.RangeDouble(ref lineMinVertExtent, ref lineMaxVertExtent);
                                
                                // account for elevations if using a elevation channel together
                                // with a depth VV
                                if (isSectionsSurface)
                                {
                                    double minElev = 0.0;
                                    double maxElev = 0.0;
                                    elevVV.RangeDouble(ref minElev, ref maxElev);
                                    lineMinVertExtent += minElev;
                                    lineMaxVertExtent += maxElev;
                                }
                            }
                            else
                            {
                                GetTopAndBottomCellSizes(depthVA, out botCellSize, out topCellSize);

                                // Depths are converted to elevations by adding the elevation
                                // channel. Without it, positive-down depths are negated so that
                                // larger values point upward.
                                if (isSectionsSurface)
                                    depthVA.AddElevationsVVToDepths(elevVV, negativeDepthsDown ? 1 : 0);
                                else if (!negativeDepthsDown) 
                                    depthVA.Trans(0, -1);
                                
                                depthVA.RangeDouble(ref lineMinVertExtent, ref lineMaxVertExtent);

                                // If the data is undefined for this line, there is nothing else to do
                                if (lineMinVertExtent == Data.DoubleDummy)
                                    continue;
                            }
 
                            // The extents are widened by half a cell at each end because depth
                            // values mark cell centres, not cell edges.
                            lineMinVertExtent -= 0.5 * topCellSize;
                            lineMaxVertExtent += 0.5 * botCellSize;
                            // Both bounds are rounded outward to one decimal, so the data always
                            // stays inside the extents. For example, -12.34 becomes -12.4 and
                            // 56.71 becomes 56.8.
                            lineMinVertExtent = 0.1 * Math.Floor(10 * lineMinVertExtent);
                            lineMaxVertExtent = 0.1 * Math.Ceiling(10 * lineMaxVertExtent);
                            
                            verticalExtentMin[symbAlias] = lineMinVertExtent;
                            verticalExtentMax[symbAlias] = lineMaxVertExtent;

                            dataMinElevation = dataMinElevation == Data.DoubleDummy ? lineMinVertExtent : Math.Min(dataMinElevation, lineMinVertExtent);
                            dataMaxElevation = dataMaxElevation == Data.DoubleDummy ? lineMaxVertExtent : Math.Max(dataMaxElevation, lineMaxVertExtent);
                            dataMaxVerticalExtent = dataMaxVerticalExtent == Data.DoubleDummy ? lineMaxVertExtent - lineMinVertExtent : Math.Max(dataMaxVerticalExtent, lineMaxVertExtent - lineMinVertExtent);

                        }
                    }
                }

                // When the longest line stays at 0, no line had a valid length. The start, end and
                // maximum length then all stay dummy, and the horizontal extent controls are
                // disabled.
                sectionEnd = aAllLineMaxLen == 0.0 ? Data.DoubleDummy : aAllLineMaxLen;
                sectionStart = sectionEnd == Data.DoubleDummy ? Data.DoubleDummy : 0;
                sectionsMaxLength = sectionEnd == Data.DoubleDummy ? Data.DoubleDummy : sectionEnd;
                
            }
            
        }

        private void EnableDisableExtentsControls()
        {
            bool enableVerticalExtentsControls = this.dataMinElevation != Data.DoubleDummy && this.dataMaxElevation != Data.DoubleDummy;
            this.bottomElevationControl.Enabled = enableVerticalExtentsControls;
            this.topElevationControl.Enabled = enableVerticalExtentsControls;

            bool enableHorizontalEntentsControls = this.sectionStart != Data.DoubleDummy;
            this.startHorizontalExtent.Enabled = enableHorizontalEntentsControls;
            this.endHorizontalExtent.Enabled = enableHorizontalEntentsControls;
        }

        private void CalculateSectionExtentsFromGrids()
        {
            string gridFileNames = this.gridFilesControl.strFilePath();
            int numberOfGrids = CSTR.iCountTokens(gridFileNames, "|");

            bool atLeastOneValidGrid = false;

            for (int i = 0; i < numberOfGrids; i++)
            {
                string currentFullPathGridFile = string.Empty;
                CSTR.IGetMFile(gridFileNames, ref currentFullPathGridFile, i);

                FileUtil.strStripQualifiers(ref currentFullPathGridFile);

                if (CSYS.iFileExist(currentFullPathGridFile) == 1)
                {
                    atLeastOneValidGrid = true;

                    using (CIMG inputGrid = CIMG.CreateFile(-32767, currentFullPathGridFile, 0))
                    using (CIPJ ipjGrid = CIPJ.Create())
                    using (CIPJ ipjFileGrid = CIPJ.Create())
                    {
                        // Get the grid's IPJ
                        inputGrid.GetIPJ(ipjGrid);

                        // If there is no orientation defined, continue
                        if (ipjGrid.iHasSectionOrientation() == 0)
                            continue;

                        // Create a copy of this grid's "Horizontal System" and clear its orientations
                        // this will be use to set an IPJ to this particular grid so coordinates can be
                        // converted to the "Relative Distance" coordinate system
                        ipjGrid.Copy(ipjFileGrid);
                        // The copy without orientation is the target, so the transform takes
                        // section coordinates to relative distance and elevation.
                        ipjFileGrid.ClearOrientation();

                        this.xyUnitsScaling = GetUnitsScaling(ipjGrid);
                        

                        // Section length is cell width times the sample count along the section,
                        // so 50 samples at 2.0 spacing give a length of 100.
                        double lineLength = inputGrid.rQuery(13) * inputGrid.iQuery(7);
                        // The grid origin is the centre of the first cell, so half a cell is taken
                        // off to get the outer edge. With an origin of 10 and a 2.0 cell, the
                        // start is 9.
                        double start = inputGrid.rQuery(11) - 0.5 * inputGrid.rQuery(13);
                        double end = start + lineLength;
                        sectionStart = sectionStart == Data.DoubleDummy ? start : Math.Min(start, sectionStart);
                        sectionEnd = sectionEnd == Data.DoubleDummy ? end : Math.Max(end, sectionEnd);
                        sectionsMaxLength = sectionsMaxLength == Data.DoubleDummy ? lineLength : Math.Max(lineLength, sectionsMaxLength);

                        horizontalExtentStart[currentFullPathGridFile] = start;
                        horizontalExtentEnd[currentFullPathGridFile] = end;

                        // Getting the Min and Max elevations is trickier because the grid does not really hold that information. It will 
                        // hold the elevation 0 ('RefElev') and presumably grid values. So what we can get is the topology's bottom left and
                        // up right corners. 
                        using (CPJ ipjSectionTransform = CPJ.CreateIPJ(ipjGrid, ipjFileGrid))
                        {
                            double x1 = inputGrid.rQuery(11);
                            double x2 = x1;
                            // As with the start, the bottom edge sits half a cell below the first
                            // row centre, and the top edge sits a full row count of cells above
                            // that edge.
                            double y1 = inputGrid.rQuery(12) - 0.5 * inputGrid.rQuery(14);
                            double y2 = y1 + inputGrid.iQuery(8) * inputGrid.rQuery(14);
                            double z1 = 0;
                            double z2 = 0;

                            ipjSectionTransform.ConvertXYZ(ref x1, ref y1, ref z1);
                            ipjSectionTransform.ConvertXYZ(ref x2, ref y2, ref z2);

                            // This assumes orientation on 'y'
                            double min = z1;
                            double max = z2;
                            double verticalExtent = max - min;

                            dataMinElevation = dataMinElevation == Data.DoubleDummy ? min : Math.Min(dataMinElevation, min);
                            dataMaxElevation = dataMaxElevation == Data.DoubleDummy ? max : Math.Max(dataMaxElevation, max);
                            dataMaxVerticalExtent = dataMaxVerticalExtent == Data.DoubleDummy ? verticalExtent : Math.Max(dataMaxVerticalExtent, verticalExtent);

                            verticalExtentMin[currentFullPathGridFile] = min;
                            verticalExtentMax[currentFullPathGridFile] = max;
                        }
                    }
                }
            }

            // The file path is cleared only while constructing, so an invalid path typed in by the
            // user stays visible.
            if (isConstructing && !atLeastOneValidGrid)
            {
                this.gridFilesControl.SetFilePath(string.Empty);
            }

        }

        private void GetTopAndBottomCellSizes(CVA hDepthVA, out double topCellSize, out double botCellSize)
        {
            topCellSize = 0.0;
            botCellSize = 0.0;

            // If we only have one surface it must be downwards in 'Elevation' mode only
            if (this.isSeparateDepthArray == false)
            {
                // The first and last pairs of depth levels set the top and bottom cell sizes. This
                // needs at least two columns.
                topCellSize = Math.Abs(baseVV.rGetReal(0) - baseVV.rGetReal(1));
                botCellSize = Math.Abs(baseVV.rGetReal(numberOfVAColumns - 2) - baseVV.rGetReal(numberOfVAColumns - 1));
                return;
            }

            using (CVV VV = CVV.CreateExt(5, 0))
            {
                hDepthVA.GetVV(0, 0, VV);

                int vvLength = VV.iLength();
                // The first non-dummy depth sets one end cell size, and the last non-dummy depth
                // sets the other end. The sign of the step decides whether it counts as top or
                // bottom.
                int firstGoodSample = VV.iFindDum(0, numberOfVAColumns - 1, 1, 0);
                
                if (firstGoodSample != -1 && firstGoodSample < vvLength - 1)
                {
                    double depth1 = VV.rGetReal(firstGoodSample);
                    double depth2 = VV.rGetReal(firstGoodSample + 1);

                    if (depth1 != Data.DoubleDummy && depth2 != Data.DoubleDummy)
                    {
                        if (depth1 > depth2)
                            topCellSize = depth1 - depth2;
                        else
                            botCellSize = depth2 - depth1;
                    }

                    int lastGoodSample = VV.iFindDum(0, numberOfVAColumns - 1, 1, 1);
                    depth1 = VV.rGetReal(lastGoodSample);
                    depth2 = VV.rGetReal(lastGoodSample - 1);
                    if (depth1 != Data.DoubleDummy && depth2 != Data.DoubleDummy)
                    {
                        if (depth1 > depth2)
                            topCellSize = depth1 - depth2;
                        else
                            botCellSize = depth2 - depth1;
                    }

                }
            }
        }

        private double AutoScaleFromDefinedWidth()
        {
            double desiredMaxLength = startHorizontalExtent.dGetValue();
            double desiredStart = endHorizontalExtent.dGetValue();
            // If either extent is unset, or the extents are reversed, the longest section length
            // is used instead.
            double extent = (desiredMaxLength == Data.DoubleDummy || desiredStart == Data.DoubleDummy || desiredStart < desiredMaxLength) ? this.sectionsMaxLength : desiredStart - desiredMaxLength;

            return GetScale(extent);
        }

        private double GetScale(double extent)
        {
            double mapWidth = widthControl.dGetValue();

            if (extent == Data.DoubleDummy || mapWidth == Data.DoubleDummy || mapWidth == 0)
                return Data.DoubleDummy;

            // This gives a scale denominator from the ground extent in metres and the map width in
            // cm. For example, 2000 m on a 20 cm view gives ceil(1000*2000/200) = 10000, i.e.
            // 1:10000. It is rounded up so the section never overflows the width.
            return Math.Ceiling(1000.0 * extent * xyUnitsScaling / (mapWidth * 10));
        }

        private double GetUnitsScaling(CIPJ ipj)
        {
            // Get the ipj's units and scaling
            double scaling = 1.0;
            string unit = string.Empty;

            ipj.IGetUnits(ref scaling, ref unit);

            // The projection's own scaling is used first. Only when it is dummy is the unit name
            // looked up.
            if (scaling != Data.DoubleDummy)
                return scaling;

            return GetUnitsScaling(unit);
        }

        private double GetChannelUnitsScaling(int channelSymb)
        {
            string units = string.Empty;
            hDB.IGetChanUnit(channelSymb, ref units);
            return GetUnitsScaling(units);
        }

        private double GetUnitsScaling(string units)
        {
            // Channels with no units fall back to the global default unit.
            if (string.IsNullOrEmpty(units))
                CSYS.IiGlobal("MONTAJ.DEFAULT_UNIT", ref units);

            return CIPJ.rUnitScale(units, 1);
        }

        private void ReCalculateVerticalExaggeration()
        {
            double scale = horizontalScaleControl.dGetValue();
            double min = bottomElevationControl.dGetValue();
            double max = topElevationControl.dGetValue();

            // Unset or reversed elevation limits fall back to the largest vertical extent in the
            // data.
            double verticalExtent = (min == Data.DoubleDummy || max == Data.DoubleDummy || max < min) ? this.dataMaxVerticalExtent : max - min;

            this.verticalExaggerationControl.SetValue(GetVerticalExaggeration(verticalExtent, scale));
        }

        private double GetVerticalExaggeration(double verticalExtent, double scale)
        {
            double mapHeight = heightControl.dGetValue();

            // With missing inputs the exaggeration defaults to 1, which means no exaggeration.
            if (verticalExtent == Data.DoubleDummy || mapHeight == Data.DoubleDummy || mapHeight == 0 || scale == Data.DoubleDummy)
                return 1.0;

            // This is the inverse of the horizontal scale formula applied to the height. It is the
            // ratio of the ground span the view height covers at this scale to the real vertical
            // extent.
            double verticalExaggeration = scale * mapHeight * 10 / 1000 / verticalExtent / xyUnitsScaling;

            verticalExaggeration = GetNiceVerticalExaggeration(verticalExaggeration);

            return verticalExaggeration;
        }

        public static double GetNiceVerticalExaggeration(double vertExag)
        {
            // rescale to the order of magnitude of 1 to 10
            List<double> goodFactors = new List<double> { 1.0, 1.25, 1.5, 2, 3, 4, 5, 8, 10 };

            // The value is normalised to the range [1,10) so the factor table can be used. For
            // example, 37 gives a scale of 10 and a normalised 3.7, which snaps up to 4 and
            // returns 40. A value at or below zero makes Log10 non-finite, so the table would not
            // apply.
            double scale = Math.Pow(10, Math.Floor(Math.Log10(vertExag)));
            vertExag /= scale;

            // The value is rounded up to the next table entry, so the chosen exaggeration is never
            // below the computed one.
            foreach (double factor in goodFactors)
            {
                if (vertExag <= factor)
                {
                    vertExag = factor;
                    break;
                }
            }

            // scale back 
            vertExag *= scale;
            return vertExag;
        }


        private double GetVerticalHeight(double scale, double verticalExaggeration)
        {
            double mapHeight = heightControl.dGetValue();

            // This is the inverse of the exaggeration formula. It gives the vertical span the view
            // height shows at this scale and exaggeration.
            if (verticalExaggeration == Data.DoubleDummy || mapHeight == Data.DoubleDummy || mapHeight == 0 || scale == Data.DoubleDummy)
                return Data.DoubleDummy;

            return scale * mapHeight * 10 / 1000 / verticalExaggeration / xyUnitsScaling;
        }
  
        private void ResetHorizontalExtentControls()
        {
            startHorizontalExtent.SetValue(Data.DoubleDummy);
            endHorizontalExtent.SetValue(Data.DoubleDummy);
        }

        private void ResetVerticalExtentControls()
        {
            topElevationControl.SetValue(Data.DoubleDummy);
            bottomElevationControl.SetValue(Data.DoubleDummy);

        }

        private void ResetExtentControls()
        {
            ResetHorizontalExtentControls();
            ResetVerticalExtentControls();
            this.Refresh();
        }

        private void editRealControlHorizontalScale_BtnClick(object sender, EventArgs e)
        {
            // We need a map layout view width to proceed.
            // Make sure the 'Map Layout' tab is shown and the value is valid.
            if ( widthControl.dGetValue() == Data.DoubleDummy ||  widthControl.dGetValue() == 0)
            {
                base.ExpandedState = true;
                tabControl1.SelectedTab = this.mapLayoutTab;
                widthControl.Focus();
                string info = @_("A value for the \"Map Layout: View width\" is required to calculate a default horizontal scale.");
                string title = @_("Calculate default horizontal scale");
                MessageBox.Show(info, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            horizontalScaleControl.SetCurrentValue(AutoScaleFromDefinedWidth());
        }

        private void editRealControlHorizontalScale_Leave(object sender, EventArgs e)
        {
            horizontalScaleControl.ValidateControl(ControlErrorProvider);
        }

        private void editRealControlVerticalExaggeration_BtnClick(object sender, EventArgs e)
        {
            string title = @_("Calculate default vertical exaggeration");
            double min = bottomElevationControl.dGetValue();
            double max = topElevationControl.dGetValue();

            double verticalExtent = (min == Data.DoubleDummy || max == Data.DoubleDummy || max < min) ? this.dataMaxVerticalExtent : max - min;

            // Vertical extent is needed
            if (Data.IsDummy(verticalExtent))
            {
                string info = @_("You must either define vertical extents or select data to calculate a default vertical exaggeration.");
                MessageBox.Show(info, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // We need a horizomtal scale to proceed
            if (Data.IsDummy(this.horizontalScaleControl.dGetValue()))
            {
                this.horizontalScaleControl.Focus();
                string info = @_("A value for the \"Horizontal scale\" is required to calculate a default vertical exaggeration.");
                MessageBox.Show(info, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // We need a map layout view height to proceed.
            // Make sure the 'Map Layout'ltab is shown and the value is valid.
            if (Data.IsDummy(heightControl.dGetValue()) || heightControl.dGetValue() == 0)
            {
                base.ExpandedState = true;
                tabControl1.SelectedTab = this.mapLayoutTab;
                heightControl.Focus();
                string info = @_("A value for the \"Map Layout: View height\" is required to calculate a default vertical exaggeration.");
                MessageBox.Show(info, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.ReCalculateVerticalExaggeration();
        }

        private void editRealControlVerticalExaggeration_Leave(object sender, EventArgs e)
        {
            verticalExaggerationControl.ValidateControl(ControlErrorProvider);
        }

        private void startHorizontalExtent_BtnClick(object sender, EventArgs e)
        {
            // The control is set even when the value is dummy, so the field is cleared before the
            // error is shown.
            this.startHorizontalExtent.SetValue(sectionStart);
            if (sectionStart == Data.DoubleDummy)
            {
                MessageBox.Show(@_("The section extents could not be calculated"), @_("Calculate Horizontal Extent"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void endHorizontalExtent_BtnClick(object sender, EventArgs e)
        {
            this.endHorizontalExtent.SetValue(sectionEnd);
            if (sectionEnd == Data.DoubleDummy)
            {
                MessageBox.Show(@_("The section extents could not be calculated"), @_("Calculate Horizontal Extent"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bottomElevationControl_BtnClick(object sender, EventArgs e)
        {
            this.bottomElevationControl.SetValue(dataMinElevation);
            if (dataMinElevation == Data.DoubleDummy)
            {
                MessageBox.Show(@_("The range in elevation could not be calculated"), @_("Calculate Bottom Elevation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void topElevationControl_BtnClick(object sender, EventArgs e)
        {
            this.topElevationControl.SetValue(dataMaxElevation);
            if (dataMaxElevation == Data.DoubleDummy)
            {
                MessageBox.Show(@_("The range in elevation could not be calculated"), @_("Calculate Bottom Elevation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion
        
        /// <summary>
        /// Collects the 'VVx', 'VVy', 'dataVA' and 'topoVV' data
        /// 'VVx' and 'VVy' represent the location of the section measurements
        /// 'dataVA' is the 2D array of measurements for the section
        /// 'topoVV' is the elevation map of the data, optional.
        /// Each array is 'decimated' to eliminated all invalid data and to shorten
        /// some physically overlapping sections which can occur.
        /// </summary>
        /// <param name="lineSymb">The database 'line symb' for the current line</param>
        /// <param name="VVx">The 'x' channel</param>
        /// <param name="VVy">The 'y' channel</param>
        /// <param name="distVV">'VVx' and 'VVy' converted in 'distance from start' locations</param>
        /// <param name="dataVA">The 'data' 2d array</param>
        /// <param name="depthVA">The 'depth' 2d array</param>
        /// <param name="elevVV">The 'elevation' channel</param>
        /// <param name="topoVV">Y the 'topograpphy' channel</param>
        /// <returns>True if the line holds enough valid data for a section</returns>
        private bool GetLineArraysAndValidity(int lineSymb, CVV VVx, CVV VVy, CVV distVV, CVA dataVA, CVA depthVA, CVV elevVV, CVV topoVV)
        {
            hDB.GetChanVV(lineSymb, XCh, VVx);
            hDB.GetChanVV(lineSymb, YCh, VVy);

            // The 'data' array is not necessary for this rutine, although this routine
            // should not  be called when the data is undefined, because the rutine
            // knows that the data is suppossed to be defined (but not necessarily what the range is.
            // e.g.. it doesn't make sense  to color the map with undefined data.)
            if (dataCh != -1)
                hDB.GetChanVA(lineSymb, dataCh, dataVA);
            else
                dataVA = null;

            int depthCh;
            if (this.isSeparateDepthArray && !string.IsNullOrEmpty(depthArray.strGetName()))
            {
                // In EERIST/EESYST sometimes the depth channel is locked. We don't want
                // to lock it until we use it again.
                depthCh = this.FindAndLockChannel(depthArray.strGetName());
                hDB.GetChanVA(lineSymb, depthCh, depthVA);

                // Depths are rescaled into XY units so that vertical and horizontal distances
                // share one unit.
                this.depthUnitsScaling = GetChannelUnitsScaling(depthCh);
                
                // The channel is unlocked as soon as it has been read, so it is not held while the
                // next line is processed.
                hDB.UnLockSymb(depthCh);

                // We need to adjust the depth vv by the XY units
                depthVA.Trans(0, depthUnitsScaling / xyUnitsScaling);
            }
            else
                depthVA = null;
            

            int elevCh;
            if (!string.IsNullOrEmpty(elevationControl.strGetName()))
            {
                // In EERIST/EESYST sometimes the depth channel is locked. We don't want
                // to lock it until we use it again.
                elevCh = this.FindAndLockChannel(elevationControl.strGetName());

                this.elevationUnitsScaling = GetChannelUnitsScaling(elevCh);

                hDB.GetChanVV(lineSymb, elevCh, elevVV);
                hDB.UnLockSymb(elevCh);

                // We need to adjust the elevation vv by the XY units
                elevVV.Trans(0, elevationUnitsScaling / xyUnitsScaling);

            }
            else
                elevVV = null;


            // The 'topography' channel is required, so at least it will exist 
            // there is even a default ('elevation') or it was set. However,
            // it might be possible to have it undefined. It may be used to
            // plot a "topography line" or the s. symbols
            int topoCh;
            if ((this.plotTopOfSection.Checked || this.plotLocationSymbols.Checked) 
                &&
                (!string.IsNullOrEmpty(topographyControl.strGetName()) || !string.IsNullOrEmpty(elevationControl.strGetName())))
            {
                string topoName = topographyControl.strGetName();
                if (string.IsNullOrEmpty(topoName))
                    topoName = elevationControl.strGetName();

                topoCh = this.FindAndLockChannel(topoName);

                // Check the scaling of the topography channel.
                double topoScaling = GetChannelUnitsScaling(topoCh);

                hDB.GetChanVV(lineSymb, topoCh, topoVV);
                hDB.UnLockSymb(topoCh);

                // We need to adjust the elevation topo VV by the XY units
                topoVV.Trans(0, topoScaling / xyUnitsScaling);

            }
            else
                topoVV = null;

            // Although not common, it is possible that any of the channels/arrays used are not as long as one another,
            // due to some perhaps non-well maintained databases. Get the smalllest line lenght to use for all.
            int len = Math.Min(VVx.iLength(), VVy.iLength());
            if (dataVA != null)
                len = Math.Min(len, dataVA.iLen());
            if (depthVA != null)
                len = Math.Min(len, depthVA.iLen());
            if (elevVV != null)
                len = Math.Min(len, elevVV.iLength());

            // Not enough to do anything.
            if (len < 2)
                return false;

            // Similarly it is not impossible that the channels/arrays are longer that they should, so chop off any extra lenght
            VVx.SetLen(len);
            VVy.SetLen(len);
            if (dataVA != null)
                dataVA.SetLn(len);
            if (depthVA != null)
                depthVA.SetLn(len);
            if (elevVV != null)
                elevVV.SetLen(len);
            if (topoVV != null)
                topoVV.SetLen(len);

            // Where is the first valid X and Y data?
            int start = CVVU.iFindDummy(VVx, 0, 1, 0, -1);
            if (start == -1)
                return false;

            // and the last valid X and Y data...
            int end = CVVU.iFindDummy(VVx, 1, 1, 0, -1);
            if (end - start < 1)
                return false;

            // Each later search is limited to the range found so far. Because of that, start and
            // end end up as the intersection of the valid ranges of every array.
            start = CVVU.iFindDummy(VVy, 0, 1, start, end);
            if (start == -1)
                return false;

            end = CVVU.iFindDummy(VVy, 1, 1, start, end);
            if (end - start < 1)
                return false;

            // 'dataVA' is more thorny... It may not be defined... in which
            // case the last and first valid 'x and y data' point will do...
            // otherwise we want to find the lalst and last valid point of the
            // whole 'data array', as the 'x and y data' may be defined for a
            // different portion of the line that the 'data' is defined for,
            // and we only want the union of those regions that areas defined.
            if (dataVA != null)
            {
                using (CVV VV = dataVA.GetFullVV())
                {
                    //  in terms of columns...
                    start = (CVVU.iFindDummy(VV, 0, 1, 0 + start * this.numberOfVAColumns, 0 + end * this.numberOfVAColumns)) / this.numberOfVAColumns;
                    if (start == -1)
                        return false;

                    end = (CVVU.iFindDummy(VV, 1, 1, 0 + start * this.numberOfVAColumns, 0 + end * this.numberOfVAColumns)) / this.numberOfVAColumns;
                    if (end - start < 1)
                        return false;
                }
            }
            
            if ((depthVA != null) || (elevVV != null))
            {
                if (depthVA != null)
                {
                    // Need to do the same check to 'depthVA'
                    using (CVV VV = depthVA.GetFullVV())
                    {
                        //  in terms of columns...
                        start = (CVVU.iFindDummy(VV, 0, 1, 0 + start * this.numberOfVAColumns, 0 + end * this.numberOfVAColumns)) / this.numberOfVAColumns;
                        if (start == -1)
                            return false;

                        end = (CVVU.iFindDummy(VV, 1, 1, 0 + start * this.numberOfVAColumns, 0 + end * this.numberOfVAColumns)) / this.numberOfVAColumns;
                        if (end - start < 1)
                            return false;
                    }
                }

                if (elevVV != null)
                {
                    start = CVVU.iFindDummy(elevVV, 0, 1, start, end);
                    if (start == -1)
                        return false;


                    end = CVVU.iFindDummy(elevVV, 1, 1, start, end);
                    if (end - start < 1)
                        return false;
                }
                
                
            }
            

            // We need modify the arrays to account for the good data found...
            if (start != 0 || end != len - 1)
            {
                len = end - start + 1;
                if (start != 0)
                {
                    // The arrays are shifted down in place so the valid window starts at index 0,
                    // and then they are cut to the window length.
                    VVx.Copy2(0, VVx, start, len);
                    VVy.Copy2(0, VVy, start, len);

                    // In terms of VA indexes the start column is always 0 and 
                    // the end is the last column.
                    if (dataVA != null)
                        dataVA.Copy2(0, 0, dataVA, start, 0, len, this.numberOfVAColumns);

                    if (depthVA != null)
                        depthVA.Copy2(0, 0, depthVA, start, 0, len, this.numberOfVAColumns);

                    if (elevVV != null)
                        elevVV.Copy2(0, elevVV, start, len);

                    if (topoVV != null)
                        topoVV.Copy2(0, topoVV, start, len);
                }

                VVx.SetLen(len);
                VVy.SetLen(len);

                if (dataVA != null)
                    dataVA.SetLn(len);

                if (depthVA != null)
                    depthVA.SetLn(len);

                if (elevVV != null)
                    elevVV.SetLen(len);

                if (topoVV != null)
                    topoVV.SetLen(len);

            }

            // Now calculate the distVV locations for 'x and 'y'
            // Get the 'xy' scale for this set
            
            double xStart = VVx.rGetFidStart() != Data.DoubleDummy ? VVx.rGetFidStart() : 0.0;
            double xIncr = VVx.rGetFidIncr() != Data.DoubleDummy ? VVx.rGetFidIncr() : 1.0;
            CVVU.Distance(VVx, VVy, distVV, xStart, xIncr, xStart, xIncr);

            // Repeated positions come out as dummies in the distance, and these rows are then
            // pruned from every array together, so all arrays keep the same length and alignment.
            CVVU.DummyRepeat(distVV, 0);
            if (distVV.iCountDummies(0, -1) > 0)
            {
                // rectify all vv's
                CVVU.Prune(VVx, distVV, 0);
                CVVU.Prune(VVy, distVV, 0);

                if (dataVA != null)
                    CVAU.Prune(dataVA, distVV, 0);

                if (depthVA != null)
                    CVAU.Prune(depthVA, distVV, 0);

                if (elevVV != null)
                    CVVU.Prune(elevVV, distVV, 0);

                if (topoVV != null)
                    CVVU.Prune(topoVV, distVV, 0);

                CVVU.RemoveDummy(distVV);
            }

            // If pruning left fewer than two points, no section can be drawn.
            if (distVV.iLength() < 2)
                return false;

            // Good section as far as we can tell
            return true;
        }
    }
}
