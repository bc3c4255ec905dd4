using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.Data;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Stateless entry points for voxel operations. Each one throws UnmanagedException when the
    /// underlying call returns nonzero or a null handle.
    /// </summary>
    class VoxelMethodsImplementation : NonGuiTranslateClass, IVoxelMethods
    {
        #region IVoxelMethod Members
        /// <summary>
        /// Compute a voxel file from a given list of variables, a formula and the Pager
        /// </summary>
        /// <param name="fileName">Name of the output voxel file</param>
        /// <param name="pager">Pager which to copy each layer for the voxel</param>
        /// <param name="origin">Origin of the new voxel generate </param>
        /// <param name="cellSizes"> Cell size of a cell</param>
        /// <param name="coordinateSystem">Coordinate system for the voxel</param>
        /// <remarks>Usually used with a voxel's Pager created with iVOX::ipCreatePG method.</remarks>
        public void Generate(string fileName, IPager pager, Point3D origin, Point3D cellSizes, ICoordinateSystem coordinateSystem)
        {
            Ixritra.Assert.ThatStringIsNonEmpty(fileName);
            Ixritra.Assert.ThatReferenceIsValid(pager);
            Ixritra.Assert.ThatReferenceIsValid(origin);
            Ixritra.Assert.ThatReferenceIsValid(cellSizes);
            Ixritra.Assert.ThatReferenceIsValid(coordinateSystem);

            // Uniform cell sizes are passed as a point, and the per-axis arrays are passed as
            // null.
            using (GS_D3POINT _origin = origin.Convert())
            {
                using (GS_D3POINT _cellSizes = cellSizes.Convert())
                {
                    IVOXSTORE iVOXSTORE = null;
                    try
                    {
                        // The pager must be a PagerImplementation and the coordinate system a
                        // CoordinateSystemImplementation. Any other implementation throws
                        // InvalidCastException.
                        iVOXSTORE = IVOXSTORE.ipCreate(((PagerImplementation)pager).GetPG());
                        if (iVOXSTORE == null)
                            throw new UnmanagedException(_n("IVOXSTORE.ipCreate"));

                        if (iVOXSTORE.sGenerate(fileName, _origin, _cellSizes, null, null, null,
                             ((CoordinateSystemImplementation)coordinateSystem).ipj, null) != 0)
                            throw new UnmanagedException(_n("IVOXSTORE.sGenerate"));
                    }
                    finally
                    {
                        // The store is destroyed even if generation fails. The pager passed in is
                        // not disposed here.
                        if (iVOXSTORE != null)
                        {
                            iVOXSTORE.Destroy();
                            iVOXSTORE.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compute a voxel file from a given list of variables, a formula and the Pager
        /// </summary>
        /// <param name="fileName">Name of the output voxel file</param>
        /// <param name="pager">Pager which to copy each layer for the voxel</param>
        /// <param name="origin">Origin of the new voxel generate </param>
        /// <param name="cellX">Cell size in X direction</param>
        /// <param name="cellY">Cell size in Y direction</param>
        /// <param name="cellZ">Cell size in Z direction</param>
        /// <param name="coordinateSystem">Coordinate system for the voxel</param>
        /// <remarks>Usually used with a voxel's Pager created with iVOX::ipCreatePG method.</remarks>
        public void Generate(string fileName, IPager pager, Point3D origin, double[] cellX, double[] cellY, double[] cellZ, ICoordinateSystem coordinateSystem)
        {
            Ixritra.Assert.ThatStringIsNonEmpty(fileName);
            Ixritra.Assert.ThatReferenceIsValid(pager);
            Ixritra.Assert.ThatReferenceIsValid(origin);
            Ixritra.Assert.ThatReferenceIsValid(cellX);
            Ixritra.Assert.ThatReferenceIsValid(cellY);
            Ixritra.Assert.ThatReferenceIsValid(cellZ);
            Ixritra.Assert.ThatReferenceIsValid(coordinateSystem);

            #region parameter validation

            // Each cell size array needs exactly one entry per pager cell along its axis. For
            // example, a pager with CountX 50 needs cellX of length 50.
            if(cellX.Count()!=pager.CountX)
                throw new ArgumentOutOfRangeException(@_("CellX must be the size of the Pager X."));

            if (cellY.Count() != pager.CountY)
                throw new ArgumentOutOfRangeException(@_("CellY must be the size of the Pager Y."));

            if (cellZ.Count() != pager.CountZ)
                throw new ArgumentOutOfRangeException(@_("CellZ must be the size of the Pager Z."));

            #endregion

            using (GS_D3POINT _origin = origin.Convert())
            {
                IVOXSTORE iVOXSTORE = null;
                try
                {
                    iVOXSTORE = IVOXSTORE.ipCreate(((PagerImplementation)pager).GetPG());
                    if (iVOXSTORE == null)
                        throw new UnmanagedException(_n("IVOXSTORE.ipCreate"));

                    // Here the uniform cell size slot is null and the per-axis arrays are used
                    // instead.
                    if (iVOXSTORE.sGenerate(fileName, _origin, null, cellX, cellY, cellZ,
                         ((CoordinateSystemImplementation)coordinateSystem).ipj, null) != 0)
                        throw new UnmanagedException(_n("IVOXSTORE.sGenerate"));
                }
                finally
                {
                    if (iVOXSTORE != null)
                    {
                        iVOXSTORE.Destroy();
                        iVOXSTORE.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Create a voxel object from an existing voxel
        /// </summary>
        public IVoxel Create(IVOX vox)
        {
            return new VoxelImplementation(vox);
        }

        /// <summary>
        /// Open a voxel
        /// </summary>
        /// <param name="voxelName">Name of voxel to open</param>
        public IVoxel Open(string voxelName)
        {
            return new VoxelImplementation(voxelName);
        }

        #endregion

        /// <summary>
        /// Compute a voxel file from a given list of variables, a formula and the master voxel file name
        /// </summary>
        /// <param name="variables">List of variables (For example:  some_key_name,T )</param>
        /// <param name="formula">Formula to computer</param>
        /// <param name="masterVoxelName">Master voxel</param>
        /// <param name="masterVoxelVariable">Master voxel varible</param>
        /// <param name="outputVoxelName">Output voxel name</param>
        /// <param name="outputVoxelVariable">Output voxel variable</param>
        public void Math(IDictionary<string, string> variables, string formula,
            string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable)
        {
            Ixritra.Assert.ThatReferenceIsValid(variables);
            Ixritra.Assert.ThatStringIsNonEmpty(formula);
            Ixritra.Assert.ThatStringIsNonEmpty(masterVoxelVariable);
            Ixritra.Assert.ThatStringIsNonEmpty(outputVoxelVariable);
            Ixritra.Assert.ThatFileExists(masterVoxelName);
            Ixritra.Assert.ThatStringIsNonEmpty(outputVoxelName);

            // The unmanaged list built from the dictionary is always destroyed in the finally
            // block, even when sMath fails.
            ILST lst = LSTHelper.FromDictionary(variables);

            try
            {
                // Uses linear interpolation, and the output type is left to the unmanaged default.
                if(IVOX.sMath(lst, formula, masterVoxelName,
                    masterVoxelVariable, outputVoxelName, outputVoxelVariable, IVOX.VOX_MATH_INTERPOLATION.LINEAR) != 0)
                    throw new UnmanagedException(_n("IVOX.sMath"));
            }
            finally
            {
                lst.Destroy();
                lst.Dispose();
            }
        }

        /// <summary>
        /// Compute a voxel file from a given list of variables, a formula and the master voxel file name
        /// </summary>
        /// <param name="variables">List of variables (For example:  some_key_name,T )</param>
        /// <param name="formula">Formula to computer</param>
        /// <param name="masterVoxelName">Master voxel</param>
        /// <param name="masterVoxelVariable">Master voxel varible</param>
        /// <param name="outputVoxelName">Output voxel name</param>
        /// <param name="outputVoxelVariable">Output voxel variable</param>
        /// <param name="outputDataType">The data type of the new voxel.</param>
        public void Math(IDictionary<string, string> variables, string formula, 
            string masterVoxelName, string masterVoxelVariable, string outputVoxelName, string outputVoxelVariable, 
            DataType outputDataType)
        {
            Ixritra.Assert.ThatReferenceIsValid(variables);
            Ixritra.Assert.ThatStringIsNonEmpty(formula);
            Ixritra.Assert.ThatStringIsNonEmpty(masterVoxelVariable);
            Ixritra.Assert.ThatStringIsNonEmpty(outputVoxelVariable);
            Ixritra.Assert.ThatFileExists(masterVoxelName);
            Ixritra.Assert.ThatStringIsNonEmpty(outputVoxelName);

            ILST lst = LSTHelper.FromDictionary(variables);

            try
            {
                // Same as the overload above, except that the output data type is passed as its
                // short code.
                if (IVOX.sMath(lst, formula, masterVoxelName,
                    masterVoxelVariable, outputVoxelName, outputVoxelVariable, IVOX.VOX_MATH_INTERPOLATION.LINEAR, (short)outputDataType) != 0)
                    throw new UnmanagedException(_n("IVOX.sMath"));
            }
            finally
            {
                lst.Destroy();
                lst.Dispose();
            }
        }

        
        /// <summary>
        /// Obtain a subset of a voxel by specifying an origin and size.
        /// </summary>
        /// <param name="inputFileName">Name of voxel from which to obtain subset.</param>
        /// <param name="outputFileName">Name of file for output voxel</param>
        /// <param name="originX">Index of X cell to use for subset's origin.</param>
        /// <param name="originY">Index of Y cell to use for subset's origin.</param>
        /// <param name="originZ">Index of Z cell to use for subset's origin.</param>
        /// <param name="sizeX">Size along X axis of subset.</param>
        /// <param name="sizeY">Size along Y axis of subset.</param>
        /// <param name="sizeZ">Size along Z axis of subset.</param>
        public void Subset(string inputFileName, string outputFileName, int originX, int originY, int originZ, int sizeX, int sizeY, int sizeZ)
        {
            // Arguments are not validated here. Range and existence checks rest entirely on the
            // unmanaged call.
            if (IVOX.sSubset(inputFileName, outputFileName, originX, originY, originZ, sizeX, sizeY, sizeZ) != 0)
                throw new UnmanagedException(_n("IVOX.sSubset"));
        }

        /// <summary>
        /// Clip the voxel cells to a polygon, creating a new voxel file.
        /// </summary>
        /// <param name="inputFileName">Name of voxel to be used for input</param>
        /// <param name="polygon">Polygon against which to clip the cells</param>
        /// <param name="outputFileName">Name of file for output voxel</param>
        /// <param name="clipDummies">if true, clip dummies around the polygon, otherwise, don't modify the dummy values</param>
        public void ClipToPolygon(string inputFileName, IPolygonList polygon, string outputFileName, bool clipDummies)
        {
            // Opens the input voxel only for the duration of the clip and always releases it
            // afterwards.
            IVOX vox = null;
            try
            {
                vox = IVOX.ipCreate(inputFileName);
                if (vox == null)
                {
                    throw new UnmanagedException(_n("IVOX.ipCreate"));
                }
                // The polygon must be non-null because its IPPLY is dereferenced directly.
                if (vox.sClipToPolygon(polygon.IPPLY, outputFileName, clipDummies) != 0)
                    throw new UnmanagedException(_n("IVOX.sClipToPolygon"));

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
    }
}
