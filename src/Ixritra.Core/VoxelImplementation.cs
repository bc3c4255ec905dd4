using System;
using System.Linq;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Owns the native IVOX only when disposeVox is true, which is the case only when it was opened
    /// here from a file. A voxel that wraps an existing IVOX is left for its owner to release.
    /// </summary>
    internal class VoxelImplementation : NonGuiTranslateClass, IVoxel, IDisposable
    {
        internal IVOX vox;
        internal bool disposeVox;
        internal Data.DataType dataType;

        /// <summary>
        /// The data type is read once when the voxel is opened and cached, so DataType does not
        /// call the engine again. If the geometry read fails, the fields are already set but the
        /// constructor throws.
        /// </summary>
        private void Init(IVOX voxel, bool dispose)
        {
            vox = voxel;
            disposeVox = dispose;
            using (VOX_GEOMETRY geom = new VOX_GEOMETRY())
            {
                if (vox.sGetGeometry(geom) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGetGeometry"));
                }
                dataType = (Data.DataType) geom.lDataType;
            }
        }

        public VoxelImplementation(IVOX voxel)
        {
            Init(voxel, false);
        }

        /// <summary>
        /// Checks that the file exists before asking the engine to open it. A null handle is turned
        /// into an UnmanagedException.
        /// </summary>
        public VoxelImplementation(string fileName)
        {
            Assert.ThatFileExists(fileName);
            IVOX voxel = IVOX.ipCreate(fileName);
            if (voxel == null)
            {
                throw new UnmanagedException(_n("IVOX.ipCreate"));
            }

            Init(voxel, true);
        }

        /// <summary>
        /// Returns a copy of the voxel's projection, so changes to the result do not affect the
        /// voxel. If anything fails, the partly built copy is disposed before rethrowing.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystemImplementation coordinateSystemImplementation = null;
            try
            {
                coordinateSystemImplementation = new CoordinateSystemImplementation();
                IIPJ ipj = vox.ipIPJ();
                if (ipj == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipIPJ"));
                }
                if (coordinateSystemImplementation.IPJ.sCopy(ipj) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sCopy"));
                }
            }
            catch (Exception)
            {
                if (coordinateSystemImplementation != null)
                {
                    coordinateSystemImplementation.Dispose();
                }
                throw;
            }
            return coordinateSystemImplementation;
        }

        /// <summary>
        /// Copies the projection into the voxel and then calls sUpdate, so the change is written
        /// back.
        /// </summary>
        public void SetCoordinateSystem(ICoordinateSystem cs)
        {
            IIPJ ipjVoxel = vox.ipIPJ();
            if (ipjVoxel == null)
            {
                throw new UnmanagedException(_n("IVOX.ipIPJ"));
            }
            if (ipjVoxel.sCopy(cs.IPJ) != 0)
            {
                throw new UnmanagedException(_n("IIPJ.sCopy"));
            }
            if (vox.sUpdate() != 0)
            {
                throw new UnmanagedException(_n("IVOX.sUpdate"));
            }
        }

        /// <summary>
        /// Keeps the current cell sizes and changes only the origin, because sSetInfo takes both.
        /// Each CellSizes getter queries the engine again.
        /// </summary>
        public void SetOrigin(Point3D origin)
        {
            using (GS_D3POINT p = new GS_D3POINT())
            {
                p.dX = origin.X;
                p.dY = origin.Y;
                p.dZ = origin.Z;

                if (vox.sSetInfo(p, CellSizesX, CellSizesY, CellSizesZ) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sSetInfo"));
                }

                if (vox.sUpdate() != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sUpdate"));
                }
            }
        }

        #region Layout info

        /// <summary>
        ///     Is an integer cell data voxel
        /// </summary>
        /// <remarks>
        ///     Returns true if the voxel contains integer data per cell, false if it contain
        ///     range or class data
        /// </remarks>
        public bool IsThematic
        {
            get { return (vox.bIsThematic()); }
        }

        public bool IsVectorVoxel
        {
            get { return (vox.bIsVectorVoxel()); }
        }

        /// <summary>
        ///     Gets the voxel Sizes
        /// </summary>
        public Point3I Sizes
        {
            get
            {
                // Each call asks the engine; SizeX, SizeY and SizeZ each make a full query of all
                // three sizes.
                int lXSize = 0, lYSize = 0, lZSize = 0;
                if (vox.sGetSize(ref lXSize, ref lYSize, ref lZSize) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGetSize"));
                }
                return new Point3I(lXSize, lYSize, lZSize);
            }
        }

        /// <summary>
        ///     X size
        /// </summary>
        public int SizeX
        {
            get { return Sizes.X; }
        }

        /// <summary>
        ///     Y size
        /// </summary>
        public int SizeY
        {
            get { return Sizes.Y; }
        }

        /// <summary>
        ///     Z size
        /// </summary>
        public int SizeZ
        {
            get { return Sizes.Z; }
        }

        /// <summary>
        ///     Get X cell sizes
        /// </summary>
        public double[] CellSizesX
        {
            get
            {
                // The array is sized from the axis cell count, because the engine fills one size
                // per cell.
                double[] values = new double[Sizes.X];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOX_X, values) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGetCellSize"));
                }

                return values;
            }
        }

        /// <summary>
        ///     Get Y cell size
        /// </summary>
        public double[] CellSizesY
        {
            get
            {
                double[] values = new double[Sizes.Y];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOX_Y, values) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGetCellSize"));
                }

                return values;
            }
        }

        /// <summary>
        ///     Get Z cell size
        /// </summary>
        public double[] CellSizesZ
        {
            get
            {
                double[] values = new double[Sizes.Z];
                if (vox.sGetCellSize(IVOX.VOX_INFO.VOX_Z, values) != 0)
                {
                    throw new UnmanagedException(_n("vox.sGetCellSize"));
                }

                return values;
            }
        }

        /// <summary>
        ///     The origin
        /// </summary>
        public Point3D Origin
        {
            get
            {
                using (GS_D3POINT p = new GS_D3POINT())
                {
                    if (vox.sGetOrigin(p) != 0)
                    {
                        throw new UnmanagedException(_n("IVOX.sGetOrigin"));
                    }

                    return new Point3D(p.dX, p.dY, p.dZ);
                }
            }
        }

        /// <summary>
        ///     The corner
        /// </summary>
        public Point3D Corner
        {
            get
            {
                using (GS_D3POINT p = new GS_D3POINT())
                {
                    if (vox.sGetOrigin(p) != 0)
                    {
                        throw new UnmanagedException(_n("IVOX.sGetOrigin"));
                    }

                    // Uses only the first cell on each axis, which gives the outer corner from the
                    // origin as the first cell's centre. For example, an origin of 10 with a first
                    // cell size of 2 gives a corner of 9.
                    double dCellSizeX = CellSizesX[0], dCellSizeY = CellSizesY[0], dCellSizeZ = CellSizesZ[0];

                    return new Point3D(p.dX - dCellSizeX/2, p.dY - dCellSizeY/2, p.dZ - dCellSizeZ/2);
                }
            }
        }

        /// <summary>
        ///     The volume covered by the cells minX..maxX, minY..maxY, minZ..maxZ (inclusive
        ///     indices), from the outer edge of the first cell to the outer edge of the last.
        /// </summary>
        internal Volume AlignedSubsetVolume(int minX, int minY, int minZ, int maxX, int maxY, int maxZ)
        {
            Point3D corner = Corner;
            double[] sizesX = CellSizesX, sizesY = CellSizesY, sizesZ = CellSizesZ;
            return new Volume(corner.X + sizesX.Take(minX).Sum(), corner.Y + sizesY.Take(minY).Sum(), corner.Z + sizesZ.Take(minZ).Sum(),
                corner.X + sizesX.Take(maxX + 1).Sum(), corner.Y + sizesY.Take(maxY + 1).Sum(), corner.Z + sizesZ.Take(maxZ + 1).Sum());
        }

        /// <summary>
        ///     Volume
        /// </summary>
        public Volume Volume
        {
            get
            {
                using (GS_D3VOLUME volume = new GS_D3VOLUME())
                {
                    if (vox.sGetVolume(volume) != 0)
                    {
                        throw new UnmanagedException(_n("IVOX.sGetVolume"));
                    }

                    return new Volume(volume.dMinX, volume.dMinY, volume.dMinZ, volume.dMaxX, volume.dMaxY, volume.dMaxZ);
                }
            }
        }

        /// <summary>
        ///     Datatype
        /// </summary>
        public Data.DataType DataType
        {
            get { return dataType; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Interpolate a voxel
        /// </summary>
        /// <param name="outputFileName">Output voxel name</param>
        /// <param name="interpOption">Interpolation code: 0-Nearest cell, 1-Linear, 2-Cubic spline</param>
        /// <param name="fillValue">Value to fill in place of dummies in the interpolation</param>
        public void Interpolate(string outputFileName, int interpOption, double fillValue)
        {
            Assert.ThatStringIsNonEmpty(outputFileName);
            if (vox.sInterpolate(outputFileName, interpOption, fillValue) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sInterpolate"));
            }
        }

        /// <summary>
        ///     GridFill interpolate a voxel
        /// </summary>
        /// <param name="outputFileName">Output voxel name</param>
        /// <param name="fillValue">Value to fill in place of dummies in the interpolation</param>
        public void GridFillInterpolate(string outputFileName, double fillValue)
        {
            Assert.ThatStringIsNonEmpty(outputFileName);
            if (vox.sGridFillInterpolate(outputFileName, fillValue) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sGridFillInterpolate"));
            }
        }

        /// <summary>
        ///     Create a pager
        /// </summary>
        /// <returns>New pager</returns>
        /// <see cref="Ixritra.Core.IPager" />
        public IPager GetPager()
        {
            IPG pager = vox.ipCreatePG();
            if (pager == null)
            {
                throw new UnmanagedException(_n("IVOX.ipCreatePG"));
            }

            return new PagerImplementation(pager);
        }

        /// <summary>
        ///     Create a pager of a given type
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <returns>New pager</returns>
        /// <see cref="Ixritra.Core.IPager" />
        public IPager GetPager(Data.DataType dataType)
        {
            IPG pager = vox.ipCreatePG((short) dataType);
            if (pager == null)
            {
                throw new UnmanagedException(_n("IVOX.ipCreatePG"));
            }

            return new PagerImplementation(pager);
        }

        /// <summary>
        ///     Copy from existing pager
        /// </summary>
        /// <param name="pager">Existing pager that will be copied</param>
        public void CopyToPager(IPager pager)
        {
        }

        /// <summary>
        ///     Get statistics
        /// </summary>
        /// <returns>New Statistics object containing statistical information</returns>
        public IStatistics GetStatistics()
        {
            StatisticsImplementation gs = null;
            IPG pager = null;
            try
            {
                gs = new StatisticsImplementation();
                // Statistics are read through a RECORD-typed pager. The pager is always released,
                // while the result is disposed only on failure, so the caller owns the returned
                // object.
                pager = vox.ipCreatePG((short) Data.DataType.RECORD);
                if (pager == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreatePG"));
                }

                if (pager.sStatistics(gs.GetST()) != 0)
                {
                    throw new UnmanagedException(_n("IPG.sStatistics"));
                }
            }
            catch (Exception)
            {
                if (gs != null)
                {
                    gs.Dispose();
                }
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

            return gs;
        }

        /// <summary>
        ///     Get exact statistics
        /// </summary>
        /// <returns>New Statistics object containing statistical information</returns>
        public IStatistics GetExactStatistics()
        {
            StatisticsImplementation gs = null;
            IPG pager = null;
            try
            {
                // Identical to GetStatistics, except the statistics object is created with the
                // true flag.
                gs = new StatisticsImplementation(true);
                pager = vox.ipCreatePG((short) Data.DataType.RECORD);
                if (pager == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreatePG"));
                }

                if (pager.sStatistics(gs.GetST()) != 0)
                {
                    throw new UnmanagedException(_n("IPG.sStatistics"));
                }
            }
            catch (Exception)
            {
                if (gs != null)
                {
                    gs.Dispose();
                }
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

            return gs;
        }

        /// <summary>
        ///     Extracts the Top surface of a voxel to a grid.
        /// </summary>
        /// <param name="outputGridFileName">Grid filename</param>
        public void ExtractDEM(string outputGridFileName)
        {
            if (vox.sExtractDEM(outputGridFileName) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sExtractDEM"));
            }
        }

        /// <summary>
        ///     Gets vectors from a vector voxel
        /// </summary>
        /// <param name="locations">Output VV list of locations where data point exist (x, y, z) </param>
        /// <param name="vectors">Output hVV list of vectors where data pointexist(x, y, z) </param>
        /// <param name="cutoff">Magnitude cutoff to omit from list</param>
        /// <param name="maxVectors">Maximum number of vectors in the output</param>
        /// <param name="decimation">Actual decimation of the returned data</param>
        /// <exception cref="UnmanagedException"> </exception>
        public void GetVectorVoxelVectors(IVector locations, IVector vectors, double cutoff, int maxVectors, out int decimation)
        {
            // A one-element array receives the decimation value that the engine writes out.
            int[] iDecimation = new int[1];
            if (vox.sGetVectorVoxelVVs(((VectorImplementation) locations).GetVV(), ((VectorImplementation) vectors).GetVV(), cutoff, maxVectors, iDecimation) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sGetVectorVoxelVVs"));
            }
            decimation = iDecimation[0];
        }

        /// <summary>
        ///     Dispose of all resources
        /// </summary>
        public void Dispose()
        {
            // Releases the native handle only when this instance owns it. Dispose can be called
            // more than once, and ownership is cleared after release.
            if (disposeVox)
            {
                disposeVox = false;
                vox.Destroy();
                vox.Dispose();
            }
        }

        /// <summary>
        ///     Transfer position of the voxel to its 3D coordinates for data extractions at locations
        /// </summary>
        public void TransferPositionTo3DOrientation()
        {
            short errorCode = vox.sTransferPositionTo3DOrientation();
            if (errorCode != 0) throw new UnmanagedException(_n("IVOX.sTransferPositionTo3DOrientation"));
        }

        /// <summary>
        ///     Export the voxel layout to XML
        /// </summary>
        /// <param name="destination">Destination of the XML</param>
        public void ExportXml(string destination)
        {
            if (vox.sExportXML(destination) != 0) throw new UnmanagedException(_n("IVOX.sExportXML"));
        }

        /// <summary>
        ///     Linear interpolation based upon dummy filling across voxel planar layers
        /// </summary>
        /// <param name="outputFilename">Output voxel file name</param>
        /// <param name="axis">Axis along to make slices for interpolation</param>
        /// <param name="edgeControl">Nature of interpolation at ends of each data series</param>
        /// <param name="fillValue">Value to interpolate if edgeControl = 1</param>
        public void LinearInterpolateAlongAxis(string outputFilename, int axis, int edgeControl, double fillValue)
        {
            // Both integer arguments are cast directly to engine enums, so they must match those
            // enums' values.
            if (vox.sLinearInterpolateAlongAxis(outputFilename, (IVOX.VOX_XYZ) axis, (IVOX.VOX_INTERP_EDGE) edgeControl, fillValue) != 0)
                throw new UnmanagedException(_n("IVOX.sLinearInterpolateAlongAxis"));
        }

        /// <summary>
        ///     Copy an existing voxel to a new voxel using the same metadata (layout) but filling the voxel with a constant value
        /// </summary>
        /// <param name="outputFilename">Output voxel file name</param>
        /// <param name="value">Constant value for all cells</param>
        /// <exception cref="UnmanagedException"> </exception>
        public void GenerateConstantCopy(string outputFilename, double value)
        {
            // Copies the sizes, type, origin, per-axis cell sizes and projection from this voxel,
            // so the new file has the same layout. The coordinate system copy is disposed after
            // the call.
            Point3I cellCounts = Sizes;
            Data.DataType type = DataType;
            Point3D origin = Origin;

            using (ICoordinateSystem coordinateSystem = GetCoordinateSystem())
            {
                if (IVOX.sGenerateConstantValue(outputFilename, value, cellCounts.X, cellCounts.Y, cellCounts.Z, (short) type, origin.X, origin.Y, origin.Z, CellSizesX, CellSizesY, CellSizesZ, coordinateSystem.IPJ, (IMETA) null) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sGenerateConstantValue"));
                }
            }
        }

        #endregion
    }
}
