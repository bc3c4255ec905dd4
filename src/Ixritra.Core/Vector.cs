using System.Collections.Generic;

using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Routines for working with vectors.
    /// </summary>
    public static class Vector
    {
        /// <summary>
        /// Delegate for the Process method.
        /// </summary>
        /// <param name="vectors">The vectors.</param>
        /// <param name="arrays">The arrays.</param>
        /// <param name="length">Length of the longest vector or -1 if there are no vectors available.</param>
        /// <remarks>
        /// The arrays are of the same length except that arrays corresponding to vectors will
        /// be None where the vector is exhausted. For example, if the vectors have lengths
        /// 100, 50, 75 respectively and the arrays are converted to numpy arrays, then
        /// the following formula can be used:
        /// &lt;code&gt;calculated = arrays[0] + arrays[1] - 0.5 * arrays[2]&lt;/code&gt;
        /// This will compute the new values for the entire length of the longest array without raising any exception.
        /// (In this case the other vectors will have dummies there.)
        /// </remarks>
        public delegate void ProcessDelegate(IList<IVector> vectors, object[] arrays, int length);

        /// <summary>
        /// This is the same null guard used in Utilities: replacing the implementation with null
        /// makes every member throw InvalidOperationException.
        /// </summary>
        private static IVectorMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException(@"IVectorMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// The default implementation calls the native library, and tests swap it through
        /// SetInterface.
        /// </summary>
        static IVectorMethods myInterface = new VectorMethodsImplementation();

        /// <summary>
        /// Internal, used for testing
        /// </summary>
        internal static void SetInterface(IVectorMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Create a new ``Ixritra.Vector`` wrapping an existing handle.
        /// </summary>
        /// <param name="hVV">handle to GS_VV</param>
        /// <returns>``IVector`` object</returns>
        public static IVector Create(IntPtr hVV)
        {
            // According to the remarks on CreateGXX, the difference between this overload and
            // CreateGXX lies in ownership of the handle. Choose with care, because it decides who
            // frees the native vector.
            return Interface.Create(hVV);
        }

        /// <summary>
        /// Create a new ``Ixritra.Vector`` wrapping existing Ixritra
        /// The handle will be freed when the ``Ixritra.Vector`` object is disposed
        /// </summary>
        /// <param name="hVV">handle to GS_VV</param>
        /// <returns>``IVector`` object</returns>
        public static IVector CreateGXX(IntPtr hVV)
        {
            // The returned object takes ownership of the handle and frees it on disposal, so the
            // caller must not free it as well.
            return Interface.CreateGXX(hVV);
        }

        /// <summary>
        /// Create a new ``Ixritra.Vector`` from a scalar, tuple or list.
        /// </summary>
        /// <param name="values">A scalar, tuple or list of number objects. This determines the size of the vector. </param>
        /// <returns>``Ixritra.Vector`` object</returns>
        public static IVector Create(double[] values)
        {
            // The length of the array becomes the size of the vector.
            return Interface.Create(values);
        }

        /// <summary>
        /// Create a new ``Ixritra.Vector`` from a scalar, tuple or list.
        /// </summary>
        /// <param name="values">A scalar, tuple or list of number objects. This determines the size of the vector. </param>
        /// <returns>``Ixritra.Vector`` object</returns>
        public static IVector Create(float[] values)
        {
            return Interface.Create(values);
        }

        /// <summary>
        /// Create a new ``Ixritra.Vector`` from a scalar, tuple or list.
        /// </summary>
        /// <param name="values">A scalar, tuple or list of number objects. This determines the size of the vector. </param>
        /// <returns>``Ixritra.Vector`` object</returns>
        public static IVector Create(int[] values)
        {
            return Interface.Create(values);
        }

        /// <summary>
        /// Create a new empty ``Ixritra.Vector``.
        /// </summary>
        /// <param name="type">The vector type, ``DataType.TYPE_DOUBLE`` by default.
        /// These basic data types are supported:
        /// TYPE_BYTE, TYPE_INT16, TYPE_INT32, TYPE_SINGLE, TYPE_DOUBLE
        /// Additional data vector types are located in ``AGG.DataType``</param>
        /// <returns>``Ixritra.Vector`` object</returns>
        public static IVector Create(Data.DataType type)
        {
            // The vector starts empty. Use the sized overload to start with dummy-padded elements.
            return Interface.Create(type);
        }

        /// <summary>
        /// Create a new empty ``Ixritra.Vector``.
        /// </summary>
        /// <param name="type">The vector''type' 
        /// These basic data types are supported:
        /// TYPE_BYTE, TYPE_INT16, TYPE_INT32, TYPE_SINGLE, TYPE_DOUBLE
        /// Additional data vector types are located in ``AGG.DataType``</param>
        /// <param name="size">Initial size of the vector (padded with Ixritra DUMMY)</param>
        /// <returns>``Ixritra.Vector`` object</returns>
        public static IVector Create(Data.DataType type, int size)
        {
            // Elements up to the given size are filled with the dummy value.
            return Interface.Create(type, size);
        }


        /// <summary>
        /// Create a list of new empty <see cref="Ixritra.Vector"/>.
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        public static IVectorList Create(IList<Data.DataType> types)
        {
            // One vector is created for each entry in types, in the same order.
            return Interface.Create(types);
        }

        /// <summary>
        /// Create a list of new empty <see cref="Ixritra.Vector"/>.
        /// </summary>
        /// <param name="channels"></param>
        /// <returns></returns>
        public static IVectorList Create(IList<IChannel> channels)
        {
            // One vector is created for each channel, in the same order.
            return Interface.Create(channels);
        }
        

        /// <summary>
        /// Process one or more vectors repeatedly, intended to deal with multiple vectors, possibly a mix of different
        /// lengths, that need to be considered side by side in cases such as a mathematical formula.
        /// Processing is performed repeatedly until the last vector is exhausted.The provided callback method is called
        /// repeatedly to process portions of the vectors, determined by a preset maximum length. The length of each
        /// one of the arrays is the largest number of elements that can be processed by the method. For example, if
        /// there is one vector of length 100, another vector of length 50, and a third of length 75, then the method
        /// will be called twice. The first time, the first two arrays will have a size of 100 and the third an array of
        /// size 75 with the first 50 Ixritra dummies. The second time the first array will be an array of length 25
        /// having 75 Ixritra dummies, the second array will have length 50, and the third will have 25 Ixritra dummies.
        /// </summary>
        /// <param name="vectors">Vector list containing one or more vector.</param>
        /// <param name="method">The method to execute. The method to execute should take the form of
        /// <code>
        /// def method_name(vectors, length, arrays)
        ///</code>
        ///  vectors will be the list of Ixritra Vectors corresponding to arrays, length will be length of the longest array, and
        /// arrays is a list of arrays of the form returned by [Vector.get_data({ start, length }) ](GET_DATA). </param>
        public static void Process(IList<IVector> vectors, ProcessDelegate method)
        {
            // The callback may run several times. Arrays for vectors that are already exhausted
            // contain dummies, so formulas must accept dummy input.
            Interface.Process(vectors, method);
        }


        /// <summary>
        /// Perform a mathematical operation on one or more vectors, overwriting one of the input vectors with the results.
        /// </summary>
        /// <param name="vectorList">
        /// Dictionary of variable name string and vectors - can be new or existing GXDAL vectors. For datasets
        /// of different lengths, the results will be written to the vector with the least amount lines written. If all
        /// vectors are new, the first vector is used to hold the results.
        ///</param>
        /// <param name="formula">
        /// The operation to perform.
        /// Use ``'div(x', 'y')'`` to prevent divide by zero errors, which will return dummy values.
        /// The log10 definition in this formula has been set to return double.minvalue for division by zero.
        ///</param>
        /// <remarks>
        /// Any variable in 'formula' that is not a Ixritra channel must be a Python variable.
        /// All variable vectors must be the same type, but can be of different variable lengths.
        /// The variable vector nDataLen must all be exactly set to the nLastWritten - 1,
        /// the array limit. To ensure dynamic memory allocation to >= 200 Meg, use:  IXRITRA_VMSIZE=200 in a DOS window.\n
        /// An example input vectorList is:
        /// vv_map= {'x': x, 'y':y, 'z': z}
        /// The vector names stored in vv_map must provide the variable names for the respective vector data used in formula. Variable
        /// names don't not have to match Ixritra channel names.
        /// The logic is:
        /// the first map instance listed is used to store the results of mathematical processing.
        /// it is dummied, and used as a work area, allocating the maximum length of all variable vectors.
        /// vector variable size data is copied from vv_map to a work area.
        /// each vector is named by its key value and processed through the 'formula' to the first map instance result vector.
        /// the results are copied to the first map instance result vector and stored permanently for each chunk read.
        /// vector nDataLen indicates the last result written. Shorter vectors, if second Index,  are padded with Ixritra dummies.
        ///</remarks>
        public static void Math(IDictionary<string, IVector> vectorList, string formula)
        {
            // The formula's variable names must match the dictionary keys. The results overwrite
            // one of the supplied vectors rather than a new one.
            Interface.Math(vectorList, formula);
        }


        /// <summary>
        /// Remove all dummy values from an array of Vectors.
        /// Each vector is trimmed so that all dummies in all vector arrays are removed
        /// simultaneously, which is not the same as trimming each vector individually.
        /// </summary>
        /// <param name="vectors">Enumerable of Vectors.  </param>        
        public static void RemoveDummies(IList<IVector> vectors)
        {
            // Rows are removed jointly across all vectors, which keeps the vectors aligned element
            // by element. Trimming each vector separately would break that alignment.
            Interface.RemoveDummies(vectors);
        }

        /// <summary>
        /// Interpolate data onto a new (possibly regular) monotonic series using a specified interpolation method.
        /// </summary>
        /// <param name="X">The vector with original the X values. The values MUST be in monotonically increasing order.</param>
        /// <param name="Y">The vector with the original Y values. </param>
        /// <param name="newY">The vector into which the interpolated Y values are written.</param>
        /// <param name="outputLength">The required length of the output Y vector.</param>
        /// <param name="startingLocation">The X value of the first point in the output Y vector.</param>
        /// <param name="separationDistance">The X step (change in X value) between output values.</param>
        /// <param name="maximumGapToInterpolate">The maximum gap to interpolate across.
        /// An output Y value will be calculated only if the distance between X values on either side of the output
        /// X value successively spanned by the input range is less than or equal to this input parameter. If this parameter is set
        /// to 0.0 (zero), all output locations will be attempted.</param>
        /// <param name="distanceToExtend">The distance (in m)  at the front and/or the end of the line to which
        /// the interpolation is extended by extrapolation.
        /// If the method cannot extrapolate (e.g. if the Akima method is specified and there are fewer than 5 points)
        /// then this parameter is ignored. If it is undesirable to extrapolate then this parameter should be set to 0.0 (zero).
        /// If it is desired to extrapolate over the entire line then this parameter should be set to a value that brackets
        /// the area of interest and is expected to be greater than or equal to ``separationDistance``. Otherwise
        /// specific extrapolations are available in the method signature. These are specific to the ``Akima`` and
        /// ``Cubic`` interpolation methods. Those extrapolation values are calculated using "end-slope" calculations when
        /// there are more than 2 original data points, and "end_point" calculations when there are exactly 2 points.
        /// There is no ability to extrapolate for the ``'Linear' or 'Bessel'`` interpolation methods.
        /// </param>
        /// <param name="splineMethod">The interpolation method.</param>
        public static void Spline(IVector X, IVector Y, IVector newY, int outputLength, double startingLocation, double separationDistance, double maximumGapToInterpolate, double distanceToExtend, SplineMethod splineMethod)
        {
            // X must be monotonically increasing. A maximum gap of 0.0 attempts every output
            // point, and an extension of 0.0 disables extrapolation.
            Interface.Spline(X, Y, newY, outputLength, startingLocation, separationDistance, maximumGapToInterpolate, distanceToExtend, splineMethod);
        }

        /// <summary>
        /// Trim all vectors in a specified list such that all dummy values are removed simultaneously,
        /// which is not the same as trimming each vector individually.
        /// </summary>
        /// <param name="vectors">The vectors to trim</param>
        /// <param name="index">
        /// An array containing the index values of dummies (only) that should be removed.
        /// </param>
        /// <seealso cref="RemoveDummies"/>
        public static void TrimByIndex(this IList<IVector> vectors, int[] index)
        {
            // The same index array is applied to every vector, so the vectors stay aligned only if
            // they are trimmed by identical positions.
            foreach(var v in vectors)
                v.TrimByIndex(index);
        }

    }
}
