using System;

namespace Ixritra.Core
{
    /// <summary>
    /// IStatistics can be used to compute base statistics (mean, standard deviation...) on a definite number of values.
    /// </summary>
    /// <remarks>
    /// <para>The use of this class is best illustrated with an example.  Suppose you are computing statistics for
    /// a file line by line.  Create an instance of this object, initialize it, then ordinarily
    /// you would perform a loop.  Each loop does something to read or produce a line of data and then have
    /// an array of data.  At the end of each iteration of the loop pass the data through
    /// one of the add data functions to include this data in the computations.  Once all lines of data have been
    /// processed for the file, call EndAddOfData to optimize the statistics for global min max and discard
    /// internal vectors that are no longer used.
    /// </para>
    /// <para>An example..<br/>
    /// <code>
    /// //Create New Statistics object
    /// IStatistics stats = lib.GetStatistics();
    /// 
    /// //Parse the lines in the database
    /// ILineList lines = db.GetLines();
    /// using (IVector vector = lib.Vv())
    /// {
    /// 	foreach(ILine line in lines)
    ///		{
    /// 	    //Read the data from the database.
    ///			db.ReadData(line, channel, vector, out fidStart, out fidInc);
    ///	
    ///			//add the new data to the stat object.
    ///			stats.AddData(vector);
    ///		}
    /// }
    /// 
    /// //Display the new values
    /// string display = "";
    /// display += stats.Minimum + System.Environment.NewLine;
    /// display += stats.Maximum + System.Environment.NewLine;
    /// display += stats.Mean + System.Environment.NewLine;
    /// display += stats.NonDummyCount + System.Environment.NewLine;
    /// display += stats.StandardDeviation + System.Environment.NewLine;
    /// display += stats.DummyCount + System.Environment.NewLine;
    /// 
    /// System.Windows.Forms.MessageBox.Show(display);
    ///</code>
    /// </para>
    /// </remarks>
    public interface IStatistics : IDisposable
    {
        /// <summary>
        /// Gets the number of non-dummy values in the statistics computation.
        /// </summary>
        long NonDummyCount { get; }

        /// <summary>
        /// Gets the number of dummy values in the statistics computation.
        /// </summary>
        long DummyCount { get; }

        /// <summary>
        /// Gets the number of values >0.0 in the statistics computation.  
        /// </summary>
        /// <remarks>This computation includes data between 0.0 and 1.0 exclusive</remarks>
        long PositiveValueCount { get; }

        /// <summary>
        /// Gets the number of values with value equal to 0.0 in the statistics.
        /// </summary>
        long ZeroValueCount { get; }

        /// <summary>
        /// Gets the minimum value in the statistics
        /// </summary>
        double Minimum { get; }

        /// <summary>
        /// Gets the maximum value in the statistics.
        /// </summary>
        double Maximum { get; }

        /// <summary>
        /// Gets the mean (average) of all non-dummy values.
        /// </summary>
        double Mean { get; }

        /// <summary>
        /// Gets the range of values in the statistics. (aka. Max - Min)
        /// </summary>
        double Range { get; }

        /// <summary>
        /// Gets the median value.
        /// </summary>
        /// <remarks>The sample median is calculated by sorting all values into an ordered vector and returning 
        /// the middle value of the vector, or the mean of the two middle values if the vector is a power of 2.</remarks>
        double Median { get; }

        /// <summary>
        /// Gets the mode, or center value of the most frequently observed value.
        /// </summary>
        /// <remarks>The mode is calculated by sorting all values in the current statistics object into a 
        /// frequency-occurrence distribution and returning the value occurring
        /// with the highest frequency. (remarks from gstatProGetMode CoreLib docs)</remarks>
        double Mode { get; }

        /// <summary>
        /// Gets the geometric mean of all stored positive values.
        /// </summary>
        double GeometricMean { get; }

        /// <summary>
        /// Gets the sample variance of the values in the statistics.
        /// </summary>
        double Variance { get; }

        /// <summary>
        /// Gets the sample standard deviation of the values in the statistics.
        /// </summary>
        double StandardDeviation { get; }

        /// <summary>
        /// Gets the sample standard error of the values in the statistics.
        /// </summary>
        /// <remarks>This function computes the square root of the variance divided by the total count of values in the
        /// statistics set.</remarks>
        double StandardError { get; }

        /// <summary>
        /// Gets oth minimum positive value, or the smallest value in the statistics.
        /// </summary>
        double MinimumPositive { get; }

        /// <summary>
        /// Gets the sample skew of the values in the statistics.
        /// </summary>
        /// <remarks>If there is no variance, then zero is returned.</remarks>
        double Skew { get; }

        /// <summary>
        /// Gets the sample kurtosis of the values in the statistics.
        /// </summary>
        /// <remarks>If there is no variance, then -3 is returned.</remarks>
        double Kurtosis { get; }
        /// <summary>
        /// The base value used in the statistics computation.
        /// </summary>
        double Base { get; }

        /// <summary>
        /// Gets the sum of the non-dummy values in the statistics.
        /// </summary>
        double Sum { get; }

        /// <summary>
        /// Gets the sum of the squared values in the statistics.
        /// </summary>
        double SumSquares { get; }

        /// <summary>
        /// Gets the sum of the cubed values in the statistics.
        /// </summary>
        double SumCubes { get; }

        /// <summary>
        /// Gets the sum of the fourth power values in the statistics.
        /// </summary>
        double Sum4Power { get; }

        /// <summary>
        /// Adds sample data to this statistics.
        /// </summary>
        /// <param name="vector">vector of data, must be double data type.</param>
        /// <remarks>Includes data vector into the statistics computation with user specified initialization parameters.</remarks>
        void AddData(IVector vector);

        double NonDummyPercentage { get; }
        double DummyPercentage { get; }
        void InitHistogramBins(int binCount, double minValue, double maxValue);
    }
}
