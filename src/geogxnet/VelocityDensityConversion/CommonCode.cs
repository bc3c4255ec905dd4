/*
 * Converts a database channel between velocity and density with a fifth-degree polynomial in
 * velocity. Converting to density evaluates PolyFunc directly. Converting back solves PolyFunc(x)
 * = density for x between LowLimit and HighLimit with zBrent, which mixes interpolation steps with
 * bisection. CalculateChannel reads each line's input channel, rescales every non-dummy value,
 * converts it and writes the result to the output channel. The caller must set the coefficients,
 * limits, both conversion factors and ToDensity before calling it.
 */
using System;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VelocityDensityConversion
{

  /// <summary>
  /// Holds the conversion settings as public properties that CalculateChannel and the two solvers
  /// read on each call.
  /// </summary>
  [Translation("core", "GX/Database")]
  class CommonCode : TranslateClass
  {
    public CommonCode()
    {
    }

    /// <summary>
    /// Dividing by this factor leaves values unchanged.
    /// </summary>
    public const double NoVelocityConversion = 1.0;
    public const double FeetPerMeter = 3.280839895013123;     

    #region properties
    public bool ToDensity { get; set; }
    #endregion properties

    public double A0 { get; set; }
    public double A1 { get; set; }
    public double A2 { get; set; }
    public double A3 { get; set; }
    public double A4 { get; set; }
    public double A5 { get; set; }

    public double LowLimit { get; set; }
    public double HighLimit { get; set; }

    public double VelocityConversionFactor { get; set; }
    public double DensityConvversionFactor { get; set; }

    /// <summary>
    /// Passed as dTol to zBrent by CalculateChannel.
    /// </summary>
    public double Tolerance { get { return 1e-8; } }
    /// <summary>
    /// When true, PolyFunc returns DUMMY outside [LowLimit, HighLimit], and zBrent returns DUMMY
    /// when the end values do not straddle the target.
    /// </summary>
    public bool DummyOutsideOfRange { get; set; }

    /// <summary>
    /// Evaluates A0 + A1·X + … + A5·X⁵ in Horner form; for example, A0=1, A1=2, other coefficients
    /// 0 and X=3 give 1+3·2 = 7.
    /// </summary>
    public double PolyFunc(double X)
    {
      // Dummy input passes through unchanged.
      if (X == Ixritra.GX.DAT.DAT.DUMMY)
        return Ixritra.GX.DAT.DAT.DUMMY;
      if(this.DummyOutsideOfRange)
        if (X < this.LowLimit || X > this.HighLimit)
          return Ixritra.GX.DAT.DAT.DUMMY;

      double z = this.A0 + X * (
                                this.A1 + X * (
                                               this.A2 + X * (
                                                              this.A3 + X * (
                                                                             this.A4 + X * this.A5
                                                                             )
                                                              )
                                               )
                                );

      return z;
    }

    /// <summary>
    /// Returns the estimate x2 once half the bracket width falls under the tolerance or f2 reaches
    /// exactly 0, or after 100 iterations.
    /// </summary>
    public double zBrent(double X1, double X2, double Y, double dTol)
    {
      if (Y == Ixritra.GX.DAT.DAT.DUMMY)
        return Ixritra.GX.DAT.DAT.DUMMY;

      int nMaxIter = 100;

      double eps = 3e-8;

      double x1 = X1;
      double x2 = X2;
      double f1 = this.PolyFunc(X1) - Y;
      double f2 = this.PolyFunc(X2) - Y;
      

      // With DummyOutsideOfRange false, the search runs even when the range does not bracket Y.
      if (f1 * f2 > 0 && this.DummyOutsideOfRange)
        return Ixritra.GX.DAT.DAT.DUMMY;

      double fc = f2;

      double xmid, new_stepsize;
      double dTemp = 0.0, p, q;
      new_stepsize = xmid = dTemp;
      double Xroot;
      double tolerance;

      for (int nIter = 1; nIter <= nMaxIter; nIter++)
      {
        // When f2 and fc have the same sign, the root is not between them, so the contrapoint is
        // reset to the previous point and the next step is bisection-sized.
        if ((f2 * fc) > 0.0)
        {
          x1 = X1;
          fc = f1;
          xmid = x2 - X1;
          new_stepsize = xmid;
        }

        // Keeps x2 as the point with the smaller residual by swapping it with the contrapoint.
        if (Math.Abs(fc) < Math.Abs(f2))
        {
          X1 = x2;
          x2 = x1;
          x1 = X1;
          f1 = f2;
          f2 = fc;
          fc = f1;
        }

        // With eps 3e-8, dTol 1e-8 and x2 = 2000, this gives 6e-13.
        tolerance = 2.0 * eps * Math.Abs(x2) * dTol * 0.5;

        double xm = 0.5 * (x1 - x2);
        if ((Math.Abs(xm) < tolerance) || (f2 == 0.0))
        {
          Xroot = x2;
          return Xroot;
        }

        if ((Math.Abs(new_stepsize) > tolerance) && (Math.Abs(f1) > Math.Abs(f2)))

        {
          double s;
          double r;
          double ratio = f2 / f1;
          // Secant step when only two distinct points are known; otherwise inverse quadratic
          // interpolation through three points.
          if (X1 == x1)
          {
            p = 2.0 * xm * ratio;
            q = 1.0 - ratio;
          }
          else
          {
            q = f1 / fc;
            s = f2 / fc;
            p = ratio * (2.0 * xm * q * (q - s) - (x2 - X1) * (s - 1.0));
            q = (q - 1.0) * (s - 1.0) * (ratio - 1.0);
          }

          if (p > 0.0)
            q = -q;
          p = Math.Abs(p);
          // Accepts the interpolated step only if it stays well inside the bracket and is smaller
          // than the step before last; otherwise bisects.
          if (2.0 * p < Math.Min(3.0 * xm * q - Math.Abs(tolerance * q), Math.Abs(new_stepsize * q)))
          {
            new_stepsize = xmid;
            xmid = p / q;
          }
          else
          {
            xmid = xm;
            new_stepsize = xmid;
          }
        }

        else
        {
          xmid = xm;
          new_stepsize = xmid;
        }

        X1 = x2;
        f1 = f2;

        if (Math.Abs(xmid) > tolerance)
        {
          x2 = x2 + xmid;
        }
        else
        {
          // A step smaller than the tolerance is replaced by exactly the tolerance, taken toward
          // the contrapoint.
          x2 += SignFor(tolerance, xm);
        }
        f2 = this.PolyFunc(x2) - Y;
        
      }
      Xroot = x2;
      return Xroot;
    }

    #region SignFor()
    /// <summary>
    /// Returns |x| with the sign of y; y = 0 counts as positive.
    /// </summary>
    private double SignFor(double x, double y)
    {
      if (y >= 0.0)
        return Math.Abs(x);
      else
        return -Math.Abs(x);
    }
    #endregion


    public void CalculateChannel(ComboBoxControl cboInputChannel, ComboBoxControl cboOutputChannel)
    {

      CEDB db = null;
      CDB dbDB = null;

      int nSym = -1;
      int nOutSym = -1;

      String sChannelName = "";

      try
      {

        // Locks the current database and lists its data symbols in LST; each entry is handled as a
        // line.
        db = CEDB.Current();
        dbDB = db.Lock();

        CLST LST = CLST.Create(128);
        dbDB.SymbLST(LST, (int)GeoEngine.Core.GXNet.SYM_TYPE.DATA);

        // Aborts if the input channel is missing.
        nSym = dbDB.FindChan(cboInputChannel.SelectedItem.ToString());
        if (nSym == -1)
        {
          CSYS.Abort(_("The current Input channel was not found in the current database."));
        }

        dbDB.LockSymb(nSym, (int)GeoEngine.Core.GXNet.SYM_LOCK.READ, -1);

        // A typed name is used when no existing channel is selected.
        if (cboOutputChannel.SelectedItem == null)
        {
          sChannelName = cboOutputChannel.SnapControl.Text;
          if (sChannelName == "")
          {
            CSYS.Abort(_("Cannot create empty channel."));
          }

        }
        else
        {
          sChannelName = cboOutputChannel.SelectedItem.ToString();
        }

        nOutSym = dbDB.FindChan(sChannelName);
        // A missing output channel is created as a REAL channel.
        if (nOutSym == -1)
        {
          nOutSym = dbDB.CreateSymb(sChannelName, (int)GeoEngine.Core.GXNet.DATA_TYPE.REAL, 1, (int)GeoEngine.Core.GXNet.ST_CLASS_CODE.SY_DATA);

          if (nOutSym == -1)
          {
            CSYS.Abort(_("Cannot create channel."));
          }

        }

        int LST_Size = LST.iSize();

        for (int i = 0; i < LST_Size; i++)
        {

          int nLine = LST.iGetInt((int)GeoEngine.Core.GXNet.SYMBOL_LIST_FIELD.SYMBOL_NUMBER, i);

          dbDB.LockSymb(nLine, (int)GeoEngine.Core.GXNet.SYM_LOCK.READ_WRITE, -1);
          dbDB.LockSymb(nOutSym, (int)GeoEngine.Core.GXNet.SYM_LOCK.READ_WRITE, -1);


          int nSize = dbDB.iGetChannelLength(nLine, nSym);

          CVV dataVV = CVV.Create(1, nSize);

          dbDB.GetChanVV(nLine, nSym, dataVV);

          for (int k = 0; k < nSize; k++)
          {
            double dStartValue = dataVV.rGetReal(k);
            double dOutValue = 0.0;
            
            // Dummy samples stay as read, because the buffer is only overwritten for converted
            // values.
            if (dStartValue==Ixritra.GX.DAT.DAT.DUMMY)
              dOutValue = Ixritra.GX.DAT.DAT.DUMMY;
            else
            {
              // For example, with VelocityConversionFactor set to FeetPerMeter, an input of
              // 3280.84 becomes about 1000 before the polynomial.
              if (this.ToDensity)
              {
                dStartValue /= VelocityConversionFactor;
                dOutValue = PolyFunc(dStartValue);
                dOutValue = (dOutValue == Ixritra.GX.DAT.DAT.DUMMY) ? dOutValue : dOutValue * DensityConvversionFactor;
              }
              else
              {
                dStartValue /= DensityConvversionFactor;
                dOutValue = zBrent(LowLimit, HighLimit, dStartValue, this.Tolerance);
                dOutValue = (dOutValue == Ixritra.GX.DAT.DAT.DUMMY) ? dOutValue : dOutValue * VelocityConversionFactor;
              }
              dataVV.SetReal(k,dOutValue);
            }
          }
          // Converted values are written in place into dataVV, which then becomes the output
          // channel.
          dbDB.PutChanVV(nLine, nOutSym, dataVV);

          dbDB.UnLockSymb(nOutSym);
          dbDB.UnLockSymb(nLine);

        }

      }
      finally
      {
        // Releases symbol locks before the database lock, then disposes, so an abort mid-loop
        // still releases everything.
        if (dbDB != null) dbDB.UnLockAllSymb();
        if (db != null) db.UnLock();
        if (dbDB != null) dbDB.Dispose();
        if (db != null) db.Dispose();
      }
    }
  }

}
