/*
 * Computes a length-weighted mean of one data channel over drill-hole intervals in the current
 * database, weighting each value by its DH_To minus DH_From length. Calculate reads the channel,
 * the line and an optional fiducial range, either from DH_STATS settings in batch mode or from the
 * current selection when interactive. It then walks one named line or every selected line,
 * gathering values and lengths into two accumulator vectors. Lines whose fiducial start or
 * increment differ between the data channel and the depth channels are skipped and reported. The
 * mean, the total valid length and the skipped-line list are written back to DH_STATS, and the
 * database and vector handles are released in the finally block.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DrillHole
{
	/// <example><para>Using C# to access the length weighted mean method assuming that a ixritra database is loaded</para>
	/// <code>
	/// using (Ixritra.GX.DrillHole.LengthWeightedMean lwm = new Ixritra.GX.DrillHole.LengthWeightedMean(Ixritra.GX.GXContext.Current.GeoPtr))
	///     lwm.Calculate();
	/// </code>
	/// </example>
    [Translation("drillhole","GX")]
    public class LengthWeightedMean : TranslateClass, IDisposable
    {
        /// <summary>
        /// Created by the constructor and released only by Dispose; Calculate never disposes it.
        /// </summary>
        protected CGXNETCore GxNet;
        protected CDB database;
        protected CEDB EData;

        /// <summary>
        /// Per-line working vectors, refilled on each pass of the line loop.
        /// </summary>
        protected CVV SegmentStartDepth;
        protected CVV SegmentEndDepth;
        protected CVV Assay;
        protected CVV LengthOfSegment;
        /// <summary>
        /// Accumulators across lines: presized to FidCount when a fiducial range is given,
        /// otherwise grown by appending each line's values.
        /// </summary>
        protected CVV AssayAll;
        protected CVV LengthOfSegmentAll;

        protected bool ProcessAllLines;
        protected int StartFid;
        protected int EndFid;
        protected int FidCount;
        /// <summary>
        /// Starts true and is cleared when the fiducial text begins with a bracket, meaning no
        /// explicit range.
        /// </summary>
        protected bool isFidSpecified = true;

        public LengthWeightedMean(IntPtr pGeo)
        {
            GxNet = new CGXNETCore(pGeo);
        }

        public void Dispose()
        {
            // The lock plus setting GxNet to null make a second Dispose call do nothing.
            lock (this)
            {
                if (GxNet != null)
                    GxNet.Dispose();
                GxNet = null;
            }
        }

        [CGXAttribute("")]
        public void Calculate()
        {
            try
            {
                if (CEDB.iHaveCurrent() == 0)
                    CSYS.Abort(_("You must have a ixritra database loaded to use this method."));

                EData = CEDB.CurrentNoActivate();
                string sSelVVName = "";
                string sOD = "";
                string sLine = "";
                string sFidList = "";
                // Batch mode takes its inputs from DH_STATS settings; interactive mode shows
                // progress and uses the editor's current selection.
                if (CSYS.iInteractive() == 0)
                {
                    CSYS.GtString("DH_STATS", "LVM_CHANNEL", ref sOD);
                    CSYS.GtString("DH_STATS", "LVM_LINE", ref sLine);
                    CSYS.GtString("DH_STATS", "LVM_STARTFID", ref sFidList);
                }
                else
                {
                    CSYS.Progress(1);
                    EData.IGetCurrentSelection(ref sSelVVName, ref sOD, ref sLine, ref sFidList);
                }
                if (string.IsNullOrEmpty(sOD))
                    CSYS.Abort(_("A channel must be selected/highlighted for mark statistics."));

                // Only the exact text "[All]" turns on all-lines mode; any other value is treated
                // as a line name.
                if (string.Compare(sLine, "[All]") == 0)
                    ProcessAllLines = true;
                if (sFidList.StartsWith("["))
                    isFidSpecified = false;
                else
                {
                    // Only the first and last tokens are used: "3 4 5 6 7" gives StartFid 3,
                    // EndFid 7, FidCount 5. A single token aborts, so a one-fid range needs two
                    // equal tokens, which gives FidCount 1. Non-numeric tokens make Int32.Parse
                    // throw.
                    string[] fidList =  sFidList.Split(new char[]{' '},StringSplitOptions.RemoveEmptyEntries);
                    if (fidList.Count() <= 1)
                        CSYS.Abort(_("No Fid range found"));
                    StartFid = Int32.Parse(fidList[0]);
                    EndFid = Int32.Parse(fidList[fidList.Count() - 1]);
                    if (StartFid == EndFid)
                        FidCount = 1;
                    else
                        FidCount = EndFid - StartFid + 1;
                }
                // The lock is held for the whole loop; EData.UnLock releases it afterwards, and
                // the finally block disposes the handle even if the loop throws.
                database = EData.Lock();
                int ilineSymb = 0;
                int iLineCount = 1;
                int iSegStart = database.FindChan("DH_From");
                if (iSegStart == VALUE.iDUMMY)
                    CSYS.Abort(_("No DH_From channel was found"));

                int iSegEnd = database.FindChan("DH_To");
                if (iSegEnd == VALUE.iDUMMY)
                    CSYS.Abort(_("No DH_To channel was found"));
                int iODChan = database.FindChan(sOD);

                // Each fiducial must hold exactly one value to pair with one interval length, so
                // array channels are refused.
                if (database.iGetChanArraySize(iODChan) > 1)
                    CSYS.Abort(_("Array channels are not supported."));

                if (ProcessAllLines)
                {
                    // iLineCount only drives the progress bar; the loop ends when NextSelLine
                    // returns a line that iIsLineValid rejects.
                    ilineSymb = database.FirstSelLine();
                    iLineCount = database.iCountSelLines();
                }
                else
                {
                    ilineSymb = database.FindSymb(sLine, 1);
                    if (ilineSymb == VALUE.iDUMMY)
                        CSYS.Abort(String.Format(_("No line named {0} was found"), sLine));
                }
                SegmentStartDepth = CVV.CreateExt(5, 0);
                SegmentEndDepth = CVV.CreateExt(5, 0);
                LengthOfSegment = CVV.CreateExt(5, 0);
                LengthOfSegmentAll = CVV.CreateExt(5, 0);
                Assay = CVV.CreateExt(5, 0);

                // Create the LengthOfSegmentAll and AssayAll CVVs and size them if fiducials are specified by the user.
                AssayAll = CVV.CreateExt(5, 0);
                if (isFidSpecified)
                {
                    LengthOfSegmentAll.SetLen(FidCount);
                    AssayAll.SetLen(FidCount);
                }

                // Channel symbols stay locked across the loop so GetChanVV can read them on every
                // line, and they are unlocked after it.
                database.LockSymb(iODChan, 0, 0);

                double dAll = VALUE.rDUMMY;
                database.LockSymb(iSegStart, 0, 0);
                database.LockSymb(iSegEnd, 0, 0);
                int iLineIndex = 0;
                string lineSkippedLineList = string.Empty;
                while (database.iIsLineValid(ilineSymb) == 1)
                {
                    CSYS.ProgName(_("Calculating channel statistics"), 0);
                    CSYS.ProgUpdateL(iLineIndex, iLineCount);
                    database.GetChanVV(ilineSymb, iODChan, Assay);
                    double dFidStart = Assay.rGetFidStart();
                    double dFidIncr = Assay.rGetFidIncr();

                    // validate Fid start/incr is the same as DH_From and DH_To
                    database.GetChanVV(ilineSymb, iSegStart, SegmentStartDepth);
                    database.GetChanVV(ilineSymb, iSegEnd, SegmentEndDepth);
                    // Values and depths are paired by index, so they only line up when all three
                    // channels share fid start and increment; the comparison uses exact
                    // floating-point equality.
                    if ((dFidStart != SegmentStartDepth.rGetFidStart()) || (dFidStart != SegmentEndDepth.rGetFidStart()) ||
                        (dFidIncr != SegmentStartDepth.rGetFidIncr()) || (dFidIncr != SegmentEndDepth.rGetFidIncr()))
                    {
                        var lineName = String.Empty;
                        // The line symbol is locked only long enough to read its name for the
                        // skipped-lines report.
                        database.LockSymb(ilineSymb, 0, 0);
                        database.IGetSymbName(ilineSymb, ref lineName);
                        database.UnLockSymb(ilineSymb);
                        if (lineSkippedLineList.Length > 0)
                            lineSkippedLineList = String.Format("{0}, ", lineSkippedLineList);
                        lineSkippedLineList += lineName;
                        // In single-line mode a mismatch ends the loop with nothing collected.
                        if (!ProcessAllLines)
                            break;

                        ilineSymb = database.NextSelLine(ilineSymb);
                        iLineIndex++;
                        continue;
                    }
                    // the current line has the same Fid start and incr as DH_From and DH_To
                    SegmentStartDepth.ReFidVV(Assay);
                    SegmentEndDepth.ReFidVV(Assay);
                    // A dummy fid start counts as 0, and a fractional start is truncated by the
                    // cast.
                    int iStart = SegmentStartDepth.rGetFidStart() == VALUE.rDUMMY ? 0 : (int)SegmentStartDepth.rGetFidStart();

                    // Calculate segment length and create final segment vv
                    SegmentEndDepth.Subtract(SegmentStartDepth, LengthOfSegment);

                    // LengthOfSegment may encompass only part of the fid range entered in user
                    if (isFidSpecified)
					{
                        // StartFid - iStart turns the absolute fid into an index into this line's
                        // vectors: StartFid 3, iStart 0 and 20 intervals copy min(5, 17) = 5
                        // values from index 3 into slots 0 to 4. If the offset is at or past the
                        // end, nothing is copied for this line.
                        if (StartFid - iStart < LengthOfSegment.iLength())
						{
                            // The copy count is capped by the hole's intervals from the offset on, so a fid range longer
                            // than the hole fills only the leading slots. Example: FidCount 10
                            // with 6 intervals copies 6.
                            int len = Math.Min(FidCount, LengthOfSegment.iLength() - (StartFid - iStart));
                            LengthOfSegmentAll.Copy2(0, LengthOfSegment, (StartFid - iStart), len);
                            AssayAll.Copy2(0, Assay, StartFid - iStart, len);
                        }
                    }
                    else
                    {
                        // Without a fid range every interval of every processed line is appended,
                        // so the mean spans all of them.
                        LengthOfSegmentAll.Append(LengthOfSegment);
                        AssayAll.Append(Assay);
                    }

                    if (!ProcessAllLines)
                        break;

                    ilineSymb = database.NextSelLine(ilineSymb);
                    iLineIndex++;
                }

                // cleanup
                database.UnLockSymb(iSegEnd);
                database.UnLockSymb(iSegStart);
                database.UnLockSymb(iODChan);
                EData.UnLock();

                // Calculate Final
                dAll = AssayAll.rWeightedMean(LengthOfSegmentAll);

                if (CSYS.iInteractive() == 1)
                {
                    CSYS.Progress(0);
                    if (lineSkippedLineList.Length > 0)
                    {
                        // The skipped names are appended after this text, separated by commas.
                        var msg = _("The length-weighted mean calculation was skipped in the following\r\nlines due to a mis-match in the Fiducial start or increment values of\r\nthe DH_From, DH_Toand selected data channels:\r\n\r\n");
                        msg += lineSkippedLineList;
                        CSYS.DisplayMessage(_("Length weighted mean"), msg);
                    }
                    CSYS.DisplayReal(_("Length weighted mean is: "), dAll);
                }

                CSYS.SetReal("DH_STATS", "LVM_DOUBLE", dAll);
                // Dummies are stripped after the mean has been taken, so this affects only the
                // LVM_LENGTH total and not dAll.
                CVVU.RemoveDummy(LengthOfSegmentAll);
                CSYS.SetReal("DH_STATS", "LVM_LENGTH", LengthOfSegmentAll.rSum());
                // Stays empty when no line was skipped.
                CSYS.SetString("DH_STATS", "LVM_SKIPPED_LINES", lineSkippedLineList);
            }
            finally
            {
                // database is set back to null after disposal; the other handles keep their
                // references.
                if (database != null)
                {
                    database.Dispose();
                    database = null;
                }
                if (EData != null)
                    EData.Dispose();
                if (SegmentStartDepth != null)
                    SegmentStartDepth.Dispose();
                if (SegmentEndDepth != null)
                    SegmentEndDepth.Dispose();
                if (LengthOfSegment != null)
                    LengthOfSegment.Dispose();
                if (Assay != null)
                    Assay.Dispose();
                if (LengthOfSegmentAll != null)
                    LengthOfSegmentAll.Dispose();
                if (AssayAll != null)
                    AssayAll.Dispose();
            }
        }
    }
}
