/*
 * Handles the search page's controls: loading an area of interest (AOI) from a geodata file,
 * expanding or resetting the AOI, picking a predefined region, zooming with the mouse wheel, and
 * keeping the search and saved-search text boxes in step with their gray placeholder text. For a
 * file, an engine object opens it, its extents are read in the file's own projection, and a CPJ
 * built from the file's CIPJ and browserMapIPJInWGS84 projects them into the browser map's system.
 * The extents are then validated, clipped to browserMapExtentsInWGS84, and given to mapControl as
 * a pinned AOI and zoom. Before most changes to the search area StopFromSearchCriteriaQuestion is
 * asked, and a true answer abandons the change. searchDirty is set when the search text or the
 * intersect option really changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Irony;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
using Ixritra.GX.Extensions;

namespace Ixritra.GX.Seeker
{
	public partial class SearchPageControl : TranslateUserControl
{
		#region Event Handlers
		/// <summary>
		/// Opens a file picker, picks a branch by the lower-cased file extension to fill a bounding
		/// box, and projects that box to the browser map. If the box is valid, it becomes the AOI
		/// and the map zooms to it. Each branch shows an error, releases what it opened and returns
		/// early on failure. On cancel, focus is only returned to the map.
		/// </summary>
		private void loadAOIFromFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = @_("Choose a File");
			dialog.Filter = @_( "All files (*.map, *.gdb, *.grd, *.ply, *.shp, *.lyr, *.ecw, *.tif, *.tab)|*.map; *.gdb; *.grd; *.ply; *.shp; *.lyr; *.ecw; *.tif; *.tab" +
			               "|Ixritra map (*.map)|*.map" +
			               "|Ixritra database (*.gdb)|*.gdb" +
			               "|Ixritra grid (*.grd)|*.grd" +
			               "|PLY file (*.ply)|*.ply" +
			               "|Shape file (*.shp)|*.shp" +
			               "|LYR file (*.lyr)|*.lyr" +
			               "|ECW image (*.ecw)|*.ecw" +
			               "|GeoTIFF (*.tif)|*.tif" +
			               "|TAB file (*.tab)|*.tab");
			dialog.CheckFileExists = true;
			dialog.RestoreDirectory = true;
			// Starts in the folder of the last loaded file. On first use it starts in the
			// process's current directory.
			if (!string.IsNullOrEmpty(previousDirectoryForLoadAOIFromFile))
			{
				dialog.InitialDirectory = previousDirectoryForLoadAOIFromFile;
			} else {
				dialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
			}
			if (DialogResult.OK == dialog.ShowDialog())
			{
				// Open-map info is cleared as soon as a file is chosen, even if reading it later
				// fails.
				ClearOpenMapInfo();
				previousDirectoryForLoadAOIFromFile = Path.GetDirectoryName(dialog.FileName);
				// All four bounds start at GS_R8DM, which the PLY loop and
				// IxritraFileExtentsAreValid treat as "not set". A file matching no branch keeps
				// them unset, and validation then rejects it.
				double minX = Constant.GS_R8DM;
				double minY = Constant.GS_R8DM;
				double maxX = Constant.GS_R8DM;
				double maxY = Constant.GS_R8DM;
				if (dialog.FileName.ToLower().EndsWith(".map"))
				{
					GeoEngine.Core.GXNet.CMAP map = null;
					CEMAP mapCEMAP = null;
					try
					{
						// A map already loaded in the session (iLoaded returns 1) is reached by
						// locking its CEMAP; otherwise the file is opened directly. Every exit
						// must unlock mapCEMAP if it is locked, then dispose it and the map.
						if (1 == CEMAP.iLoaded(dialog.FileName))
						{
							mapCEMAP = CEMAP.Load(dialog.FileName);
							map = mapCEMAP.Lock();
						} else {
							map = CMAP.Create(dialog.FileName, Constant.MAP_WRITEOLD);
						}
					} catch {
						if (null != mapCEMAP && 1 == mapCEMAP.iIsLocked())
						{
							mapCEMAP.UnLock();
						}
						if (null != mapCEMAP)
						{
							mapCEMAP.Dispose();
						}
						if (null != map)
						{
							map.Dispose();
						}
						MessageBox.Show(string.Format(@_("Unable to open map {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					string viewName = string.Empty;
					// Extents come from the "*Data" view, with "*3D" as the fallback. A map with
					// neither view is rejected.
					if (1 == map.iExistView("*Data"))
					{
						viewName = "*Data";
					} else {
						if (1 == map.iExistView("*3D"))
						{
							viewName = "*3D";
						} else {
							MessageBox.Show(@_("This map does not have a \"Data\" or \"3D\" view from which to read extents"), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							if (null != mapCEMAP && 1 == mapCEMAP.iIsLocked())
							{
								mapCEMAP.UnLock();
							}
							if (null != mapCEMAP)
							{
								mapCEMAP.Dispose();
							}
							if (null != map)
							{
								map.Dispose();
							}
							return;
						}
					}
					CMVIEW view = CMVIEW.Create(map, viewName, Constant.MVIEW_READ);
					// The extent of the whole view is read in view units, so the view's own
					// projection (fetched next) is the one to reproject from.
					view.Extent(Constant.MVIEW_EXTENT_ALL, Constant.MVIEW_UNIT_VIEW, ref minX, ref minY, ref maxX, ref maxY);
					CIPJ ipj = CIPJ.Create();
					view.GetIPJ(ipj);
					CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
					// ProjectBoundingRectangle rewrites the four bounds in place in browser map
					// coordinates. Every branch below ends the same way.
					temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
					temp.Dispose();
					ipj.Dispose();
					view.Dispose();
					if (null != mapCEMAP && 1 == mapCEMAP.iIsLocked())
					{
						mapCEMAP.UnLock();
					}
					if (null != mapCEMAP)
					{
						mapCEMAP.Dispose();
					}
					if (null != map)
					{
						map.Dispose();
					}
				}
				else {
					if (dialog.FileName.ToLower().EndsWith(".gdb"))
					{
						GeoEngine.Core.GXNet.CDB database = null;
						CEDB databaseCEDB = null;
						try
						{
							// Uses the same loaded-or-open pattern as maps; an unloaded database
							// is opened with the "SUPER" user and an empty password.
							if (1 == CEDB.iLoaded(dialog.FileName))
							{
								databaseCEDB = CEDB.Load(dialog.FileName);
								database = databaseCEDB.Lock();
							} else {
								database = CDB.Open(dialog.FileName, "SUPER", string.Empty);
							}
						} catch {
							if (null != databaseCEDB && 1 == databaseCEDB.iIsLocked())
							{
								databaseCEDB.UnLock();
							}
							if (null != databaseCEDB)
							{
								databaseCEDB.Dispose();
							}
							if (null != database)
							{
								database.Dispose();
							}
							MessageBox.Show(string.Format(@_("Unable to open database {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						// Looks up the current X and Y channel symbols. NULLSYMB for either means
						// the database has no location channels to range.
						int iChan = database.GetXYZChanSymb(Constant.DB_CHAN_X);
						int iChan2 = database.GetXYZChanSymb(Constant.DB_CHAN_Y);
						if (iChan == Constant.NULLSYMB || iChan2 == Constant.NULLSYMB)
						{
							MessageBox.Show(@_("This database does not have X and Y channels"), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							if (null != databaseCEDB && 1 == databaseCEDB.iIsLocked())
							{
								databaseCEDB.UnLock();
							}
							if (null != databaseCEDB)
							{
								databaseCEDB.Dispose();
							}
							if (null != database)
							{
								database.Dispose();
							}
							return;
						}
						CIPJ ipj = CIPJ.Create();
						// The X channel is locked read-only only long enough to copy its
						// projection, which serves as the projection of the whole box.
						database.LockSymb(iChan, Constant.DB_LOCK_READONLY, Constant.DB_WAIT_INFINITY);
						database.GetIPJ(iChan, ipj);
						database.UnLockSymb(iChan);
						// RangeDB.Compute must run before the CSYS reads: the ranges are read back
						// from XYRANGE parameters. Geographic projections use the LON/LAT keys,
						// and others use the X/Y keys.
						Ixritra.GX.DBUtilities.RangeDB.Compute(dialog.FileName);
						if (0 == ipj.iIsGeographic())
						{
							minX = CSYS.rGetReal("XYRANGE", "MIN_X");
							minY = CSYS.rGetReal("XYRANGE", "MIN_Y");
							maxX = CSYS.rGetReal("XYRANGE", "MAX_X");
							maxY = CSYS.rGetReal("XYRANGE", "MAX_Y");
						} else {
							minX = CSYS.rGetReal("XYRANGE", "MIN_LON");
							minY = CSYS.rGetReal("XYRANGE", "MIN_LAT");
							maxX = CSYS.rGetReal("XYRANGE", "MAX_LON");
							maxY = CSYS.rGetReal("XYRANGE", "MAX_LAT");
						}
						CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
						temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
						temp.Dispose();
						ipj.Dispose();
						if (null != databaseCEDB && 1 == databaseCEDB.iIsLocked())
						{
							databaseCEDB.UnLock();
						}
						if (null != databaseCEDB)
						{
							databaseCEDB.Dispose();
						}
						if (null != database)
						{
							database.Dispose();
						}
					}
					else {
						// Raster branch: grids, ECW, GeoTIFF, and .tab files that
						// iIsMIRasterTabFile reports as raster. Other .tab files fall through to
						// the vector branch.
						if (dialog.FileName.ToLower().EndsWith(".grd") || dialog.FileName.ToLower().EndsWith(".ecw") || dialog.FileName.ToLower().EndsWith(".tif") || (dialog.FileName.ToLower().EndsWith(".tab") && 1 == CGIS.iIsMIRasterTabFile(dialog.FileName)))
						{
							CIMG img = null;
							CIPJ ipj = CIPJ.Create();
							string fileFullName = dialog.FileName;
							try
							{
								// Adds a format qualifier in parentheses before opening, e.g.
								// "a.ecw" becomes "a.ecw(ECW)". A .tab is resolved to the raster
								// it references, which is placed in the .tab's folder and
								// qualified by its own extension, with IMG when none matches.
								if (dialog.FileName.ToLower().EndsWith(".ecw"))
								{
									fileFullName = string.Format("{0}(ECW)", fileFullName);
								} else {
									if (dialog.FileName.ToLower().EndsWith(".tif"))
									{
										fileFullName = string.Format("{0}(TIF)", fileFullName);
									} else {
										if (dialog.FileName.ToLower().EndsWith(".tab"))
										{
											CGIS.IScanMIRasterTabFile(dialog.FileName, ref fileFullName, ipj);
											fileFullName = Path.Combine(Path.GetDirectoryName(dialog.FileName), Path.GetFileName(fileFullName));
											if (fileFullName.ToLower().EndsWith(".ecw"))
											{
												fileFullName = string.Format("{0}(ECW)", fileFullName);
											} else {
												if (fileFullName.ToLower().EndsWith(".ers"))
												{
													fileFullName = string.Format("{0}(ERM)", fileFullName);
												} else {
													if (fileFullName.ToLower().EndsWith(".alg"))
													{
														fileFullName = string.Format("{0}(ERM;type=PlugIn;T=0)", fileFullName);
													} else {
														fileFullName = string.Format("{0}(IMG)", fileFullName);
													}
												}
											}
										}
									}
								}
								img = CIMG.CreateFile(Constant.GS_TYPE_DEFAULT, fileFullName, Constant.IMG_FILE_READONLY);
							} catch {
								// Only ipj needs releasing here, because img is only assigned once
								// CreateFile succeeds.
								ipj.Dispose();
								MessageBox.Show(string.Format(@_("Unable to open {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							// For a .tab, ipj was already filled by IScanMIRasterTabFile; other
							// rasters supply it from the image.
							if (!dialog.FileName.ToLower().EndsWith(".tab"))
							{
								img.GetIPJ(ipj);
							}
							// Grids are ranged by RangeGrids. Other rasters take origin plus cell
							// size times cell count, e.g. XO 100, DX 25 and NX 40 give maxX 1100.
							if (dialog.FileName.ToLower().EndsWith(".grd"))
							{
								CIMU.RangeGrids(fileFullName, ipj, ref minX, ref minY, ref maxX, ref maxY);
							} else {
								minX = img.rQuery(Constant.IMG_QUERY_rXO);
								minY = img.rQuery(Constant.IMG_QUERY_rYO);
								maxX = minX + (img.rQuery(Constant.IMG_QUERY_rDX) * img.iQuery(Constant.IMG_QUERY_iNX));
								maxY = minY + (img.rQuery(Constant.IMG_QUERY_rDY) * img.iQuery(Constant.IMG_QUERY_iNY));
							}
							CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
							temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
							temp.Dispose();
							ipj.Dispose();
							img.Dispose();
						} else {
							if (dialog.FileName.ToLower().EndsWith(".ply"))
							{
								CPLY ply = null;
								try
								{
									ply = CPLY.Create();
									ply.LoadTable(dialog.FileName);
								} catch {
									if (null != ply)
									{
										ply.Dispose();
									}
									MessageBox.Show(string.Format(@_("Unable to open PLY file {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
								CVV vvX = CVV.Create(Constant.GS_REAL, 0);
								CVV vvY = CVV.Create(Constant.GS_REAL, 0);
								int i;
								int j;
								double x;
								double y;
								// Scans every vertex of every polygon. A coordinate replaces a
								// bound that is still GS_R8DM or that it exceeds. A table with no
								// polygons leaves the bounds unset.
								for (i = 0; i < ply.iNumPoly(); i++)
								{
									ply.GetPolygon(vvX, vvY, i);
									for (j = 0; j < vvX.iLength(); j++)
									{
										x = vvX.rGetReal(j);
										y = vvY.rGetReal(j);
										if (Constant.GS_R8DM == minX || x < minX)
										{
											minX = x;
										}
										if (Constant.GS_R8DM == minY || y < minY)
										{
											minY = y;
										}
										if (Constant.GS_R8DM == maxX || x > maxX)
										{
											maxX = x;
										}
										if (Constant.GS_R8DM == maxY || y > maxY)
										{
											maxY = y;
										}
									}
								}
								vvX.Dispose();
								vvY.Dispose();
								CIPJ ipj = CIPJ.Create();
								ply.GetIPJ(ipj);
								CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
								temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
								temp.Dispose();
								ipj.Dispose();
								ply.Dispose();
							} else {
								// Vector branch: shapefiles, and .tab files that are not rasters,
								// each opened with its own GIS type.
								if (dialog.FileName.ToLower().EndsWith(".shp") || (dialog.FileName.ToLower().EndsWith(".tab") && CGIS.iIsMIRasterTabFile(dialog.FileName) == 0))
								{
									CGIS vector = null;
									try
									{
										if (dialog.FileName.ToLower().EndsWith(".shp"))
										{
											vector = CGIS.Create(dialog.FileName, string.Empty, Constant.GIS_TYPE_ARCVIEW);
										} else {
											vector = CGIS.Create(dialog.FileName, string.Empty, Constant.GIS_TYPE_MAPINFO);
										}
										double minZ = Constant.GS_R8DM;
										double maxZ = Constant.GS_R8DM;
										// GetRange takes the bounds in the order minX, maxX, minY,
										// maxY; the Z range is read and discarded.
										vector.GetRange(ref minX, ref maxX, ref minY, ref maxY, ref minZ, ref maxZ);
									} catch {
										if (null != vector)
										{
											vector.Dispose();
										}
										MessageBox.Show(string.Format(@_("Unable to open {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
									// GetIPJ returns a CIPJ object, which is disposed once the box
									// is projected.
									CIPJ ipj = vector.GetIPJ();
									CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
									temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
									temp.Dispose();
									ipj.Dispose();
									vector.Dispose();
								} else {
									if (dialog.FileName.ToLower().EndsWith(".lyr"))
									{
										CDATALINKD datalink = null;
										try
										{
											// No cleanup is needed on failure, since datalink is
											// only assigned on success. GetExtents also takes
											// minX, maxX, minY, maxY in that order.
											datalink = CDATALINKD.CreateArcLYR(dialog.FileName);
										} catch {
											MessageBox.Show(string.Format(@_("Unable to open LYR file {0}"), dialog.FileName), @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
											return;
										}
										datalink.GetExtents(ref minX, ref maxX, ref minY, ref maxY);
										CIPJ ipj = CIPJ.Create();
										datalink.GetIPJ(ipj);
										CPJ temp = CPJ.CreateIPJ(ipj, browserMapIPJInWGS84);
										temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
										temp.Dispose();
										ipj.Dispose();
										datalink.Dispose();
									}
								}
							}
						}
					}
				}
				// Validation shows its own error message. Even a valid box can still be dropped if
				// the user answers the search-criteria question with stop.
				if (IxritraFileExtentsAreValid(minX, minY, maxX, maxY))
				{
					if (StopFromSearchCriteriaQuestion())
					{
						//User does not want to stop from changing search area
						return;
					}

					IntersectWithBrowserMapExtents(ref minX, ref minY, ref maxX, ref maxY);
					// Pins and collapses the map before setting the AOI and zoom. Images are
					// fetched only when zoomed really close with a valid default DAP URL.
					mapControl.Pinned = true;
					mapControl.Expanded = false;
					mapControl.SetAoi((float)minX, (float)minY, (float)maxX, (float)maxY);
					mapControl.ZoomTo((float)minX, (float)minY, (float)maxX, (float)maxY);
					if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
					{
						RefreshImages();
					}
				}
			}
			// Reached on cancel and on every successful or rejected load, but not on the early
			// error returns above.
			mapControl.Focus();
		}

		/// <summary>
		/// Clips each side of the box to the browser map extents independently. For example, minX
		/// -200 with a browser MinX of -180 becomes -180. A box wholly outside the map is not
		/// detected here.
		/// </summary>
		private void IntersectWithBrowserMapExtents(ref double minX, ref double minY, ref double maxX, ref double maxY)
		{
			if (minX < browserMapExtentsInWGS84.MinX)
			{
				minX = browserMapExtentsInWGS84.MinX;
			}
			if (minY < browserMapExtentsInWGS84.MinY)
			{
				minY = browserMapExtentsInWGS84.MinY;
			}
			if (maxX > browserMapExtentsInWGS84.MaxX)
			{
				maxX = browserMapExtentsInWGS84.MaxX;
			}
			if (maxY > browserMapExtentsInWGS84.MaxY)
			{
				maxY = browserMapExtentsInWGS84.MaxY;
			}
		}

		/// <summary>
		/// Checks run in order and keep only the first message. A bound equal to GS_R8DM or rDUMMY
		/// counts as missing, and e.g. minX 10 with maxX 5 fails the order check. The
		/// outside-the-browser-map test runs regardless and replaces any earlier message. Shows the
		/// message and returns false on failure.
		/// </summary>
		private bool IxritraFileExtentsAreValid(double minX, double minY, double maxX, double maxY)
		{
			string message = string.Empty;
			if (Constant.GS_R8DM == minX || Constant.rDUMMY == minX)
			{
				message = @_("This file has no minimum X value.");
			}
			if (string.IsNullOrEmpty(message) && (Constant.GS_R8DM == minY || Constant.rDUMMY == minY))
			{
				message = @_("This file has no minimum Y value.");
			}
			if (string.IsNullOrEmpty(message) && (Constant.GS_R8DM == maxX || Constant.rDUMMY == maxX))
			{
				message = @_("This file has no maximum X value.");
			}
			if (string.IsNullOrEmpty(message) && (Constant.GS_R8DM == maxY || Constant.rDUMMY == maxY))
			{
				message = @_("This file has no maximum Y value.");
			}
			if (string.IsNullOrEmpty(message) && minX > maxX)
			{
				message = @_("This file has a minimum X value that is greater than its maximum X value.");
			}
			if (string.IsNullOrEmpty(message) && minY > maxY)
			{
				message = @_("This file has a minimum Y value that is greater than its maximum Y value.");
			}
			if (minX > browserMapExtentsInWGS84.MaxX || minY > browserMapExtentsInWGS84.MaxY || maxX < browserMapExtentsInWGS84.MinX || maxY < browserMapExtentsInWGS84.MinY)
			{
				message = @_("The data extents of this file are outside the range of your browser map.");
			}
			if (!string.IsNullOrEmpty(message))
			{
				MessageBox.Show(message, @_("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Does nothing when the map is already expanded; otherwise the question may cancel the
		/// expansion.
		/// </summary>
		private void expandAOIToView_Click(object sender, EventArgs e)
		{
			if (!mapControl.Expanded)
			{
				if (StopFromSearchCriteriaQuestion())
				{
					//User does not want to stop from expanding image
					return;
				}
				ClearOpenMapInfo();
				mapControl.ExpandAoiToView();
				mapControl.Focus();
			}
		}

		/// <summary>
		/// Does nothing without an open map. Otherwise it reprojects the stored open-map extents
		/// from their coordinate system, clips them, and pins and zooms through the helper methods.
		/// </summary>
		private void clearSelectionsAndZoomToCurrenMapExtents_Click(object sender, EventArgs e)
		{
			if (Configuration.HasOpenMap)
			{
				if (StopFromSearchCriteriaQuestion())
				{
					//User does not want to stop from resizing aoi
					return;
				}
				double minX = Configuration.OpenMapMinX;
				double minY = Configuration.OpenMapMinY;
				double maxX = Configuration.OpenMapMaxX;
				double maxY = Configuration.OpenMapMaxY;
				CPJ temp = CPJ.CreateIPJ(Configuration.OpenMapCoordinateSystem, browserMapIPJInWGS84);
				temp.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
				temp.Dispose();
				IntersectWithBrowserMapExtents(ref minX, ref minY, ref maxX, ref maxY);
				MapControlSetAoiAndPin((float)minX, (float)minY, (float)maxX, (float)maxY);
				MapControlZoomTo((float)minX, (float)minY, (float)maxX, (float)maxY);
				if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
				{
					RefreshImages();
				}
			}
		}

		private void advancedSearchToggler_Click(object sender, EventArgs e)
		{
			ToggleAdvancedSearchExtension(true);
		}

		/// <summary>
		/// The question is asked only for users with more than view privileges and an unpinned AOI.
		/// A negative delta zooms in, a positive one zooms out, and zero only refreshes. Images are
		/// redrawn when close with a valid URL, or for view-only users with selections; otherwise
		/// they are cleared and the map is invalidated.
		/// </summary>
		private void SearchPageControl_MouseWheel(object sender, MouseEventArgs e)
		{
			if (!viewPrivelegesOnly && !mapControl.Pinned)
			{
				if (StopFromSearchCriteriaQuestion())
				{
					//User does not want to stop from changing search area
					return;
				}
			}
			if (e.Delta < 0)
			{
				mapControl.ZoomInCentre();
			} else {
				if (e.Delta > 0)
				{
					mapControl.ZoomOutCentre();
				}
			}
			if ((mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid) || (viewPrivelegesOnly && buddyResultsPageControl.AllSelectionsInOrder.Count > 0))
			{
				RefreshImages();
			} else {
				mapControl.ClearImagesToDraw();
				mapControl.Invalidate();
			}
			mapControl.Focus();
		}

		/// <summary>
		/// Index 0 counts as no region and only refocuses the map. When the server is down,
		/// defaultList supplies the box by displayed name as [minX, minY, maxX, maxY] in the
		/// default coordinate system. Otherwise the translated name is mapped to the English name
		/// at the same index, and the DAP configuration fills the box; note its maxX, maxY, minX,
		/// minY argument order.
		/// </summary>
		private void listOfAOI_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool process = false;
			double minX = 0.0;
			double minY = 0.0;
			double maxX = 0.0;
			double maxY = 0.0;
			string coordinateSystem = string.Empty;
			if (listOfAOI.SelectedIndex > 0)
			{
				if (isServerDown && defaultList.Count > 0)
				{
					double[] boundingBox = defaultList[listOfAOI.SelectedItem.ToString()];
					minX = boundingBox[0];
					minY = boundingBox[1];
					maxX = boundingBox[2];
					maxY = boundingBox[3];
					coordinateSystem = Ixritra.GX.GetData.FindDataControl.Properties.Resources.DEFAULT_COORDINATE_SYSTEM;
					process = true;
				} else {
					if (buddyFindDataControl.IsDefaultDapUrlValid)
					{
						string region = listOfAOI.SelectedItem.ToString();
						for (int i = 0; i < listOfTranslatedRegions.Count; i++)
						{
							if (listOfTranslatedRegions[i].ToString() == region)
							{
								region = listOfEnglishRegions[i].ToString();
								break;
							}
						}
						buddyFindDataControl.ListOfDapServers.GetConfiguration(buddyFindDataControl.DefaultDapURL).GetBoundingBox(region, ref maxX, ref maxY, ref minX, ref minY, ref coordinateSystem);
						process = true;
					}
				}
			}

			if (process)
			{
				// Cancelling resets the list to index 0. That re-raises this handler, which then
				// only refocuses the map.
				if (StopFromSearchCriteriaQuestion())
				{
					//User does not want to stop from changing search area
					listOfAOI.SelectedIndex = 0;
					return;
				}
				ClearOpenMapInfo();
				mapControl.ClearImagesToDraw();
				string gxfOrigCoordinateCode = string.Empty;
				string gxfOrigCoordinateParameters = string.Empty;
				string gxfOrigTransformationCode = string.Empty;
				string transformationParameters = string.Empty;
				string gxfOrigUnits = string.Empty;
				browserMapIPJInWGS84.IGetGXF(ref gxfOrigCoordinateCode, ref gxfOrigCoordinateParameters, ref gxfOrigTransformationCode, ref transformationParameters, ref gxfOrigUnits);
				// Reprojects only when the browser map's GXF coordinate code, with quotes
				// stripped, differs from the region's coordinate system.
				if (!gxfOrigCoordinateCode.Trim(new char[] { '"' }).Equals(coordinateSystem))
				{
					//Map the selected region into WGS84
					CIPJ ipjRegion = CIPJ.Create();
					ipjRegion.SetGXF(coordinateSystem, string.Empty, string.Empty, string.Empty, string.Empty);
					CPJ selectedRegionWGS84 = CPJ.CreateIPJ(ipjRegion, browserMapIPJInWGS84);
					selectedRegionWGS84.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
					selectedRegionWGS84.Dispose();
					ipjRegion.Dispose();
				}
				// goingToASelectedRegion is true only while SetAoi and ZoomTo run for a chosen
				// region.
				goingToASelectedRegion = true;
				mapControl.Pinned = true;
				mapControl.Expanded = false;
				mapControl.SetAoi((float)minX, (float)minY, (float)maxX, (float)maxY);
				mapControl.ZoomTo((float)minX, (float)minY, (float)maxX, (float)maxY);
				goingToASelectedRegion = false;
				if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
				{
					RefreshImages();
				}
			}
			mapControl.Focus();
		}

		private void searchBox_TextChanged(object sender, EventArgs e)
		{
			// Placeholder text is shown in gray and real text in the normal control color.
			if (searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))
			{
				searchBox.ForeColor = Color.Gray;
			} else {
				searchBox.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			// Marks the search dirty only when real text is involved. Swapping between the
			// placeholder and empty text, as the focus handlers do, never sets it. For example,
			// placeholder to empty fails the second clause, and empty to placeholder fails the
			// first.
			if ((!string.IsNullOrEmpty(lastSearchBoxText.Trim()) || (!string.IsNullOrEmpty(searchBox.Text.Trim()) && !searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))) && ((!lastSearchBoxText.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT)) || (!string.IsNullOrEmpty(searchBox.Text.Trim()) && !searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))))
			{
				searchDirty = true;
			}
			// The untrimmed text is kept; the comparisons above trim it each time.
			lastSearchBoxText = searchBox.Text;
		}

		private void searchBox_LostFocus(object sender, EventArgs e)
		{
			// An empty or whitespace box gets the placeholder back on losing focus.
			if (searchBox.Text.Trim().Length == 0)
			{
				searchBox.Text = SEARCHBOX_INSTRUCTION_TEXT;
			}
		}

		private void searchBox_GotFocus(object sender, EventArgs e)
		{
			// The placeholder is cleared on focus so typing starts from an empty box.
			if (searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))
			{
				searchBox.Text = string.Empty;
			}
		}
		#endregion	// Event Handlers

		private void searchBox_MouseDown(object sender, MouseEventArgs e)
		{
			//We must stop now to let them expand the text box
			//Search critieria questions are asked elsewhere
			StopFromSearchCriteriaQuestion();
		}

		private void entirelyWithinAOIBox_CheckedChanged(object sender, EventArgs e)
		{
			if (StopFromSearchCriteriaQuestion())
			{
				//Revert back if the user wants to stop
				rbIntersetEntirelyWithin.CheckedChanged -= new EventHandler(entirelyWithinAOIBox_CheckedChanged);
				// Detaching the handler stops the revert from re-entering it. The entirely-within
				// choice is flipped back, and overlapping is set to its opposite so exactly one of
				// the pair stays checked.
				rbIntersetEntirelyWithin.Checked = !rbIntersetEntirelyWithin.Checked;
				rbIntersetOverlapping.Checked = !rbIntersetEntirelyWithin.Checked;
				rbIntersetEntirelyWithin.CheckedChanged += new System.EventHandler(entirelyWithinAOIBox_CheckedChanged);
			}
			else {
				//Only if the user really wants to change the search, change the search options
				searchDirty = true;
			}
		}

		private void saveAndLoadSearchesBox_TextChanged(object sender, EventArgs e)
		{
			// Real text enables both buttons and builds the saved-search path in
			// DIRECTORY_FOR_SAVED_SEARCHES. FILE_EXTENSION_FOR_SAVED_SEARCHES is appended unless
			// the lower-cased name already ends with it. Empty or placeholder text disables both
			// buttons and clears the path.
			if (saveAndLoadSearchesBox.Text.Trim().Length > 0 && !saveAndLoadSearchesBox.Text.Trim().Equals(SAVEANDLOADSEACHESBOX_INSTRUCTION_TEXT))
			{
				saveButton.Enabled = true;
				loadButton.Enabled = true;
				currentSaveAndLoadSearchesFullFileName = Path.Combine(DIRECTORY_FOR_SAVED_SEARCHES, saveAndLoadSearchesBox.Text.Trim());
				if (!currentSaveAndLoadSearchesFullFileName.ToLower().EndsWith(FILE_EXTENSION_FOR_SAVED_SEARCHES))
				{
					currentSaveAndLoadSearchesFullFileName += FILE_EXTENSION_FOR_SAVED_SEARCHES;
				}
			} else {
				saveButton.Enabled = false;
				loadButton.Enabled = false;
				currentSaveAndLoadSearchesFullFileName = string.Empty;
			}
			if (saveAndLoadSearchesBox.Text.Trim().Equals(SAVEANDLOADSEACHESBOX_INSTRUCTION_TEXT))
			{
				saveAndLoadSearchesBox.ForeColor = Color.Gray;
			} else {
				saveAndLoadSearchesBox.ForeColor = System.Drawing.SystemColors.ControlText;
			}
		}

		private void saveAndLoadSearchesBox_LostFocus(object sender, EventArgs e)
		{
			// Restores the placeholder when the box is left empty.
			if (saveAndLoadSearchesBox.Text.Trim().Length == 0)
			{
				saveAndLoadSearchesBox.Text = SAVEANDLOADSEACHESBOX_INSTRUCTION_TEXT;
			}
		}

		private void saveAndLoadSearchesBox_GotFocus(object sender, EventArgs e)
		{
			// Clears the placeholder so the user types into an empty box.
			if (saveAndLoadSearchesBox.Text.Trim().Equals(SAVEANDLOADSEACHESBOX_INSTRUCTION_TEXT))
			{
				saveAndLoadSearchesBox.Text = String.Empty;
			}
		}
	}
}
