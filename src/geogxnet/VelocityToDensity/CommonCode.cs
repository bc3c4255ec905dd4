/*
 * Converts a database channel between velocity and density using a fifth-degree polynomial whose
 * coefficients, limits and unit factors are set through the properties before CalculateChannel is
 * called. In the density direction each value is scaled and passed to PolyFunc. In the velocity
 * direction zBrent searches between DLowLimit and DHighLimit for the input whose polynomial equals
 * the scaled density. Dummy values pass through unchanged, and with BCheckDummies set, values
 * outside the limits or roots that are not bracketed become dummies. CalculateChannel reads every
 * line of the current database and writes the results to an output channel, creating it if needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VelocityToDensity
{
    [TranslationAttribute("core", "GX/Database")]
    class CommonCode : TranslateClass
    {
        /// <summary>
        /// Tolerance handed to zBrent in the velocity direction; zBrent multiplies it into its
        /// minimum step T.
        /// </summary>
        private const double dTolerance = 1e-08;
        /// <summary>
        /// Coefficients of a0 + a1·X + ... + a5·X^5 as evaluated by PolyFunc; all default to zero,
        /// so an unset polynomial returns 0 for every accepted input.
        /// </summary>
        private double a0;
        private double a1;
        private double a2;
        private double a3;
        private double a4;
        private double a5;
        /// <summary>
        /// True converts velocity to density through PolyFunc; false inverts the polynomial with
        /// zBrent.
        /// </summary>
        private bool bToDensity = true;
        /// <summary>
        /// Inputs are divided by one factor before the polynomial or the root search, and results
        /// are multiplied by the other; 1.0 leaves units unchanged.
        /// </summary>
        private double dVelConv = 1.0;
        private double dDenConv = 1.0;
        /// <summary>
        /// Valid range of the polynomial's X. PolyFunc enforces it only when bCheckDummies is set,
        /// and CalculateChannel always passes it to zBrent as the search bracket.
        /// </summary>
        private double dLowLimit;
        private double dHighLimit;
        private bool bCheckDummies;

        public bool BToDensity
        {
            get { return bToDensity; }
            set { bToDensity = value; }
        }

        public double A0
        {
            get { return a0; }
            set { a0 = value; }
        }

        public double A1
        {
            get { return a1; }
            set { a1 = value; }
        }

        public double A2
        {
            get { return a2; }
            set { a2 = value; }
        }

        public double A3
        {
            get { return a3; }
            set { a3 = value; }
        }

        public double A4
        {
            get { return a4; }
            set { a4 = value; }
        }

        public double A5
        {
            get { return a5; }
            set { a5 = value; }
        }

        public double DLowLimit
        {
            get { return dLowLimit; }
            set { dLowLimit = value; }
        }

        public double DHighLimit
        {
            get { return dHighLimit; }
            set { dHighLimit = value; }
        }

        public double DVelConv
        {
            get { return dVelConv; }
            set { dVelConv = value; }
        }

        public double DDenConv
        {
            get { return dDenConv; }
            set { dDenConv = value; }
        }

        public bool BCheckDummies
        {
            get { return bCheckDummies; }
            set { bCheckDummies = value; }
        }

        public CommonCode() { } 

        /// <summary>
        /// Evaluates by Horner's scheme, one multiply and add per coefficient. Example: a0 = 1, a1
        /// = 2, the rest 0, X = 3 gives 1 + 3·2 = 7. A dummy X returns dummy. With bCheckDummies, X
        /// below dLowLimit or above dHighLimit returns dummy, while X equal to a limit is
        /// evaluated.
        /// </summary>
        public double PolyFunc(double X)
        {
            if (X == Constant.rDUMMY) { return Constant.rDUMMY; }

            if (bCheckDummies)
            {
                if (X < dLowLimit || X > dHighLimit) { return Constant.rDUMMY; }
            }

            double dReturn = a0 + X * (a1 + X * (a2 + X * (a3 + X * (a4 + X * a5))));
            return dReturn;
        }

        /// <summary>
        /// Finds X between X1 and X2 with PolyFunc(X) = Y by a Brent-style search. Each pass tries
        /// an interpolated step and falls back to bisection when that step is too large or shrinks
        /// too slowly. After at most 100 passes it returns the current best estimate, even if it
        /// has not converged.
        /// </summary>
        public double zBrent(double X1, double X2, double Y, double dTol)
        {
            double X3, S, P, Q, R, T, dXm, E;

            if (Y == Constant.rDUMMY) { return Constant.rDUMMY; }

            int nITMAX = 100;
            double EPS = 0.0000000300;
            double dX1 = X1;
            double dX2 = X2;
            // Inside this method the local A2 hides the A2 coefficient property: A2 and B2 are the
            // residuals PolyFunc(X) - Y at the two ends.
            double A2 = PolyFunc(X1) - Y;
            double B2 = PolyFunc(X2) - Y;

            // Residuals of the same sign mean the bracket holds no crossing. With bCheckDummies
            // this yields dummy; otherwise the search still runs and returns whatever estimate it
            // reaches.
            if (A2 * B2 > 0.0 && bCheckDummies) { return Constant.rDUMMY; }

            double C = B2; double D; E = D = X3 = 0.0;
            for (int i = 1; i <= nITMAX; i++)
            {
                // When the newest point and the contrapoint X3 share a sign, X3 is reset to the
                // previous point so that the pair brackets the root again.
                if (B2 * C > 0.0)
                {
                    X3 = dX1;
                    C = A2;
                    D = dX2 - dX1;
                    E = D;
                }
                // Swaps so that dX2 always holds the point with the smaller residual, which is the
                // value finally returned.
                if (System.Math.Abs(C) < System.Math.Abs(B2))
                {
                    dX1 = dX2;
                    dX2 = X3;
                    X3 = dX1;
                    A2 = B2;
                    B2 = C;
                    C = A2;
                }
                // T is the minimum meaningful step, scaled by |dX2|. Convergence is declared when
                // half the bracket width falls below T or the residual is exactly zero.
                T = 2.0 * EPS * (System.Math.Abs(dX2)) * dTol * 0.5;
                dXm = 0.5 * (X3 - dX2);
                if (System.Math.Abs(dXm) < T || (B2) == 0.0)
                {
                    return dX2;
                }
                // Interpolation is tried only if the step before last exceeded T and the residual
                // is shrinking. When dX1 equals X3 it is a secant step; otherwise it is inverse
                // quadratic.
                if (System.Math.Abs(E) > T && System.Math.Abs(A2) > System.Math.Abs(B2))
                {
                    S = B2 / A2;
                    if (dX1 == X3)
                    {
                        P = 2.0 * dXm * S;
                        Q = 1.0 - S;
                    }
                    else
                    {
                        Q = A2 / C;
                        R = B2 / C;
                        P = S * (2.0 * dXm * Q * (Q - R) - (dX2 - dX1) * (R - 1.0));
                        Q = (Q - 1.0) * (R - 1.0) * (S - 1.0);
                    }
                    if (P > 0.0)
                    {
                        Q = -Q;
                    }
                    P = System.Math.Abs(P);
                    // The interpolated step P/Q is kept only if it stays inside the bracket and is
                    // under half the step before last; otherwise the search bisects with dXm.
                    if ((2.0 * P) < System.Math.Min((3.0 * dXm * Q - System.Math.Abs(T * Q)), System.Math.Abs(E * Q)))
                    {
                        E = D;
                        D = P / Q;
                    }
                    else
                    {
                        D = dXm;
                        E = D;
                    }
                }
                else
                {
                    D = dXm;
                    E = D;
                }
                dX1 = dX2;
                A2 = B2;
                // Steps smaller than T are replaced by a step of exactly T toward the bracket
                // midpoint, so the estimate always moves.
                if (System.Math.Abs(D) > T)
                {
                    dX2 += D;
                }
                else
                {
                    dX2 += SignFor(T, dXm);
                }
                B2 = PolyFunc(dX2) - Y;
            }
            return dX2;
        }

        /// <summary>
        /// Returns |x| with the sign of y, with zero counting as positive: SignFor(2, -5) = -2 and
        /// SignFor(-2, 0) = 2.
        /// </summary>
        private double SignFor(double x, double y)
        {
            if (y >= 0)
            {
                return System.Math.Abs(x);
            }
            else
            {
                return -System.Math.Abs(x);
            }

        }

        /// <summary>
        /// Stops through CSYS.Abort if the input channel is missing, the typed output name is empty
        /// or the channel cannot be created. The finally block releases locks and handles on every
        /// path.
        /// </summary>
        public void CalculateChannel(ComboBoxControl cboInputChannel, ComboBoxControl cboOutputChannel)
        {
            CEDB Edb = null;
            CDB gdb = null;
            int nInputSymb = Constant.NULLSYMB;
            int nOutputSymb = Constant.NULLSYMB;
            string outputName = "";

            try
            {
                Edb = CEDB.Current();
                gdb = Edb.Lock();

                // Lists every line symbol in the current database; the loop below processes each
                // listed line.
                CLST symblst = CLST.Create(2 * Constant.STR_DB_SYMBOL);
                gdb.SymbLST(symblst, Constant.DB_SYMB_LINE);

                nInputSymb = gdb.FindChan(cboInputChannel.SelectedItem.ToString());
                if (nInputSymb == Constant.NULLSYMB)
                {
                    CSYS.Abort(_("The current Input channel was not found in the current database."));
                }
                // The input channel stays read-locked for the whole loop, while line and output
                // locks are taken and released per line.
                gdb.LockSymb(nInputSymb, Constant.DB_LOCK_READONLY, Constant.DB_WAIT_INFINITY);

                // No selected item means the user typed a name into the combo's text box, and that
                // text is used as a new or existing channel name.
                if (cboOutputChannel.SelectedItem == null)
                {
                    outputName = cboOutputChannel.SnapControl.Text;
                    if (outputName == "")
                    {
                        CSYS.Abort(_("Cannot create empty channel."));
                    }
                }
                else
                {
                    outputName = cboOutputChannel.SelectedItem.ToString();
                }

                nOutputSymb = gdb.FindChan(outputName);
                if (nOutputSymb == Constant.NULLSYMB)
                {
                    // A missing output channel is created as a user-owned double channel.
                    nOutputSymb = gdb.CreateSymb(outputName, Constant.DB_SYMB_CHAN, Constant.DB_OWN_USER, Constant.DB_CATEGORY_CHAN_DOUBLE);
                    if (nOutputSymb == Constant.NULLSYMB)
                    {
                        CSYS.Abort(_("Cannot create channel."));
                    }
                }

                int nNumOfLines = symblst.iSize();
                for (int i = 0; i < nNumOfLines; i++)
                {
                    int nLineSymb = symblst.iGetInt(Constant.LST_ITEM_VALUE, i);
                    gdb.LockSymb(nLineSymb, Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                    gdb.LockSymb(nOutputSymb, Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);

                    int nLength = gdb.iGetLength(nLineSymb, nInputSymb);
                    // The same VV first holds the input and then the results. Dummy entries are
                    // left in place, so they stay dummy in the output.
                    CVV vvArray = CVV.Create(Constant.GS_REAL, nLength);
                    gdb.GetChanVV(nLineSymb, nInputSymb, vvArray);
                    
                    for (int j = 0; j < nLength; j++)
                    {
                        double dMyVal = vvArray.rGetReal(j);
                        double dReturn;
                        if (dMyVal == Constant.rDUMMY)
                        {
                            dReturn = Constant.rDUMMY;
                        }
                        else
                        {
                            // Example for the density direction: dVelConv = 1000 turns 2500 into X
                            // = 2.5, and PolyFunc(2.5) is then multiplied by dDenConv. The reverse
                            // path divides by dDenConv, searches dLowLimit to dHighLimit and
                            // multiplies the root by dVelConv. A dummy from either path is kept
                            // unscaled.
                            if (bToDensity)
                            {
                                dMyVal /= dVelConv;
                                dReturn = PolyFunc(dMyVal);
                                dReturn = (dReturn == Constant.rDUMMY) ? dReturn : (dReturn *= dDenConv);                           
                            }
                            else
                            {
                                dMyVal /= dDenConv;
                                dReturn = zBrent(dLowLimit, dHighLimit, dMyVal, dTolerance);
                                dReturn = (dReturn == Constant.rDUMMY) ? dReturn : (dReturn *= dVelConv);
                            }
                            vvArray.SetReal(j, dReturn);
                        }
                    }
                    gdb.PutChanVV(nLineSymb, nOutputSymb, vvArray);
                    gdb.UnLockSymb(nOutputSymb);
                    gdb.UnLockSymb(nLineSymb);
                }
            }
            finally
            {
                // Cleanup runs in a fixed order: unlock symbols, release the editor lock, then
                // dispose both. Each step is skipped if its object was never obtained.
                if (gdb != null)
                {
                    gdb.UnLockAllSymb();
                }
                if (Edb != null)
                {
                    Edb.UnLock();
                }
                if (gdb != null)
                {
                    gdb.Dispose();
                }
                if (Edb != null)
                {
                    Edb.Dispose();
                }
            }
        }
    }
}
