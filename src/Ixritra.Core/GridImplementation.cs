using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Core;

namespace Ixritra.Core
{
    /// <summary>
    ///   Stores a grid
    /// </summary>
    internal class GridImplementation : NonGuiTranslateClass, IGrid, IDisposable
    {
        #region GridImplementation Members
        /// <summary>
        /// Owned native handle; Dispose destroys it, so it must not be used after disposal.
        /// </summary>
        internal Ixritra.Engine.Core.SWIG.IGrid grid;
        #endregion

        #region Membership Methods
        internal GridImplementation(Ixritra.Engine.Core.SWIG.IGrid grid)
            : base()
        {
            // A null native grid is refused here so the members never need to check it.
            if (grid == null)
            {
                throw new ArgumentNullException("grid", "Grid cannot be null.");
            }

            this.grid = grid;
        }

        /// <summary>
        /// The delegate's parameter order is origin, then cell size, then rotation.
        /// </summary>
        internal delegate void HandleInfo(double originX, double originY, double cellSizeX, double cellSizeY, double rotation);

        /// <summary>
        /// A static test hook; when set, every instance takes its info from this handler instead of
        /// the native grid.
        /// </summary>
        internal static Action<HandleInfo> GetInfoHandler = null;

        void GetInfo(HandleInfo method)
        {
            if (GetInfoHandler == null)
            {
                double cellSizeX = 0.0;
                double cellSizeY = 0.0;
                double originX = 0.0;
                double originY = 0.0;
                double rotation = 0.0;
                // The native call fills the values in the order origin, cell size, rotation.
                if (this.grid.sGetInfo(ref originX, ref originY, ref cellSizeX, ref cellSizeY, ref rotation) != 0)
                {
                    throw new UnmanagedException(_n("IGRID.sGetInfo"));
                }
                // The values are passed on positionally, cell sizes first and origin second, so
                // they do not follow the delegate's parameter order.
                method(cellSizeX, cellSizeY, originX, originY, rotation);
            }
            else
            {
                GetInfoHandler(method);
            }
        }

        /// <summary>
        /// Per-instance hook for reading a value; replacing it skips the native call.
        /// </summary>
        internal Func<Ixritra.Engine.Core.SWIG.IGrid, Point2D, double> GetValueAtPointHandler = (g, point) =>
        {
            double valueAtPoint = 0.0;
            // A nonzero status from the native call is an error and becomes UnmanagedException.
            if (g.sGetZ(point.X, point.Y, ref valueAtPoint) != 0)
            {
                throw new UnmanagedException(_n("IGRID.sGetZ"));
            }
            return valueAtPoint;
        };

        #endregion

        #region IGrid Interface
        /// <summary>
        ///   Gets the handle for the unmanaged IGrid.  This is implemented to provide a wrapper for the unmanaged API.
        /// </summary>
        /// <returns>
        ///   Returns the unmanaged grid.
        /// </returns>
        public Ixritra.Engine.Core.SWIG.IGrid GetGrid()
        {
            // Returns the owned handle itself; it becomes invalid after Dispose.
            return this.grid;
        }

        /// <summary>
        ///   Gets or sets the lower left coordinate of the grid.
        /// </summary>
        /// <returns>
        ///   Point2D object containing the lower left coordinate of the grid.
        /// </returns>
        public Point2D Origin
        {
            get
            {
                Point2D origin = null;
                // The value comes from GetInfo, so it follows GetInfo's order of values.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                {
                    origin = new Point2D(originX, originY);
                });
                return origin;
            }
            set
            {
                // Read-modify-write: the current info is read so that only the origin changes. A
                // null value throws inside the callback.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        // The native setter takes cell size first, then origin, then rotation.
                        if (grid.sSetInfo(cellSizeX, cellSizeY, value.X, value.Y, rotation) != 0)
                        {
                            throw new UnmanagedException(_n("IGRID.sSetInfo"));
                        }
                    });
            }
        }

        /// <summary>
        ///   Cell size of the grid in the X direction.
        /// </summary>
        /// <returns>
        ///   Returns the cell size of the grid in the X direction.
        /// </returns>
        public double CellSizeX
        {
            get
            {
                double size = 0.0;
                // The value is taken from the info read through GetInfo.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        size = cellSizeX;
                    });
                return size;
            }
            set
            {
                // The other info values are re-read so that only the X cell size changes.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        if (grid.sSetInfo(value, cellSizeY, originX, originY, rotation) != 0)
                        {
                            throw new UnmanagedException(_n("IGRID.sSetInfo"));
                        }
                    });
            }
        }

        /// <summary>
        ///   Cell size in the grid in the Y direction.
        /// </summary>
        /// <returns>
        ///   Returns the cell size of the grid in the Y direction.
        /// </returns>
        public double CellSizeY
        {
            get
            {
                double size = 0.0;
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        size = cellSizeY;
                    });
                return size;
            }
            set
            {
                // The other info values are re-read so that only the Y cell size changes.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        if (grid.sSetInfo(cellSizeX, value, originX, originY, rotation) != 0)
                        {
                            throw new UnmanagedException(_n("IGRID.sSetInfo"));
                        }
                    });
            }
        }

        /// <summary>
        ///   Rotation of the grid in degress where 0 is no rotation.
        /// </summary>
        /// <returns>
        ///   Returns the rotation of the grid in degress.
        /// </returns>
        public double Rotation
        {
            get
            {
                double rotation = 0.0;
                GetInfo((originX, originY, cellSizeX, cellSizeY, aRotation) =>
                    {
                        rotation = aRotation;
                    });
                return rotation;
            }
            set
            {
                // Rotation is in degrees; the other info values are kept.
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        if (grid.sSetInfo(cellSizeX, cellSizeY, originX, originY, value) != 0)
                        {
                            throw new UnmanagedException(_n("IGRID.sSetInfo"));
                        }
                    });
            }
        }

        /// <summary>
        ///   Size of the grid in the X direction.
        /// </summary>
        /// <returns>
        ///   Returns the size of the grid in the X direction.
        /// </returns>
        public int SizeX
        {
            // Number of cells, read from the native grid on every access.
            get { return this.grid.lNX(); }
        }

        /// <summary>
        ///   Size of the grid in the Y direction.
        /// </summary>
        /// <returns>
        ///   Returns the size of the grid in the Y direction.
        /// </returns>
        public int SizeY
        {
            get { return this.grid.lNY(); }
        }

        /// <summary>
        ///   Extents of the grid in world coordinates as defined by the grid's coordinate system.
        /// </summary>
        /// <returns>
        ///   Returns the extents in the grid's coordinate system.
        /// </returns>
        /// <remarks>
        ///   The extents returned are from the origin to the origin plus the grid size.  They do not contain null values at the
        ///   edges.
        /// </remarks>
        public Area Extents
        {
            get
            {
                Area area = null;
                GetInfo((originX, originY, cellSizeX, cellSizeY, rotation) =>
                    {
                        // The far corner is origin plus cell count times cell size; with origin 0,
                        // 100 cells and size 2.5, it is 250. Rotation is ignored here.
                        area = new Area(
                            (originX),
                                (originY),
                                (originX + (this.SizeX) * cellSizeX),
                                (originY + (this.SizeY) * cellSizeY));
                    });
                return area;
            }
        }

        /// <summary>
        ///   Gets the coordinate system.
        /// </summary>
        /// <returns>
        ///   Returns the coordinate system of the grid
        /// </returns>
        public ICoordinateSystem GetCoordinateSystem()
        {
            // The temporary IPJ is always destroyed in finally; the returned object is built from
            // it before that.
            IIPJ handle = null;
            try
            {
                handle = CoordinateSystemImplementation.CreateIIPJ();
                // A null handle from CreateIIPJ is reported as an UnmanagedException.
                if (handle == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));
                }
                if (this.grid.sGetIPJ(handle) != 0)
                {
                    throw new UnmanagedException(_n("IGRID.sGetIPJ"));
                }
                // The returned object is built from the handle before finally destroys it.
                return new CoordinateSystemImplementation(handle);
            }
            finally
            {
                // Runs on both success and failure, so the temporary handle is freed on every
                // path.
                if (handle != null)
                {
                    // Destroy frees the native object and Dispose frees the wrapper; both are
                    // called.
                    handle.Destroy();
                    handle.Dispose();
                }
            }
        }

        /// <summary>
        ///   Sets the coordinate system of the grid
        /// </summary>
        /// <param name="coordinateSystem">The new coordinate system</param>
        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            // The cast needs a CoordinateSystemImplementation; any other ICoordinateSystem throws
            // InvalidCastException.
            if (grid.sSetIPJ(((CoordinateSystemImplementation)coordinateSystem).ipj) != 0)
            {
                throw new UnmanagedException(_n("IGRID.sSetIPJ"));
            }
        }

        /// <summary>
        ///   Returns the units the grid is stored in.
        /// </summary>
        /// <returns>
        ///   Returns the units of the coordinate system of the grid.
        /// </returns>
        public string GetCoordinateSystemUnits()
        {
            IIPJ handle = null;
            try
            {
                handle = CoordinateSystemImplementation.CreateIIPJ();
                if (handle == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));
                }
                if (this.grid.sGetIPJ(handle) != 0)
                {
                    throw new UnmanagedException(_n("IGRID.sGetIPJ"));
                }
                // The unit name is read before finally destroys the handle.
                return handle.GetShortUnitName();
            }
            finally
            {
                if (handle != null)
                {
                    handle.Destroy();
                    handle.Dispose();
                }
            }
        }

        /// <summary>
        ///   Gets the Z value of the grid at a given ground coordinate
        /// </summary>
        /// <param name="point">The point to get the value of</param>
        /// <returns>The grid Z value a the X, Y coordinates</returns>
        /// <remarks>If X and Y are outside of the grid the dummy value is returned.</remarks>
        public double GetValueAtPoint(Point2D point)
        {
            // A point outside the grid returns the dummy value rather than throwing.
            return GetValueAtPointHandler(grid, point);
        }

        /// <summary>
        ///   Calculates the grid zvalue at the provided point and returns that value in the second vector provided.
        /// </summary>
        /// <param name="xV">Vector containing X locations</param>
        /// <param name="yV">Vector containing Y locations</param>
        /// <returns>Vector containing grid values at X Y locations</returns>
        public IVector GetValuesAtPoints(IVector xV, IVector yV)
        {
            // The result length follows xV; both inputs are cast to VectorImplementation.
            VectorImplementation implementation = new VectorImplementation(Data.DataType.DOUBLE, xV.Length);
            // A nonzero status throws, and the output vector is not disposed on that path.
            if (this.grid.sGetZVV(((VectorImplementation)xV).GetVV(), ((VectorImplementation)yV).GetVV(), implementation.GetVV()) != 0)
            {
                throw new UnmanagedException(_n("IGRID.sGetZVV"));
            }
            return implementation;
        }

        /// <summary>
        ///   Computes and returns the crc@ for the entire grid.
        /// </summary>
        /// <returns>
        ///   Returns the CRC value
        /// </returns>
        public int GetCRC()
        {
            short status = 0;
            // The native value is a long; only its low 32 bits are kept by the cast below.
            long crc = this.grid.lGetCRC(ref status);
            if (status != 0)
            {
                throw new UnmanagedException(_n("IGRID.lGetCRC"));
            }
            // An unchecked cast, so values beyond the int range wrap around.
            return (int)crc;
        }

        /// <summary>
        ///   Whether the grid contains any data
        /// </summary>
        /// <returns>
        ///   True if the grid contains any data, false otherwise
        /// </returns>
        /// <remarks>
        ///   Reads information from the grid file about whether the grid contains any data. The file will only be opened if
        ///   required.
        /// </remarks>
        public bool ContainsData()
        {
            long validItemCount, dummyItemCount;
            double min, max, mean, stdDev;
            this.GetStoredStatistics(out validItemCount, out dummyItemCount, out min, out max, out mean, out stdDev);
            // Stored statistics read 0 when they were never computed, so this can return false for
            // a grid that has data.
            return validItemCount != 0;
        }

        /// <summary>
        ///   Whether the grid contains any dummy values
        /// </summary>
        /// <returns>
        ///   True if the grid contains any data, false otherwise
        /// </returns>
        /// <remarks>
        ///   Reads information from the grid file about whether the grid contains any data. The file will only be opened if
        ///   required.
        /// </remarks>
        public bool ContainsDummies()
        {
            long validItemCount, dummyItemCount;
            double min, max, mean, stdDev;
            this.GetStoredStatistics(out validItemCount, out dummyItemCount, out min, out max, out mean, out stdDev);
            // Returns false when statistics were never stored.
            return dummyItemCount != 0;
        }

        /// <summary>
        /// Gets the minimum and maximum values of the data stored in the grid (excludes the dummy value).
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public void GetDataRange(out double min, out double max)
        {
            long validItemCount, dummyItemCount;
            double mean, stdDev;
            // Min and max are the dummy when statistics were never stored.
            this.GetStoredStatistics(out validItemCount, out dummyItemCount, out min, out max, out mean, out stdDev);
        }

        /// <summary>
        ///   This will get the stored statistics in the grid file.
        /// </summary>
        /// <param name="validItemCount">
        ///   The county of the non-dummy items in the grid.  This value will be 0 if data statistics have not
        ///   been computed and stored in a file with the grid.
        /// </param>
        /// <param name="dummyItemCount">
        ///   The count of dummy items in the grid.  This value will be 0 if data statistics have not been computed
        ///   and stored in a file with the grid.
        /// </param>
        /// <param name="min">
        ///   The minimum value in the grid.  This will be the dummy if data statistics have not been computed and stored in a
        ///   file with the grid.
        /// </param>
        /// <param name="max">
        ///   The maximum value in the grid.  This will be the dummy if data statistics have not been computed and stored in a
        ///   file with the grid.
        /// </param>
        /// <param name="mean">
        ///   The mean value in the grid.  This will be the dummy if data statistics have not been computed and stored in a
        ///   file with the grid.
        /// </param>
        /// <param name="stdDev">
        ///   The standard deviation value in the grid.  This will be the dummy if data statistics have not been computed and
        ///   stored in a file with the grid.
        /// </param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.IGridImplementation.cs" region="GetStoredStatistics" lang="CS" />
        /// </example>
        /// <returns>
        /// None
        /// <para>
        /// Remarks:
        /// </para>
        /// <para>
        /// This method requires FULL ACCESS to read metadata from a grid file. THis
        /// will cause licencing and file permissions issues to appear.
        /// </para>
        /// </returns>
        public void GetStoredStatistics(out long validItemCount, out long dummyItemCount, out double min, out double max, out double mean, out double stdDev)
        {
            // The IMG_STAT is disposed when the block ends, so its values are copied out first.
            using (IMG_STAT stats = new IMG_STAT())
            {
                // default(IMG_STAT_MODE) is the enum's zero value.
                if (this.grid.sStatistics(stats, default(IMG_STAT_MODE)) != 0)
                {
                    throw new UnmanagedException(_n("IGRID.sStatistics"));
                }
                validItemCount = stats.xItems;
                dummyItemCount = stats.xDummies;
                min = stats.dMin;
                max = stats.dMax;
                mean = stats.dMean;
                stdDev = stats.dStdDev;
            }
        }

        /// <summary>
        ///   Gathers statistics for the entire grid
        /// </summary>
        /// <returns>An IStatistics instance containing the statistics for the entire grid</returns>
        public IStatistics GetStatistics()
        {
            // Created before the try, so a failure disposes it and only a successful result is
            // returned.
            StatisticsImplementation statsImpl = new StatisticsImplementation();
            try
            {
                this.GetStatistics(statsImpl);
            }
            catch
            {
                if (statsImpl != null)
                {
                    statsImpl.Dispose();
                }
                // The rethrow keeps the original stack trace.
                throw;
            }
            return statsImpl;
        }

        internal void GetStatistics(StatisticsImplementation stats)
        {
            if (this.grid.sStatistics(stats.GetST()) != 0)
            {
                throw new UnmanagedException("IGRID.sStatistics");
            }
            return;
        }

        /// <summary>
        ///   Gathers statistics for the part of the grid within the polygon
        /// </summary>
        /// <param name="polygon">The polygon defining the statistics area</param>
        /// <returns>An IStatistics instance containing the statistics for the grid portion covered by the polygon</returns>
        public IStatistics GetPolygonStatistics(IPolygon polygon)
        {
            // Passes a decimation factor of -1, not 0, so this differs from the auto-computed
            // setting described in GetDecimatedPolygonStatistics.
            return GetDecimatedPolygonStatistics(polygon, -1);
        }

        /// <summary>
        ///   Inherit coordinate system of the grid and resize it to in-cell alignment
        /// </summary>
        /// <param name="coord">The input CoordinateSystem</param>
        /// <param name="cellSize">The desired cell size</param>
        /// <param name="pctExpansion">
        ///   Percentage the resulting grid is to be larger in each direction as a percentage of its original
        ///   size
        /// </param>
        public void InheritCoordinateSystem(ICoordinateSystem coord, double cellSize, double pctExpansion)
        {
            // The cast needs a CoordinateSystemImplementation; pctExpansion enlarges each
            // direction.
            if (grid.sInherit(((CoordinateSystemImplementation)coord).ipj, cellSize, pctExpansion) != 0)
            {
                throw new UnmanagedException(_n("IGRID.sInherit"));
            }
        }

        /// <summary>
        ///   Inherit the coordinate system of another grid and resize it to in-cell alignment
        /// </summary>
        /// <param name="source">The grid to inherit from</param>
        public void InheritCoordinateSystem(IGrid source)
        {
            // A source that is not a GridImplementation becomes null, and reading its grid throws
            // NullReferenceException.
            short status = this.grid.sInherit((source as GridImplementation).grid);
	        if ( status != 0 )
	        {
                throw new UnmanagedException("IGrid.sInherit");
	        }
	        return;
        }

        /// <summary>
        ///   Gathers statistics for the part of the grid within the polygon
        /// </summary>
        /// <param name="polygon">The polygon defining the statistics area</param>
        /// <param name="decimationFactor">
        ///   Decimation stride length for grid statistics in number of grid cells, 0 means it will be
        ///   auto-computed to be about 10,000. Warning: this will change the actual results!
        /// </param>
        /// <returns>An IStatistics instance containing the statistics for the grid portion covered by the polygon</returns>
        public IStatistics GetDecimatedPolygonStatistics(IPolygon polygon, int decimationFactor)
        {
            // The native polygon comes from GetPPLY and is destroyed in finally; the statistics
            // object is kept only on success.
            StatisticsImplementation statsImpl = null;
            IPPLY ppoly = null;
            try
            {
                statsImpl = new StatisticsImplementation();
                // Failing cast throws InvalidCastException, which the catch below rethrows.
                ppoly = ((PolygonImplementation)polygon).GetPPLY();

                if (this.grid.sStatisticsPolygon(ppoly, decimationFactor, statsImpl.GetST()) != 0)
                {
                    throw new UnmanagedException(_("IGrid.sStatisticsPolygon"));
                }
            }
            catch (Exception)
            {
                if (statsImpl != null)
                {
                    statsImpl.Dispose();
                }
                throw;
            }
            finally
            {
                if (ppoly != null)
                {
                    // The polygon copy is freed on both success and failure.
                    ppoly.Destroy();
                    ppoly.Dispose();
                }
            }
            return statsImpl;
        }

        /// <summary>
        ///   Gathers statistics for the part of the grid within the PolygonList
        /// </summary>
        /// <param name="polygonList">The PolygonList defining the statistics area</param>
        /// <returns>An IStatistics instance containing the statistics for the grid portion covered by the PolygonList</returns>
        public IStatistics GetPolygonStatistics(IPolygonList polygonList)
        {
            // Decimation factor -1, the same as the single-polygon overload.
            return GetDecimatedPolygonStatistics(polygonList, -1);
        }

        /// <summary>
        ///   Gathers statistics for the part of the grid within the PolygonList
        /// </summary>
        /// <param name="polygonList">The PolygonList defining the statistics area</param>
        /// <param name="decimationFactor">
        ///   Decimation stride length for grid statistics in number of grid cells, 0 means it will be
        ///   auto-computed to be about 10,000. Warning: this will change the actual results!
        /// </param>
        /// <returns>An IStatistics instance containing the statistics for the grid portion covered by the PolygonList</returns>
        public IStatistics GetDecimatedPolygonStatistics(IPolygonList polygonList, int decimationFactor)
        {
            StatisticsImplementation statsImpl = null;
            try
            {
                statsImpl = new StatisticsImplementation();
                // The list's own pply field is used directly and is not destroyed here, because
                // the list still owns it.
                IPPLY ppoly = ((PolygonListImplementation)polygonList).pply;

                if (this.grid.sStatisticsPolygon(ppoly, decimationFactor, statsImpl.GetST()) != 0)
                {
                    throw new UnmanagedException(_("IGrid.sStatisticsPolygon"));
                }
            }
            catch
            {
                if (statsImpl != null)
                {
                    statsImpl.Dispose();
                }
                throw;
            }
            return statsImpl;
        }

        /// <summary>
        ///   Returns an instantiated IPager interface to the grid
        /// </summary>
        /// <returns>An instance of an IPager to access the grid</returns>
        public IPager GetPager()
        {
            // A null pager is reported as an UnmanagedException.
            IPG ipg = this.grid.GetActualPager();
            if (ipg == null)
            {
                throw new UnmanagedException(_n("IGRID.sGetActualPager"));
            }
            return new PagerImplementation(ipg);
        }

        /// <summary>
        ///   Disposes the grid and unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // Destroy frees the native grid before Dispose releases the wrapper. A second Dispose
            // call repeats both on the same handle.
            this.grid.Destroy();
            this.grid.Dispose();
        }

        /// <summary>
        ///   Returns the default image transformation for the grid.  The transformation specifying how the colors are map to the grid data.
        /// </summary>
        /// <returns>The image transform</returns>
        public IImageTransform GetDefaultTransform()
        {
            // Built from the native grid on every call.
            return ImageTransformImplementation.FromGrid(this.grid);
        }

        /// <summary>
        /// This method transfers the spatial orientation of the grid to the 3D projection orientation
        /// parameters. The X limits maps to the Azimuth, and the Y limits map to the Dip.
        /// </summary>
        public void TransferPositionTo3DOrientation()
        {
            // X limits map to azimuth and Y limits to dip; a nonzero status throws.
            short status = this.grid.sTransferPositionTo3DOrientation();
            if (status != 0)
            {
                throw new UnmanagedException("IGrid.sTransferPositionTo3DOrientation");
            }
        }
        #endregion
    }
}
