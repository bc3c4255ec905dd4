/*
 * Creates statistics accumulators backed by a native IST and reads results from them. The static
 * Statistics facade hands creation to a replaceable IStatisticsMethods. StatisticsImplementation
 * owns an IST made by an approximate or exact factory delegate and feeds it vectors through
 * AddData. Each property is answered from a fresh ST_DATA snapshot taken through PopulateData and
 * then disposed. Dispose destroys the IST, after which the object cannot be used.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Statistics object constructor.
    /// </summary>
    public static class Statistics
    {
        /// <summary>
        /// Replaced through SetInterface. A null value makes Create and CreateExact throw
        /// InvalidOperationException.
        /// </summary>
        private static CoreMocking.IStatisticsMethods myInterface = new StatisticsMethodsImplementation();
        private static CoreMocking.IStatisticsMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("IStatisticsMethods interface not implemented");
                }

                return myInterface;
            }
        }
        internal static void SetInterface(CoreMocking.IStatisticsMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Create an instance of an <see cref="IStatistics"/> object. Accumulates statistics on
        /// any vector and histogram data. By default, the statistics will be handled in an
        /// approximate way. This enables large amounts of data to be processed quickly.
        /// </summary>
        /// <seealso cref="CreateExact" />
        /// <returns>A new <see cref="IStatistics"/> object.</returns>
        public static IStatistics Create() { return Interface.Create(); }

        /// <summary>
        /// Create an instance of an <see cref="IStatistics"/> object. Accumulates statistics on
        /// any vector and histogram data. Exact statistics will be handled.
        /// </summary>
        /// <seealso cref="Create" />
        /// <returns>A new <see cref="IStatistics"/> object.</returns>
        public static IStatistics CreateExact() { return Interface.CreateExact(); }
    }


    class StatisticsImplementation : NonGuiTranslateClass, IStatistics
    {
        public StatisticsImplementation()
        {
            // This constructor always uses the approximate factory.
            this.st = CreateIST();

            if (this.st == null)
            {
                throw new UnmanagedException(_n("IST.ipCreate"));
            }
        }

        /// <summary>
        /// exact picks CreateExactIST; otherwise the same approximate factory as the parameterless
        /// constructor is used. A null result throws either way.
        /// </summary>
        public StatisticsImplementation(bool exact)
        {
            if (exact)
            {
                this.st = CreateExactIST();
            }
            else
            {
                this.st = CreateIST();
            }

            if (this.st == null)
            {
                throw new UnmanagedException(_n("IST.ipCreateExact"));
            }
        }

        private IST st;

        /// <summary>
        /// Static and replaceable, so swapping one changes how every later instance builds its IST.
        /// </summary>
        static internal Func<IST> CreateIST = () => { return IST.ipCreate(); };
        static internal Func<IST> CreateExactIST = () => { return IST.ipCreateExact(); };


        /// <summary>
        /// Allocates a new ST_DATA and has the IST fill it. The caller owns the returned object and
        /// must dispose it.
        /// </summary>
        static internal Func<IST, ST_DATA> PopulateData = (st) =>
        {
            var data = new ST_DATA();
            st.GetData(data);
            return data;
        };

        private ST_DATA GetData()
        {
            // Every statistic goes through here, so replacing PopulateData changes all of them.
            return PopulateData(this.st);
        }

        /// <summary>
        /// Returns the owned handle itself. Dispose still destroys it, so the handle is valid only
        /// until this object is disposed.
        /// </summary>
        public IST GetST()
        {
            return this.st; // Not very C#-y. Ok here because it's implementation specific.
        }

        // Histogram bins get overridden by any subsequent addition of values.

        public void InitHistogramBins(int binCount, double minValue, double maxValue)
        {
            // Any nonzero return becomes an UnmanagedException.
            if (this.st.Histogram(binCount, minValue, maxValue) != 0)
            {
                throw new UnmanagedException(_n("ISD.Histogram"));
            }
        }

        // --->>> IStatistics <<<---

        public long NonDummyCount
        {
            // Each property reads a new snapshot, so values reflect all data added so far. Reading
            // many properties queries the IST once per property.
            get { using (ST_DATA data = GetData()) return data.xItems; }
        }
        public long DummyCount
        {
            get { using (ST_DATA data = GetData()) return data.xDummies; }
        }
        public double NonDummyPercentage
        {
            // Derived from DummyPercentage, so it is a fraction too: 25 dummies and 75 items give
            // 0.75.
            get { return 1.0 - this.DummyPercentage; }
        }
        public double DummyPercentage
        {
            // A fraction from 0 to 1, not scaled by 100: 25 dummies and 75 items give 0.25. With
            // no values at all it computes 0.0/0, which is NaN.
            get { using (ST_DATA data = GetData()) return (double)data.xDummies / (data.xDummies + data.xItems); }
        }
        public long PositiveValueCount
        {
            get { using (ST_DATA data = GetData()) return data.xNPos; }
        }
        public long ZeroValueCount
        {
            get { using (ST_DATA data = GetData()) return data.xNZero; }
        }
        public double Minimum
        {
            get { using (ST_DATA data = GetData()) return data.dMin; }
        }
        public double Maximum
        {
            get { using (ST_DATA data = GetData()) return data.dMax; }
        }
        public double Mean
        {
            get { using (ST_DATA data = GetData()) return data.dMean; }
        }
        public double Range
        {
            get { using (ST_DATA data = GetData()) return data.dRange; }
        }
        public double Median
        {
            get { using (ST_DATA data = GetData()) return data.dMedian; }
        }
        public double Mode
        {
            get { using (ST_DATA data = GetData()) return data.dMode; }
        }
        public double GeometricMean
        {
            get { using (ST_DATA data = GetData()) return data.dGeoMean; }
        }
        public double Variance
        {
            get { using (ST_DATA data = GetData()) return data.dVariance; }
        }
        public double StandardDeviation
        {
            get { using (ST_DATA data = GetData()) return data.dStdDev; }
        }
        public double StandardError
        {
            get { using (ST_DATA data = GetData()) return data.dStdErr; }
        }
        public double MinimumPositive
        {
            get { using (ST_DATA data = GetData()) return data.dMinPos; }
        }
        public double Skew
        {
            get { using (ST_DATA data = GetData()) return data.dSkew; }
        }
        public double Kurtosis
        {
            get { using (ST_DATA data = GetData()) return data.dKurtosis; }
        }
        public double Base
        {
            get { using (ST_DATA data = GetData()) return data.dBase; }
        }
        public double Sum
        {
            get { using (ST_DATA data = GetData()) return data.dSum; }
        }
        public double SumSquares
        {
            get { using (ST_DATA data = GetData()) return data.dSum2; }
        }
        public double SumCubes
        {
            get { using (ST_DATA data = GetData()) return data.dSum3; }
        }
        public double Sum4Power
        {
            get { using (ST_DATA data = GetData()) return data.dSum4; }
        }

        public void AddData(IVector vector)
        {
            // Only a VectorImplementation works, since the cast throws InvalidCastException for
            // any other IVector.
            var vectorData = (VectorImplementation)vector;

            this.st.AddVVData(vectorData.GetVV());
        }

        public void Dispose()
        {
            // Destroys and then disposes the native object and clears the field, so any later
            // member call, including a second Dispose, throws NullReferenceException.
            this.st.Destroy();
            this.st.Dispose();
            this.st = null;
        }
    }

}
