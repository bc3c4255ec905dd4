using System;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface to the spatial trend surface.
    /// </summary>
    public interface ISpatialTrend : IDisposable
    {
        /// <summary>
        /// Gets the values for the trend at the given locations.
        /// </summary>
        /// <param name="x">x vector</param>
        /// <param name="y">y vector</param>
        /// <param name="trendValues">trend</param>
        void GetTrendAtLocations(IVector x, IVector y, IVector trendValues);

        /// <summary>
        /// Gets the actual ITRND value.
        /// </summary>
        ITrend ITRND { get; }

        /// <summary>
        /// Add known locations as training points for the trend.
        /// </summary>
        /// <param name="x">X vector - must contain valid data values.</param>
        /// <param name="y">Y vector - must contain valid data values.</param>
        /// <param name="z">Z vector - must contain valid data values.</param>
        void AddVectorsToTrend(IVector x, IVector y, IVector z);

        /// <summary>
        /// Initialize the trend surface to a constant.
        /// </summary>
        /// <param name="constantValue">offset constant</param>
        void SetConstant(double constantValue);

        /// <summary>
        /// Initialize the trend surface to a constant plus a linear X and Y gradient.
        /// </summary>
        /// <param name="xOrigin">X origin of trend</param>
        /// <param name="yOrigin">Y origin of trend</param>
        /// <param name="constantValue">offset constant</param>
        /// <param name="xCoeff">eq: z = c + xGrad * (x - xOrigin) + yGrad * (y - yOrigin)</param>
        /// <param name="yCoeff">eq: z = c + xGrad * (x - xOrigin) + yGrad * (y - yOrigin)</param>
        void SetLinear(double xOrigin, double yOrigin, double constantValue, double xCoeff, double yCoeff);

        /// <summary>
        /// Gets the order and the coefficients of the trend surface, as a double[] array of length (order+1)*(order+2)/2. 
        /// </summary>
        /// <returns>coefficients</returns>
        double[] GetOrderAndCoefficients(out int order);

        /// <summary>
        /// Gets the origin offset of the trend
        /// </summary>
        void GetOrigin(out double xOrigin, out double yOrigin);

        /// <summary>
        /// Sets the origin offset of the trend.
        /// </summary>
        void SetOrigin(double xOrigin, double yOrigin);
    }
}
