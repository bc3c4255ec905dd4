/*
 * Builds section views from a "|"-separated grid list into one or more maps, and also handles the
 * dialog's OK button and fills its database channel controls. ExecuteFromGrids reads each grid's
 * projection and, for crooked sections, reverses the path arrays when needed so coordinates
 * increase left to right. It then passes each grid to ExecuteGridView, which stacks views upward
 * through the shared yBottom offset and starts a new map every itemsPerMap sections. When a map is
 * full it draws the surrounds. The fields currentSection, numberOfSections, map and currentMapName
 * carry this state between calls. LoadCurrentDatabaseAndPopulateControls locks the database and
 * its X/Y channels once, then fills the channel lists; UpdateDataArrayInfo must run before
 * PopulateDepthControl because it sets isSeparateDepthArray and numberOfVAColumns.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CrookedSections
{
	public partial class CrookedSection
	{
		/// <summary>
		/// Plots every grid in the grid list, one view each, and writes a report of any grids whose
		/// path was reversed; the report is shown only when it is non-empty.
		/// </summary>
		private void ExecuteFromGrids()
		{
			// Orientation code that selects the crooked-section path; a grid whose section
			// orientation is anything else is plotted as a NonSectionGrid.
			const int crookedSectionOrientation = 6;

			// Any earlier report is removed so that only lines written during this run can be
			// shown at the end.
			string reportFile = _("SectionsFromGrids.log");

			if (File.Exists(reportFile))
				File.Delete(reportFile);

			// The distance, X and Y arrays are reused for every grid; GetCrookedSectionViewVVs
			// refills them for each crooked grid.
			using (CVV colourArrayX = CVV.CreateExt(5, 0))
			using (CVV colourArrayY = CVV.CreateExt(5, 0))
			using (CVV colourArrayD = CVV.CreateExt(5, 0))
			using (CIPJ ipj = CIPJ.Create())
			{
				using (var util = new StreamWriter(reportFile))
				{

					string cszGridList = gridFilesControl.strFilePath();

					// For example, "a.grd|b.grd" gives 2, which is also the number of loop passes.
					int gridCount = CSTR.iCountTokens(cszGridList, "|");
					// Running vertical offset in mm, advanced by ExecuteGridView after each view
					// and reset to 0 when it starts a new map.
					double yBottom = 0.0;

					int sectionNumber = 0;

					// The progress state is saved here and restored after the loop.
					int iState = CSYS.iProgState();
					CSYS.Progress(1);
					CSYS.ProgName(_("Plotting grids"), 1);

					currentSection = 0;
					// Setting numberOfSections to the grid count means a dummy sectionsPerMap puts
					// every grid into one map.
					numberOfSections = gridCount;
					for (int iGrid = 0; iGrid < gridCount; iGrid++)
					{
						CSYS.ProgUpdateL(sectionNumber, gridCount);
						sectionNumber++;

						string gridName = string.Empty;
						CSTR.IGetMFile(cszGridList, ref gridName, iGrid);
						// Qualifiers are stripped from the name before the grid is opened.
						FileUtil.strStripQualifiers(ref gridName);
						// The grid is opened only to copy its IPJ into the shared ipj. Grids
						// without a section orientation are skipped: they get no view and no log
						// line, and currentSection does not advance for them.
						using (var grid = CIMG.CreateFile(-32767, gridName, 0))
						{
							grid.GetIPJ(ipj);
							if (ipj.iHasSectionOrientation() == 0)
							{
								continue;
							}
						}

						//Executing a grid will already assume the dependence of the section axes changing
						TypeOfGridExecution type = TypeOfGridExecution.SectionGrid;

						if (ipj.iGetOrientation() == crookedSectionOrientation)
						{

							int useDefaultAlignment = 0;
							// Fills the distance, X and Y arrays that describe the crooked
							// section's path.
							ipj.GetCrookedSectionViewVVs(colourArrayD, colourArrayX, colourArrayY, ref useDefaultAlignment);

							//Locally clear this ipj as we don't need it again, it doesn't effect the map ipj
							//this is needed for non-section maps, but clearing early to ensure we don't break anything with pixel grids etc.
							ipj.ClearOrientation();

							// A dummy value means all sections share one map. For example, 4 grids
							// with a dummy value give 4 items per map.
							int itemsPerMap = sectionsPerMap.iGetValue() == DummyInt ? numberOfSections : sectionsPerMap.iGetValue();
							//If we have more than one section, align them along their intrinsic coordinates where possible
							if (gridCount > 1 && itemsPerMap > 1)
							{
								// Alignment matters only when several sections share a map, so
								// that they all read in the same direction.
								SectionAlignment alignment = GetSectionAlignment();
								bool reverseLocation = false;
								if (alignment == SectionAlignment.XAxis)
								{
									double first = colourArrayX.rGetReal(0);
									double last = colourArrayX.rGetReal(colourArrayX.iLength() - 1);
									// Dummy end points leave the path as it is. For example, first
									// X 5000 and last X 4000 means the path runs west, so it gets
									// reversed.
									if (!Data.IsDummy(first) && !Data.IsDummy(last) && first > last)
										reverseLocation = true;
								}
								else if (alignment == SectionAlignment.YAxis)
								{
									double first = colourArrayY.rGetReal(0);
									double last = colourArrayY.rGetReal(colourArrayY.iLength() - 1);
									if (!Data.IsDummy(first) && !Data.IsDummy(last) && first > last)
										reverseLocation = true;
								}

								if (reverseLocation)
								{
									// X and Y are reversed together so the points stay paired.
									colourArrayX.Reverse();
									colourArrayY.Reverse();

									// Dummy fiducial start and increment fall back to 0 and 1.
									double start = colourArrayX.rGetFidStart() != Data.DoubleDummy ? colourArrayX.rGetFidStart() : 0.0;
									double inc = colourArrayX.rGetFidIncr() != Data.DoubleDummy ? colourArrayX.rGetFidIncr() : 1.0;
									// Distances are measured from the path's start, so they are
									// recomputed from the reversed X/Y into the D array.
									CVVU.Distance(colourArrayX, colourArrayY, colourArrayD, start, inc, start, inc);

									if (alignment == SectionAlignment.XAxis)
										util.WriteLine(string.Format(_("Grid {0} was plotted reversed so that eastings would increase from left to right"), gridName));
									else
										util.WriteLine(string.Format(_("Grid {0} was plotted reversed so that northings would increase from left to right"), gridName));
								}
							}
						}
						else
						{
							// Oriented grids that are not crooked sections get an ordinary view
							// with converted vertical limits.
							type = TypeOfGridExecution.NonSectionGrid;
						}

						// No topography, data or depth arrays are passed, so
						// PlotSectionAnnotations returns at once for grids.
						ExecuteGridView(type, colourArrayX, colourArrayY, colourArrayD, null, null, null, ipj, gridName, string.Empty, ref yBottom);
					}
					CSYS.Progress(iState);
				}
			}

			if (File.Exists(reportFile))
			{
				long fileSize = 0;
				using (System.IO.FileStream fs = System.IO.File.OpenRead(reportFile))
				{
					fileSize = fs.Length;
				}
				// A non-empty report is opened in the editor only in interactive mode. When not
				// interactive it stays on disk, and an empty report is deleted.
				if (fileSize > 0)
				{
					if (CSYS.iInteractive() == 1)
					{
						CSYS.SetString("EDIT", "CHILD", _("Sections From Grids Report"));
						CSYS.SetString("EDIT", "FILE", reportFile);
						CSYS.iRunGX("edit.gx");
					}
				}
				else
				{
					File.Delete(reportFile);
				}
			}
		}

		/// <summary>
		/// Creates one view for a section in the current map, starting a new map when needed, and
		/// advances yBottom and currentSection. When the map reaches itemsPerMap views, it draws
		/// the surrounds.
		/// </summary>
		private void ExecuteGridView(TypeOfGridExecution type,
			CVV VVx,
			CVV VVy,
			CVV hDistVV,
			CVV hTopoVV,
			CVA dataVA,
			CVA depthVA,
			CIPJ ipj,
			string gridName,
			string lineName,
			ref double yBottom)
		{
			// Uses the same rule as ExecuteFromGrids: a dummy sectionsPerMap means
			// numberOfSections views per map.
			int itemsPerMap = sectionsPerMap.iGetValue() == DummyInt ? numberOfSections : sectionsPerMap.iGetValue();

			string fileName = string.Empty;
			string viewName = string.Empty;
			string mapName = string.Empty;


			// Database sections are named after the line. Grid sections use the full path as the
			// extents key and the bare file name as the view name.
			if (isDatabaseSource())
			{
				fileName = lineName;
				viewName = lineName;
				mapName = GetMapNameForDatabase(lineName);
			}
			else
			{
				fileName = gridName;
				viewName = Path.GetFileNameWithoutExtension(gridName);
				mapName = GetMapNameForGrid(gridName);
			}

			viewList.Add(viewName);

			double scale;
			double verticalExaggeration, viewStart, viewEnd, viewTop, viewBottom;
			// fileName is the key into the horizontal and vertical extent dictionaries that
			// CalculateExtentsAndScalingForExecution reads.
			CalculateExtentsAndScalingForExecution(fileName, out scale, out verticalExaggeration, out viewStart, out viewEnd, out viewTop, out viewBottom);

			// Views are trimmed to the grid's real extent only for grid types, and only when the
			// user left width or height as dummy.
			if (type != TypeOfGridExecution.PixelPlot && type != TypeOfGridExecution.EmptyView)
			{
				if (Data.IsDummy(widthControl.dGetValue()) || Data.IsDummy(heightControl.dGetValue()))
				{
					RestrictViewBasedOnActualGridExtents(gridName, ref viewStart, ref viewEnd, ref viewTop, ref viewBottom);
				}
			}

			// For example, with 3 items per map, sections 0, 3 and 6 each start a new map.
			bool startMap = currentSection % itemsPerMap == 0;

			if (startMap)
			{
				currentMapName = mapName;

				// The input map name is used once: clearing USE_INPUT_MAP_NAME makes later maps
				// fall back to generated names.
				if (CSYS.iGetInt(ini.GroupName, "USE_INPUT_MAP_NAME") == 1)
				{
					string strMapName = string.Empty;
					CSYS.GtString(ini.GroupName, "MAP", ref strMapName);
					if (!string.IsNullOrEmpty(strMapName))
					{
						currentMapName = strMapName;
					}
					CSYS.SetString(ini.GroupName, "USE_INPUT_MAP_NAME", "");
				}

				// When not scripted, an existing map file is first removed from the project before
				// the map is recreated.
				if (CSYS.iScript() == 0 && File.Exists(currentMapName))
				{
					CPROJ.iRemoveDocument(currentMapName);
				}

				map = CMAP.Create(currentMapName, 1);
				// Each new map stacks its views from the bottom edge again.
				yBottom = 0.0;

				mapSurroundsCompleted = false;
			}

			double widthInMM = GetOrCalculateViewWidthInMM(scale, viewStart, viewEnd);
			double heightInMM = GetOrCalculateViewHeightInMM(scale, verticalExaggeration, viewBottom, viewTop);

			switch (type)
			{
				// Crooked views are placed at x = 0 and y = yBottom in mm. A pixel plot also draws
				// its data into the view.
				case TypeOfGridExecution.SectionGrid:
				case TypeOfGridExecution.PixelPlot:
				case TypeOfGridExecution.EmptyView:
					using (CMVIEW v = CMVIEW.CreateCrookedSection(map, ipj, viewName, 0.0, yBottom, widthInMM, heightInMM, scale, verticalExaggeration, viewStart, viewTop, hDistVV, VVx, VVy))
					{
						if (type == TypeOfGridExecution.PixelPlot)
						{
							using (CITR hITR = CITR.CreateFile(zoneFile.ZoneFile))
							{
								string cdiName = string.Format("PIX_{0}_{1}", fileName, dataArray.strGetName());

								// The colour transform must be set up before CDIPixelPlot uses the
								// ITR.
								SetUpColourTransform(hITR, dataVA);

								CMVU.CDIPixelPlot(v, cdiName, dataVA, depthVA, hDistVV, hITR);
							}
						}
					}
					break;

				case TypeOfGridExecution.NonSectionGrid:
					using (CMVIEW v = CMVIEW.Create(map, viewName, 1))
					{
						//Assume/prescribe X/Y

						//A temporary ipj without any unusual orientation used to convert the valus from the custom ipj
						//to an assumed standard ipj that ixritra supports.  Typically it's converting from some special azimuth
						//North ipj to something that the mapping engine supports (See MinXOasis or Targets Sec ipj for an example)

						using (CIPJ maxVIewExtentsIPJ = CIPJ.Create())
						{
							// An unoriented copy of the ipj is used with the original ipj to
							// convert the view's bottom and top elevations. Each is passed as Z at
							// x = viewStart and y = 0, and the converted Y is kept as the window
							// limit.
							ipj.Copy(maxVIewExtentsIPJ);
							maxVIewExtentsIPJ.ClearOrientation();

							using (CPJ ipj_conv = CPJ.CreateIPJ(maxVIewExtentsIPJ, ipj))
							{
								double xt = viewStart;
								double yt = 0.0;
								double zt = viewBottom;
								ipj_conv.ConvertXYZ(ref xt, ref yt, ref zt);
								viewBottom = yt;

								xt = viewStart;
								yt = 0.0;
								zt = viewTop;
								ipj_conv.ConvertXYZ(ref xt, ref yt, ref zt);
								viewTop = yt;

								//set view parameters (these ones have to have the same aspect to work)
								double viewScale = scale / xyUnitsScaling / 1000.0;
								v.ScaleWindow(viewStart, viewBottom
									, viewEnd, viewTop, 0.0, yBottom, viewScale,
									viewScale / verticalExaggeration);

								//assume which ipj makes sense for this data, do we want to do this here?
								v.SetIPJ(ipj);
								v.SetUserIPJ(maxVIewExtentsIPJ);
							}
						}
					}
					break;
			}

			// For example, a 40 mm view with spacing 2 raises yBottom by 60.
			yBottom += heightInMM + spaceBetweenSections.dGetValue() * 10.0;

			// Only a single-section map records its map name, and its grid name below, back into
			// the ini group.
			if (itemsPerMap == 1 && currentSection == 0)
				CSYS.SetString(ini.GroupName, "MAP", currentMapName);

			// Empty views and pixel plots have no grid image to draw.
			if (type != TypeOfGridExecution.EmptyView && type != TypeOfGridExecution.PixelPlot)
			{
				if (CSYS.iScript() == 0)
				{
					CPROJ.iAddDocument(gridName, "Grid", 0);
				}

				PlotGrid(map, gridName, viewName);

				if (itemsPerMap == 1 && currentSection == 0)
					CSYS.SetString(ini.GroupName, "GRID", gridName);
			}

			PlotSectionAnnotations(map, viewName, hDistVV, hTopoVV);

			map.Commit();

			// The counter is incremented before the check, so the surrounds are drawn after the
			// last view of each full map. For example, with 3 per map, that happens after sections
			// 3 and 6.
			currentSection++;

			if (currentSection % itemsPerMap == 0)
			{
				DrawSectionSurrounds();

				mapSurroundsCompleted = true;

				if (CSYS.iScript() == 0)
				{
					CPROJ.iAddDocument(currentMapName, "Map", 1);
				}
			}
		}

		/// <summary>
		/// Draws the topography line and station symbols for database sections only. It does
		/// nothing when either array is null.
		/// </summary>
		void PlotSectionAnnotations(CMAP map, string viewName, CVV hDistVV, CVV hElevationVV)
		{
			if (hDistVV == null || hElevationVV == null)
				return;
			if (!isDatabaseSource())
				return;

			if (plotTopOfSection.Checked || plotLocationSymbols.Checked)
			{
				using (CMVIEW v = CMVIEW.Create(map, viewName, 2))
				using (CVV dynamicElevation = CVV.Create(1, 0))
				{
					int length = hDistVV.iLength();
					// An empty elevation array is replaced by zeros of the distance array's
					// length, so the line and symbols plot at elevation 0.
					if (hElevationVV.iLength() == 0)
					{
						dynamicElevation.SetLen(length);
						dynamicElevation.FillReal(0.0);
					}
					else
						dynamicElevation.Copy(hElevationVV);

					if (plotTopOfSection.Checked)
					{
						string groupName = _("Topography");
						v.StartGroup(groupName, 1);
						// The control values are multiplied by the view's mm scale to convert them
						// into view units.
						v.LineThick(lineThickness.dGetValue() * v.rScaleMM());
						v.LineColor(lineColour.iGetColor());
						v.PolyLineDm(hDistVV, dynamicElevation);
						// Only the group just drawn is marked, so clipping applies to it and
						// leaves other groups unchanged.
						v.MarkAllGroups(0);
						v.MarkGroup(groupName, 1);
						v.ClipMarkedGroups(1);
					}

					if (plotLocationSymbols.Checked)
					{
						string groupName = _("StationLocations");
						v.StartGroup(groupName, 1);

						v.SymbNumber(7);
						v.SymbSize(symbolSize.dGetValue() * v.rScaleMM());
						v.SymbColor(symbolEdgeColour.iGetColor());
						int fill = symbolFillColour.iGetColor();
						// A fill colour of 0 leaves the symbol fill unset.
						if (fill != 0)
							v.SymbFillColor(fill);

						v.Symbols(hDistVV, dynamicElevation);

						v.MarkAllGroups(0);
						v.MarkGroup(groupName, 1);
						v.ClipMarkedGroups(1);
					}
				}
			}
		}

		/// <summary>
		/// Narrows the view to the grid's cell-edge extent where the user gave no width, height or
		/// matching extent. It only ever narrows, never widens.
		/// </summary>
		private void RestrictViewBasedOnActualGridExtents(string gridName,
			ref double viewStart, ref double viewEnd, ref double viewTop, ref double viewBottom)
		{
			using (var grid = CIMG.CreateFile(-32767, gridName, 0))
			{
				double xOrigin = 0, yOrigin = 0, xMultiple = 0, yMultiple = 0, rotation = 0;
				grid.GetInfo(ref xMultiple, ref yMultiple, ref xOrigin, ref yOrigin, ref rotation);

				int iNX = grid.iNX();
				int iNY = grid.iNY();

				if (Data.IsDummy(widthControl.dGetValue()))
				{
					if (Data.IsDummy(startHorizontalExtent.dGetValue()) && xOrigin - xMultiple / 2.0 > viewStart)
						viewStart = xOrigin - xMultiple / 2.0;
					if (Data.IsDummy(endHorizontalExtent.dGetValue()) && xOrigin + (iNX - 0.5) * xMultiple < viewEnd)
						viewEnd = xOrigin + (iNX - 0.5) * xMultiple;
				}

				if (Data.IsDummy(heightControl.dGetValue()))
				{
					if (Data.IsDummy(bottomElevationControl.dGetValue()) && yOrigin - yMultiple / 2.0 > viewBottom)
						viewBottom = yOrigin - yMultiple / 2.0;
					if (Data.IsDummy(topElevationControl.dGetValue()) && yOrigin + (iNY - 0.5) * yMultiple < viewTop)
						viewTop = yOrigin + (iNY - 0.5) * yMultiple;
				}
			}
		}

		/// <summary>
		/// Builds a colour transform from the data array only when the ITR has no zone model yet;
		/// an existing zone model is kept as it is.
		/// </summary>
		private void SetUpColourTransform(CITR hITR, CVA hDataVA)
		{
			const int noZoneModel = -1;
			const int statMean = 11;
			const int statStdDev = 6;

			// Zone model reset at start of control selection, set up for a one-off zone model

			if (hITR.iGetZoneModelType() == noZoneModel)
			{
				using (CVV hVVDataFull = hDataVA.GetFullVV())
				using (CST hST = CST.Create())
				{
					double dDataOneMin = 0, dDataOneMax = 0;
					hVVDataFull.RangeDouble(ref dDataOneMin, ref dDataOneMax);

					double zone_model_retention_timeout = Data.DoubleDummy;
					// int.Parse throws if the method value is not numeric. Values 1 and 5 use the
					// data range, 2 uses the mean and standard deviation, and any other value uses
					// equal area.
					switch (int.Parse(colorMethod.strGetValue()))
					{
						case 1: // linear
							hITR.Linear(dDataOneMin, dDataOneMax, zone_model_retention_timeout);
							break;

						case 5: // Log equal distance
							hITR.LogLinear(dDataOneMin, dDataOneMax, zone_model_retention_timeout);
							break;

						case 2: // normal
							hST.DataVV(hVVDataFull);

							double dMean = hST.rGetInfo(statMean);
							double dStdDev = hST.rGetInfo(statStdDev);
							hITR.Normal(dMean, dStdDev, 1.0, zone_model_retention_timeout);
							break;

						default: // equal area
							// Equal area builds a 1024-bin histogram over the data's minimum to
							// maximum before adding the data.
							int HISTBINS = 1024;
							hST.Histogram2(HISTBINS, dDataOneMin, dDataOneMax);
							hST.DataVV(hVVDataFull);
							hITR.EqualArea(hST, zone_model_retention_timeout);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Draws the grid into the named view with the current colour method, zone file, brightness
		/// and reverse setting. The standard deviation, minimum and maximum passed are fixed
		/// constants, not control values.
		/// </summary>
		private void PlotGrid(CMAP map, string gridName, string viewName)
		{
			int colorMethodValue = int.Parse(colorMethod.strGetValue());
			double dStdDev = -1e32;
			double dMin = -1e32;
			double dMax = -1e32;
			string progressTitle = _("Loading grid into map");
			string expressionTitle = _("Display grid...");

			// Pixel display is used only when the option is both enabled and checked.
			bool pixelPlot = pixelView.Enabled && pixelView.Checked;

			Ixritra.GX.GridUtils.DisplayGrid.DisplayGridToMap(map, gridName, viewName, zoneFile.ZoneFile, colorMethodValue, dStdDev, dMin, dMax, reverse.Checked, zoneFile.Brightness, pixelPlot, progressTitle, expressionTitle);
		}

		/// <summary>
		/// Returns -1 without locking when the channel is absent. Callers must unlock a found
		/// channel themselves, as UpdateDataArrayInfo does.
		/// </summary>
		private int FindAndLockChannel(string channelName)
		{
			int ch = hDB.FindChan(channelName);
			if (ch != -1)
				hDB.LockSymb(ch, 0, -1);
			return ch;
		}

		/// <summary>
		/// Refreshes numberOfSections as a side effect. It returns true only for more than one
		/// section with more than one section per map enabled.
		/// </summary>
		private bool IsStackedMap()
		{
			numberOfSections = GetNumberOfSections();
			return sectionsPerMap.Enabled && sectionsPerMap.iGetValue() > 1 && numberOfSections > 1;
		}

		/// <summary>
		/// Builds a database section's map name. With prefix "P", array "Cond" and line "L100", it
		/// gives "P_Cond_L100.map", or "P_Cond.map" when all sections share one map.
		/// </summary>
		private string GetMapNameForDatabase(string line)
		{
			string mapName = string.Empty;
			if (CSYS.iGetInt(ini.GroupName, "USE_INPUT_MAP_NAME") == 1)
			{
				string strMapName = string.Empty;
				CSYS.GtString(ini.GroupName, "MAP", ref mapName);
				if (!string.IsNullOrEmpty(mapName))
				{
					// A stored input map name is returned exactly as stored, with no prefix or
					// .map added.
					return mapName;
				}
			}

			int sectionsPerMap = this.sectionsPerMap.iGetValue();
			if (numberOfSections == 1)
				mapName = string.Format(TranslateForm._n("{0}_{1}"), dataArray.strGetName(), line);
			else if (sectionsPerMap == DummyInt && numberOfSections > 1)
				mapName = dataArray.strGetName();
			else
				mapName = string.Format(TranslateForm._n("{0}_{1}"), dataArray.strGetName(), line);

			string result;
			if (string.IsNullOrEmpty(prefix.strGetValue()))
				result = string.Format(TranslateForm._n("{0}.map"), mapName);
			else
				result = string.Format(TranslateForm._n("{0}_{1}.map"), prefix.strGetValue(), mapName);

			return result;
		}

		/// <summary>
		/// Builds a grid section's map name from the file name. For example, "mag.grd" gives
		/// "mag.map", or "P_mag.map" with prefix "P".
		/// </summary>
		private string GetMapNameForGrid(string grid)
		{
			string mapName = string.Empty;
			if (CSYS.iGetInt(ini.GroupName, "USE_INPUT_MAP_NAME") == 1)
			{
				string strMapName = string.Empty;
				CSYS.GtString(ini.GroupName, "MAP", ref mapName);
				if (!string.IsNullOrEmpty(mapName))
				{
					return mapName;
				}
			}

			mapName = Path.GetFileNameWithoutExtension(grid);

			string result;
			if (string.IsNullOrEmpty(prefix.strGetValue()))
				result = string.Format(TranslateForm._n("{0}.map"), mapName);
			else
				result = string.Format(TranslateForm._n("{0}_{1}.map"), prefix.strGetValue(), mapName);

			return result;
		}

		/// <summary>
		/// Resolves the view extents, scale and vertical exaggeration. User values win, and dummies
		/// fall back to the stored extents for sectionSetName. The missing dictionary key would
		/// throw.
		/// </summary>
		private void CalculateExtentsAndScalingForExecution(string sectionSetName,
			out double viewScale, out double viewVerticalExaggeration, out double viewStart, out double viewEnd, out double viewTop, out double viewBottom)
		{
			viewStart = startHorizontalExtent.dGetValue();
			viewEnd = endHorizontalExtent.dGetValue();
			if (viewStart == Data.DoubleDummy)
				viewStart = horizontalExtentStart[sectionSetName];
			if (viewEnd == Data.DoubleDummy)
				viewEnd = horizontalExtentEnd[sectionSetName];


			viewScale = horizontalScaleControl.dGetValue();
			// Scale is derived from the horizontal span only when the user gave none.
			if (viewScale == Data.DoubleDummy)
				viewScale = GetScale(viewEnd - viewStart);

			viewTop = topElevationControl.dGetValue();
			viewBottom = bottomElevationControl.dGetValue();
			viewVerticalExaggeration = verticalExaggerationControl.dGetValue();

			//Need to just work out the parameters
			if (viewVerticalExaggeration != Data.DoubleDummy)
			{
				double height;
				if (Data.IsDummy(heightControl.dGetValue()) || heightControl.dGetValue() == 0)
				{
					height = verticalExtentMax[sectionSetName] - verticalExtentMin[sectionSetName];
				}
				else
				{
					height = GetVerticalHeight(viewScale, viewVerticalExaggeration);
				}

				if (viewTop == Data.DoubleDummy && viewBottom == Data.DoubleDummy)
				{
					//Vert extent is defined to centrally cover the height specified						
					double mid = (verticalExtentMax[sectionSetName] + verticalExtentMin[sectionSetName]) / 2.0;

					viewTop = mid + height / 2.0;
					viewBottom = mid - height / 2.0;
				}
				else if (viewBottom == Data.DoubleDummy)
				{
					viewBottom = viewTop - height;
				}
				else if (viewTop == Data.DoubleDummy)
				{
					viewTop = viewBottom + height;
				}
			}

			// Limits still dummy, meaning no exaggeration was given, fall back to the data's
			// vertical extent.
			if (viewTop == Data.DoubleDummy)
				viewTop = verticalExtentMax[sectionSetName];
			if (viewBottom == Data.DoubleDummy)
				viewBottom = verticalExtentMin[sectionSetName];

			// Exaggeration is derived last because it needs the final vertical span and the scale.
			if (viewVerticalExaggeration == Data.DoubleDummy)
				viewVerticalExaggeration = GetVerticalExaggeration(viewTop - viewBottom, viewScale);
		}

		/// <summary>
		/// Returns the view width in mm; the control value and the derived value are both
		/// multiplied by 10. For example, a 1000-unit span at scale 10000 with scaling 1 gives 10,
		/// so 100 mm.
		/// </summary>
		private double GetOrCalculateViewWidthInMM(double viewScale, double viewStart, double viewEnd)
		{
			var widthInput = widthControl.dGetValue();
			if (Data.IsDummy(widthInput) || widthInput == 0)
			{
				double val = viewEnd - viewStart;
				widthInput = ((val * 1000.0 * xyUnitsScaling) / viewScale / 10.0);
			}
			return widthInput * 10;
		}

		/// <summary>
		/// Returns the view height in mm, in the same way as the width. For example, a 200-unit
		/// span at scale 10000 with exaggeration 2 gives 4, so 40 mm.
		/// </summary>
		private double GetOrCalculateViewHeightInMM(double scale, double verticalExaggeration, double viewBottom, double viewTop)
		{
			var heightInput = heightControl.dGetValue();
			if (Data.IsDummy(heightInput) || heightInput == 0)
			{
				double val = viewTop - viewBottom;
				heightInput = val / scale * 100 * verticalExaggeration * xyUnitsScaling;
			}

			return heightInput * 10;
		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting DialogResult to None keeps the dialog open so the user can correct the
				// input.
				if (!bValidateDialog())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				// Source 0 stores the database, line and channel choices; otherwise the grid list
				// is stored.
				if (sectionsSource.DefaultValue == 0)
				{
					// Track these down for initialization of other section tools (so you don't have to reselect a database and line)
					CSYS.SetString("SECTION", "PREV_DATABASE", currentDatabase);
					CSYS.SetString("SECTION", "PREV_LINE", this.CurrentLine);
					CSYS.SetString("SECTION", "PREV_DEPTHCHAN", depthArray.strGetName());
					CSYS.SetString("SECTION", "PREV_TOPOCHAN", elevationControl.strGetName());
					CSYS.SetInt("SECTION", "PREV_DEPTHSIGN", useNegativeDepthsDown.Checked == true ? 1 : 0);
				}
				else
				{
					CSYS.SetString("SECTION", "PREV_GRIDS", gridFilesControl.strFilePath());
				}

				ini.SyncDiskToMatchCurrentControls();
				iniCDI.SyncDiskToMatchCurrentControls();

				if (CSYS.iInteractive() == 1)
				{
					// Save off expand state in ini will handled expand state
					CSYS.SetString(this.ini.GroupName, "EXPANDED_STATE", m_btnAdvanced.ExpandedState.ToString());
					CSYS.SetString(this.ini.GroupName, "SELECTED_TAB", tabControl1.SelectedIndex.ToString());
				}
			}
			catch (Exception ex)
			{
				// Any failure is shown, the error state is cleared, and the dialog stays open.
				if (ex.Message.Length > 0)
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Runs once: a locked hDB means the controls are already filled. The populate calls at the
		/// end depend on the locked channels and on xyUnitsScaling.
		/// </summary>
		private void LoadCurrentDatabaseAndPopulateControls()
		{
			const int lineSymbolType = 1;

			if (hDB != null) return;

			hEDB = CEDB.Current();
			hEDB.IGetName(ref currentDatabase);

			if (CSYS.iInteractive() == 1)
			{
				hEDB.IGetCurLine(ref CurrentLine); // the current line name
				currentLineSymb = hEDB.GetCurLineSymb();

				// set 'current' line for other tools
				CSYS.SetString("SECTION", "LINE", this.CurrentLine);
			}

			hDB = hEDB.Lock();
			numberOfSections = GetNumberOfSections();

			XCh = hDB.GetXYZChanSymb(0);
			YCh = hDB.GetXYZChanSymb(1);

			// The run aborts before locking when either current X or Y channel is missing.
			if (XCh == -1 || YCh == -1)
				CSYS.Abort(_("The current database does not contain current X or Y channels."));

			hDB.LockSymb(XCh, 0, -1);
			hDB.LockSymb(YCh, 0, -1);

			using (CIPJ ipj = CIPJ.Create())
			{
				hDB.GetIPJ(XCh, ipj);

				// The units scaling comes from the X channel's projection and is used in the
				// width, height and depth conversions.
				this.xyUnitsScaling = GetUnitsScaling(ipj);
			}

			// In non-interactive runs with line selection "D", the line comes from SECTION.LINE,
			// which must be set.
			if (CSYS.iInteractive() == 0 && lineSelectionControl.strGetValue().Equals("D"))
			{
				CSYS.GtString("SECTION", "LINE", ref this.CurrentLine);
				if (string.IsNullOrEmpty(this.CurrentLine))
					CSYS.Abort(_("the SECTION.LINE parameter must be defined when running in script or non-interactive mode."));

				currentLineSymb = hDB.FindSymb(this.CurrentLine, lineSymbolType);
			}

			PopulateElevationChannelControl();
			PopulateDataChannelControl();
			// UpdateDataArrayInfo must run after the data list is filled and before
			// PopulateDepthControl, which reads isSeparateDepthArray and numberOfVAColumns.
			UpdateDataArrayInfo();
			PopulateDepthControl();
		}

		/// <summary>
		/// Counts database lines or grid list tokens; an empty grid list gives 0.
		/// </summary>
		private int GetNumberOfSections()
		{
			int count = 0;
			if (isDatabaseSource())
			{
				using (CLST lst = GetLineLST())
				{
					count = lst.iSize();
				}
			}
			else
			{
				string gridList = gridFilesControl.strFilePath();
				if (!string.IsNullOrEmpty(gridList))
				{
					count = CSTR.iCountTokens(gridList, "|");
				}
			}
			return count;
		}

		private void PopulateDataChannelControl()
		{
			using (CLST lst = CLST.Create(128))
			{
				hDB.ArrayLST(lst);
				lst.Sort(0, 0);

				dataArray.Init(lst, 0);
				ini.RefreshControl(dataArray);
			}
		}

		private void PopulateElevationChannelControl()
		{
			elevationControl.Items.Clear();
			topographyControl.Items.Clear();
			using (CLST lst = CLST.Create(128))
			{
				hDB.NormalChanLST(lst);
				lst.Sort(0, 0);

				//Add a blank at the front so people can select nothing for elevation channels
				lst.InsertItem(0, "", "");

				elevationControl.Init(lst, 0);
				iniCDI.RefreshControl(elevationControl);
				topographyControl.Init(lst, 0);
				ini.RefreshControl(topographyControl);
			}
		}

		/// <summary>
		/// Lists depth arrays of the same column count, excluding the data array itself. It keeps
		/// the previous choice when there was one, otherwise reads it from the ini.
		/// </summary>
		private void PopulateDepthControl()
		{
			EnableDisableDepthControl(true);

			string curName = depthArray.strGetName();
			depthArray.Items.Clear();
			if (isSeparateDepthArray && !string.IsNullOrEmpty(dataArray.strGetName()))
			{
				using (CLST lst = CLST.Create(128))
				{
					hDB.ArraySizeLST(numberOfVAColumns, lst);
					lst.DelItem(lst.iFindItem(0, dataArray.strGetName()));
					lst.Sort(0, 0);
					depthArray.Init(lst, 0);
				}
				if (string.IsNullOrEmpty(curName))
					iniCDI.RefreshControl(depthArray);
				else
					depthArray.SetName(curName);
			}
		}

		/// <summary>
		/// The depth control is enabled and required only when it is visible and the data array
		/// needs a separate depth array.
		/// </summary>
		private void EnableDisableDepthControl(bool visible)
		{
			depthArray.Visible = visible;
			depthArray.Enabled = visible & isSeparateDepthArray;
			depthArray.Required = visible & isSeparateDepthArray;
			depthArrayLabel.Enabled = visible & isSeparateDepthArray;

			useNegativeDepthsDown.Enabled = visible & isSeparateDepthArray;
		}

		/// <summary>
		/// Locks the chosen data channel after unlocking the previous one, and reads its base
		/// coordinates. Depth-based or X-based arrays need no separate depth array.
		/// </summary>
		private void UpdateDataArrayInfo()
		{
			const int symbolLocked = 1;
			const int propertyTypeDepth = 4;
			const int propertyTypeX = 5;

			isSeparateDepthArray = true;

			if (dataCh != -1 && hDB.iGetSymbLock(dataCh) == symbolLocked)
				hDB.UnLockSymb(dataCh);
			dataCh = -1;

			if (string.IsNullOrEmpty(dataArray.strGetName()))
				return;

			dataCh = FindAndLockChannel(dataArray.strGetName());

			double baseValue = 0.0;
			string baseUnit = string.Empty;
			baseVV = CVV.Create(1, 0);

			int dataArrayBasePropertyType = 0;
			hDB.GetVABaseCoordinateInfo(dataCh, ref dataArrayBasePropertyType, ref baseValue, baseVV, ref baseUnit);

			this.numberOfVAColumns = hDB.iGetChanArraySize(dataCh);
			this.dataArrayBasePropertyType = dataArrayBasePropertyType;

			if (dataArrayBasePropertyType == propertyTypeX) //to change base value we need to arrange by Y
			{
				//Now assume base and non-base are XY
				baseVV.Trans(0.0, -1.0);
				dataArrayBasePropertyType = propertyTypeDepth; //treat like depth
			}

			isSeparateDepthArray = !(dataArrayBasePropertyType == propertyTypeDepth);

			if (!isSeparateDepthArray)
			{
				this.depthUnitsScaling = GetUnitsScaling(baseUnit);
				// Base values are rescaled by depthUnitsScaling / xyUnitsScaling before the
				// extents are recomputed.
				baseVV.Trans(0.0, (depthUnitsScaling / xyUnitsScaling));
				DealWithDepthChanges();
			}
		}

		private void DealWithDepthChanges()
		{
			CalculateSectionExtents();

			ResetVerticalExtentControls();
		}

		private void DealWithDataOverallChanges()
		{
			EnableDisableSectionsPerMapControl();
			CalculateSectionExtents();
			ResetExtentControls();
		}

		/// <summary>
		/// Changes fired while the form is being built are ignored.
		/// </summary>
		private void depthArray_SelectedValueChanged(object sender, EventArgs e)
		{
			if (isConstructing)
				return;
			DealWithDepthChanges();
		}
	}
}
