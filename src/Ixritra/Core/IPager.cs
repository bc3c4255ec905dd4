using System;
using static Ixritra.Core.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// A pager is a utility object used to efficiently access the elements of multi-dimensional data file
    /// such as a grid or a voxel without needing either to load the full file into memory or access the file on an
    /// element by element basis.  The object is therefore ideal for computations such as grid and 3D array
    /// computations that require random access.
    /// </summary>
    public interface IPager : IDisposable
    {
        /// <summary>
        /// Gets the size of data in the x dimension.
        /// </summary>
        int CountX { get; }

        /// <summary>
        /// Gets the size of data in the y dimension.
        /// </summary>
        int CountY { get; }

        /// <summary>
        /// Gets the size of data in the z dimension.
        /// </summary>
        int CountZ { get; }

        /// <summary>
        /// Gets the type of data that page will return.
        /// </summary>
        DataType Type { get; }

        /// <summary>
        /// Reads the x line specified by the y and z index in the provided vector.
        /// </summary>
        /// <param name="y">Index into data y axis</param>
        /// <param name="z">Index into data z axis</param>
        /// <param name="vector">A vector that will contains the elements along x at position specified by parameters</param>
        void ReadX(int y, int z, IVector vector);

        /// <summary>
        /// Reads the y line specified by the x and z index in the provided vector.
        /// </summary>
        /// <param name="x">Index into data x axis</param>
        /// <param name="z">Index into data z axis</param>
        /// <param name="vector">A vector that will contains the elements along y at position specified by parameters</param>
        void ReadY(int x, int z, IVector vector);

        /// <summary>
        /// Reads the z line specified by the x and y index in the provided vector.
        /// </summary>
        /// <param name="x">Index into data x axis</param>
        /// <param name="y">Index into data y axis</param>
        /// <param name="vector">A vector that will contains the elements along z at position specified by parameters</param>
        void ReadZ(int x, int y, IVector vector);

        /// <summary>
        /// Writes lines of data into the x dimension.
        /// </summary>
        /// <param name="y">Index into data y axis</param>
        /// <param name="z">Index into data z axis</param>
        /// <param name="vector">vector to be written</param>
        void WriteX(int y, int z, IVector vector);

        /// <summary>
        /// Writes lines of data into the y dimension.
        /// </summary>
        /// <param name="x">Index into data x axis</param>
        /// <param name="z">Index into data z axis</param>
        /// <param name="vector">vector to be written</param>
        void WriteY(int x, int z, IVector vector);

        /// <summary>
        /// Writes lines of data into the z dimension.
        /// </summary>
        /// <param name="x">Index into data x axis</param>
        /// <param name="y">Index into data y axis</param>
        /// <param name="vector">vector to be written</param>
        void WriteZ(int x, int y, IVector vector);
        
        //--------
        // Filter
        //--------

        void Fill(double fillValue);

        /// <summary>
        /// Fills in dummy cells by linear interpolation.
        /// </summary>
        void InterpolateLinear();

        /// <summary>
        /// Fills in dummy cells by square-law interpolation.
        /// </summary>
        void InterpolateSquare();

        /// <summary>
        /// The target pager is expected to match this pager's dimensions.
        /// </summary>
        void CopyTo(IPager pager);

        /// <summary>
        /// Copies a sizeX by sizeY block, starting at the input offsets, into the target pager at
        /// the output offsets. For example, inputs (10, 5, 20, 20) with outputs (0, 0) copy cells
        /// 10–29 by 5–24 into the target's top-left corner.
        /// </summary>
        void CopySubset2D(int inputOffsetX, int inputOffsetY, int sizeX, int sizeY, IPager pager, int ouputOffsetX, int outputOffsetY);

        /// <summary>
        /// Returns a new statistics object that the caller must dispose.
        /// </summary>
        IStatistics GetStatistics();

        void InterpolateLinear(double valueToRollOffTo, int rollDistance, int mxF, int mxP, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth);
        void InterpolateSquare(double valueToRollOffTo, int rollDistance, int mxF, int mxP, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth);
        void Replace(double valueToSearchFor, double valueToReplaceWith);
    }
}
