using System;
using System.Collections.Generic;
using static Ixritra.Core.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// IVector is a utility object that can store multiple data types (int, float and double) and 
    /// assigns functions (such as mathematical operations and statistics computation) upon those data types.
    /// </summary>
    /// <example><code>
    /// public partial class Form1 : Form
    /// {
    ///     string vvValues = "";
    ///     string vvFloatValues = "";
    ///     string vvIntValues = "";
    ///  
    ///     private void btnCallVvClass_Click(object sender, EventArgs e)
    ///     {
    ///         vvValues = VectorImplementation.ReadVVFileOutput(VectorImplementation.FileToAccess.Double);
    ///         vvFloatValues = VectorImplementation.ReadVVFileOutput(VectorImplementation.FileToAccess.Float);
    ///         vvIntValues = VectorImplementation.ReadVVFileOutput(VectorImplementation.FileToAccess.Int);
    /// 
    ///         MessageBox.Show("Vv class values..." + vvValues +
    ///             "\n\n float vector test class values... " + vvFloatValues + "\n\n int vector test class values..." +
    ///              vvIntValues);
    ///     }
    /// }
    /// </code></example>
    public interface IVector : IDisposable
    {
        /// <summary>
        /// Gets the length of the IVector.
        /// </summary>
        int Length { get; }

        /// <summary>
        /// Gets the data type of the vector.
        /// </summary>
        DataType Type { get; }

        /// <summary>
        /// Sets length of the vector.
        /// </summary>
        /// <param name="length">Length of the vector.</param>
        void SetLength(int length);

        /// <summary>
        /// Returns a managed int array of the vector.
        /// </summary>
        int[] GetIntArray();

        /// <summary>
        /// Returns a managed float array of the vector.
        /// </summary>
        float[] GetFloatArray();

        /// <summary>
        /// Returns a managed double array of the vector.
        /// </summary>
        double[] GetDoubleArray();

        /// <summary>
        /// Returns a data array of the vector.
        /// </summary>
        /// <returns>the data array</returns>
        object GetDataArray();

        /// <summary>
        /// Sets unmanaged int array from the provided int array.
        /// </summary>
        /// <param name="data">an int array</param>
        void SetIntArray(int[] data);

        /// <summary>
        /// Sets unmanaged float array from the provided float array.
        /// </summary>
        /// <param name="data">a float array</param>
        void SetFloatArray(float[] data);

        /// <summary>
        /// Sets unmanaged double array from the provided double array.
        /// </summary>
        /// <param name="data">a double array</param>
        void SetDoubleArray(double[] data);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size / number</param>
        /// <param name="array">Managed list of ints</param>
        void GetIntArray(int start, int length, int[] array);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        /// <param name="array">Managed list of floats</param>
        void GetFloatArray(int start, int length, float[] array);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        /// <param name="array">Managed list of doubles</param>
        void GetDoubleArray(int start, int length, double[] array);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        int[] GetIntArray(int start, int length);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        float[] GetFloatArray(int start, int length);

        /// <summary>
        /// Gets a subarray from the provided vector.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        double[] GetDoubleArray(int start, int length);

        /// <summary>
        /// Gets the data array given the start and size.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size.</param>
        /// <returns>the data array</returns>
        object GetDataArray(int start, int length);

        /// <summary>
        /// Sets subarray in the vector with the provided sourceArray.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">length</param>
        /// <param name="data">the data</param>
        void SetIntArray(int start, int length, int[] data);

        /// <summary>
        /// Sets subarray in the vector with the provided sourceArray.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Length of subarray size to set.</param>
        /// <param name="data">the data</param>
        void SetFloatArray(int start, int length, float[] data);

        /// <summary>
        /// Sets subarray in the vector with the provided sourceArray.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Subarray size to set.</param>
        /// <param name="data">the data</param>
        void SetDoubleArray(int start, int length, double[] data);

        /// <summary>
        /// Sets subarray in the vector with the provided sourceArray.
        /// </summary>
        /// <param name="start">Subarray start index</param>
        /// <param name="length">Length of subarray size to set.</param>
        /// <param name="data">the data</param>
        void SetDataArray(int start, int length, object data);

        /// <summary>
        /// Returns a read only enumerator of all the provided int items.
        /// </summary>
        /// <returns>the enumerator</returns>
        IEnumerable<int> GetIntEnumerator();

        /// <summary>
        /// Returns a read only enumerator of all the provided float items.
        /// </summary>
        /// <returns>the enumerator</returns>
        IEnumerable<float> GetFloatEnumerator();

        /// <summary>
        /// Returns a read only enumerator of all the provided double items.
        /// </summary>
        /// <returns>the enumerator</returns>
        IEnumerable<double> GetDoubleEnumerator();

        /// <summary>
        /// Trims vector removing any indices out of range, and maintaining order otherwise.
        /// </summary>
        /// <param name="indexes">index list</param>
        void TrimByIndex(int[] indexes);

        /// <summary>
        /// Fills the entire vector with the provided integer fill value.
        /// </summary>
        /// <param name="fillValue">fill value</param>
        void Fill(int fillValue);

        /// <summary>
        /// Fills the entire vector with the provided float fill value.
        /// </summary>
        /// <param name="fillValue">fill value</param>
        void Fill(float fillValue);

        /// <summary>
        /// Fills the entire vector with the provided double fill value.
        /// </summary>
        /// <param name="fillValue">fill value</param>
        void Fill(double fillValue);

        /// <summary>
        /// Removes all elements that have a dummy value.
        /// </summary>
        void RemoveDummies();

        /// <summary>
        /// Removes elements from input vector where this vector has a dummy.
        /// </summary>
        /// <param name="vectorList">list of vectors to strip dummies.</param>
        void RemoveValuesFromInputVectorsWhereThisVectorIsDummy(IList<IVector> vectorList);

        /// <summary>
        /// Dummies values of this vector that are outside the given bounds.
        /// </summary>
        /// <param name="minValue">minimum</param>
        /// <param name="maxValue">maximum</param>
        void DummyRangeWithInclusiveBounds(double minValue, double maxValue);

        /// <summary>
        /// Appends the contents of the vector to this vector.
        /// </summary>
        /// <param name="vector">vector to append</param>
        void Append(IVector vector);

        /// <summary>
        /// Copies one vector into this vector.
        /// </summary>
        /// <param name="source">vector to copy</param>
        void Copy(IVector source);

        /// <summary>
        /// Sorts the vector in ascending order.
        /// </summary>
        void Sort();

        /// <summary>
        /// Subtracts the specified vector into this vector. Dummies in either are skipped.
        /// </summary>
        /// <param name="vector">vector of data</param>
        void Subtract(IVector vector);
        
        /// <summary>
        /// Gets the statistics of the specified vector.
        /// </summary>
        IStatistics GetStatistics();

        int ItemSize { get; }
        void DummyOutsideRangeWithInclusiveBounds(double min, double max);
        int FindFristDummyFromStart(int start, int end);
        int FindFristNonDummyFromStart(int start, int end);
        int FindFristDummyFromEnd(int start, int end);
        int FindFristNonDummyFromEnd(int start, int end);
        IStatistics GetExactStatistics();
        void Interpolate(InterpolationMethod interpolationMethod, EdgeInterpolationMethod edgeInterpolationMethod);
    }
}
