/*
 * Wraps a native ITrend, a two-dimensional polynomial trend of order 0 to 3, for the API. The
 * constructors create the trend from an order or from another trend's ITRND handle. Other members
 * pass through to the native object, check vector lengths first and turn nonzero native status
 * codes into UnmanagedException. Dispose releases the native trend.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// This is an API-level interface
    /// </summary>
    internal class SpatialTrendImplementation : NonGuiTranslateClass, ISpatialTrend
    {
        internal ITrend tr;

        private void Init(int order)
        {
            // The order is checked here so the native create call never receives an order outside
            // 0 to 3.
            if (order < 0 || order > 3)
                throw new ArgumentOutOfRangeException(_n("Invalid trend order. Trend must be in range 0 to 3"));

            tr = ITrend.ipCreate(order);
            if (tr == null)
                throw new UnmanagedException(_n("ITrend.ipCreate"));
        }

        private void Init(ISpatialTrend trend)
        {
            tr = ITrend.ipCreateDuplicate(trend.ITRND);
            if (tr == null)
                throw new UnmanagedException(_n("ITrend.ipCreateDuplicate"));
        }

        public SpatialTrendImplementation(int order)
        {
            Init(order);
        }

        public SpatialTrendImplementation(ISpatialTrend trend)
        {
            Init(trend);
        }

        public void SetConstant(double constantValue)
        {
            tr.SetCoef(1, new double[] { constantValue });
        }

        public void SetLinear(double xOrigin, double yOrigin, double constantValue, double xCoeff, double yCoeff)
        {
            tr.SetOrigin(xOrigin, yOrigin);
            tr.SetCoef(3, new double[] { constantValue, xCoeff, yCoeff });
        }

        public double[] GetOrderAndCoefficients(out int order)
        {
            // These are the term counts of a two-variable polynomial, (order+1)(order+2)/2. For
            // example, order 2 gives 6: 1, x, y, x², xy, y².
            int[] numberOfCoefficients = new[] { 1, 3, 6, 10 };
            order = tr.lOrder();
            // This check comes before the counts table is indexed, so a bad native order throws
            // ArgumentOutOfRangeException rather than IndexOutOfRangeException.
            if (order < 0 || order > 3)
                throw new ArgumentOutOfRangeException(_n("Invalid trend order. Trend must be in range 0 to 3"));

            double[] coefficients = new double[numberOfCoefficients[order]];

            if (tr.sCoef(coefficients) != 0) throw new UnmanagedException(_n("ITrend.sCoef"));

            return coefficients;
        }

        public void GetOrigin(out double xOrigin, out double yOrigin)
        {
            xOrigin = 0.0;
            yOrigin = 0.0;

            tr.GetOrigin(out xOrigin, out yOrigin);
        }

        public void SetOrigin(double xOrigin, double yOrigin)
        {
            tr.SetOrigin(xOrigin, yOrigin);
        }

        public ITrend ITRND
        {
            get { return tr; }
        }

        public void GetTrendAtLocations(IVector x, IVector y, IVector trendValues)
        {
            // Each IVector must be a VectorImplementation, or the cast throws
            // InvalidCastException.
            if (tr.sGetTrendVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)trendValues).GetVV()) != 0)
                throw new UnmanagedException(_n("ITrend.sGetTrendVV"));
        }

        public void AddVectorsToTrend(IVector x, IVector y, IVector z)
        {
            // The lengths are checked before the native call, so mismatched X, Y and data vectors
            // give a clear ArgumentException.
            if (y.Length != x.Length)
                throw new ArgumentException(@_("Number of X and Y locations must be equal"));

            if (z.Length != x.Length)
                throw new ArgumentException(@_("Number of Data values does not match the number of (X, Y) locations"));

            if (tr.sAddVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)z).GetVV()) != 0)
                throw new UnmanagedException(_n("ITrend.sAddVV"));
        }
        #region IDisposable Members

        public void Dispose()
        {
            // The null check and the reset to null make a second Dispose do nothing.
            if (tr != null)
            {
                tr.Destroy();
                tr.Dispose();
                tr = null;
            }
        }

        #endregion
    }
}
