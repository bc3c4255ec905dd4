using System;
using Ixritra.SWIG.Geolib;
using Ixritra.GX.Controls;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// Owns a native IST from construction until Dispose. Every property re-fetches a fresh ST_DATA
  /// snapshot and disposes it, so each read reflects the data added so far.
  /// </summary>
  internal class StatisticsImplementation : NonGuiTranslateClass, IStatistics
  {
    private IST st;

    /// <summary>
    /// Static and replaceable so tests can avoid creating native objects. A null result makes the
    /// constructor throw.
    /// </summary>
    internal static Func<IST> CreateIST = () =>
    {
      return IST.ipCreate();
    };

    /// <summary>
    /// Also static and replaceable. It fills a new ST_DATA from the IST each time it is called, and
    /// the caller must dispose the result.
    /// </summary>
    internal static Func<IST, ST_DATA> PopulateData = (st) =>
    {
      ST_DATA data = new ST_DATA();
      st.GetData(data);
      return data;
    };

    /// <summary>
    /// Create a IStatistics
    /// </summary>
    public StatisticsImplementation()
    {
      this.st = CreateIST();
      if (this.st == null)
      {
        throw new UnmanagedException(_n("IST.ipCreate"));
      }
    }

    private ST_DATA GetData()
    {
      return PopulateData(this.st);
    }

    /// <summary>
    /// Exposes the raw native handle; it becomes null after Dispose.
    /// </summary>
    public IST GetST()
    {
      return this.st;
    }

    /// <summary>
    /// Number of values in the statistics system used for statistics calculations (excluding dummies)
    /// </summary>
    public long NonDummyCount
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.xItems;
        }
      }
    }
    /// <summary>
    /// Number of dummy values in the statistics system
    /// </summary>
    public long DummyCount
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.xDummies;
        }
      }
    }
    /// <summary>
    /// Number of values with values greater than 0
    /// </summary>
    public long PositiveValueCount
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.xNPos;
        }
      }
    }
    /// <summary>
    /// Count of values exactly equal to zero
    /// </summary>
    public long ZeroValueCount
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.xNZero;
        }
      }
    }
    /// <summary>
    /// Minimum value encountered
    /// </summary>
    public double Minimum
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMin;
        }
      }
    }
    /// <summary>
    /// Maximum value encountered
    /// </summary>
    public double Maximum
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMax;
        }
      }
    }
    /// <summary>
    /// The calculated arithmetic mean
    /// </summary>
    public double Mean
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMean;
        }
      }
    }
    /// <summary>
    /// Range (max - min)
    /// </summary>
    public double Range
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dRange;
        }
      }
    }
    /// <summary>
    /// The calculated median
    /// </summary>
    public double Median
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMedian;
        }
      }
    }
    /// <summary>
    /// The calculated mode
    /// </summary>
    public double Mode
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMode;
        }
      }
    }
    /// <summary>
    /// The calculated geometric mean
    /// </summary>
    public double GeometricMean
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dGeoMean;
        }
      }
    }
    /// <summary>
    /// The calculated variance
    /// </summary>
    public double Variance
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dVariance;
        }
      }
    }
    /// <summary>
    /// The calculated standard deviation
    /// </summary>
    public double StandardDeviation
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dStdDev;
        }
      }
    }
    /// <summary>
    /// The standard error
    /// </summary>
    public double StandardError
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dStdErr;
        }
      }
    }
    /// <summary>
    /// Minimum value not equal to zero and not a dummy
    /// </summary>
    public double MinimumPositive
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dMinPos;
        }
      }
    }
    /// <summary>
    /// Skew factor
    /// </summary>
    public double Skew
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dSkew;
        }
      }
    }
    /// <summary>
    /// Kurtosis
    /// </summary>
    public double Kurtosis
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dKurtosis;
        }
      }
    }
    /// <summary>
    /// The base
    /// </summary>
    public double Base
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dBase;
        }
      }
    }
    /// <summary>
    /// The sum
    /// </summary>
    public double Sum
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dSum;
        }
      }
    }
    /// <summary>
    /// The sum squared
    /// </summary>
    public double SumSquares
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dSum2;
        }
      }
    }
    /// <summary>
    /// The sum cubes
    /// </summary>
    public double SumCubes
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dSum3;
        }
      }
    }
    /// <summary>
    /// The sum to the 4th power
    /// </summary>
    public double Sum4Power
    {
      get
      {
        using (ST_DATA data = this.GetData())
        {
          return data.dSum4;
        }
      }
    }
    /// <summary>
    /// Adds values to the statistics system
    /// </summary>
    /// <param name="vector">Vector to add</param>
    public void AddData(IVector vector)
    {
      // Works only for vectors created by VectorImplementation, because any other IVector fails
      // the cast with InvalidCastException.
      this.st.AddVVData(((VectorImplementation)vector).GetVV());
    }

    #region IDisposable Members

    /// <summary>
    /// Destroys the native object and then nulls the field. Calling Dispose a second time, or using
    /// the object after Dispose, throws NullReferenceException.
    /// </summary>
    public void Dispose()
    {
      this.st.Destroy();
      this.st.Dispose();
      this.st = null;
    }

    #endregion
  }
}
