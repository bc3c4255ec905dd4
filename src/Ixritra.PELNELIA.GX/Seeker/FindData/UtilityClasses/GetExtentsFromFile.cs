/*
 * Reads the spatial extent of a map, database, image or grid, polygon table, GIS feature file or
 * ArcGIS layer file and returns it as a bounding box in WGS84. The six public methods share no
 * state and follow the same sequence: open or attach to the source, read minimum and maximum X and
 * Y in the source's own coordinate system, get that system's CIPJ, build a CPJ from it to a WGS84
 * CIPJ, and project the rectangle in place. Each method creates its own native objects and
 * disposes them in a finally block. Any exception shows an error box and returns null, so callers
 * must be ready for a null result.
 */
using Ixritra.PELNELIA.GX.Classes;
using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using GXBoundingBox = Ixritra.PELNELIA.GX.Classes.BoundingBox;
using Ixritra.GX.DBUtilities;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Class providing methods for extracting bounding box extents from various source files
    /// </summary>
    [TranslationAttribute("core", "GX/Seeker")]
    public class GetExtentsFromFile : TranslateClass
    {
        /// <summary>
        /// Extracts a bounding box extents from a Ixritra map.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename">Ixritra map file</param>
        /// <returns>bounding box</returns>
        public GXBoundingBox Map(String filename)
        {
            // These -1e+32 starting values are replaced through the ref parameters of the view's
            // Extent call before they are projected.
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;
            CMAP cmap = null;
            CEMAP cemap = null;
            CMVIEW cview = null;

            CIPJ cipjMap = null;
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;

            try
            {
                // When iLoaded returns 1 the map is attached through CEMAP and locked to get its
                // CMAP. Otherwise the file is opened directly with CMAP.Create using mode 2, and
                // no CEMAP exists.
                if (1 == CEMAP.iLoaded(filename))
                {
                    cemap = CEMAP.Load(filename);
                    cmap = cemap.Lock();
                }
                else
                {
                    cmap = CMAP.Create(filename, 2);
                }

                String strView = String.Empty;

                // A "*Data" view is preferred and "*3D" is used only when there is no "*Data"
                // view. If neither exists, the user is warned and null is returned, and the
                // finally block still releases the map.
                if (1 == cmap.iExistView("*Data"))
                {
                    strView = "*Data";
                }
                else if (1 == cmap.iExistView("*3D"))
                {
                    strView = "*3D";
                }

                if (String.IsNullOrEmpty(strView))
                {
                    MessageBox.Show(_("This map does not have a \"Data\" or \"3D\" view from which to read extents"),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                cview = CMVIEW.Create(cmap, strView, 0);

                // Extent fills the four values in the view's own coordinate system, which is why
                // the projection is read from this same view next.
                cview.Extent(0, 0, ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                cipjMap = CIPJ.Create();
                cview.GetIPJ(cipjMap);

                cipjWGS84 = CIPJ.Create();
                cipjWGS84.MakeWGS84();

                // The CPJ converts from the view's system to WGS84. ProjectBoundingRectangle
                // overwrites the four ref values with the projected rectangle.
                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);

                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                // The constructor takes max X, max Y, min X, min Y in that order. Every method in
                // this class passes its values this way.
                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                // Any exception from opening or querying lands here, for example a file that
                // cannot be read. The file name is shown to the user and the caller receives null.
                MessageBox.Show(String.Format(_("Unable to open map {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // The lock taken by Lock is released, and only while it is still held, before the
                // CEMAP and CMAP objects are disposed.
                if (cemap != null && 1 == cemap.iIsLocked())
                {
                    cemap.UnLock();
                }
                if (cemap != null)
                {
                    cemap.Dispose();
                }
                if (cmap != null)
                {
                    cmap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cview != null)
                {
                    cview.Dispose();
                }
            }
        }


        /// <summary>
        /// Extracts a bounding box extents from a Ixritra database.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public GXBoundingBox Database(String filename)
        {
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;

            CDB cdb = null;
            CEDB cedb = null;
            CIPJ cipjMap = null;
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;

            try
            {
                // This follows the same pattern as Map. A loaded database is attached through CEDB
                // and locked; otherwise CDB.Open is called with "SUPER" and an empty string.
                if (1 == CEDB.iLoaded(filename))
                {
                    cedb = CEDB.Load(filename);
                    cdb = cedb.Lock();
                }
                else
                {
                    cdb = CDB.Open(filename, "SUPER", String.Empty);
                }

                // Arguments 0 and 1 ask for the X and Y channel symbols. A result of -1 from
                // either one ends the method with a warning and null.
                int xSymb = cdb.GetXYZChanSymb(0);
                int ySymb = cdb.GetXYZChanSymb(1);

                if (xSymb == -1 || ySymb == -1)
                {
                    MessageBox.Show(_("This database does not have X and Y channels"), _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                cipjMap = CIPJ.Create();
                // The X channel is locked only around the GetIPJ call. That channel's projection
                // is then used for the whole database extent.
                cdb.LockSymb(xSymb, 0, -1);
                cdb.GetIPJ(xSymb, cipjMap);
                cdb.UnLockSymb(xSymb);

                // RangeDB.Compute runs on the file before the XYRANGE entries of CSYS are read,
                // and this method takes its extents only from those entries.
                RangeDB.Compute(filename);

                // For a non-geographic system (iIsGeographic returns 0) the X/Y entries are read.
                // For a geographic one the longitude/latitude entries are read, so the values
                // match the units of cipjMap before projection.
                if (cipjMap.iIsGeographic() == 0)
                {
                    dMapExtentMinX = CSYS.rGetReal("XYRANGE", "MIN_X");
                    dMapExtentMinY = CSYS.rGetReal("XYRANGE", "MIN_Y");
                    dMapExtentMaxX = CSYS.rGetReal("XYRANGE", "MAX_X");
                    dMapExtentMaxY = CSYS.rGetReal("XYRANGE", "MAX_Y");
                }
                else
                {
                    dMapExtentMinX = CSYS.rGetReal("XYRANGE", "MIN_LON");
                    dMapExtentMinY = CSYS.rGetReal("XYRANGE", "MIN_LAT");
                    dMapExtentMaxX = CSYS.rGetReal("XYRANGE", "MAX_LON");
                    dMapExtentMaxY = CSYS.rGetReal("XYRANGE", "MAX_LAT");
                }

                cipjWGS84 = CIPJ.Create();
                cipjWGS84.MakeWGS84();

                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);
                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                // Failures in opening, channel lookup, range computation or projection all end
                // here with null.
                MessageBox.Show(String.Format(_("Unable to open database {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // The CEDB lock is released before disposal, as in Map, so that the attached
                // database is unlocked before its objects are released.
                if (cedb != null && 1 == cedb.iIsLocked())
                {
                    cedb.UnLock();
                }
                if (cedb != null)
                {
                    cedb.Dispose();
                }
                if (cdb != null)
                {
                    cdb.Dispose();
                }
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
            }
        }

        /// <summary>
        /// Extracts a bounding box extents from a Ixritra image.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public GXBoundingBox Image(String filename)
        {
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;

            CIMG cimg = null; ;
            // cipjMap is created before the try, unlike in the other methods, because the .tab
            // branch fills it before any image is opened. If this creation throws, the exception
            // leaves the method without an error box.
            CIPJ cipjMap = CIPJ.Create();
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;

            String strImageName = filename;

            try
            {
                // A parenthesised suffix is appended to the name passed to CIMG.CreateFile.
                // Extension checks here use ToLower, so case does not matter. Other extensions,
                // such as .grd, pass through unchanged.
                if (filename.ToLower().EndsWith(".ecw"))
                {
                    strImageName = String.Format("{0}(ECW)", strImageName);
                }
                else if (filename.ToLower().EndsWith(".tif"))
                {
                    strImageName = String.Format("{0}(TIF)", strImageName);
                }
                else if (filename.ToLower().EndsWith(".tab"))
                {
                    // For a .tab file, IScanMIRasterTabFile returns the referenced raster name and
                    // fills cipjMap. Only the file-name part is kept and joined to the .tab file's
                    // directory: C:\data\a.tab naming D:\x\b.ecw becomes C:\data\b.ecw(ECW).
                    CGIS.IScanMIRasterTabFile(filename, ref strImageName, cipjMap);
                    strImageName = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileName(strImageName));

                    // The referenced raster's extension chooses the suffix. Any extension other
                    // than .ecw, .ers or .alg gets "(IMG)".
                    if (strImageName.ToLower().EndsWith(".ecw"))
                    {
                        strImageName = String.Format("{0}(ECW)", strImageName);
                    }
                    else if (strImageName.ToLower().EndsWith(".ers"))
                    {
                        strImageName = String.Format("{0}(ERM)", strImageName);
                    }
                    else if (strImageName.ToLower().EndsWith(".alg"))
                    {
                        strImageName = String.Format("{0}(ERM;type=PlugIn;T=0)", strImageName);
                    }
                    else
                    {
                        strImageName = String.Format("{0}(IMG)", strImageName);
                    }
                }

                cimg = CIMG.CreateFile(-32767, strImageName, 0);

                // For .tab files the projection already came from the tab file, so it is not
                // overwritten from the image.
                if (!filename.ToLower().EndsWith(".tab"))
                {
                    cimg.GetIPJ(cipjMap);
                }

                // .grd files get their extent from CIMU.RangeGrids using cipjMap. Other images
                // compute it from query values as max = min + rQuery(13) × iQuery(7) for X, and
                // the same with 14 and 8 for Y. For example, min X 1000, rQuery(13) 25 and
                // iQuery(7) 400 give max X 11000.
                if (filename.ToLower().EndsWith(".grd"))
                {
                    CIMU.RangeGrids(strImageName, cipjMap, ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);
                }
                else
                {
                    dMapExtentMinX = cimg.rQuery(11);
                    dMapExtentMinY = cimg.rQuery(12);
                    dMapExtentMaxX = dMapExtentMinX + (cimg.rQuery(13) * cimg.iQuery(7));
                    dMapExtentMaxY = dMapExtentMinY + (cimg.rQuery(14) * cimg.iQuery(8));
                }

                cipjWGS84 = CIPJ.Create();
                cipjWGS84.MakeWGS84();

                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);
                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                MessageBox.Show(String.Format(_("Unable to open {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // cipjMap is always non-null by this point because it was created before the try
                // block.
                if (cimg != null)
                {
                    cimg.Dispose();
                }
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
            }
        }

        /// <summary>
        /// Extracts a bounding box extents from a tab-delimited polygon .ply file.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public GXBoundingBox Polygon(String filename)
        {
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;

            CIPJ cipjMap = null;
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;
            CVV cvvX = null;
            CVV cvvY = null;
            CPLY cply = null;

            try
            {
                // LoadTable reads every polygon from the file into cply before the extent scan.
                cply = CPLY.Create();
                cply.LoadTable(filename);

                // One pair of CVV objects is reused for all polygons. GetPolygon refills them with
                // the vertices of polygon i on each pass.
                cvvX = CVV.Create(1, 0);
                cvvY = CVV.Create(1, 0);

                for (int i = 0; i < cply.iNumPoly(); i++)
                {
                    cply.GetPolygon(cvvX, cvvY, i);
                    for (int j = 0; j < cvvX.iLength(); j++)
                    {
                        double x = cvvX.rGetReal(j);
                        double y = cvvY.rGetReal(j);
                        // -1e+32 acts as a "not yet set" marker, so the first vertex always
                        // replaces it before ordinary min/max comparison takes over. For vertices
                        // (5,2) and (3,7) the result is min (3,2) and max (5,7). With no vertices,
                        // all four values are still -1e+32 when passed to the projection.
                        if (dMapExtentMinX == -1e+32 || x < dMapExtentMinX)
                        {
                            dMapExtentMinX = x;
                        }
                        if (dMapExtentMinY == -1e+32 || y < dMapExtentMinY)
                        {
                            dMapExtentMinY = y;
                        }
                        if (dMapExtentMaxX == -1e+32 || x > dMapExtentMaxX)
                        {
                            dMapExtentMaxX = x;
                        }
                        if (dMapExtentMaxY == -1e+32 || y > dMapExtentMaxY)
                        {
                            dMapExtentMaxY = y;
                        }
                    }
                }

                // The projection is read from cply only after the scan and applies to all
                // polygons.
                cipjMap = CIPJ.Create();
                cply.GetIPJ(cipjMap);

                cipjWGS84 = CIPJ.Create();
                cipjWGS84.MakeWGS84();

                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);
                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                // Errors from loading, vertex reading or projection all end here with null.
                MessageBox.Show(String.Format(_("Unable to open PLY file {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                if (cply != null)
                {
                    cply.Dispose();
                }
                if (cvvX != null)
                {
                    cvvX.Dispose();
                }
                if (cvvY != null)
                {
                    cvvY.Dispose();
                }
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
            }
        }

        /// <summary>
        /// Extracts a bounding box extents from a tabbed feature class file.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public GXBoundingBox GIS(String filename)
        {
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;

            CIPJ cipjMap = null;
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;
            CGIS cgis = null;

            try
            {
                // The ".shp" test is case-sensitive. Such files are opened with mode 2 and all
                // other names with mode 1.
                if (filename.EndsWith(".shp"))
                {
                    cgis = CGIS.Create(filename, string.Empty, 2);
                }
                else
                {
                    cgis = CGIS.Create(filename, string.Empty, 1);
                }
                // GetRange also reports a Z range, which this method reads and then ignores.
                double dMinZ = -1e32;
                double dMaxZ = -1e32;

                // GetRange takes min X, max X, min Y, max Y. This differs from the min X, min Y,
                // max X, max Y order of ProjectBoundingRectangle below.
                cgis.GetRange(ref dMapExtentMinX, ref dMapExtentMaxX, ref dMapExtentMinY, ref dMapExtentMaxY, ref dMinZ, ref dMaxZ);

                // Here cipjMap is returned by cgis.GetIPJ instead of being created and filled, and
                // it is disposed in finally like the others.
                cipjMap = cgis.GetIPJ();
                cipjWGS84 = CIPJ.Create();

                cipjWGS84.MakeWGS84();

                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);
                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                MessageBox.Show(String.Format(_("Unable to open {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
                if (cgis != null)
                {
                    cgis.Dispose();
                }
            }
        }

        /// <summary>
        /// Extracts a bounding box extents from an ArcGIS layer file.  Returns a bounding box in WGS84 coorindates.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public GXBoundingBox Layer(String filename)
        {
            double dMapExtentMinX = -1e+32;
            double dMapExtentMinY = -1e+32;
            double dMapExtentMaxX = -1e+32;
            double dMapExtentMaxY = -1e+32;

            CIPJ cipjMap = null;
            CIPJ cipjWGS84 = null;
            CPJ cpj = null;
            CDATALINKD cdatalinkd = null;

            try
            {
                // CreateArcLYR opens the layer file. GetExtents, like the GIS range call, returns
                // min X, max X, min Y, max Y in that order.
                cdatalinkd = CDATALINKD.CreateArcLYR(filename);
                cdatalinkd.GetExtents(ref dMapExtentMinX, ref dMapExtentMaxX, ref dMapExtentMinY, ref dMapExtentMaxY);

                cipjMap = CIPJ.Create();
                // The layer's own projection is the source system for the conversion to WGS84.
                cdatalinkd.GetIPJ(cipjMap);

                cipjWGS84 = CIPJ.Create();
                cipjWGS84.MakeWGS84();

                cpj = CPJ.CreateIPJ(cipjMap, cipjWGS84);
                cpj.ProjectBoundingRectangle(ref dMapExtentMinX, ref dMapExtentMinY, ref dMapExtentMaxX, ref dMapExtentMaxY);

                return new GXBoundingBox(dMapExtentMaxX, dMapExtentMaxY, dMapExtentMinX, dMapExtentMinY);
            }
            catch
            {
                // Failures in opening the layer, reading its extents or projecting them all end
                // here with null.
                MessageBox.Show(String.Format(_("Unable to open LYR file {0}"), filename),
                            _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Every native object created in the try block is disposed here, whether the
                // method succeeded or failed.
                if (cipjWGS84 != null)
                {
                    cipjWGS84.Dispose();
                }
                if (cipjMap != null)
                {
                    cipjMap.Dispose();
                }
                if (cpj != null)
                {
                    cpj.Dispose();
                }
                if (cdatalinkd != null)
                {
                    cdatalinkd.Dispose();
                }
            }
        }
    }
}
