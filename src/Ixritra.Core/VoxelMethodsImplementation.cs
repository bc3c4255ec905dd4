using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.Core
{
    /// <summary>
    /// Wraps the native voxel engine calls; every native handle it creates is released in a finally
    /// block, so a failed call still frees it.
    /// </summary>
    class VoxelMethodsImplementation : NonGuiTranslateClass, Ixritra.CoreMocking.IVoxelMethods
    {
        /// <summary>
        /// Generates a new empty database
        /// </summary>
        /// <param name="fileName">The file name and path of the database</param>
        /// <param name="pager">The pager that represents the dimensions of the voxel</param>
        /// <param name="origin">Origin in (x,y,z) from the corner of the voxel</param>
        /// <param name="cellSizes">The size of the cells in the voxel</param>
        /// <param name="coordinateSystem">The coordinate system of the voxel</param>
        public void Generate(string fileName, IPager pager, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem)
        {
            // Inputs are validated before any native object is created, so a bad argument throws
            // without touching the unmanaged layer.
            Assert.ThatStringIsNonEmpty(fileName);
            Assert.ThatReferenceIsValid(pager);
            Assert.ThatReferenceIsValid(origin);
            Assert.ThatReferenceIsValid(cellSizes);
            Assert.ThatReferenceIsValid(coordinateSystem);

            // The converted points are native copies and are disposed when the using block ends,
            // after the store has been destroyed.
            using (var originPoint = SWIGConvert.Convert(origin))
            using (var cellSizesPoint = SWIGConvert.Convert(cellSizes))
            {
                Ixritra.Engine.Core.SWIG.IVOXSTORE vstore = null;
                try
                {
                    // The cast means only pager objects of the concrete implementation type are
                    // accepted; any other IPager fails here with an invalid cast.
                    vstore = Ixritra.Engine.Core.SWIG.IVOXSTORE.ipCreate(((PagerImplementation)pager).GetPG());

                    // ipCreate signals failure by returning null rather than throwing, so the
                    // result has to be checked before use.
                    if (vstore == null)
                    {
                        throw new UnmanagedException(_n("IVOXSTORE.ipCreate"));
                    }

                    // This overload passes uniform cell sizes and leaves the three per-axis arrays
                    // null; the native call takes one form or the other.
                    if (vstore.sGenerate(fileName, originPoint, cellSizesPoint, null, null, null, ((CoordinateSystemImplementation)coordinateSystem).ipj, null) != 0)
                    {
                        throw new UnmanagedException(_n("IVOXSTORE.sGenerate"));
                    }
                }
                finally
                {
                    // Destroy frees the native store and Dispose releases the managed wrapper;
                    // both run even when sGenerate fails.
                    if (vstore != null)
                    {
                        vstore.Destroy();
                        vstore.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Generates a new empty database
        /// </summary>
        /// <param name="fileName">The file name and path of the database</param>
        /// <param name="pager">The pager that represents the dimensions of the voxel</param>
        /// <param name="origin">Origin in (x,y,z) from the corner of the voxel</param>
        /// <param name="cellX">The size of the X cells (X pager size must equal to the number of X cells)</param>
        /// <param name="cellY">The size of the Y cells (Y pager size must equal to the number of Y cells)</param>
        /// <param name="cellZ">The size of the Z cells (Z pager size must equal to the number of Z cells)</param>
        /// <param name="coordinateSystem">The coordinate system of the voxel</param>
        public void Generate(string fileName, IPager pager, Point3D origin, double[] cellX, double[] cellY, double[] cellZ, ICoordinateSystem coordinateSystem)
        {
            Assert.ThatStringIsNonEmpty(fileName);
            Assert.ThatReferenceIsValid(pager);
            Assert.ThatReferenceIsValid(origin);
            Assert.ThatReferenceIsValid(cellX);
            Assert.ThatReferenceIsValid(cellY);
            Assert.ThatReferenceIsValid(cellZ);
            Assert.ThatReferenceIsValid(coordinateSystem);

            // Each per-axis array must hold one size per cell, so a pager of 10 X cells needs
            // cellX of length 10.
            if (cellX.Count() != pager.CountX)
                throw new ArgumentOutOfRangeException(_("CellX must be the size of the Pager X."));

            if (cellY.Count() != pager.CountY)
                throw new ArgumentOutOfRangeException(_("CellY must be the size of the Pager Y."));

            if (cellZ.Count() != pager.CountZ)
                throw new ArgumentOutOfRangeException(_("CellZ must be the size of the Pager Z."));

            using (var originPoint = SWIGConvert.Convert(origin))
            {
                Ixritra.Engine.Core.SWIG.IVOXSTORE vstore = null;
                try
                {
                    vstore = Ixritra.Engine.Core.SWIG.IVOXSTORE.ipCreate(((PagerImplementation)pager).GetPG());

                    if (vstore == null)
                    {
                        throw new UnmanagedException(_n("IVOXSTORE.ipCreate"));
                    }

                    // Here the uniform cell size argument is null and the per-axis arrays carry
                    // the sizes.
                    if (vstore.sGenerate(fileName, originPoint, null, cellX, cellY, cellZ, ((CoordinateSystemImplementation)coordinateSystem).ipj, null) != 0)
                    {
                        throw new UnmanagedException(_n("IVOXSTORE.sGenerate"));
                    }
                }
                finally
                {
                    if (vstore != null)
                    {
                        vstore.Destroy();
                        vstore.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Converts a given IVOX object into a Voxel object this class manages.
        /// </summary>
        /// <param name="vox"></param>
        /// <returns></returns>
        public IVoxel Create(Ixritra.Engine.Core.SWIG.IVOX vox)
        {
            return new VoxelImplementation(vox);
        }

        /// <summary>
        /// Opens a given voxel data base. 
        /// </summary>
        /// <param name="voxelName">The name and path of the voxel to open</param>
        /// <returns></returns>
        public IVoxel Open(string voxelName)
        {
            return new VoxelImplementation(voxelName);
        }

        /// <summary>
        /// Performs a math operation on a voxel.
        /// </summary>
        /// <param name="variables">List of variables</param>
        /// <param name="formula">ORM Formula. For example: "w = i * 2.0"</param>
        /// <param name="masterVoxelName">The master voxel file</param>
        /// <param name="masterVoxelVariable">The variable name to use from the masterVoxelName. For example: for the previous formula this would be "i"</param>
        /// <param name="outputVoxelName">The file to create</param>
        /// <param name="outputVoxelVariable">The variable name to use for outputVoxelName. For example: for the previous formula this would be "w"</param>
        public void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable)
        {
            Assert.ThatReferenceIsValid(variables);
            Assert.ThatStringIsNonEmpty(formula);
            Assert.ThatStringIsNonEmpty(masterVoxelVariable);
            Assert.ThatStringIsNonEmpty(outputVoxelVariable);
            Assert.ThatFileExists(masterVoxelName);
            Assert.ThatStringIsNonEmpty(outputVoxelName);

            // The variable list is a native object built from the dictionary and must be destroyed
            // whether or not sMath succeeds.
            var lst = LSTHelper.FromDictionary(variables);
            try
            {
                // With no data type argument, this overload always uses the best interpolation.
                if (Ixritra.Engine.Core.SWIG.IVOX.sMath(lst, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, Engine.Core.SWIG.IVOX.VOX_MATH_INTERPOLATION.ipVOX_MATH_INTERPOLATION_BEST) != 0)
                    throw new UnmanagedException(_n("IVOX.sMath"));
            }
            finally
            {
                lst.Destroy();
                lst.Dispose();
            }
        }

        /// <summary>
        /// Performs a math operation on a voxel.
        /// </summary>
        /// <param name="variables">List of variables</param>
        /// <param name="formula">ORM Formula. For example: "w = i * 2.0"</param>
        /// <param name="masterVoxelName">The master voxel file</param>
        /// <param name="masterVoxelVariable">The variable name to use from the masterVoxelName. For example: for the previous formula this would be "i"</param>
        /// <param name="outputVoxelName">The file to create</param>
        /// <param name="outputVoxelVariable">The variable name to use for outputVoxelName. For example: for the previous formula this would be "w"</param>
        public void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputDataType)
        {
            Math(variables, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, outputDataType, VoxelInterpolationMethod.Best);
        }

        /// <summary>
        /// Performs a math operation on a voxel.
        /// </summary>
        /// <param name="variables">List of variables</param>
        /// <param name="formula">ORM Formula. For example: "w = i * 2.0"</param>
        /// <param name="masterVoxelName">The master voxel file</param>
        /// <param name="masterVoxelVariable">The variable name to use from the masterVoxelName. For example: for the previous formula this would be "i"</param>
        /// <param name="outputVoxelName">The file to create</param>
        /// <param name="outputVoxelVariable">The variable name to use for outputVoxelName. For example: for the previous formula this would be "w"</param>
        /// <param name="interpolation">Type of interpolation to use</param>
        public void Math(IDictionary<string, string> variables, string formula, string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, Data.DataType outputDataType, VoxelInterpolationMethod interpolation)
        {
            Assert.ThatReferenceIsValid(variables);
            Assert.ThatStringIsNonEmpty(formula);
            Assert.ThatStringIsNonEmpty(masterVoxelVariable);
            Assert.ThatStringIsNonEmpty(outputVoxelVariable);
            Assert.ThatFileExists(masterVoxelName);
            Assert.ThatStringIsNonEmpty(outputVoxelName);

            var lst = LSTHelper.FromDictionary(variables);
            try
            {
                // Any interpolation value other than Best or Nearest leaves the default enum value
                // in place.
                Engine.Core.SWIG.IVOX.VOX_MATH_INTERPOLATION interpolationType = default(Engine.Core.SWIG.IVOX.VOX_MATH_INTERPOLATION);

                if (interpolation == VoxelInterpolationMethod.Best)
                {
                    interpolationType = Engine.Core.SWIG.IVOX.VOX_MATH_INTERPOLATION.ipVOX_MATH_INTERPOLATION_BEST;
                }
                else if (interpolation == VoxelInterpolationMethod.Nearest)
                {
                    interpolationType = Engine.Core.SWIG.IVOX.VOX_MATH_INTERPOLATION.ipVOX_MATH_INTERPOLATION_NEAREST;
                }

                // The data type is passed through as its short numeric value, so enum values must
                // match the native codes.
                if (Ixritra.Engine.Core.SWIG.IVOX.sMath(lst, formula, masterVoxelName, masterVoxelVariable, outputVoxelName, outputVoxelVariable, interpolationType, (short)outputDataType) != 0)
                    throw new UnmanagedException(_n("IVOX.sMath"));
            }
            finally
            {
                lst.Destroy();
                lst.Dispose();
            }
        }

        /// <summary>
        /// Cell subset a voxel
        /// </summary>
        /// <param name="inputFileName">The file to subset</param>
        /// <param name="outputFileName">The file to create</param>
        /// <param name="originX">The origin in X cells</param>
        /// <param name="originY">The origin in Y cells</param>
        /// <param name="originZ">The origin in Z cells</param>
        /// <param name="sizeX">The size in X cells</param>
        /// <param name="sizeY">The size in Y cells</param>
        /// <param name="sizeZ">The size in Z cells</param>
        public void Subset(string inputFileName, string outputFileName, int originX, int originY, int originZ, int sizeX, int sizeY, int sizeZ)
        {
            // No arguments are checked here; bad indices or file names surface only as a non-zero
            // native return code.
            if (Ixritra.Engine.Core.SWIG.IVOX.sSubset(inputFileName, outputFileName, originX, originY, originZ, sizeX, sizeY, sizeZ) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sSubset"));
            }
        }

        /// <summary>
        /// Clips the input file to the provided polygon and saves the result in the output file
        /// </summary>
        /// <param name="inputFileName">The fie to clip</param>
        /// <param name="polygon">The polygon to clip to</param>
        /// <param name="outputFileName">The file to create</param>
        /// <param name="clipDummies">Whether to clip the dummies or ignored them</param>
        public void ClipToPolygon(string inputFileName, IPolygonList polygon, string outputFileName, bool clipDummies)
        {
            Ixritra.Engine.Core.SWIG.IVOX vox = null;
            try
            {
                vox = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(inputFileName);
                if (vox == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                // A null polygon throws a NullReferenceException here, after the native voxel is
                // opened, and the finally block still frees it.
                if (vox.sClipToPolygon(polygon.IPPLY, outputFileName, clipDummies) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sClipToPolygon"));
                }
            }
            finally
            {
                if (vox != null)
                {
                    vox.Destroy();
                    vox.Dispose();
                }
            }
        }

        /// <summary>
        /// Windows a voxel to the volume provided. Clips horizonatal dummies along with the volume.
        /// </summary>
        /// <param name="inputFileName">The voxel file name to be windowed</param>
        /// <param name="volume">The volume to window too</param>
        /// <param name="outputFileName">The voxel file name that gets created</param>
        /// <param name="bClipDummies">Whether to clip the dummies or ignored them</param>
        public void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipDummies)
        {
            // A single flag applies to both horizontal and vertical dummy clipping.
            WindowToVolume(inputFileName, volume, outputFileName, bClipDummies, bClipDummies);
        }

        /// <summary>
        /// Windows a voxel to the volume provided. Allows for vertical and horizontal dummy clipping if desired.
        /// </summary>
        /// <param name="inputFileName">The voxel file name to be windowed</param>
        /// <param name="volume">The volume to window too</param>
        /// <param name="outputFileName">The voxel file name that gets created</param>
        /// <param name="bClipHorizontalDummies">Whether to clip the horizontal dummies or ignored them</param>
        /// <param name="bClipVerticalDummies">Whether to clip the vertical dummies or ignored them</param>
        public void WindowToVolume(string inputFileName, Volume volume, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies)
        {
            Ixritra.Engine.Core.SWIG.IVOX vox = null;
            try
            {
                vox = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(inputFileName);

                if (vox == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                if (vox.sWindowXYZ(volume.MinX, volume.MinY, volume.MinZ, volume.MaxX, volume.MaxY, volume.MaxZ, outputFileName, bClipHorizontalDummies, bClipVerticalDummies) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sWindowXYZ"));
                }
            }
            finally
            {
                if (vox != null)
                {
                    vox.Destroy();
                    vox.Dispose();
                }
            }
        }

        /// <summary>
        /// Windows by cell indices rather than coordinates; the indices are converted to a volume
        /// first.
        /// </summary>
        public void WindowToCellIndices(string inputFileName, int minX, int minY, int minZ, int maxX, int maxY, int maxZ, string outputFileName, bool bClipHorizontalDummies, bool bClipVerticalDummies)
        {
            // Use the aligned subset volume so the window lines up with the cell boundaries.
            Volume alignedSubset;

            // The voxel is opened once to compute the aligned volume and closed before it is
            // reopened natively below.
            using (var voxelDetails = new VoxelImplementation(inputFileName))
            {
                alignedSubset = voxelDetails.AlignedSubsetVolume(minX, minY, minZ, maxX, maxY, maxZ);
            }

            Ixritra.Engine.Core.SWIG.IVOX vox = null;

            try
            {
                vox = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(inputFileName);

                if (vox == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                if (vox.sAlignedWindowXYZ(alignedSubset.MinX, alignedSubset.MinY, alignedSubset.MinZ, alignedSubset.MaxX, alignedSubset.MaxY, alignedSubset.MaxZ, outputFileName, bClipHorizontalDummies, bClipVerticalDummies) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sAlignedWindowXYZ"));
                }
            }
            finally
            {
                if (vox != null)
                {
                    vox.Destroy();
                    vox.Dispose();
                }
            }
        }

        public void CreateVectorVoxel(string xVoxel, string yVoxel, string zVoxel, double inc, double dec, bool rotated, string outputFileName)
        {
            Ixritra.Engine.Core.SWIG.IVOX xVoxelIVOX = null;
            Ixritra.Engine.Core.SWIG.IVOX yVoxelIVOX = null;
            Ixritra.Engine.Core.SWIG.IVOX zVoxelIVOX = null;

            try
            {
                xVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(xVoxel);
                yVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(yVoxel);
                zVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(zVoxel);

                // All three voxels are opened before any null check, so a failed X open still lets
                // the Y and Z handles be freed in finally.
                if (xVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate: X component"));
                }

                if (yVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate: Y component"));
                }

                if (zVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate: Z component"));
                }

                // The X voxel is the receiver; Y and Z are passed as arguments in that order.
                if (xVoxelIVOX.sCreateVectorVoxel(yVoxelIVOX, zVoxelIVOX, inc, dec, rotated, outputFileName) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sCreateVectorVoxel"));
                }
            }
            finally
            {
                if (xVoxelIVOX != null)
                {
                    xVoxelIVOX.Destroy();
                    xVoxelIVOX.Dispose();
                }

                if (yVoxelIVOX != null)
                {
                    yVoxelIVOX.Destroy();
                    yVoxelIVOX.Dispose();
                }

                if (zVoxelIVOX != null)
                {
                    zVoxelIVOX.Destroy();
                    zVoxelIVOX.Dispose();
                }
            }
        }

        public void ExtractVoxelsFromVectorVoxel(string vectorVoxelFileName, bool rotated, string xVoxel, string yVoxel, string zVoxel, out double inc, out double dec)
        {
            Ixritra.Engine.Core.SWIG.IVOX vectorVoxelIVOX = null;

            try
            {
                vectorVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(vectorVoxelFileName);

                if (vectorVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                // One-element arrays act as output buffers for the native call.
                double[] targetInc = new double[1];
                double[] targetDec = new double[1];
                // If the native call fails, the exception means the out values are never seen by
                // the caller.
                dec = 0.0;

                if (vectorVoxelIVOX.sExtractVoxelsFromVectorVoxel(rotated, xVoxel, yVoxel, zVoxel, targetInc, targetDec) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sExtractVoxelsFromVectorVoxel"));
                }

                inc = targetInc[0];
                dec = targetDec[0];
            }
            finally
            {
                if (vectorVoxelIVOX != null)
                {
                    vectorVoxelIVOX.Destroy();
                    vectorVoxelIVOX.Dispose();
                }
            }
        }

        public void ExtractRotatedVoxelsFromVectorVoxel(string vectorVoxelFileName, double inc, double dec, string xVoxel, string yVoxel, string zVoxel)
        {
            Ixritra.Engine.Core.SWIG.IVOX vectorVoxelIVOX = null;

            try
            {
                vectorVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(vectorVoxelFileName);

                if (vectorVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                if (vectorVoxelIVOX.sExtractRotatedVoxelsFromVectorVoxel(inc, dec, xVoxel, yVoxel, zVoxel) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.sExtractRotatedVoxelsFromVectorVoxel"));
                }
            }
            finally
            {
                if (vectorVoxelIVOX != null)
                {
                    vectorVoxelIVOX.Destroy();
                    vectorVoxelIVOX.Dispose();
                }
            }
        }

        public void GetVectorVoxelRotationInfo(string vectorVoxelFileName, out bool rotated, out double inc, out double dec)
        {
            Ixritra.Engine.Core.SWIG.IVOX vectorVoxelIVOX = null;

            try
            {
                vectorVoxelIVOX = Engine.Core.SWIG.IVOX.ipCreate(vectorVoxelFileName);

                if (vectorVoxelIVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                // The outputs start as not rotated with dummy angles, so any value the native call
                // leaves unset reads as a dummy.
                rotated = false;
                inc = Ixritra.Engine.Core.SWIG.IGS.GetDoubleDummy();
                dec = Ixritra.Engine.Core.SWIG.IGS.GetDoubleDummy();

                if (vectorVoxelIVOX.sGetVectorVoxelRotationInfo(ref rotated, ref inc, ref dec) != 0)
                {
                    throw new UnmanagedException(_n("IVOX.GetVectorVoxelRotationInfo"));
                }
            }
            finally
            {
                if (vectorVoxelIVOX != null)
                {
                    vectorVoxelIVOX.Destroy();
                    vectorVoxelIVOX.Dispose();
                }
            }
        }

        public bool HasSameGeometry(string voxel1, string voxel2)
        {
            Ixritra.Engine.Core.SWIG.IVOX voxel1IVOX = null;
            Ixritra.Engine.Core.SWIG.IVOX voxel2IVOX = null;

            try
            {
                voxel1IVOX = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(voxel1);
                voxel2IVOX = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(voxel2);

                if (voxel1IVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate: First voxel"));
                }

                if (voxel2IVOX == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate: Second voxel"));
                }

                // The result is returned before finally runs, so both handles are freed after the
                // comparison.
                return voxel1IVOX.bHasSameGeometry(voxel2IVOX);
            }
            finally
            {
                if (voxel1IVOX != null)
                {
                    voxel1IVOX.Destroy();
                    voxel1IVOX.Dispose();
                }

                if (voxel2IVOX != null)
                {
                    voxel2IVOX.Destroy();
                    voxel2IVOX.Dispose();
                }
            }
        }

        public void GetLimits(string inputFileName, out int minx, out int miny, out int minz, out int maxx, out int maxy, out int maxz)
        {
            // All limits start as the integer dummy and stay that way when sGetLimits fails,
            // because that failure does not throw.
            minx = miny = minz = maxx = maxy = maxz = Data.IntDummy;

            Engine.Core.SWIG.IVOX vox = null;
            Engine.Core.SWIG.GS_L3VOLUME volume;

            try
            {
                vox = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(inputFileName);
                if (vox == null)
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                volume = new Ixritra.Engine.Core.SWIG.GS_L3VOLUME();

                if (vox.sGetLimits(volume) == 0)
                {
                    minx = volume.lMinX;
                    miny = volume.lMinY;
                    minz = volume.lMinZ;
                    maxx = volume.lMaxX;
                    maxy = volume.lMaxY;
                    maxz = volume.lMaxZ;
                }
            }
            finally
            {
                if (vox != null)
                {
                    // Only Destroy is called here, unlike the other methods, which also Dispose
                    // the wrapper.
                    vox.Destroy();
                }
            }
        }

        public Volume GetLimitsXYZ(string inputFileName)
        {
            Ixritra.Engine.Core.SWIG.IVOX vox = null;

            try
            {
                vox = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(inputFileName);
                if (vox == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }

                Engine.Core.SWIG.GS_D3VOLUME volume = new Ixritra.Engine.Core.SWIG.GS_D3VOLUME();
                if (vox.sGetLimitsXYZ(volume) == 0)
                {
                    return new Volume(volume.dMinX, volume.dMinY, volume.dMinZ, volume.dMaxX, volume.dMaxY, volume.dMaxZ);
                }

                // A failed limits query returns null instead of throwing, so callers must check
                // for null.
                return null;
            }
            finally
            {
                if (vox != null)
                {
                    vox.Destroy();
                }
            }
        }

        public void GenerateConstantValue(string outputFilename, double value, Point3I cellCounts, Data.DataType type, Point3D origin, Point3D cellSizes, ICoordinateSystem ipj)
        {
            // Nothing is validated; null points or a null coordinate system throw before the
            // native call.
            if(Ixritra.Engine.Core.SWIG.IVOX.sGenerateConstantValue(outputFilename, value, cellCounts.X, cellCounts.Y, cellCounts.Z, (short)type, origin.X, origin.Y, origin.Z, cellSizes.X, cellSizes.Y, cellSizes.Z, ipj.IPJ, null) != 0)
            {
                throw new UnmanagedException(_n("IVOX.sGenerateConstantValue"));
            }
        }

    }
}
