using System;

using Ixritra.Engine.Core.SWIG;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
	/// <summary>
	/// Provides access to methods manipulating <see cref="ISpatialTrend" /> objects.
	/// </summary>
	/// <remarks>
	///		<para>
	/// 	For methods returning <see cref="ISpatialTrend" /> objects, for example, the
	/// 	<see cref="Create" /> method, the user is responsible for calling
	///		<see cref="ISpatialTrend.Dispose" /> once finished using the object instance;
    ///     <c>null</c> may be returned if an error occurs.
    ///     </para>
	///		<para>For a complete discussion of exception handling in the Ixritra API, please see the
	/// 	<see href="DevEss:///ess_api/managed-unmanaged-code/exception-handling-convention">Managed and Unmanaged Code</see>
	///		chapter.</para>
	/// 	<h3>Usage Example</h3>
	/// 	<para>The following example creates a surface trend and uses it to
    ///         remove a correlation between the Y and tilt datasets. The corrected
    ///         Y will be left in variable vvZ.</para>
	/// 	<para>
	///		<code language="cs">
    /// VVSupport vva = new VVSupport();
	///
    /// GXArray array    = new GXArray(dataDB.Source);
    /// GXVV    vvY      = array.Vv(0);
    /// GXVV    vvTilt   = array.Vv(1);
    /// GXVV    vvZ      = vvY;   // above copies VV reference but not VV data
    /// ISpatialTrend trend = SpatialTrend.Create(1);
    ///
    /// trend.CalculateTrend(vvY, vvTilt, vvTilt);
    /// trend.RemoveTrend(vvZ, vvTilt, vvTilt);
    ///
    /// VVSupport.Stats stats = vva.GetStatistics(vvZ);
	/// </code>
	///  </para>
	/// </remarks>
	public static class SpatialTrend
	{
        private static ISpatialTrendMethods Interface
        {
            get
            {
                // SetInterface accepts null, so this check turns a missing implementation into a
                // clear error instead of a null reference on the first call.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ITrend interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// Allows access to the managed interface.
        /// </summary>
        /// <remarks>This method should never be called by the user.</remarks>
        /// <param name="interfaceObject">Interface for this class.</param>
        public static void SetInterface(ISpatialTrendMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// This is the default implementation; SetInterface replaces it for every caller, because
        /// the field is static.
        /// </summary>
        private static ISpatialTrendMethods myInterface = new SpatialTrendMethodsImplementation();


        /// <summary>
		/// Creates a new trend object.
		/// </summary>
		/// <param name="order">Polynomial order of trend (0 to 3)</param>
		/// <returns><see cref="ISpatialTrend" /> object, user must call Dispose() once finished using the object.</returns>
		public static ISpatialTrend Create(int order)
		{
            return Interface.Create(order);
		}

		/// <summary>
		/// Creates a duplicate of the trend.
		/// </summary>
		/// <param name="trend"><see cref="ISpatialTrend" /> object.</param>
		/// <returns><see cref="ISpatialTrend" /> object, user must call Dispose() once finished using the object.</returns>
		public static ISpatialTrend CreateDuplicate(ISpatialTrend trend)
		{
            return Interface.CreateDuplicate(trend);
		}
	}

    internal class SpatialTrendMethodsImplementation : ISpatialTrendMethods
    {
        #region ISpatialTrendMethods Members

        public ISpatialTrend Create(int order)
        {
            return new SpatialTrendImplementation(order);
        }

        public ISpatialTrend CreateDuplicate(ISpatialTrend trend)
        {
            return new SpatialTrendImplementation(trend);
        }

        #endregion
    }

    /// <summary>
    /// This wraps one native trend handle. Dispose must be called to free it, and every member
    /// except Dispose needs tr to be non-null.
    /// </summary>
    internal class SpatialTrendImplementation : NonGuiTranslateClass, ISpatialTrend
	{
		#region Internal

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal ITrend tr;

		private void Init(int order)
		{
			// The order is checked here before the native create, so an out-of-range order never
			// reaches the engine.
			if (order < 0 || order > 3)
			{
				throw new ArgumentOutOfRangeException(_n("Invalid trend order. Trend must be in range 0 to 3"));
			}

			tr = ITrend.ipCreate(order);

			// A null handle means the native create failed, so construction stops instead of
			// leaving tr unset.
			if (tr == null)
			{
				throw new UnmanagedException(_n("ITrend.ipCreate"));;
			}
		}

		private void Init(ISpatialTrend trend)
		{
            // The copy is made from the other trend's native handle, so that trend must not be
            // disposed yet.
            tr = ITrend.ipCreateDuplicate(trend.ITRND);

			if (tr == null)
			{
				throw new UnmanagedException(_n("ITrend.ipCreateDuplicate"));
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new trend object without needing to call <see cref="SpatialTrend.Create"/>.
		/// </summary>
		/// <param name="order">Polynomial order of trend (0 to 3)</param>
		public SpatialTrendImplementation(int order)
		{
			Init(order);
		}

		/// <summary>
		/// Creates a new trend object without needing to call <see cref="SpatialTrend.CreateDuplicate"/>.
		/// </summary>
		/// <param name="trend">Copies a trend into this trend.</param>
		public SpatialTrendImplementation(ISpatialTrend trend)
		{
			Init(trend);
		}

		#endregion

        #region ISpatialTrend Members

        /// <summary> 
		/// Set the trend as a constant
		/// </summary>
		/// <param name="constantValue">Constant value</param>
		public void SetConstant(double constantValue)
		{
			// The count of 1 matches the single coefficient of an order 0 trend.
			tr.SetCoef(1, new double[]{constantValue});
		}

		/// <summary> 
		/// Set the trend as a plane (linear) trend.
		/// </summary>
		/// <param name="xOrigin">X origin.</param>
		/// <param name="yOrigin">Y origin.</param>
		/// <param name="constantValue">Constant coefficient.</param>
		/// <param name="xCoeff">X coefficient.</param>
		/// <param name="yCoeff">Y coefficient.</param>
		public void SetLinear(double xOrigin, double yOrigin, double constantValue, double xCoeff, double yCoeff)
		{
            // The origin is set before the coefficients, which are given relative to it.
            tr.SetOrigin(xOrigin, yOrigin);
            // The count of 3 matches the order 1 layout of constant, X coefficient and Y
            // coefficient.
            tr.SetCoef(3, new double[]{constantValue, xCoeff, yCoeff});
		}

		/// <summary> 
		/// Extracts the order and coefficients from a trend.
		/// </summary>
		/// <param name="order">Returns the trend order. Contains 0 for a constant trend, 1 for a linear trend, 
        /// 2 for a quadratic trend, 3 for a cubic trend.</param>
		/// <returns> An array of coefficients.</returns>
		/// <remarks> A Trend with an <c>order</c> of zero will be returned as an array of one coefficient. 
		/// A Trend with an <c>order</c> of one will be returned as array of three coefficients 
		/// <c>[constant, xcoeff, ycoeff]</c>. A Trend with an <c>order</c> of two will be returned as an 
        /// array of six coefficients <c>[constant, xcoeff, ycoeff, x2coeff, y2coeff, xycoeff]</c>.
        /// And a Trend with an <c>order</c> of three will be returned as an array of ten coefficients 
        /// <c>[constant, xcoeff, ycoeff, x2coeff, y2coeff, xycoeff, x3coeff, y3coeff, xyxcoeff, xxycoeff]</c>.</remarks>
		public double[] GetOrderAndCoefficients(out int order)
		{
			// The coefficient count for an order is (order+1)(order+2)/2. For example, order 2
			// gives 3*4/2 = 6.
			int[] coeffLength = new int[]{1,3,6,10};
			order = tr.lOrder();

			// The native order is checked before it is used as an index, so a bad value raises a
			// range error instead of IndexOutOfRange.
			if (order < 0 || order > 3)
			{
				throw new ArgumentOutOfRangeException(_n("Invalid trend order. Trend must be in range 0 to 3"));
			}

			double[] coefficients = new double[coeffLength[order]];

			// A nonzero status from the native call means failure; the array is returned only on
			// success.
			if (tr.sCoef(coefficients) != 0)
			{
				throw new UnmanagedException(_n("ITrend.sCoef"));
			}

			return coefficients;
		}

		/// <summary> 
		/// Get the origin for a linear (plane) trend.
		/// </summary>
		/// <param name="xOrigin">X trend oriogin</param>
		/// <param name="yOrigin">Y trend oriogin</param>
		public void GetOrigin(out double xOrigin, out double yOrigin)
		{
			// Out parameters must be assigned before they can be passed by ref, so both start at
			// 0.0.
			xOrigin = yOrigin = 0.0;
			tr.GetOrigin(ref xOrigin, ref yOrigin);
		}

		/// <summary> 
		/// Set the origin for a linear (plane) trend.
		/// </summary>
		/// <param name="xOrigin">X trend oriogin</param>
		/// <param name="yOrigin">Y trend oriogin</param>
		public void SetOrigin(double xOrigin, double yOrigin)
		{
            tr.SetOrigin(xOrigin, yOrigin);
		}

        #endregion

        /// <summary>
		/// Internal use only
		/// </summary>
		public ITrend ITRND
		{
			get { return tr; }
		}

		#region Methods

        /// <summary>
        /// Returns trend values at specified X and Y locations.
        /// </summary>
        /// <param name="x">X locations to calculate trend from. Cannot be null.</param>
        /// <param name="y">Y locations to calculate trend from. Cannot be null.</param>
        /// <param name="trendValues">Trend values at the specified X and Y locations. Cannot be null.</param>
		public void GetTrendAtLocations(IVector x, IVector y, IVector trendValues)
		{
            // Each argument must be a VectorImplementation; any other IVector throws
            // InvalidCastException at the cast.
            if (tr.sGetTrendVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)trendValues).GetVV()) != 0)
			{
				throw new UnmanagedException(_n("ITrend.sGetTrendVV"));
			}
		}

		/// <summary>
		/// Add new values to a trend
		/// </summary>
		/// <param name="x">X location for data point.</param>
		/// <param name="y">Y location for data point.</param>
		/// <param name="z">Data value</param>
		/// <remarks>Call <see cref="CalculateTrend"/>() after adding new point to update trend.</remarks>
		public void AddVectorsToTrend(IVector x, IVector y, IVector z)
		{
			// Mismatched lengths are rejected in managed code before the vectors reach the engine.
			if (y.Length!=x.Length)
			{
				throw new ArgumentException(_("Number of X and Y locations must be equal"));
			}
			if (z.Length != x.Length)
			{
				throw new ArgumentException(_("Number of Data values does not match the number of (X, Y) locations"));
			}

			// Adding points does not refit the trend; CalculateTrend must be called afterwards.
			if (tr.sAddVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)z).GetVV()) != 0)
			{
				throw new UnmanagedException(_n("ITrend.sAddVV"));
			}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Deallocates memory taken up by this instance of a Trend object.
		/// </summary> 
		public void Dispose()
		{
			// Get rid of the unmanaged allocation
			if (tr != null)
			{
				// Destroy frees the native trend and Dispose releases the wrapper. Setting tr to
				// null makes a second Dispose do nothing.
				tr.Destroy();
				tr.Dispose();
				tr = null;
			}
		}
		#endregion
	}
}
