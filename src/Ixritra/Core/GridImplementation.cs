/*
 * Wraps a native grid handle behind the IGrid interface, turning each nonzero status from a native
 * call into an UnmanagedException named after that call. Georeferencing properties all go through
 * GetInfo, which fetches origin, cell sizes and rotation together and hands them to a callback.
 * Setters re-read all five values and write them back with only one replaced. Coordinate system
 * and statistics calls create short-lived native objects and release them in finally or on
 * failure, while Dispose destroys the wrapped grid itself.
 */
using System;
using Ixritra.Core.GridImageTransforms;
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    class GridImplementation : NonGuiTranslateClass, IGrid
    {
        /// <summary>
        /// Replaceable point lookup; the constructor installs a default that reads the value with
        /// sGetZ, and GetValueAtPoint always goes through this field.
        /// </summary>
        internal Func<Ixritra.SWIG.Geolib.IGrid, Point2D, double> GetValueAtPointHandler;
        /// <summary>
        /// When set, this static hook supplies the georeferencing values to every instance in place
        /// of the native sGetInfo query.
        /// </summary>
        internal static Action<HandleInfo> GetInfoHandler;

        internal delegate void HandleInfo(double originX, double originY, double cellSizeX, double cellSizeY, double rotation);

        /// <summary>
        /// The default lookup is assigned before the null check, so a null grid still ends in
        /// ArgumentNullException and no instance is produced.
        /// </summary>
        internal GridImplementation(Ixritra.SWIG.Geolib.IGrid grid)
        {
            GetValueAtPointHandler = delegate(Ixritra.SWIG.Geolib.IGrid grid2, Point2D point)
            {
                double z = 0.0;
                if (grid2.sGetZ(point.X, point.Y, ref z) != 0)
                    throw new UnmanagedException(_n("IGRID.sGetZ"));
                return z;
            };

            if (grid == null)
                throw new ArgumentNullException("grid", "Grid cannot be null.");

            this.grid = grid;
        }


        private void GetInfo(HandleInfo method)
        {
            // The native call fills cell sizes before origin, while the callback receives origin
            // first; the reordering happens here.
            if (GetInfoHandler == null)
            {
                double originX = 0, originY = 0, cellSizeX = 0, cellSizeY = 0, rotation = 0;
                if (grid.sGetInfo(ref cellSizeX, ref cellSizeY, ref originX, ref originY, ref rotation) != 0)
                    throw new UnmanagedException(_n("IGRID.sGetInfo"));

                method(originX, originY, cellSizeX, cellSizeY, rotation);
            }
            else
                GetInfoHandler(method);
        }

        public Point2D Origin
        {
            get
            {
                Point2D result = null;
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    result = new Point2D(originX, originY);
                }
                        );
                return result;
            }
            set
            {
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    // Writing back the cell sizes and rotation that were just read keeps them
                    // unchanged while only the origin moves.
                    if (grid.sSetInfo(cellSizeX, cellSizeY, value.X, value.Y, rotation) != 0)
                        throw new UnmanagedException(_n("IGRID.sSetInfo"));
                }
                        );

            }
        }

        public double CellSizeX
        {
            get
            {
                double result = 0;
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    result = cellSizeX;
                }
                        );
                return result;
            }
            set
            {
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    if (grid.sSetInfo(value, cellSizeY, originX, originY, rotation) != 0)
                        throw new UnmanagedException(_n("IGRID.sSetInfo"));
                }
                        );
            }
        }

        public double CellSizeY
        {
            get
            {
                double result = 0;
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    result = cellSizeY;
                }
                        );
                return result;
            }
            set
            {
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    if (grid.sSetInfo(cellSizeX, value, originX, originY, rotation) != 0)
                        throw new UnmanagedException(_n("IGRID.sSetInfo"));
                }
                        );
            }
        }

        public double Rotation
        {
            get
            {
                double result = 0;
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    result = rotation;
                }
                        );
                return result;
            }
            set
            {
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    if (grid.sSetInfo(cellSizeX, cellSizeY, originX, originY, value) != 0)
                        throw new UnmanagedException(_n("IGRID.sSetInfo"));
                }
                        );
            }
        }

        public int SizeX
        {
            // Cell counts come straight from the native grid rather than from GetInfo, so
            // GetInfoHandler does not affect them.
            get { return grid.lNX(); }
        }

        public int SizeY
        {
            get { return grid.lNY(); }
        }

        public Area Extents
        {
            get
            {
                Area result = null;
                GetInfo(delegate(double originX, double originY, double cellSizeX, double cellSizeY, double rotation)
                {
                    // The far corner is origin plus cell count times cell size on each axis, e.g.
                    // origin (100, 200) with 10 by 5 cells of size 2 gives (120, 210); rotation is
                    // not applied.
                    result = new Area(originX, originY, originX + SizeX * cellSizeX, originY + SizeY * cellSizeY);
                }
                        );
                return result;
            }
        }

        public ICoordinateSystem GetCoordinateSystem()
        {
            IIPJ ipj = null;
            try
            {
                // A temporary native projection object receives the grid's coordinate system; it
                // is destroyed in finally on both the success and failure paths, after the new
                // wrapper has been built from it.
                ipj = CoordinateSystemImplementation.CreateIIPJ();
                if (ipj == null)
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));

                if (grid.sGetIPJ(ipj) != 0)
                    throw new UnmanagedException(_n("IGRID.sGetIPJ"));

                return new CoordinateSystemImplementation(ipj);
            }
            finally
            {
                if (ipj != null)
                {
                    ipj.Destroy();
                    ipj.Dispose();
                }
            }
        }

        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            // Only CoordinateSystemImplementation instances are accepted; any other
            // ICoordinateSystem fails the cast with InvalidCastException.
            if (grid.sSetIPJ(((CoordinateSystemImplementation)coordinateSystem).ipj) != 0)
                throw new UnmanagedException(_n("IGRID.sSetIPJ"));
        }

        public string GetCoordinateSystemUnits()
        {
            IIPJ ipj = null;
            try
            {
                ipj = CoordinateSystemImplementation.CreateIIPJ();
                if (ipj == null)
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));

                if (grid.sGetIPJ(ipj) != 0)
                    throw new UnmanagedException(_n("IGRID.sGetIPJ"));

                // Uses the same temporary-object pattern as GetCoordinateSystem, but returns only
                // the short unit name.
                return ipj.GetShortUnitName();
            }
            finally
            {
                if (ipj != null)
                {
                    ipj.Destroy();
                    ipj.Dispose();
                }
            }
        }

        public double GetValueAtPoint(Point2D point)
        {
            // Calls whichever handler is installed and passes it the wrapped grid; the default
            // handler throws UnmanagedException when sGetZ fails.
            return GetValueAtPointHandler(grid, point);
        }

        public int GetCRC()
        {
            // The status comes back through the ref argument, while the return value is the
            // checksum itself; the long is narrowed to int.
            short retVal = 0;
            long crc = grid.lGetCRC(ref retVal);
            if (retVal != 0)
                throw new UnmanagedException(_n("IGRID.lGetCRC"));
            return (int)crc;
        }

        public bool ContainsData()
        {
            long itemCount, dummyCount;
            double min, max;
            double mean, stdDev;
            GetStoredStatistics(out itemCount, out dummyCount, out min, out max, out mean, out stdDev);
            // Both this method and ContainsDummies read the STORED statistics mode; a grid with
            // zero valid items reports no data.
            return itemCount != 0;
        }

        public bool ContainsDummies()
        {
            long itemCount, dummyCount;
            double min, max;
            double mean, stdDev;
            GetStoredStatistics(out itemCount, out dummyCount, out min, out max, out mean, out stdDev);
            return dummyCount != 0;
        }

        public void GetDataRange(out double min, out double max)
        {
            long itemCount, dummyCount;
            double mean, stdDev;
            GetStoredStatistics(out itemCount, out dummyCount, out min, out max, out mean, out stdDev);
        }

        public void GetStoredStatistics(out long validItemCount, out long dummyItemCount, out double min, out double max, out double mean, out double stdDev)
        {
            // The native statistics record is disposed by using after its fields have been copied
            // into the out parameters.
            using (IMG_STAT stat = new IMG_STAT())
            {
                if (grid.sStatistics(stat, IMG_STAT_MODE.STORED) != 0)
                    throw new UnmanagedException(_n("IGRID.sStatistics"));
                validItemCount = stat.xItems;
                dummyItemCount = stat.xDummies;
                min = stat.dMin;
                max = stat.dMax;
                mean = stat.dMean;
                stdDev = stat.dStdDev;
            }
        }

        public IStatistics GetPolygonStatistics(IPolygon polygon)
        {
            // Delegates with a decimation factor of -1, the same value the polygon-list overload
            // passes.
            return GetDecimatedPolygonStatistics(polygon, -1);
        }

        public IStatistics GetDecimatedPolygonStatistics(IPolygon polygon, int decimationFactor)
        {
            StatisticsImplementation result = null;
            IPPLY pply = null;
            try
            {
                result = new StatisticsImplementation();
                // GetPPLY yields a native polygon that this method destroys in finally; the
                // statistics object is disposed only on failure, and otherwise the caller receives
                // and owns it.
                pply = ((PolygonImplementation)polygon).GetPPLY();
                if (grid.sStatisticsPolygon(pply, decimationFactor, result.GetST()) != 0)
                    throw new UnmanagedException(_("IGrid.sStatisticsPolygon"));
            }
            catch (Exception)
            {
                if (result != null)
                    result.Dispose();
                throw;
            }
            finally
            {
                if (pply != null)
                {
                    pply.Destroy();
                    pply.Dispose();
                }
            }
            return result;
        }

        public IStatistics GetPolygonStatistics(IPolygonList polygonList)
        {
            return GetDecimatedPolygonStatistics(polygonList, -1);
        }

        public IStatistics GetDecimatedPolygonStatistics(IPolygonList polygonList, int decimationFactor)
        {
            StatisticsImplementation result = null;
            try
            {
                result = new StatisticsImplementation();
                // Unlike the single-polygon overload, this one uses the list's own native polygon
                // handle directly and does not destroy it here.
                IPPLY pply = ((PolygonListImplementation)polygonList).pply;
                if (grid.sStatisticsPolygon(pply, decimationFactor, result.GetST()) != 0)
                    throw new UnmanagedException(_("IGrid.sStatisticsPolygon"));
            }
            catch
            {
                if (result != null)
                    result.Dispose();
                throw;
            }
            return result;
        }

        public IPager GetPager()
        {
            // A null pager is reported as an UnmanagedException named after sGetActualPager.
            IPG pager = grid.GetActualPager();
            if (pager == null)
                throw new UnmanagedException(_n("IGRID.sGetActualPager"));
            return new PagerImplementation(pager);
        }

        public void Dispose()
        {
            // Releases the native grid that this wrapper has held since construction.
            grid.Destroy();
            grid.Dispose();
        }

        public IImageTransform GetDefaultTransform()
        {
            return ImageTransformImplementation.FromGrid(grid);
        }

        private static double dz(Ixritra.SWIG.Geolib.IGrid grid, Point2D point)
        {
            double z = 0.0;
            if (grid.sGetZ(point.X, point.Y, ref z) != 0)
                throw new UnmanagedException(_n("IGRID.sGetZ"));
            return z;
        }

        /// <summary>
        /// Native grid handle, set once in the constructor and released by Dispose; it is internal,
        /// so other classes in the assembly can reach it.
        /// </summary>
        internal Ixritra.SWIG.Geolib.IGrid grid;
    }
}
