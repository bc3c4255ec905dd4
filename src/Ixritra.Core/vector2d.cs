using System;
using System.Runtime.InteropServices;
using System.Linq;

using Ixritra.Engine.Core.SWIG;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{

	/// <summary>
	/// A two-dimensional (2D) vector container for automatically managing unmanaged memory.
	/// </summary>
	/// <remarks>
	///     <c>IVector2D</c> provides a collection of 2D vectors of any type. Its primary use is for collecting 2D 
    ///     data, such as input data and coordinates for grid construction or filtering, for interpolation and 
    ///     gridding operations. 
    ///
    ///     <c>IVector2D</c> collections are manipulated in terms of rows and columns. It allows access to one or
    ///     more elements within a row (and get/set entire rows) and, similarly, access to one or more elements
    ///     within a column (and get/set entire columns). 
    ///
    ///     On Disposal, unmanaged memory will automatically be free (see <see cref="Dispose" />).</para>
	/// 	<h3>Usage Example</h3>
	/// 	<para>The following example creates a 2D vector that is filled with random double values. The
	/// 	    <see cref="Vector2D.GetDoubleColumn(int,int,int)">GetDoubleColumn</see> method
	/// 	    is used to read back data value into managed double array.</para>
	/// 	<para>
	///		<code language="cs">
    ///         Random random = new Random(0);
    ///         IVector2D vector = Vector2D.Create(Data.DataType.DOUBLE, 3);
    ///         
    ///         vector.SetLength(100000);
    ///          
    ///         // Fill the Vector2D with random doubles.
    ///         for(int row = 0; row < vector.Length; row++)
    ///         {
    ///             double[] values = new double[vector.Columns];
    ///         
    ///             for(int column = 0; column < vector.Columns; column++)
    ///             {
    ///                 values[column] = random.NextDouble();
    ///             }
    ///         
    ///             vector.SetDoubleRow(row, 0, 3, values);
    ///         }
    ///         
    ///         // Get values from Columns 0 through 2.
    ///         double[] col0 = vector.GetDoubleColumn(0, 0, 10);
    ///         double[] col1 = vector.GetDoubleColumn(1, 0, 10);
    ///         double[] col2 = vector.GetDoubleColumn(2, 0, 10);
    ///         
    ///         // Get values from Row 0 of the Vector2D starting with first column
    ///         double[] values = vector.GetDoubleRow(0, 0, 10);
    ///
	/// 	</code>
	///		</para>
	/// </remarks>
	public interface IVector2D : IDisposable
	{
        #region Properties


        /// <summary>
		/// Gets the length of the Vector2D.
		/// </summary>
		int Length
		{
			get;
		}

		/// <summary>
		/// Gets the Data.DataType of the Vector2D.
		/// </summary>
		Data.DataType Type
		{
			get;
		}

        #endregion

        #region Methods

		/// <summary>
		/// Sets the length of the Vector2D.
		/// </summary>
        /// <param name="length">Number of rows that this Vector2D should be resized to. Value cannot be less than zero.</param>
        /// <remarks>The <paramref name="length" /> may be larger than that required to hold all of the data, 
        /// given the given row size (see <see cref="Vector2D.Length"/>) in order to preallocate unmanaged.</remarks>
		void SetLength(int length);

        /// <summary>
        /// Removes all duplicate rows, keeping the first row.
        /// </summary>
        /// <param name="referenceRows">A <see cref="Vector"></see> of the rows to use as reference.</param>
		/// <param name="pruneType">Type of prune applied on the data set.</param>
        void PruneRows(IVector referenceRows, IVector2DPruneType pruneType);

        /// <summary>
        /// Returns an array of integers from a 2D vector row starting at 
        ///     <paramref name="startColumn" />
        ///     extending to <paramref name="startColumn" /> + <paramref name="numberOfElements" />-1.
        /// </summary>
        /// <param name="row">Row to start getting data in.</param>
        /// <param name="startColumn">Column to get data from/start getting data in.</param>
        /// <param name="numberOfElements">Number of elements to retrieve, extending right from 
        ///     <paramref name="startColumn" />.</param>
        /// <returns>The integer array retrieved.</returns>
        int[] GetIntRow(int row, int startColumn, int numberOfElements);

        /// <summary>
        /// Returns an array of floats from a 2D vector row starting at 
        ///     <paramref name="startColumn" />
        ///     extending to <paramref name="startColumn" /> + <paramref name="numberOfElements" />-1.
		/// </summary>
        /// <param name="row">Row to start getting data in.</param>
        /// <param name="startColumn">Column to get data from/start getting data in.</param>
        /// <param name="numberOfElements">Number of elements to retrieve, extending right from 
        ///     <paramref name="startColumn" />.</param>
        /// <returns>The float array retrieved.</returns>
        float[] GetFloatRow(int row, int startColumn, int numberOfElements);

        /// <summary>
        /// Returns an array of doubles from a 2D vector row starting at 
        ///     <paramref name="startColumn" />
        ///     extending to <paramref name="startColumn" /> + <paramref name="numberOfElements" />-1.
		/// </summary>
        /// <param name="row">Row to start getting data in.</param>
        /// <param name="startColumn">Column to get data from/start getting data in.</param>
        /// <param name="numberOfElements">Number of elements to retrieve, extending right from 
        ///     <paramref name="startColumn" />.</param>
        /// <returns>The double array retrieved.</returns>
        double[] GetDoubleRow(int row, int startColumn, int numberOfElements);

		/// <summary>
		/// Sets an array of integers into a 2D vector row.
		/// </summary>
        /// <param name="row">Row of vector to set.</param>
        /// <param name="startColumn">Column to start setting data in.</param>
		/// <param name="numberOfElements">Number of elements to set in the Vector, extending from 
        ///     <paramref name="startColumn" />.</param>
		/// <param name="values">Values to be set.</param>
        void SetIntRow(int row, int startColumn, int numberOfElements, int[] values);

		/// <summary>
		/// Sets an array of floats into a 2D vector row.
		/// </summary>
        /// <param name="row">Row of vector to set.</param>
        /// <param name="startColumn">Column to start setting data in.</param>
		/// <param name="numberOfElements">Number of elements to set in the Vector, extending from 
        ///     <paramref name="startColumn" />.</param>
		/// <param name="values">Values to be set.</param>
        void SetFloatRow(int row, int startColumn, int numberOfElements, float[] values);

		/// <summary>
		/// Sets an array of doubles into a 2D vector row.
		/// </summary>
        /// <param name="row">Row of vector to set.</param>
        /// <param name="startColumn">Column to start setting data in.</param>
		/// <param name="numberOfElements">Number of elements to set in the Vector, extending from 
        ///     <paramref name="startColumn" />.</param>
		/// <param name="values">Values to be set.</param>
        void SetDoubleRow(int row, int startColumn, int numberOfElements, double[] values);

		/// <summary>
		/// Returns an array of integers from a 2D vector column starting at 
        ///     <paramref name="startRow" />
        ///     extending to <paramref name="startRow" /> + <paramref name="numberOfElements" />-1.
		/// </summary>
        /// <param name="column">IVector2D column to read data from.</param>
        /// <param name="startRow">IVector2D row to start reading data from.</param>
        /// <param name="numberOfElements">Number of rows to read from.</param>
        /// <returns>Integer array of data that is read.</returns>
        int[] GetIntColumn(int column, int startRow, int numberOfElements );

		/// <summary>
		/// Returns an array of floats from a 2D vector column starting at 
        ///     <paramref name="startRow" />
        ///     extending to <paramref name="startRow" /> + <paramref name="numberOfElements" />-1.
		/// </summary>
        /// <param name="column">IVector2D column to read data from.</param>
        /// <param name="startRow">IVector2D row to start reading data from.</param>
        /// <param name="numberOfElements">Number of rows to read from.</param>
        /// <returns>Float array of data that is read.</returns>
        float[] GetFloatColumn(int column, int startRow, int numberOfElements );

        /// <summary>
        /// Returns an array of doubles from a 2D vector column starting at 
        ///     <paramref name="startRow" />
        ///     extending to <paramref name="startRow" /> + <paramref name="numberOfElements" />-1.
        /// </summary>
        /// <param name="column">IVector2D column to read data from.</param>
        /// <param name="startRow">IVector2D row to start reading data from.</param>
        /// <param name="numberOfElements">Number of rows to read from.</param>
        /// <returns>Double array of data that is read.</returns>
        double[] GetDoubleColumn(int column, int startRow, int numberOfElements );

		/// <summary>
		/// Sets an array of integers into a 2D vector column.
		/// </summary>
        /// <param name="column">IVector2D column to write data to</param>
        /// <param name="startRow">IVector2D row to start writing data to.</param>
        /// <param name="numberOfElements">Number of rows to write to.</param>
        /// <param name="values">Integer array of data to write.</param>
        void SetIntColumn(int column, int startRow, int numberOfElements, int[] values);

		/// <summary>
		/// Sets an array of floats into a 2D vector column.
		/// </summary>
        /// <param name="column">IVector2D column to write data to</param>
        /// <param name="startRow">IVector2D row to start writing data to.</param>
        /// <param name="numberOfElements">Number of rows to write to.</param>
        /// <param name="values">Float array of data to write.</param>
        void SetFloatColumn(int column, int startRow, int numberOfElements, float[] values);

		/// <summary>
		/// Sets an array of doubles into a 2D vector column.
		/// </summary>
        /// <param name="column">IVector2D column to write data to</param>
        /// <param name="startRow">IVector2D row to start writing data to.</param>
        /// <param name="numberOfElements">Number of rows to write to.</param>
        /// <param name="values">Integer array of data to write.</param>
        void SetDoubleColumn(int column, int startRow, int numberOfElements, double[] values);

		/// <summary>
		/// Returns integer values from a 2D vector row as IVV.
		/// </summary>
        /// <param name="row">Row to read.</param>
        /// <returns>IVV of integer values</returns>
        IVV GetIntRowVV(int row);

		/// <summary>
		/// Returns float values from a 2D vector row as IVV.
		/// </summary>
        /// <param name="row">Row to read.</param>
        /// <returns>IVV of float values</returns>
        IVV GetFloatRowVV(int row);

		/// <summary>
		/// Returns double values from a 2D vector row as IVV.
		/// </summary>
        /// <param name="row">Row to read.</param>
        /// <returns>IVV of double values</returns>
        IVV GetDoubleRowVV(int row);

		/// <summary>
		/// Returns integer values from a 2D vector column as IVV.
		/// </summary>
        /// <param name="column">Column to read.</param>
        /// <returns>IVV of integer values from the column.</returns>
        IVV GetIntColumnVV(int column);

		/// <summary>
		/// Returns float values from a 2D vector column as IVV.
		/// </summary>
        /// <param name="column">Column to read.</param>
        /// <returns>IVV of float values from the column.</returns>
        IVV GetFloatColumnVV(int column);

		/// <summary>
		/// Returns double values from a 2D vector column as IVV.
		/// </summary>
        /// <param name="column">Column to read.</param>
        /// <returns>IVV of double values from the column.</returns>
        IVV GetDoubleColumnVV(int column);

		/// <summary>
		/// Decimate a 2D Vector.
		/// </summary>
        /// <param name="decimationFactor">Factor of decimation</param>
        /// <remarks>The resultant Vector2D has only every decimationFactor rows. It is first order
        /// decimation such that the resultant Vector2D's length is the original Vector2D length
        /// divided by the decimation factor.</remarks>
        void Decimate(int decimationFactor);

		/// <summary>
		/// Reverse row direction of 2D Vector.
		/// </summary>
        void Reverse();

		/// <summary>
		/// Gets the integer value for the specified row and column of the Vector2D
		/// </summary>
		/// <param name="row">Row at which to extract the value</param>
        /// <param name="column">Column at which to extract the value</param>
		/// <returns>Integer value at the specified row and column</returns>
        int GetIntValue(int row, int column);

		/// <summary>
		/// Gets the float value for the specified row and column of the Vector2D
		/// </summary>
		/// <param name="row">Row at which to extract the value</param>
        /// <param name="column">Column at which to extract the value</param>
		/// <returns>Float value at the specified row and column</returns>
        float GetFloatValue(int row, int column);

		/// <summary>
		/// Gets the double value for the specified row and column of the Vector2D
		/// </summary>
		/// <param name="row">Row at which to extract the value</param>
        /// <param name="column">Column at which to extract the value</param>
		/// <returns>Double value at the specified row and column</returns>
        double GetDoubleValue(int row, int column);

		/// <summary>
        /// Sets an integer value on a given row and column in a Vector2D.
		/// </summary>
        /// <param name="row">Index of row where integer value will be set.</param>
        /// <param name="column">Index of column where integer value will be set.</param>
		/// <param name="value">Integer value to set.</param>
        void SetValue(int row, int column, int value);

		/// <summary>
		/// Sets a float value on a given row and column in a Vector2D.
		/// </summary>
        /// <param name="row">Index of row where float value will be set.</param>
        /// <param name="column">Index of column where float value will be set.</param>
		/// <param name="value">Float value to set.</param>
        void SetValue(int row, int column, float value);

		/// <summary>
		/// Sets a double value on a given row and column in a Vector2D.
		/// </summary>
        /// <param name="row">Index of row where double value will be set.</param>
        /// <param name="column">Index of column where double value will be set.</param>
		/// <param name="value">Double value to set.</param>
        void SetValue(int row, int column, double value);

		/// <summary>
		/// Fills all elements of the Vector2D with an integer value.
		/// </summary>
		/// <param name="fillValue">Integer value to fill elements with.</param>
        void Fill(int fillValue);

		/// <summary>
		/// Fills all elements of the Vector2D with a float value.
		/// </summary>
		/// <param name="fillValue">Float value to fill elements with.</param>
        void Fill(float fillValue);

		/// <summary>
		/// Fills all elements of the Vector2D with a double value.
		/// </summary>
		/// <param name="fillValue">Double value to fill elements with.</param>
        void Fill(double fillValue);

        #endregion
    }

    /// <summary>
    /// Decides which rows PruneRows removes, judged against the reference vector.
    /// </summary>
    public enum IVector2DPruneType
    {
        /// <summary>
        /// Drops rows where the reference holds a dummy.
        /// </summary>
        Dummy,
        /// <summary>
        /// Drops rows where the reference holds a valid value.
        /// </summary>
        Valid
    }

    /// <summary>
    /// This owns one native IVA handle; Dispose frees it, and members used after Dispose will fail
    /// on the null handle.
    /// </summary>
    internal class Vector2DImplementation : NonGuiTranslateClass, IVector2D
	{
		#region Private Members Variables

		private IVA iva;
        private Data.DataType type;

		// These classes allow access to the data in an VV in chunks, without exhausting the heap space
		// with a single array.

		internal class VectorBlock
		{
			internal IVV vv;

			private Data.DataType dataType;

			private int bufferElements;

			private int totalElements;

			private int elementBytes;

			public int Elements { get; private set; }

			private int currentBlock;

			internal object buffer;

			private IntPtr data;

			public VectorBlock(IVV vv)
			{
				this.vv = vv;
				dataType = (Data.DataType)vv.sGetType(); 
				bufferElements = vv.lBufferElements();
				// The bytes per element are derived from the buffer size. For example, 8192 bytes
				// over 1024 elements gives 8, which is a double.
				elementBytes = vv.lBufferSize() / bufferElements;
				totalElements = vv.lLength();
				// The first block must be set up before the buffer is allocated, because both
				// depend on the counts read above.
				SetupFirstBlock();
				SetupDataBuffer();
			}

			private void SetupFirstBlock()
			{
				currentBlock = 0;
				data = vv.GetBuffer(currentBlock);
				// A vector shorter than one buffer yields a single partial block; an empty vector
				// gives Elements = 0.
				Elements = Math.Min(totalElements, bufferElements);
			}

			private void SetupDataBuffer()
			{
                // Only DOUBLE, FLOAT and INT are handled; any other type throws here at
                // construction.
                switch (dataType)
				{
					case Data.DataType.DOUBLE:
						buffer = new double[bufferElements];
						break;
					case Data.DataType.FLOAT:
						buffer = new float[bufferElements];
						break;
					case Data.DataType.INT:
						buffer = new int[bufferElements];
						break;
					default:
						throw new SwitchOnEnumerationNotImplemented(dataType);
				}
			}

			/// <summary>
			/// The elements argument must not exceed Elements. totalElements and Elements both
			/// shrink by it, so the two stay in step.
			/// </summary>
			public void Advance(int elements)
			{
				totalElements -= elements;
				Elements -= elements;
				// When the current block is used up, the next native buffer is fetched. Otherwise
				// the pointer moves within the block by elements times elementBytes. For example,
				// 10 doubles move it 80 bytes.
				if (Elements == 0)
				{
					currentBlock++;
					data = vv.GetBuffer(currentBlock);
					Elements = Math.Min(totalElements, bufferElements);
				}
				else
				{
					data += elements * elementBytes;
				}
			}

			/// <summary>
			/// blockElements must not exceed Elements or bufferElements. The same buffer is
			/// returned on every call, so each call overwrites the previous result.
			/// </summary>
			public object MoveDataIn(int blockElements)
			{
                switch (dataType)
				{
					case Data.DataType.DOUBLE:
						Marshal.Copy(data, (double[])buffer, 0, blockElements);
						break;
					case Data.DataType.FLOAT:
						Marshal.Copy(data, (float[])buffer, 0, blockElements);
						break;
					case Data.DataType.INT:
						Marshal.Copy(data, (int[])buffer, 0, blockElements);
						break;
					default:
						throw new SwitchOnEnumerationNotImplemented(dataType);
				}
				return buffer;
			}

			/// <summary>
			/// This writes the first blockElements of buffer back at the current position. It is
			/// called before Advance so that the data lands in the block it was read from.
			/// </summary>
			public void MoveDataOut(int blockElements)
			{
                switch (dataType)
				{
					case Data.DataType.DOUBLE:
						Marshal.Copy((double[]) buffer, 0, data, blockElements);
						break;
					case Data.DataType.FLOAT:
						Marshal.Copy((float[]) buffer, 0, data, blockElements);
						break;
					case Data.DataType.INT:
						Marshal.Copy((int[]) buffer, 0, data, blockElements);
						break;
					default:
						throw new SwitchOnEnumerationNotImplemented(dataType);
				}
			}
		}

		#endregion


        #region Constructors

		private void Init(Data.DataType type, int columns)
		{
            this.type = type;
            // CreateIVA is a replaceable static delegate, so the native factory can be swapped
            // out.
            iva = CreateIVA(type, columns);

			// A null handle means the native create failed; the object is not usable without it.
			if (iva == null)
			{
				throw new UnmanagedException(_n("IVA.ipCreate"));
			}
		}


		/// <summary>
		/// Constructs a new 2D vector based on a variable.
		/// </summary>
        /// <param name="type"></param>
        /// <param name="columns"></param>
		public Vector2DImplementation(Data.DataType type, int columns)
		{
            Init(type, columns);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
        /// Frees unmanaged resources and performs other cleanup operations before the
        /// <see cref="Ixritra.Core.Vector2DImplementation" /> is reclaimed by garbage collection.
		/// </summary> 
		public void Dispose()
		{
			// Get rid of the unmanaged allocation
			if (iva != null)
			{
				// The native array is destroyed before the wrapper is disposed. Setting iva to
				// null makes repeated Dispose calls do nothing.
				iva.Destroy();
				iva.Dispose();
				iva=null;
			}
		}

		#endregion

        #region Properties

		/// <summary>
		/// Gets the length of the Vector2D.
		/// </summary>
        public int Length
        {
            get { return iva.lLength(); }
        }

		/// <summary>
		/// Gets the Data.DataType
		/// </summary>
		public Data.DataType Type
		{
			get { return type; }
		}


		#endregion

		#region Methods

        /// <summary>
        /// Set the length of the Vector2D.
        /// </summary>
        /// <param name="length">New length of the Vector2D.</param>
        public void SetLength(int length)
        {
            // A negative length is rejected here, before it reaches the engine.
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }

            if (iva.sSetLength(length) != 0)
            {
                throw new UnmanagedException(_n("IVA.sSetLength"));
            }
        }

        /// <summary>
        /// Remove all duplicate rows, keeping the first row.
        /// </summary>
        /// <param name="referenceRows">An array of the rows to use as reference.</param>
        /// <param name="pruneType">PruneType enum, Leading - delete rows after reference row is found, Range - delete
        /// duplicate rows.</param>
		public void PruneRows(IVector referenceRows, IVector2DPruneType pruneType)
		{
			// referenceRows must be a VectorImplementation; any other type makes the as-cast yield
			// null.
			if (iva.sPruneRows((referenceRows as VectorImplementation).GetVV(), (int)pruneType) != 0)
			{
				throw new UnmanagedException("IVA.sPruneRows");
			}
		}

        public int[] GetIntRow(int row, int startColumn, int numberOfElements)
        {
			int_vector2 row_elements = new int_vector2();

            if (row_elements == null)
            {
                throw new UnmanagedException("null object Geolib.int_vector()");
            }
            // The native call fills the empty managed vector; its contents are copied out only
            // when the status is zero.
            if (iva.sGetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
            {
				throw new UnmanagedException("IVA.sGetRowVector(int)");
            }

			return row_elements.ToArray();
        }

        public float[] GetFloatRow(int row, int startColumn, int numberOfElements)
        {
			float_vector row_elements = new float_vector();

            if (row_elements == null)
			{
				throw new UnmanagedException("null object Geolib.float_vector()");
			}
            if (iva.sGetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
			{
				throw new UnmanagedException("IVA.sGetRowVector(float)");
			}

			return row_elements.ToArray();
        }

        public double[] GetDoubleRow(int row, int startColumn, int numberOfElements)
        {
			double_vector row_elements = new double_vector();

            if (row_elements == null)
			{
				throw new UnmanagedException("null object Geolib.double_vector()");
			}
            if (iva.sGetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
			{
				throw new UnmanagedException("IVA.sGetRowVector(double)");
			}

			return row_elements.ToArray();
        }

        public void SetIntRow(int row, int startColumn, int numberOfElements, int[] values)
        {
            // numberOfElements is passed separately from values, so the native call, not the array
            // length, decides how many are written.
            int_vector2 row_elements = new int_vector2(values);

            if (row_elements == null)
            {
                throw new UnmanagedException("null object Geolib.int_vector()");
            }
            if (iva.sSetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetRowVector(int)");
            }
        }

        public void SetFloatRow(int row, int startColumn, int numberOfElements, float[] values)
        {
            float_vector row_elements = new float_vector(values);

            if (row_elements == null)
            {
                throw new UnmanagedException("null object Geolib.float_vector()");
            }
            if (iva.sSetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetRowVector(float)");
            }
        }

        public void SetDoubleRow( int row, int startColumn, int numberOfElements, double[] values)
        {
            double_vector row_elements = new double_vector(values);

            if (row_elements == null)
            {
                throw new UnmanagedException("null object Geolib.double_vector()");
            }
            if (iva.sSetRowVector(row, startColumn, numberOfElements, row_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetRowVector(double)");
            }
        }

        public int[] GetIntColumn(int column, int startRow, int numberOfElements)
        {
			int_vector2 column_elements = new int_vector2();

            if (column_elements == null)
			{
				throw new UnmanagedException("null object Geolib.int_vector()");
			}
            if (iva.sGetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
			{
				throw new UnmanagedException("IVA.sGetColumnVector(int)");
			}

			return column_elements.ToArray();
        }

        public float[] GetFloatColumn(int column, int startRow, int numberOfElements)
        {
			float_vector column_elements = new float_vector();

            if (column_elements == null)
			{
				throw new UnmanagedException("null object Geolib.float_vector()");
			}
            if (iva.sGetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
			{
				throw new UnmanagedException("IVA.sGetColumnVector(float)");
			}
			return column_elements.ToArray();
        }

        public double[] GetDoubleColumn(int column, int startRow, int numberOfElements)
        {
			double_vector column_elements = new double_vector();

            if (column_elements == null)
			{
				throw new UnmanagedException("null object Geolib.double_vector()");
			}
            if (iva.sGetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
			{
				throw new UnmanagedException("IVA.sGetColumnVector(double)");
			}
			return column_elements.ToArray();
        }

        public void SetIntColumn(int column, int startRow, int numberOfElements, int[] values)
        {
            int_vector2 column_elements = new int_vector2(values);

            if (column_elements == null)
            {
                throw new UnmanagedException("null object Geolib.int_vector2()");
            }
            if (iva.sSetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetColumnVector(int)");
            }
        }

        public void SetFloatColumn(int column, int startRow, int numberOfElements, float[] values)
        {
            float_vector column_elements = new float_vector(values);

            if (column_elements == null)
            {
                throw new UnmanagedException("null object Geolib.float_vector()");
            }
            if (iva.sSetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetColumnVector(float)");
            }
        }

        public void SetDoubleColumn(int column, int startRow, int numberOfElements, double[] values)
        {
            double_vector column_elements = new double_vector(values);

            if (column_elements == null)
            {
                throw new UnmanagedException("null object Geolib.double_vector()");
            }
            if (iva.sSetColumnVector(column, startRow, numberOfElements, column_elements) != 0)
            {
                throw new UnmanagedException("IVA.sSetColumnVector(double)");
            }
        }

        public IVV GetIntRowVV(int row)
		{
            return GetRowVV(GS_TYPE.GS_LONG, row);
        }

        public IVV GetFloatRowVV(int row)
		{
            return GetRowVV(GS_TYPE.GS_FLOAT, row);
        }

        public IVV GetDoubleRowVV(int row)
		{
            return GetRowVV(GS_TYPE.GS_DOUBLE, row);
        }

        private IVV GetRowVV(GS_TYPE dataType, int row)
		{
			// The VV is created with length 0; the native call sizes and fills it.
			IVV vv = IVV.ipCreate((short)dataType, 0);
			if (vv == null)
			{
				throw new UnmanagedException("null object IVV");
			}
			if (iva.sGetRowVV(row, vv) != 0)
			{
				// On failure the new VV is destroyed before the throw. The caller owns and must
				// destroy the VV only when it is returned.
				vv.Destroy();
				throw new UnmanagedException("IVV.sGetRowVV");
			}
			return vv;
        }

		/// <summary>
		/// The parameter is passed as the column index.
		/// </summary>
		public IVV GetIntColumnVV(int row)
		{
            return GetColumnVV(GS_TYPE.GS_LONG, row);
        }

        public IVV GetFloatColumnVV(int row)
		{
            return GetColumnVV(GS_TYPE.GS_FLOAT, row);
        }

        public IVV GetDoubleColumnVV(int row)
		{
            return GetColumnVV(GS_TYPE.GS_DOUBLE, row);
        }

        private IVV GetColumnVV(GS_TYPE dataType, int column)
		{
			IVV vv = IVV.ipCreate((short)dataType, 0);
			if (vv == null)
			{
				throw new UnmanagedException("null object IVV");
			}
			// On failure the new VV is destroyed before the throw. The caller owns and must
			// destroy the VV only when it is returned.
			if (iva.sGetColumnVV(column, vv) != 0)
			{
				vv.Destroy();
				throw new UnmanagedException("IVV.sGetColumnVV");
			}
			return vv;
        }

		public void Decimate(int decimationFactor)
        {
            if (iva.sDecimate(decimationFactor) != 0)
            {
				throw new UnmanagedException("IVA.sDecimate");
            }
        }

        public void Reverse()
        {
            if (iva.sReverse() != 0)
            {
                throw new UnmanagedException("IVA.sReverse");
            }
        }



        public int GetIntValue(int row, int column)
		{
			// The variable must be initialized before it can be passed by ref; the type of value
			// selects the native overload.
			int value = 0;

            if (iva.sGetValue(row, column, ref value) != 0)
			{
				throw new UnmanagedException("IVA.sGetValue");
			}

			return value;
        }

        public float GetFloatValue(int row, int column)
		{
			float value = 0;

            if (iva.sGetValue(row, column, ref value) != 0)
			{
				throw new UnmanagedException("IVA.sGetValue");
			}

			return value;
        }

        public double GetDoubleValue(int row, int column)
		{
			double value = 0;

            if (iva.sGetValue(row, column, ref value) != 0)
			{
				throw new UnmanagedException("IVA.sGetValue");
			}

			return value;
        }

        public void SetValue(int row, int column, int value)
		{
            if (iva.sSetValue(row, column, value) != 0)
			{
				throw new UnmanagedException("IVV.sSetValue");
			}
        }

        public void SetValue(int row, int column, float value)
		{
            if (iva.sSetValue(row, column, value) != 0)
			{
				throw new UnmanagedException("IVV.sSetValue");
			}
        }

        public void SetValue(int row, int column, double value)
		{
            if (iva.sSetValue(row, column, value) != 0)
			{
				throw new UnmanagedException("IVV.sSetValue");
			}
        }

        public void Fill(int fillValue)
		{
            if(iva.sFill(fillValue) != 0)
			{
				throw new UnmanagedException(_("IVV.sFill"));
			}
        }

        public void Fill(float fillValue)
		{
            if(iva.sFill(fillValue) != 0)
			{
				throw new UnmanagedException(_("IVV.sFill"));
			}
        }

        public void Fill(double fillValue)
		{
            if(iva.sFill(fillValue) != 0)
			{
				throw new UnmanagedException(_("IVV.sFill"));
			}
        }

		/// <summary>
		/// Internal use only.
		/// </summary>
		/// <returns>Internal use only.</returns>
		internal IVA getVA()
		{
			return iva;
		}

        /// <summary>
        /// start may equal Length only when length is 0. For example, with Length 10 and start 4,
        /// length may be 0 to 6.
        /// </summary>
        internal void CheckStartLength(int start, int length)
		{
            int size = Length;

            if(start < 0 || start > size)
			{
                throw new ArgumentOutOfRangeException(_("Start not in Vector vectors."));
			}

            // Writing the bound as size - start avoids computing start + length.
            if(length < 0 || length > size - start)
			{
				throw new ArgumentOutOfRangeException(_("Length not valid."));
			}
        }

        internal void CheckStartLength(int start, int length, int arrayLength)
		{
            CheckStartLength(start, length);

            // The array must hold at least length elements as well.
            if(length > arrayLength)
			{
				throw new ArgumentOutOfRangeException(_("Length is larger than Array length."));
			}
        }

        #endregion

        /// <summary>
        /// Replacing this delegate changes how every later Vector2DImplementation obtains its
        /// native array.
        /// </summary>
        internal static Func<Data.DataType, int, IVA> CreateIVA = (type, columns) => IVA.ipCreate((short) type, columns);

	}

    internal class Vector2DMethodsImplementation : NonGuiTranslateClass, IVector2DMethods
	{
		/// <summary>
        /// Constructs a new Vector2D based on a variable.
		/// </summary>
        /// <param name="type">Vector type of goal storage.</param>
        /// <param name="columns">Number of columns in 2D vector.</param>
        public IVector2D Create(Data.DataType type, int columns)
        {
            return new Vector2DImplementation(type, columns);
        }

        /// <summary>
        /// Constructs a new Vector2D based on a variable with an initial length.
        /// </summary>
        /// <param name="type">Vector type of goal storage.</param>
        /// <param name="columns">Number of columns in 2D vector.</param>
        /// <param name="length">Initial length of each column in 2D vector.</param>
        /// <returns></returns>
        public IVector2D Create(Data.DataType type, int length, int columns)
        {
            // This overload takes length before columns, so the argument order differs from the
            // other Create.
            Vector2DImplementation vector = new Vector2DImplementation(type, columns);
            // SetLength runs after the native create and throws on a negative length. The vector
            // is not disposed in that case.
            vector.SetLength(length);

            return vector;
        }
	}

}
