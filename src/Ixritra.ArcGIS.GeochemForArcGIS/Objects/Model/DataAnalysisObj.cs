/*
 * Computes descriptive statistics, histograms, cumulative distributions, box-and-whisker summaries
 * and levelled copies for a list of doubles, skipping every entry equal to DUMMY_FLG. Each
 * statistic is computed lazily by its Get method and cached in a field whose sentinel (-1 for
 * counts, NaN for doubles) means not computed yet, so later calls return the stored value. Many
 * statistics build on others (the mean on the sum and item count, the deviations on the mean), and
 * some read the cached items or positiveValues fields directly, so those counts must be filled
 * first, as Calculate does. Clear and the InputData setter reset every cache, while the histogram,
 * percentile and levelling methods build their sorted lists from inputData on each call.
 */
using System;
using System.Collections.Generic;
using Ixritra.Geochemistry.GUI.Analysis;
using System.Linq;
using Ixritra.Geochemistry.Utilities;
using System.Collections;

namespace Ixritra.Geochemistry.Objects.Model
{
    public class DataAnalysisObj
    {
        #region Member Variables

        private const double defaultMinimumPositiveValue = 1.0;
        /// <summary>
        /// Entries are compared to this by exact equality. Every statistic, sort and histogram
        /// skips them, GetNullValues counts them, and LevelData copies them through unchanged so
        /// that output positions match input positions.
        /// </summary>
        private const double DUMMY_FLG = -1e+32;

        private List<double> inputData = new List<double>();
        /// <summary>
        /// The int counts use -1 and the doubles use NaN to mean not computed yet. A Get method
        /// fills its field on the first call and returns it afterwards, so changing the list in
        /// place without calling Clear leaves the earlier values in the caches.
        /// </summary>
        private int count = -1;
        private int items = -1;
        private int positiveValues = -1;
        private int nullValues = -1;
        private double sum = Double.NaN;
        private double sumOfSquare = Double.NaN;
        private double minimumPositiveValue = Double.NaN;
        private double maximum = Double.NaN;
        private double minimum = Double.NaN;
        private double mean = Double.NaN;
        private double meanLog10 = Double.NaN;
        private double median = Double.NaN;
        private double geomean = Double.NaN;
        private double mode = Double.NaN;
        private double variance = Double.NaN;
        private double stddev = Double.NaN;
        private double stddev2 = Double.NaN;
        private double kurtosis = Double.NaN;
        private double skewness = Double.NaN;

        #endregion Member Variables

        #region Constructors

        public DataAnalysisObj()
        {
        }

        /// <summary>
        /// Holds the caller's list by reference and computes nothing here; statistics are filled
        /// lazily on the first Get call.
        /// </summary>
        public DataAnalysisObj(List<double> inputdata)
        {
            inputData = inputdata;
        }

        #endregion Constructors

        public List<double> InputData
        {
            get
            {
                return inputData;
            }
            set
            {
                // Clear runs before the new list is assigned, so it empties the list held until
                // now and resets every cached statistic; the new list is stored as given.
                Clear();
                inputData = value;
            }
        }

        public void Clear()
        {
            // Puts every cache back to its not-computed sentinel, so the next Get call rescans the
            // data.
            count = items = positiveValues = nullValues = -1;
            minimum = minimumPositiveValue = sum = sumOfSquare = maximum = mean = meanLog10 = median = geomean = mode = variance = stddev = stddev2 = kurtosis = skewness = Double.NaN;
            // This empties the held list object itself, which is the caller's own list when it
            // came from the constructor, the setter or Calculate.
            inputData.Clear();
        }

        public void Calculate(List<double> inputdata)
        {
            // Clear empties the previously held list and resets the caches before the new list is
            // stored.
            Clear();
            inputData = inputdata;
            // The order matters. GetMean, GetVariance, GetStdDev, GetStdDev2 and GetGeoMean read
            // the cached items and positiveValues fields directly, so the counts must be filled
            // first. After this pass every cache is set.
            GetCount();
            GetItems();
            GetPositiveValues();
            GetNullValues();
            GetSum();
            GetSumOfSquares();
            GetMinimum();
            GetMaximum();
            GetMinimumPositiveValue();
            GetMean();
            GetMeanLog10();
            GetVariance();
            GetStdDev();
            GetStdDev2();
            GetKurtosis();
            GetSkewness();
            GetMedian();
            GetMode();
            GetGeoMean();
            // The caller's list is kept as it is, so methods that scan inputData, such as the
            // histograms, percentiles and LevelData, still see the data after this call.
        }

        /// <summary>
        /// Builds an instance and fills every cache at once through Calculate, so the returned
        /// object needs no further setup.
        /// </summary>
        public static DataAnalysisObj GetStatisticsValues(List<double> inputdata)
        {
            DataAnalysisObj dara = new DataAnalysisObj();
            dara.Calculate(inputdata);
            return dara;
        }

        public double DefaultMinimumPositiveValue
        {
            get
            {
                return defaultMinimumPositiveValue;
            }
        }

        /// <summary>
        ///Statistical functions :Items
        /// </summary>
        /// <returns> Number of items.</returns>
        public int GetItems()
        {
            // Counts the entries not equal to DUMMY_FLG; for example {3, DUMMY_FLG, 5} gives 2.
            if (items == -1)
            {
                items = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        items++;
                    }
                }
            }

            return items;
        }

        public int GetCount()
        {
            // Unlike the other counts this is never cached: it is read from inputData on every
            // call and includes dummy entries.
            count = inputData.Count;
            return count;
        }

        /// <summary>
        /// Number if all values larger than 0.
        /// </summary>
        /// <returns></returns>
        public int GetPositiveValues()
        {
            // Counts values strictly above zero, so zeros and DUMMY_FLG (a negative number) are
            // left out.
            if (positiveValues == -1)
            {
                positiveValues = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data > 0)
                    {
                        positiveValues++;
                    }
                }
            }

            return positiveValues;
        }

        public int GetNullValues()
        {
            if (nullValues == -1)
            {
                // Null values are the dummy entries, found as total count minus items; 5 entries
                // with 3 items give 2.
                int count = GetCount();
                int itemcount = GetItems();
                nullValues = count - itemcount;
            }
            return nullValues;
        }

        public double GetSum()
        {
            // With no items the guard fails and NaN is returned, so an empty data set never
            // reports a sum of zero.
            if (Double.IsNaN(sum) && GetItems() != 0)
            {
                sum = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        sum += data;
                    }
                }
            }

            return sum;
        }

        public double GetSumOfSquares()
        {
            // Sums the squares of the non-dummy values only; with no items the result stays NaN.
            // GetVariance builds on this sum.
            if (Double.IsNaN(sumOfSquare) && GetItems() != 0)
            {
                sumOfSquare = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        sumOfSquare += data * data;
                    }
                }
            }
            return sumOfSquare;
        }

        public double GetMinimum()
        {
            // The first non-dummy value seeds minimum and later values can only lower it; with no
            // items it stays NaN.
            if (Double.IsNaN(minimum) && GetItems() != 0)
            {
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        if (Double.IsNaN(minimum))
                        {
                            minimum = data;
                        }
                        else
                        {
                            minimum = Math.Min(data, minimum);
                        }
                    }
                }
            }
            return minimum;
        }

        public double GetMinimumPositiveValue()
        {
            // Only positive non-dummy values take part, so {-2, 0, 0.5, 3} gives 0.5; with no
            // positive values the result stays NaN.
            if (Double.IsNaN(minimumPositiveValue) && GetPositiveValues() != 0)
            {
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG && data > 0)
                    {
                        if (Double.IsNaN(minimumPositiveValue))
                        {
                            minimumPositiveValue = data;
                        }
                        else
                        {
                            minimumPositiveValue = Math.Min(data, minimumPositiveValue);
                        }
                    }
                }
            }
            return minimumPositiveValue;
        }

        public double GetMaximum()
        {
            // Mirrors GetMinimum: the first non-dummy value seeds maximum, and with no items it
            // stays NaN.
            if (Double.IsNaN(maximum) && GetItems() != 0)
            {
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        if (Double.IsNaN(maximum))
                        {
                            maximum = data;
                        }
                        else
                        {
                            maximum = Math.Max(data, maximum);
                        }
                    }
                }
            }
            return maximum;
        }

        public double GetRange()
        {
            // For {2, 9, 4} the range is 9 - 2 = 7; empty data returns NaN.
            if (GetItems() <= 0)
            {
                return Double.NaN;
            }

            return (GetMaximum() - GetMinimum());
        }

        /// <summary>
        /// Returns the arithmetic mean of the data specified in the data column.
        /// </summary>
        /// <returns> min &lt;= mean(xi) &lt;= max </returns>
        public double GetMean()
        {
            if (Double.IsNaN(mean) && GetItems() > 0)
            {
                // Divides by the cached items field, which the GetItems call in the condition has
                // just filled; {1, 2, 3} gives 6 / 3 = 2.
                mean = GetSum() / items;
                // user may have altered the max/min of teh stats window so two
                // values match more than one value in the data set.
                // snap the result to the data range
                if (mean > GetMaximum())
                {
                    mean = GetMaximum();
                }
                else if (mean < GetMinimum())
                {
                    mean = GetMinimum();
                }
            }

            return mean;
        }

        public double GetMeanLog10()
        {
            // meanLog10 starts as NaN, so the first positive value seeds it and each later one
            // adds its log10; the total is then divided by the number of positive values.
            if (Double.IsNaN(meanLog10))
            {
                int count = GetPositiveValues();
                if (count > 0)
                {
                    foreach (double item in inputData)
                    {
                        double data = item;
                        if (data != DUMMY_FLG && data > 0)
                        {
                            if (Double.IsNaN(meanLog10))
                            {
                                meanLog10 = Math.Log10(data);
                            }
                            else
                            {
                                meanLog10 += Math.Log10(data);
                            }
                        }
                    }

                    // For {10, 100, -5} this gives (1 + 2) / 2 = 1.5; the negative value is left
                    // out of both the sum and the divisor.
                    meanLog10 /= count;
                }
            }

            return meanLog10;
        }

        /// <summary>
        /// Returns the array of sorted values and returns the middle item of the sorted array.
        /// This is the definition of median.
        /// </summary>
        /// <returns></returns>
        public double GetMedian()
        {
            // Builds a sorted copy of the non-dummy values on the first computation only; the
            // result is cached afterwards.
            if (Double.IsNaN(median) && GetItems() > 0)
            {
                var list = new List<double>();
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        list.Add(data);
                    }
                }

                list.Sort();
                int listCount = list.Count;

                // With an odd count the middle index is taken, so 5 values give (5 + 1) / 2 - 1 =
                // 2. With an even count the two middle values are averaged, so {1, 2, 4, 7} gives
                // (2 + 4) / 2 = 3.
                if (listCount % 2 == 1)
                {
                    median = list[(listCount + 1) / 2 - 1];
                }
                else
                {
                    var someValue = list[listCount / 2 - 1];
                    var theValue = list[listCount / 2];
                    median = (someValue + theValue) / 2;
                }
            }

            return median;
        }

        private double[] SortInputData(List<double> inputdatalist)
        {
            // Copies the whole list, dummies included, into a new array and sorts that, leaving
            // the list itself in its original order.
            var sortlist = new double[inputdatalist.Count];
            inputdatalist.CopyTo(sortlist);
            Array.Sort(sortlist);
            return sortlist;
        }

        /// <summary>
        /// Geometric mean for all values in column.
        /// </summary>
        /// <returns>Geometric mean.</returns>
        public double GetGeoMean()
        {
            if (Double.IsNaN(geomean) && GetPositiveValues() > 0)
            {
                // Multiplies the positiveValues-th root of each value instead of taking the root
                // of one large product, which keeps the running value near the scale of the data;
                // {2, 8} gives sqrt(2) * sqrt(8) = 4. The exponent reads the positiveValues field
                // that the GetPositiveValues call in the condition has filled.
                geomean = 1.0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG && data > 0)
                    {
                        geomean *= (Math.Pow(data, 1.0 / positiveValues));
                    }
                }
            }
            return geomean;
        }

        /// <summary>
        /// Mode is the most frequent value in all data.
        /// This function is used to get mode.
        /// </summary>
        /// <returns>Mode.</returns>
        public double GetMode()
        {
            if (Double.IsNaN(mode) && GetItems() > 0)
            {
                var list = new List<double>();
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        list.Add(data);
                    }
                }

                list.Sort();

                var modevalue = 0.0;
                int maxmode = 0;
                var current = 0.0;
                var sameCount = 0;
                bool notinit = true;
                // Walks the sorted list in runs of equal values. A run replaces the current mode
                // only when it is strictly longer, so ties keep the smaller value: {1, 1, 2, 2, 3}
                // gives 1, and data with no repeats gives the smallest value.
                foreach (double item in list)
                {
                    double data = item;
                    if (notinit)
                    {
                        current = data;
                        sameCount = 1;
                        modevalue = current;
                        maxmode = sameCount;
                        notinit = false;
                    }
                    else
                    {
                        if (data == current)
                        {
                            sameCount++;
                            if (sameCount > maxmode)
                            {
                                modevalue = current;
                                maxmode = sameCount;
                            }
                        }
                        else
                        {
                            current = data;
                            sameCount = 1;
                        }
                    }
                }

                mode = modevalue;
            }

            return mode;
        }

        public double GetVariance()
        {
            // Needs at least two items; with fewer the field stays NaN.
            if (Double.IsNaN(variance) && GetItems() >= 2)
            {
                double meandata = GetMean();
                // Uses the shortcut n / (n - 1) * (mean of squares - squared mean), which is the
                // sample variance: {1, 2, 3} gives 14 / 3 = 4.667, minus 4 = 0.667, times 3 / 2 =
                // 1.0. It uses GetMean, whose value is kept within the data range.
                double estimator = GetSumOfSquares() / items;
                double factor = (double)items / (items - 1);
                variance = factor * (estimator - (meandata * meandata));
            }

            return variance;
        }

        public double GetStdDev()
        {
            // Sample standard deviation with n - 1 in the divisor, summed directly from the
            // deviations: {1, 2, 3} gives sqrt(2 / 2) = 1. At least two items are required,
            // otherwise it stays NaN.
            if (Double.IsNaN(stddev) && GetItems() >= 2)
            {
                double meandata = GetMean();
                double sqrdev = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        sqrdev += Math.Pow(data - meandata, 2);
                    }
                }
                stddev = Math.Sqrt(sqrdev / (items - 1));
            }
            return stddev;
        }

        public double GetStdDev2()
        {
            if (Double.IsNaN(stddev2) && GetItems() >= 2)
            {
                double meandata = GetMean();
                double sqrdev = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        sqrdev += Math.Pow(data - meandata, 2);
                    }
                }

                // Population form, dividing by n rather than n - 1: {1, 2, 3} gives sqrt(2 / 3) ≈
                // 0.816.
                stddev2 = Math.Sqrt(sqrdev / items);
            }
            return stddev2;
        }

        public double GetStdErr()
        {
            int itemCount = GetItems();
            if (itemCount < 2)
            {
                return Double.NaN;
            }

            // Standard error of the mean, built from the sample standard deviation: {1, 2, 3}
            // gives 1 / sqrt(3) ≈ 0.577.
            return GetStdDev() / Math.Sqrt(itemCount);
        }

        public double GetSkewness()
        {
            // Needs at least three items; with fewer the field stays NaN.
            if (Double.IsNaN(skewness) && GetItems() >= 3)
            {
                double stddata = GetStdDev();
                double meandata = GetMean();
                double idev = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        idev += Math.Pow((data - meandata), 3);
                    }
                }
                // Third central moment over n - 1, divided by the cubed sample standard deviation.
                // When the deviations cancel, idev is 0 and the result is 0, which also keeps
                // constant data (standard deviation 0) from producing 0 / 0.
                skewness = (idev == 0) ? 0 : (idev / (GetItems() - 1)) / Math.Pow(stddata, 3);
            }

            return skewness;
        }

        public double GetKurtosis()
        {
            if (Double.IsNaN(kurtosis) && GetItems() >= 2)
            {
                double stddata = GetStdDev();
                double meandata = GetMean();
                double idev = 0;
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG)
                    {
                        idev += Math.Pow((data - meandata), 4);
                    }
                }
                // Fourth central moment over n - 1, divided by the standard deviation to the
                // fourth power, minus 3 so that the result is excess kurtosis. Identical values
                // give idev 0 and a result of 0 instead of 0 / 0.
                kurtosis = (idev == 0) ? 0 : (idev / (GetItems() - 1)) / Math.Pow(stddata, 4) - 3;
            }

            return kurtosis;
        }

        /// <summary>
        /// Sort the input values and remove dummies and values which are not in min/max range.
        /// </summary>
        /// <param name="max">maximum value</param>
        /// <param name="min">minimum value</param>
        /// <returns>sorted values</returns>
        public List<double> GetSortedData(ref double max, ref double min)
        {
            if (max < min)
            {
                throw new Exception("Invalid input min/max");
            }

            // max and min come back narrowed to the data: for data 1 to 10 with max 100 and min 5
            // they become 10 and 5, and the result is {5, ..., 10}. Fewer than two surviving
            // values cause an exception.
            List<double> sortData = SortInputData(ref max, ref min);
            if (sortData.Count <= 1)
            {
                throw new Exception("No valid items");
            }

            return sortData;
        }

        private List<double> SortInputData(ref double max, ref double min)
        {
            var sortlist = new List<double>();
            // With no items max and min are left unchanged and an empty list is returned.
            if (GetItems() > 0)
            {
                // The tighter bounds are written back to the caller through the ref arguments, so
                // histogram bins span only the range where data exists.
                max = Math.Min(GetMaximum(), max);
                min = Math.Max(GetMinimum(), min);
                foreach (double item in inputData)
                {
                    double data = item;
                    if (data != DUMMY_FLG && data <= max && data >= min)
                    {
                        sortlist.Add(data);
                    }
                }
                sortlist.Sort();
            }

            return sortlist;
        }

        private List<double> SortPositiveInputData(ref double max, ref double min)
        {
            // This path does not check items. With no items GetMaximum and GetMinimum are NaN,
            // Math.Min and Math.Max pass NaN back through the ref arguments, and every comparison
            // with NaN is false, so the list comes back empty.
            max = Math.Min(GetMaximum(), max);
            min = Math.Max(GetMinimum(), min);
            var sortlist = new List<double>();
            foreach (double item in inputData)
            {
                double data = item;
                if (data != DUMMY_FLG && data <= max && data >= min && data > 0)
                {
                    sortlist.Add(data);
                }
            }
            sortlist.Sort();
            return sortlist;
        }

        /// <summary>
        /// Sort the input values for log data and remove negative values, dummies and values which are not in min/max range.
        /// </summary>
        /// <param name="max">maximum value</param>
        /// <param name="min">minimum value</param>
        /// <returns>sorted values</returns>
        public List<double> GetSortedDataForLog(ref double max, ref double min)
        {
            // A non-positive lower bound is replaced by the smallest positive value, so
            // GetSortedData keeps only values that have a logarithm; min -3 with data {-1, 0.2, 5}
            // becomes 0.2.
            if (min <= 0)
            {
                min = GetMinimumPositiveValue();
            }

            return GetSortedData(ref max, ref min);
        }

        /// <summary>
        /// Calculate the sorted values based on the input percent values.
        /// </summary>
        /// <param name="percentValues"></param>
        /// <returns></returns>
        public double[] GetValuesFromCumulativePercents(List<double> percentValues)
        {
            // Uses the full data range, so every non-dummy value takes part.
            double max = GetMaximum();
            double min = GetMinimum();
            return GetValuesFromCumulativePercents(percentValues, ref max, ref min);
        }

        /// <summary>
        /// Calculate the sorted values based part on the input values,except values larger than the max value or smaller than  min value. The Data is calculated dependent on the input percent array.
        /// </summary>
        /// <param name="percentValues"></param>
        /// <returns></returns>
        public double[] GetValuesFromCumulativePercents(List<double> percentValues, ref double max, ref double min)
        {
            if (max < min)
            {
                throw new Exception("Invalid input min/max");
            }

            // Narrows max and min to the data range and returns the sorted values between them.
            List<double> sortValues = SortInputData(ref max, ref min);
            double[] valuesFromPercents = new double[percentValues.Count];

            int counter = 0;
            foreach (double percent in percentValues)
            {
                // With nothing in range, every requested percent yields 0.
                if (sortValues.Count == 0)
                {
                    valuesFromPercents[counter++] = 0;
                    continue;
                }

                // Maps a percent to a position in the sorted values. At or below 0 it takes the
                // first value and at or above 100 the last; otherwise count * percent / 100 is
                // rounded by Convert.ToInt32, which rounds halves to even, then capped at the last
                // index. With 10 values, 25 gives 2.5 → 2, 55 gives 5.5 → 6, and 99 gives 9.9 → 10
                // → 9.
                int index;
                if (percent <= 0)
                {
                    index = 0;
                }
                else if (percent >= 100)
                {
                    index = sortValues.Count - 1;
                }
                else
                {
                    //The result of below is kept within the range of value array.
                    index = Math.Min(System.Convert.ToInt32(sortValues.Count * percent / 100), sortValues.Count - 1);
                }
                valuesFromPercents[counter++] = sortValues[index];
            }

            return valuesFromPercents;
        }

        public List<int> GetHistogram(ref double max, ref double min, ref int div)
        {
            if (max <= min)
            {
                throw new Exception("Invalid min/max");
            }

            if (div <= 0)
            {
                throw new Exception("Invalid increment");
            }

            // max and min are narrowed to the data first, so the bin width comes from the narrowed
            // range.
            List<double> sortValues = SortInputData(ref max, ref min);
            // Bins have equal width: for min 0, max 10 and div 5 the increment is 2 and the upper
            // edges are 2, 4, 6, 8 and 10. Each bin includes its upper edge, so a value of 2
            // counts in the first bin, and the first bin also takes min itself.
            double increment = (max - min) / div;
            double threshold = min + increment;
            int currentindex = 0;
            int histogramCount = 0;
            var histogramArray = new List<int>();
            for (int divindex = 0; divindex < div; ++divindex)
            {
                // Because sortValues is sorted, a single pass of currentindex moves through all
                // the bins; the index never resets.
                while (currentindex < sortValues.Count && (sortValues[currentindex] <= threshold))
                {
                    currentindex++;
                    histogramCount++;
                }
                histogramArray.Add(histogramCount);
                threshold += increment;
                histogramCount = 0;
            }
            // After the loop, threshold - increment is the last upper edge as built by repeated
            // addition. If rounding leaves it just below max, one is added to the count of the
            // last bin.
            if (threshold - increment < max)
            {
                histogramArray[histogramArray.Count - 1] += 1;
            }

            return histogramArray;
        }

        /// <summary>
        /// Histogram created based on log values and remove negative values.
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="steplog"></param>
        /// <returns></returns>
        public List<int> GetHistogramByLog(ref double max, ref double min, ref int div, out double steplog)
        {
            if (max <= min)
            {
                throw new Exception("Invalid min/max");
            }

            if (div <= 0)
            {
                throw new Exception("Invalid increment");
            }

            // Log bins need a positive lower bound, so a non-positive min is replaced by the
            // smallest positive value.
            if (min <= 0)
            {
                min = GetMinimumPositiveValue();
            }

            List<double> sortValues = SortPositiveInputData(ref max, ref min);
            // Bins are equal in log10: for min 1, max 1000 and div 3 the increment is 1 and the
            // upper edges are 10, 100 and 1000. steplog returns this log increment to the caller.
            double increment = (Math.Log10(max) - Math.Log10(min)) / div;
            double currentValue = Math.Log10(min);
            double threshold = Math.Pow(10, currentValue + increment);
            int currentindex = 0;
            int histogramCount = 0;
            var histogramArray = new List<int>();
            for (int divindex = 0; divindex < div; ++divindex)
            {
                while (currentindex < sortValues.Count)
                {
                    // The last bin compares against max itself instead of the computed edge, so
                    // the top value is counted even if the power of ten rounds slightly below it.
                    if (sortValues[currentindex] > (divindex == div - 1 ? max : threshold))
                    {
                        break;
                    }
                    currentindex++;
                    histogramCount++;
                }
                histogramArray.Add(histogramCount);
                // The edge for the next bin, the one after divindex + 1, is recomputed from
                // log10(min) each time rather than accumulated, so rounding does not build up
                // across bins.
                threshold = Math.Pow(10, currentValue + increment * (divindex + 2));
                histogramCount = 0;
            }

            steplog = increment;
            return histogramArray;
        }

        ///<summary> instead of counting the number of values falling into each div subrange
        /// store also the range.
        /// </summary>
        public Dictionary<double, int> GetHistogramWithData(ref double max, ref double min, ref int div)
        {
            if (max <= min)
            {
                throw new Exception("Invalid min/max");
            }

            if (div <= 0)
            {
                throw new Exception("Invalid increment");
            }

            List<double> sortValues = SortInputData(ref max, ref min);
            double increment = (max - min) / div;
            double threshold = min + increment;
            int currentindex = 0;
            int histogramCount = 0;
            var histogramArray = new Dictionary<double, int>();
            for (int divindex = 0; divindex < div; ++divindex)
            {
                while (currentindex < sortValues.Count && (sortValues[currentindex] <= threshold))
                {
                    currentindex++;
                    histogramCount++;
                }
                // Keys are the lower edges min + k * increment; for min 0, max 10 and div 5 they
                // are 0, 2, 4, 6 and 8. Dictionary.Add throws if two edges compute to the same
                // double.
                histogramArray.Add(threshold - increment, histogramCount);
                threshold += increment;
                histogramCount = 0;
            }

            return histogramArray;
        }

        /// <summary>
        /// map does not support duplicate x values so removing all duplicates and for each of them storing
        /// num occs (y value) and then for each of them the step size. Histogram created based on log values and remove negative values.
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="steplog"></param>
        /// <returns></returns>
        public Dictionary<double, int> GetHistogramWithDataByLog(ref double max, ref double min, ref int div, out double steplog)
        {
            if (max <= min)
            {
                throw new Exception("Invalid min/max");
            }

            if (div <= 0)
            {
                throw new Exception("Invalid increment");
            }

            if (min <= 0)
            {
                min = GetMinimumPositiveValue();
            }

            List<double> sortValues = SortPositiveInputData(ref max, ref min);
            double increment = (Math.Log10(max) - Math.Log10(min)) / div;
            double currentValue = Math.Log10(min);
            // cur holds the lower edge of the current bin in data units and starts at min; it is
            // the key for each bin and then takes the old upper edge.
            double cur=Math.Pow(10, currentValue);
            double threshold = Math.Pow(10, currentValue + increment);
            // curthreshold is the upper edge in log units and threshold the same edge in data
            // units; for min 1, max 1000 and div 3 the keys are 1, 10 and 100, with upper edges
            // 10, 100 and 1000.
            double curthreshold =currentValue + increment;
            int currentindex = 0;
            int histogramCount = 0;
            var histogramArray = new Dictionary<double, int>();
            for (int divindex = 0; divindex < div; ++divindex)
            {

                while (currentindex < sortValues.Count)
                {
                    // Unlike GetHistogramByLog, the last bin here is bounded by the computed power
                    // of ten, not by max.
                    if (sortValues[currentindex] > threshold)
                    {
                        break;
                    }
                    currentindex++;
                    histogramCount++;
                }
                    histogramArray.Add(cur, histogramCount);
                cur = threshold;
                curthreshold += increment;
                threshold = Math.Pow(10, curthreshold);
                histogramCount = 0;
            }

            steplog = increment;
            return histogramArray;

        }



        /// <summary>
        /// Counts the distinct non-dummy values in the data.
        /// </summary>
        /// <param name="datalist"></param>
        /// <returns></returns>
        public int GetDiv(List<double> datalist)
        {
            // Collects and sorts the non-dummy values of inputData, then counts a new value each
            // time one differs from the one before it: {3, 3, 5, 8} gives 3.
            var list = new List<double>();
            foreach (double item in inputData)
            {
                double data = item;
                if (data != DUMMY_FLG)
                {
                    list.Add(data);
                }
            }
            list.Sort();
            double lastValue = 0;
            int div = 0;
            foreach (double item in list)
            {
                double data = item;
                if (data != lastValue)
                {
                    lastValue = data;
                    div += 1;
                }
            }
            return div;
        }

        public Dictionary<double, double> GetCumulativePercentageWithData(out int length, Dictionary<double, int> cumulativefrequence)
        {
            // The widest possible bounds keep every non-dummy value; SortInputData then narrows
            // them to the data's own minimum and maximum.
            double min = double.MinValue;
            double max = double.MaxValue;

            List<double> sortValues = SortInputData(ref max, ref min);
            length = sortValues.Count;
            if (length == 0)
            {
                throw new Exception("No valid data");
            }

            var cumulativepercentage = new Dictionary<double, double>();
            // The caller's dictionary is cleared and refilled: for each distinct value it receives
            // the running count of values up to and including that value.
            cumulativefrequence.Clear();
            int indicator = 0;
            int count = 0;
            double val = sortValues[0];
            double total = 0;
            int frequence = 0;

            // Groups equal neighbours in the sorted list. When a new value appears, the previous
            // group's share of the whole is added to the running total and stored under that
            // value. {1, 1, 2, 5} gives fractions 0.5, 0.75 and 1.0, and counts 2, 3 and 4.
            while (indicator < sortValues.Count)
            {
                if (sortValues[indicator] == val)
                {
                    indicator++;
                    count++;
                }
                else
                {
                    total += count * 1.0 / sortValues.Count;
                    cumulativepercentage.Add(val, total);

                    frequence += count;
                    cumulativefrequence.Add(val, frequence);

                    val = sortValues[indicator];
                    count = 1;
                    indicator++;
                }
            }
            // The last group is stored after the loop; the cap at 1 absorbs rounding from adding
            // up many count / n fractions.
            total += count * 1.0 / sortValues.Count;
            if (total > 1)
            {
                total = 1;
            }
            cumulativepercentage.Add(val, total);
            frequence += count;
            cumulativefrequence.Add(val, frequence);
            return cumulativepercentage;
        }

        ///<summary>Cumulative frequency normal distribution plots use a special rescaling of the percentages labelling the Y axis.
        ///Instead of being proportional to the percentage, values are proportional to the number of standard deviations a normal distribution would deviate from the mean.
        ///Our computations make use of a concept known as the "Normal Probability Function."
        ///The normal profile value corresponding to a given percentage Pg of the population is found by solving
        ///the equation : Pg = Integral(-inf&lt;-&gt;Zpg)[1/SQRT(2PI)]exp[-Z^2/2]dZpg
        ///Since the integral does not have an elementary closed form, a useful set of linear equations are used to rapidly determine Zpg(Null,1984).
        ///</summary>
        ///<param name="percentList">percent list of the user data</param>
        ///<return>sigma of the Pg</return>
        public static double[] GetNormProbX(int[] percentList)
        {
            var dictionary = new double[percentList.Length];
            try
            {
                for (int counter = 0; counter < percentList.Length; counter++)
                {
                    // Percents outside 0 < p < 100 give NaN; the others are passed one by one to
                    // AnalysisUtils.dGetNormProbX.
                    if (percentList[counter] <= 0 || percentList[counter] >= 100)
                    {
                        dictionary[counter] = Double.NaN;
                        continue;
                    }

                    dictionary[counter] = AnalysisUtils.dGetNormProbX(percentList[counter]);
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop; the array is still returned, and entries not yet
                // reached keep their default of 0.
                string.IsNullOrEmpty(ex.Message);
            }

            return dictionary;
        }

        public Dictionary<double, double> GetNormalCumulativeDistributionWithData(out int length, Dictionary<double, int> cumulativefrequence)
        {
            var normalCumulativeDistribution = new Dictionary<double, double>();
            var cumulativePercentageData = new Dictionary<double, double>();
            try
            {
                // Keys are the distinct data values and the values are cumulative fractions
                // between 0 and 1. Fractions at 0 or at 1 and above map to NaN, and the rest are
                // passed to dGetNormProbX as percents (fraction * 100).
                cumulativePercentageData = this.GetCumulativePercentageWithData(out length, cumulativefrequence);
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)cumulativePercentageData.GetEnumerator();

                while (enumerator.MoveNext())
                {

                    double value = (double)enumerator.Key;
                    double percentvalue = (double)enumerator.Value;
                    if (percentvalue <= 0 || percentvalue >= 1)
                    {
                        normalCumulativeDistribution[value] = Double.NaN;
                        continue;
                    }

                    normalCumulativeDistribution[value] = AnalysisUtils.dGetNormProbX(percentvalue * 100);
                }

                return normalCumulativeDistribution;
            }
            catch (Exception ex)
            {
                string.IsNullOrEmpty(ex.Message);
            }
            // Reached only after an exception was caught: length is set to 0 and whatever entries
            // were added so far are returned.
            length = 0;
            return normalCumulativeDistribution;
        }

        private double GetValueFromPercentile(List<double> list, double percentValue)
        {
            // The list must be sorted and non-empty. A percent at or below 0, or a list with one
            // element, gives the first value; a percent at or above 100 gives the last.
            if (percentValue <= 0 || list.Count < 2)
            {
                return list[0];
            }
            else if (percentValue >= 100)
            {
                return list[list.Count - 1];
            }

            // get fractional index for percentile calculation
            double index = 0.01 * percentValue * (list.Count - 1);
            // Interpolates linearly between the two neighbouring ranks: for 5 values and 30, index
            // = 0.3 * 4 = 1.2, so the result is list[1] + 0.2 * (list[2] - list[1]); 25 gives
            // index 1.0 and list[1] exactly.
            int intPart = (int)(Math.Floor(index));
            double decPart = index - intPart;

            // get values at indices
            double value1 = list[intPart];
            double value2 = list[intPart + 1];

            // percentile is a weighted average between these two values
            return value1 + decPart * (value2 - value1);
        }

        /// <summary>
        /// Get the percentile values list
        /// </summary>
        /// <param name="lowpercentile">low percentile</param>
        /// <param name="highpercentile">high percentile</param>
        /// <returns> A list of summary comprising the minimum, 1st to low percentile values, 50th percentile, 3rd to high percentile, max and item count.</returns>
        public List<double> GetBoxWhiskerWithPercentiles(double lowpercentile, double highpercentile)
        {
            if (lowpercentile >= highpercentile)
            {
                throw new Exception(" invalid percentile range");
            }

            // Both percentiles must lie strictly between 0 and 100, and the low one must be below
            // the high one.
            if (lowpercentile <= 0 || lowpercentile >= 100)
            {
                throw new Exception(" invalid lower percentile: must be in range 0-1");
            }

            if (highpercentile <= 0 || highpercentile >= 100)
            {
                throw new Exception("  invalid upper percentile: must be in range 0-1");
            }

            //Sort the input values.
            double min = double.MinValue;
            double max = double.MaxValue;

            List<double> sortValues = SortInputData(ref max, ref min);
            int count = sortValues.Count;
            // Fewer than five values cause an exception. The result is [smallest, low percentile,
            // median, high percentile, largest, count], with the count stored as a double.
            if (count < 5)
            {
                throw new Exception(" need at least 5 points to calculate percentiles");
            }

            var summaryValues = new List<double>();
            summaryValues.Add(sortValues[0]);
            summaryValues.Add(GetValueFromPercentile(sortValues, lowpercentile));
            summaryValues.Add(GetValueFromPercentile(sortValues, 50));
            summaryValues.Add(GetValueFromPercentile(sortValues, highpercentile));
            summaryValues.Add(sortValues[count - 1]);

            summaryValues.Add(count);
            return summaryValues;
        }

        /// <summary>
        /// Get the max/min values and percentiles and outliers.
        /// </summary>
        /// <param name="minMaxType"></param>
        /// <param name="lowpercentile"></param>
        /// <param name="highpercentile"></param>
        /// <param name="outlierList"></param>
        /// <param name="extremeOutlierList"></param>
        /// <returns></returns>
        public List<double> GetBoxWhiskerWithPercentiles(BoxWhiskerMinMax minMaxType, double lowpercentile, double highpercentile, List<double> outlierList, List<double> extremeOutlierList)
        {
            if (lowpercentile >= highpercentile)
            {
                throw new Exception(" invalid percentile range");
            }

            if (lowpercentile <= 0 || lowpercentile >= 100)
            {
                throw new Exception(" invalid lower percentile: must be in range 0-1");
            }

            if (highpercentile <= 0 || highpercentile >= 100)
            {
                throw new Exception("  invalid upper percentile: must be in range 0-1");
            }

            //Sort the input values.
            double iqr = 0;
            double min = double.MinValue;
            double max = double.MaxValue;
            // min and max serve twice: first as open bounds for the sort, then as the whisker ends
            // chosen below.
            List<double> sortValues = SortInputData(ref max, ref min);
            int count = sortValues.Count;
            if (count < 1)
            {
                throw new Exception(" need at least 1 point to calculate percentiles");
            }

            switch (minMaxType)
            {
                case BoxWhiskerMinMax.MinMax:
                    // The whiskers sit on the extreme values, so no value lies outside them.
                    min = sortValues[0];
                    max = sortValues[count - 1];
                    break;

                case BoxWhiskerMinMax.IQR:
                    // The fences are Q1 - 1.5 IQR and Q3 + 1.5 IQR, and the whisker ends are the
                    // first value at or above the lower fence and the last at or below the upper
                    // one. For {1, 2, 3, 4, 100}: Q1 2, Q3 4, IQR 2, fences -1 and 7, so min 1 and
                    // max 4.
                    var percentile25 = GetValueFromPercentile(sortValues, 25);
                    var percentile75 = GetValueFromPercentile(sortValues, 75);
                    iqr = percentile75 - percentile25;
                    percentile25 -= 1.5 * iqr;
                    percentile75 += 1.5 * iqr;
                    bool minfound = false;
                    foreach (double data in sortValues)
                    {
                        if (!minfound)
                        {
                            if (data >= percentile25)
                            {
                                min = data;
                                minfound = true;
                            }
                        }

                        if (data <= percentile75)
                        {
                            max = data;
                        }
                    }

                    break;

                case BoxWhiskerMinMax.StdDev:
                    // The whisker ends are the mean plus or minus one sample standard deviation
                    // and need not be data values; with fewer than two items they are NaN.
                    var meandata = GetMean();
                    var deviation = GetStdDev();
                    min = meandata - deviation;
                    max = meandata + deviation;
                    break;

                case BoxWhiskerMinMax.NineToNinetyOne:
                    // The whisker ends are the interpolated 9th and 91st percentiles, so values
                    // beyond them become outliers.
                    min = GetValueFromPercentile(sortValues, 9);
                    max = GetValueFromPercentile(sortValues, 91);
                    break;

                case BoxWhiskerMinMax.TwoToNinetyEight:
                    min = GetValueFromPercentile(sortValues, 2);
                    max = GetValueFromPercentile(sortValues, 98);
                    break;
            }

            // Both caller-owned lists are cleared and refilled on every call.
            outlierList.Clear();
            extremeOutlierList.Clear();
            if (minMaxType == BoxWhiskerMinMax.IQR)
            {
                // For IQR, values more than a further 1.5 IQR beyond the whisker ends are extreme,
                // and values just past the whiskers are ordinary outliers; in the example above,
                // 100 > 4 + 3 = 7, so it is extreme. MinMax leaves both lists empty.
                double newmin = min - 1.5 * iqr;
                double newmax = max + 1.5 * iqr;
                foreach (double data in sortValues)
                {
                    if (data < newmin || data > newmax)
                    {
                        extremeOutlierList.Add(data);
                    }
                    else if (data < min || data > max)
                    {
                        outlierList.Add(data);
                    }
                }
            }
            else if (minMaxType != BoxWhiskerMinMax.MinMax)
            {
                foreach (double data in sortValues)
                {
                    if (data < min || data > max)
                    {
                        outlierList.Add(data);
                    }
                }
            }

            var summaryValues = new List<double>();
            // Same layout as the simpler overload, except that the first and fifth entries are the
            // whisker ends chosen above rather than the smallest and largest values.
            summaryValues.Add(min);
            summaryValues.Add(GetValueFromPercentile(sortValues, lowpercentile));
            summaryValues.Add(GetValueFromPercentile(sortValues, 50));
            summaryValues.Add(GetValueFromPercentile(sortValues, highpercentile));
            summaryValues.Add(max);

            summaryValues.Add(count);
            return summaryValues;
        }

        public bool isValidData(bool log, out string errorMessage)
        {
            // The checks run in order, and the first failure sets the message and returns false.
            if (GetItems() == 0)
            {
                errorMessage = "No valid data";
                return false;
            }

            // Constant data such as {5, 5} fails here with "Single-valued data = 5"; the message
            // reads the minimum field that GetMinimum has just filled.
            if (GetMinimum() == GetMaximum())
            {
                errorMessage = "Single-valued data = " + minimum.ToString();
                return false;
            }

            // Log needs more parameter testing.
            if (log)
            {
                // Log use needs positive values that are not all one value; a minimum positive
                // value equal to the maximum means a single positive value, as in {-2, 4, 4}.
                if (GetPositiveValues() == 0)
                {
                    errorMessage = "No positive values";
                    return false;
                }
                if (GetMinimumPositiveValue() == GetMaximum())
                {
                    errorMessage = "Single-valued positive data = " + maximum.ToString();
                    return false;
                }
            }

            errorMessage = "";
            return true;
        }

        /// <summary>
        /// Levels the data using the given levelling method.
        /// </summary>
        /// <returns></returns>
        public List<double> LevelData(LevellingMethod levelMethod)
        {
            // The result always has one entry per input entry, in input order. With no items the
            // input comes back as a copy made by GetRange.
            var levelResults = new List<double>();
            if (GetItems() == 0)
            {
                levelResults = inputData.GetRange(0, inputData.Count);
            }
            else
            {
                // 25 % worth
                if (levelMethod == LevellingMethod.ResponseRatio)
                {
                    var cleanArray = new List<double>();
                    foreach (double item in inputData)
                    {
                        double data = item;
                        if (data != DUMMY_FLG)
                        {
                            cleanArray.Add(data);
                        }
                    }
                    cleanArray.Sort();
                    // The cutoff is the interpolated 25th percentile of the non-dummy values.
                    double cutOffValue = GetValueFromPercentile(cleanArray, 25);
                    double sumBelowCutOff = 0;
                    double countBelowCutOff = 0;
                    foreach (double item in inputData)
                    {
                        double currentvalue = item;
                        if (currentvalue != DUMMY_FLG)
                        {
                            // calculate mean of values only <= cutoff
                            if (currentvalue <= cutOffValue)
                            {
                                sumBelowCutOff += currentvalue;
                                countBelowCutOff++;
                            }
                        }
                    }

                    // A zero count or zero sum below the cutoff would leave no usable divisor, so
                    // an unchanged copy of the input is returned instead.
                    if (countBelowCutOff == 0 || sumBelowCutOff == 0)
                    {
                        levelResults = inputData.GetRange(0, inputData.Count);
                    }
                    else
                    {
                        // calculate average of values <= cutoff
                        sumBelowCutOff /= countBelowCutOff;
                        // Each value is divided by the mean of the values at or below the cutoff
                        // and rounded with Math.Round, which rounds halves to even: {2, 4, 6, 8,
                        // 10} has cutoff 4 and mean 3, giving 1, 1, 2, 3, 3.
                        foreach (double item in inputData)
                        {
                            double currentvalue = item;
                            double current = currentvalue;
                            if (currentvalue != DUMMY_FLG)
                            {
                                current = Math.Round((currentvalue) / sumBelowCutOff);
                            }
                            levelResults.Add(current);
                        }
                    }
                }
                else  // normalization type transforms
                {
                    // Each method sets deviation, which is subtracted, and divider. The plain
                    // ratio methods keep deviation at 0, and the z-score methods subtract a centre
                    // value. A method not listed keeps divider 1 and deviation 0, so the values
                    // come out unchanged.
                    double deviation = 0;
                    double divider = 1;

                    if (levelMethod == LevellingMethod.Mean)
                    {
                        divider = GetMean();
                    }
                    else if (levelMethod == LevellingMethod.Median)
                    {
                        divider = GetMedian();
                    }
                    else if (levelMethod == LevellingMethod.Mode)
                    {
                        divider = GetMode();
                    }
                    else if (levelMethod == LevellingMethod.GeoMean)
                    {
                        divider = GetGeoMean();
                    }
                    else if (levelMethod == LevellingMethod.ZScoreMean)
                    {
                        deviation = GetMean();
                        divider = GetStdDev();
                    }
                    else if (levelMethod == LevellingMethod.ZScoreMedian)
                    {
                        deviation = GetMedian();
                        divider = GetStdDev();
                    }
                    else if (levelMethod == LevellingMethod.RobustZScore)
                    {
                        // get sorted list to calculate same parameter as BW plot - median, interquartile range
                        var cleanArray = new List<double>();
                        foreach (double item in inputData)
                        {
                            double data = item;
                            if (data != DUMMY_FLG)
                            {
                                cleanArray.Add(data);
                            }
                        }
                        cleanArray.Sort();

                        // modified z-score normalization proposed by Iglewicz & Hoaglin(1993). This is less sensitive to outliers
                        // z-score transformation: (x - mean)/std; robust version: (x - median) /(Q3-Q1)
                        deviation = GetMedian();
                        // The divider is the interquartile range: for {1, 2, 3, 4, 100} the median
                        // is 3 and the IQR is 4 - 2 = 2, so 100 becomes 48.5.
                        divider = GetValueFromPercentile(cleanArray, 75) - GetValueFromPercentile(cleanArray, 25);
                    }

                    // A NaN from an undefined statistic, or a zero divider, returns an unchanged
                    // copy instead of dividing.
                    if (double.IsNaN(divider) || double.IsNaN(deviation) || divider == 0)
                    {
                        levelResults = inputData.GetRange(0, inputData.Count);
                    }
                    else
                    {
                        // Multiplying by the reciprocal gives (x - deviation) / divider; with
                        // LevellingMethod.Mean and a mean of 2, the value 3 becomes 1.5.
                        double multiple = 1 / divider;

                        foreach (double item in inputData)
                        {
                            var currentvalue = item;
                            double current = currentvalue;
                            if (currentvalue != DUMMY_FLG)
                            {
                                current = (currentvalue - deviation) * multiple;
                            }
                            levelResults.Add(current);
                        }
                    }
                }
            }
            return levelResults;
        }

        public enum BoxWhiskerMinMax
        {
            MinMax = 0,				// outlier = < min or > max
            IQR = 1,				// outlier = < 1st quartile - 1.5 IQR or > 3rd quartile + 1.5 IQR (also use for extreme outlier)
            StdDev = 2,				// outlier = < mean - 1 std dev or > mean + 1 std dev
            NineToNinetyOne = 3,	// outlier = < 9 percentile or > 91 percentile
            TwoToNinetyEight = 4,	// outlier = < 2 percentile or > 98 percentile
        };

        /// <summary>
        /// The type of Cumulative calculation.
        /// </summary>
        private enum CumulativeCalculateType
        {
            Percentage = 0,
            Frequence = 1,
            PercentageWithData = 2
        }

        /// <summary>
        /// The type of Histogram calculation.
        /// </summary>
        private enum HistogramType
        {
            HistogramNoData = 0,
            HistogramWithData = 1
        }
    }
}
