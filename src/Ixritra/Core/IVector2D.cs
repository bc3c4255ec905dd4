namespace Ixritra.Core
{
    /// <summary>
    /// Row-and-column store of one data type; rows can be resized, pruned, decimated and reversed,
    /// while the column count is set when the vector is created.
    /// </summary>
    public interface IVector2D : System.IDisposable
    {
        #region Properties
        /// <summary>
        /// The number of rows
        /// </summary>
        int Length { get; }

        /// <summary>
        /// Type
        /// </summary>
        Data.DataType Type { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Set the number of rows
        /// </summary>
        /// <param name="length">The new number of rows</param>
        void SetLength(int length);

        /// <summary>
        /// Fills every element, converting the value to the vector's own data type.
        /// </summary>
        void Fill(int fillValue);
        void Fill(float fillValue);
        void Fill(double fillValue);

        /// <summary>
        /// Typed getters convert from the stored type, so reading an integer vector as double, or a
        /// double one as integer, is allowed.
        /// </summary>
        int GetIntValue(int row, int column);
        float GetFloatValue(int row, int column);
        double GetDoubleValue(int row, int column);

        void SetValue(int row, int column, int value);
        void SetValue(int row, int column, float value);
        void SetValue(int row, int column, double value);

        /// <summary>
        /// Copies numberOfElements values from startColumn on; the range must lie inside the row.
        /// </summary>
        int[] GetIntRow(int row, int startColumn, int numberOfElements);
        float[] GetFloatRow(int row, int startColumn, int numberOfElements);
        double[] GetDoubleRow(int row, int startColumn, int numberOfElements);

        /// <summary>
        /// Writes the first numberOfElements entries of values from startColumn on, so values must
        /// hold at least that many.
        /// </summary>
        void SetIntRow(int row, int startColumn, int numberOfElements, int[] values);
        void SetFloatRow(int row, int startColumn, int numberOfElements, float[] values);
        void SetDoubleRow(int row, int startColumn, int numberOfElements, double[] values);

        int[] GetIntColumn(int column, int startRow, int numberOfElements);
        float[] GetFloatColumn(int column, int startRow, int numberOfElements);
        double[] GetDoubleColumn(int column, int startRow, int numberOfElements);

        void SetIntColumn(int column, int startRow, int numberOfElements, int[] values);
        void SetFloatColumn(int column, int startRow, int numberOfElements, float[] values);
        void SetDoubleColumn(int column, int startRow, int numberOfElements, double[] values);

        /// <summary>
        /// Exposes a single row or column as a native vector for calls into the native library.
        /// </summary>
        SWIG.Geolib.IVV GetIntRowVV(int row);
        SWIG.Geolib.IVV GetFloatRowVV(int row);
        SWIG.Geolib.IVV GetDoubleRowVV(int row);
        /// <summary>
        /// The parameter is named row, but for the column getters it picks the column.
        /// </summary>
        SWIG.Geolib.IVV GetIntColumnVV(int row);
        SWIG.Geolib.IVV GetFloatColumnVV(int row);
        SWIG.Geolib.IVV GetDoubleColumnVV(int row);

        /// <summary>
        /// Remove rows based on a reference vector
        /// </summary>
        /// <param name="referenceRows">The vector</param>
        /// <param name="pruneType">Prune type definition</param>
        void PruneRows(IVector referenceRows, IVector2DPruneType pruneType);

        /// <summary>
        /// Reduces data supplying only record at every factor in the data set.
        /// All other record are removed from the set.  This procedure does not remove depth interval entries.
        /// </summary>
        /// <param name="decimationFactor">Factor to decimate by</param>
        /// <remarks>
        /// A factor of 4 for a channel would consist of a channel of every 4th data element.
        /// </remarks>
        void Decimate(int decimationFactor);

        /// <summary>
        /// Reverses the order of rows.
        /// </summary>
        void Reverse();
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
}
