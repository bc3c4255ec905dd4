/*
 * Wraps a native voxel handle behind IVoxel and turns every nonzero status or null handle from the
 * native calls into an UnmanagedException. Construction reads the voxel geometry once to cache its
 * data type. Size, cell size, origin and volume are fetched from the native voxel on every access.
 * Pagers, statistics and coordinate systems it returns are new objects that the caller disposes.
 * Whether Dispose destroys the native voxel depends on which constructor built the instance.
 */
using System;
using Ixritra.Data;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    class VoxelImplementation: NonGuiTranslateClass, IVoxel
    {
        /// <summary>
        /// Native voxel handle that every member reads through, so it must stay alive until
        /// Dispose.
        /// </summary>
        internal IVOX vox;
        /// <summary>
        /// True only when this instance opened the voxel itself from a file.
        /// </summary>
        internal bool disposeVox;
        internal DataType dataType;

        #region Initialization
        /// <summary>
        /// Must run before any other member is used. It stores the handle and the ownership flag,
        /// then reads the geometry to cache the data type, and throws if the geometry query fails.
        /// </summary>
        void Init(IVOX voxel, bool dispose)
        {
            vox = voxel;
            disposeVox = dispose;
            using (VOX_GEOMETRY geometry = new VOX_GEOMETRY())
            {
                if (vox.sGetGeometry(geometry) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGetGeometry"));
                }
                // The native type code is cast straight to DataType, so this relies on both
                // enumerations using the same numeric values.
                dataType = (DataType)geometry.lDataType;
            }
        }

        public VoxelImplementation(IVOX voxel)
        {
            // A handle passed in stays owned by the caller, so Dispose leaves it alive.
            Init(voxel, false);
        }

        public VoxelImplementation(string fileName)
        {
            // Checks that the file exists before asking the native layer to open it, and a null
            // handle from the open is reported as a failure.
            Assert.ThatFileExists(fileName);
            IVOX vox = IVOX.ipCreate(fileName);
            if (vox == null)
            {
                throw new UnmanagedException(_n("IVOX.ipCreate"));
            }
            // This instance opened the handle, so it takes ownership and destroys it on Dispose.
            Init(vox, true);
        }

        #endregion
        #region IVoxel Members

        public ICoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystemImplementation cs = null;
            try
            {
                // Builds an empty coordinate system and copies the voxel projection into it, so
                // the result does not depend on this voxel. On any failure the partial object is
                // disposed before the exception is rethrown.
                cs = new CoordinateSystemImplementation();
                IIPJ ipj = vox.ipIPJ();
                if (ipj == null)
                    throw new UnmanagedException(_n("IVOX.ipIPJ"));
                if (cs.IPJ.sCopy(ipj) != 0)
                    throw new UnmanagedException(_n("IIPJ.sCopy"));
            }
            catch (Exception)
            {
                if (cs != null)
                    cs.Dispose();
                throw;
            }

            return cs;
        }

        public bool IsThematic
        {
            get { return vox.bIsThematic(); }
        }

        public Point3I Sizes
        {
            get
            {
                int x = 0, y = 0, z = 0;
                // Queried afresh on each access, so SizeX, SizeY and SizeZ each make their own
                // native call.
                if (vox.sGetSize(ref x, ref y, ref z) != 0)
                    throw new UnmanagedException(_n("IVOX.sGetSize"));
                return new Point3I(x, y, z);
            }
        }

        public int SizeX
        {
            get
            {
                return Sizes.X;
            }
        }

        public int SizeY
        {
            get
            {
                return Sizes.Y;
            }
        }

        public int SizeZ
        {
            get
            {
                return Sizes.Z;
            }
        }

        public double[] CellSizesX
        {
            get
            {
                // The array holds one entry per cell along X, so each cell can have its own width,
                // and the native call fills it in place. Example: a voxel 4 cells wide returns a
                // 4-element array.
                double[] cellSizes = new double[Sizes.X];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOXX, cellSizes) != 0)
                    throw new UnmanagedException(_n("IVOX.sGetCellSize"));
                return cellSizes;
            }
        }

        public double[] CellSizesY
        {
            get
            {
                double[] cellSizes = new double[Sizes.Y];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOXY, cellSizes) != 0)
                    throw new UnmanagedException(_n("IVOX.sGetCellSize"));
                return cellSizes;
            }
        }

        public double[] CellSizesZ
        {
            get
            {
                double[] cellSizes = new double[Sizes.Z];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOXZ, cellSizes) != 0)
                    throw new UnmanagedException(_n("vox.sGetCellSize"));
                return cellSizes;
            }
        }

        public Point3D Origin
        {
            get
            {
                using (GS_D3POINT p = new GS_D3POINT())
                {
                    if (vox.sGetOrigin(p) != 0)
                        throw new UnmanagedException(_n("IVOX.sGetOrigin"));
                    return new Point3D(p.dX, p.dY, p.dZ);
                }
            }
        }

        public Point3D Corner
        {
            get
            {
                using (GS_D3POINT p = new GS_D3POINT())
                {
                    if (vox.sGetOrigin(p) != 0)
                        throw new UnmanagedException(_n("IVOX.sGetOrigin"));
                    // Each read re-queries the sizes and fills a full cell-size array, of which
                    // only the first element is used.
                    double x = CellSizesX[0];
                    double y = CellSizesY[0];
                    double z = CellSizesZ[0];
                    // The code treats the origin as the centre of the first cell, so subtracting
                    // half of the first cell size on each axis gives the outer corner. Example:
                    // origin X 100 with a first X cell of 10 gives corner X 95.
                    return new Point3D(p.dX - x / 2, p.dY - y / 2, p.dZ - z / 2);
                }
            }
        }

        public Volume Volume
        {
            get
            {
                using (GS_D3VOLUME v = new GS_D3VOLUME())
                {
                    if (vox.sGetVolume(v) != 0)
                        throw new UnmanagedException(_n("IVOX.sGetVolume"));
                    return new Volume(v.dMinX, v.dMinY, v.dMinZ, v.dMaxX, v.dMaxY, v.dMaxZ);
                }
            }
        }

        public DataType DataType
        {
            get
            {
                // Cached at construction, so this needs no native call.
                return dataType;
            }
        }

        public void Interpolate(string outputFileName, double fillValue)
        {
            Assert.ThatStringIsNonEmpty(outputFileName);
            // Writes the interpolated result to the named output file, and fillValue is passed to
            // the native call unchanged.
            if (vox.sInterpolate(outputFileName, fillValue) != 0)
                throw new UnmanagedException(_n("IVOX.sInterpolate"));
        }

        public IPager GetPager()
        {
            IPG pg = vox.ipCreatePG();
            if (pg == null)
                throw new UnmanagedException(_n("IVOX.ipCreatePG"));
            return new PagerImplementation(pg);
        }

        /// <summary>
        /// Get an iPager for specified data type
        /// </summary>
        /// <param name="dataType">type of data on which to create the iPager</param>
        /// <returns>iPager for specified data type</returns>
        /// <remarks>Pager uses disk files and can be larger then available memory.
        /// The pager type is not the same as the voxel type.</remarks>
        public IPager GetPager(DataType dataType)
        {
            // The requested type is cast to the native short code, and the pager returned is a new
            // object that the caller disposes.
            IPG pg = vox.ipCreatePG((short)dataType);
            if (pg == null)
                throw new UnmanagedException(_n("IVOX.ipCreatePG"));
            return new PagerImplementation(pg);
        }

        public void CopyToPager(IPager pager)
        {
        }

        public IStatistics GetStatistics()
        {
            StatisticsImplementation statistics = null;
            IPG pager = null;

            try
            {
                statistics = new StatisticsImplementation();

                // Opens a temporary pager with a fixed native type code only to compute statistics
                // into the new statistics object.
                pager = vox.ipCreatePG(5);
                if (pager == null)
                    throw new UnmanagedException(_n("IVOX.ipCreatePG"));

                if (pager.sStatistics(statistics.GetST()) != 0)
                    throw new UnmanagedException(_n("IPG.sStatistics"));
            }
            catch (Exception)
            {
                // On failure the statistics object is disposed before rethrowing. The finally
                // block destroys the temporary pager whether or not an exception occurred.
                if (statistics != null)
                    statistics.Dispose();
                throw;
            }
            finally
            {
                if (pager != null)
                {
                    pager.Destroy();
                    pager.Dispose();
                }
            }

            return statistics;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only an owned handle is destroyed, and the flag is cleared first so that a repeated
            // Dispose does nothing.
            if (disposeVox)
            {
                disposeVox = false;
                vox.Destroy();
                vox.Dispose();
            }
        }

        #endregion
    }
}
