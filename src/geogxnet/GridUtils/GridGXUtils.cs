/*
 * Supports a gridding dialog for 2D grids or 3D voxels. It works against either one database or a
 * drill-hole project whose channels live in assay databases. It fills combo boxes with candidate
 * data channels and option codes. It scans selected lines for coordinate ranges and caches them,
 * then derives default cell size, search radius, blanking distance and grid dimensions from those
 * cached ranges. In drill-hole mode the Data code is resolved to an assay database, and that
 * resolution overwrites the shared hDB field, so Data must be set before calls that read channels,
 * ranges or names. Static helpers at the end reverse zone colour files, add a PIXEL qualifier to
 * grid names and blank a section grid above a topography profile.
 */
using System;
using System.Linq;
using G = Ixritra.GX.Controls;
using GE = GeoEngine.Core.GXNet;
using DU = Ixritra.Desktop.GXNet;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Holds the mode (plain database or drill-hole project), the selected data channel and cached
    /// ranges, which all later calculations share. Translatable text goes through _ and
    /// untranslated literals through _n, both inherited from the base class.
    /// </summary>
    [Translation("core", "GX/Grid")]
    class GridGXUtils : G.Helpers.TranslateClass
    {
        /// <summary>
        /// Minimum shared array size of the Z and data channels for GetXYZDataRangeFromDatabase to
        /// use the array-aware RangeXYZData path. With equal sizes below 16, the per-line scan is
        /// used instead.
        /// </summary>
        const int latitudeChannelsCount = 16;

        /// <summary>
        /// Database that channel lookups, locks and scans run against. In drill-hole mode it starts
        /// null and is replaced by the assay database each time the Data code is resolved.
        /// </summary>
        protected GE.CDB hDB;
        /// <summary>
        /// Set only by the drill-hole constructor, so it is null whenever isDrillHoleProjectOpen is
        /// false.
        /// </summary>
        protected DU.CDH hDH;
        /// <summary>
        /// Chooses the branch in each public method: channel codes and assay databases when true,
        /// plain channel names and the given hDB when false.
        /// </summary>
        private bool isDrillHoleProjectOpen;
        /// <summary>
        /// Cached range of X, Y, Z and data values. A Count of 0 means not yet computed, and
        /// GetXYZRange, GetXYRange, GetDimensions2D and DefaultCellSizeXY all test that.
        /// </summary>
        private XYZRange rangeXYZ;
        /// <summary>
        /// Cached X/Y-only range, filled lazily by GetXYRangeFromDatabase. Changing Data does not
        /// reinitialise it.
        /// </summary>
        private XYRange rangeXY;
        /// <summary>
        /// In plain mode this is a channel name. In drill-hole mode it is a channel code that
        /// GetAssayDBAndChannelName decodes.
        /// </summary>
        private string data = string.Empty;

        public GridDimension Dimension { get; private set; }

        public string Data
        {
            get
            {
                return data;
            }

            set
            {
                // Init is called on the cached XYZ range only when the value really changes.
                // Re-assigning the same channel keeps the cached range and avoids another database
                // scan.
                if (!data.Equals(value))
                {
                    rangeXYZ.Init();
                }
                data = value;
                // In drill-hole mode each assignment re-resolves the assay database, so hDB always
                // follows the current Data code, including when the same code is assigned again.
                if (isDrillHoleProjectOpen) { hDB = GetDatabaseHandle(); }
            }
        }

        public XYZRange RangeXYZ
        {
            get { return rangeXYZ; }
        }

        /// <summary>
        /// Plain-database mode. hDH stays null and every channel operation runs on the supplied
        /// hDB.
        /// </summary>
        public GridGXUtils(GE.CDB hDB, GridDimension dimension)
        {
            this.hDB = hDB;
            this.Dimension = dimension;
            this.rangeXYZ = new XYZRange();
            this.rangeXY = new XYRange();
        }

        /// <summary>
        /// Drill-hole mode. hDB is left null until Data is assigned or GetDatabaseHandle or
        /// GetDataChannelName is called, so channel-reading methods must wait until then.
        /// </summary>
        public GridGXUtils(DU.CDH hDH, GridDimension dimension)
        {
            this.hDH = hDH;
            this.isDrillHoleProjectOpen = true;
            this.Dimension = dimension;
            this.rangeXYZ = new XYZRange();
            this.rangeXY = new XYRange();
        }

        public void PopulateDataComboBox(G.ComboBoxControl comboBoxData)
        {
            if(isDrillHoleProjectOpen)
            {
                PopulateDrillHoleChannels(comboBoxData);
            } else
            {
                PopulateCurrentGDBChannels(comboBoxData);
            }
        }

        /// <summary>
        /// Collects from-to and depth channel names from the project. It drops those whose
        /// iChanType is negative, then sorts and loads the rest. It aborts when none remain.
        /// </summary>
        private void PopulateDrillHoleChannels(G.ComboBoxControl comboBoxData)
        {
            using (GE.CLST channelList = GE.CLST.Create(128))
            {
                string projectName = string.Empty;
                hDH.IGetProjectName(ref projectName);

                hDH.FromToDataLST(string.Empty, channelList);
                channelList.iSize();

                using (GE.CLST hDepth = GE.CLST.Create(128))
                {
                    hDH.DepthDataLST(hDepth);
                    channelList.Append(hDepth);
                }
                channelList.iSize();

                int nChan = channelList.iSize();
                string symb = string.Empty;
                // Walks the list from the end so that DelItem(j) only shifts items that have
                // already been checked. A forward loop would skip the item after each deletion.
                for (int j = nChan - 1; j >= 0; j--)
                {
                    channelList.GtItem(0, j, ref symb);
                    if (hDH.iChanType(symb) < 0) { channelList.DelItem(j); }
                }

                if (channelList.iSize() == 0)
                { GE.CSYS.Abort(_("No gridable channels were found in the current drill project.")); }

                channelList.Sort(0, 0);
                comboBoxData.Init(channelList, 0);
            }
        }

        /// <summary>
        /// Checks that current X and Y channels exist, plus Z for voxels, and that at least one
        /// line is selected. Each failure aborts with its own message. It then loads the channel
        /// list returned by SymbLST into the combo box.
        /// </summary>
        private void PopulateCurrentGDBChannels(G.ComboBoxControl comboBoxData)
        {
            if (Dimension == GridDimension.GRID)
            {
                if (CurrentXYChannelsNotFound())
                { GE.CSYS.Abort(_("The database must contain current X and Y channels.")); }
            }
            else
            {
                if (CurrentXYZChannelsNotFound())
                { GE.CSYS.Abort(_("The database must contain current X, Y, and Z channels.")); }
            }

            if (hDB.iCountSelLines() == 0)
            { GE.CSYS.Abort(_("There are no selected lines in the database.")); }

            using (GE.CLST symbLST = GE.CLST.Create(84))
            {
                hDB.SymbLST(symbLST, 2);

                if (symbLST.iSize() == 0)
                { GE.CSYS.Abort(_("At least one data channel is required in the current database.")); }

                symbLST.Sort(0,0);
                comboBoxData.Init(symbLST, 0);
            }
        }

        /// <summary>
        /// Lists only array channels of hDB. It aborts if there are none. Uses hDB directly, so in
        /// drill-hole mode Data must already be set.
        /// </summary>
        public void PopulateWithArrayChannels(G.ComboBoxControl comboBoxData)
        {
            using (GE.CLST symbLST = GE.CLST.Create(84))
            {
                hDB.ArrayLST(symbLST);

                if (symbLST.iSize() == 0)
                { GE.CSYS.Abort(_("At least one array channel is required in the current database.")); }

                symbLST.Sort(0,0);
                comboBoxData.Init(symbLST, 0);
            }
        }

        /// <summary>
        /// Item values are the strings "0" to "3", in the order minimum, maximum, mean and count.
        /// Callers read the selected value, so changing the order changes the stored code.
        /// </summary>
        public void PopulateDirectGriddingDataValue(G.ComboBoxControl comboBoxControl)
        {
            comboBoxControl.AddItem(_("minimum value"), 0.ToString());
            comboBoxControl.AddItem(_("maximum value"), 1.ToString());
            comboBoxControl.AddItem(_("mean value"), 2.ToString());
            comboBoxControl.AddItem(_("number of items in a cell"), 3.ToString());
        }

        /// <summary>
        /// The sign of the code selects how the result is saved (negative for linear, positive for
        /// log), and the magnitude selects log (1) or log-linear (2). 0 is plain linear.
        /// </summary>
        public void PopulateLogLinearOptions(G.ComboBoxControl comboBoxControl)
        {
            comboBoxControl.AddItem(_("linear"), _n("0"));
            comboBoxControl.AddItem(_("log, save as linear"), _n("-1"));
            comboBoxControl.AddItem(_("log-linear, save as linear"), _n("-2"));
            comboBoxControl.AddItem(_("log, save as log"), _n("1"));
            comboBoxControl.AddItem(_("log-linear, save as log"), _n("2"));
        }

        /// <summary>
        /// GetXYZChanSymb returns -1 when that current coordinate channel (0 = X, 1 = Y, 2 = Z) is
        /// not set, so any -1 means not found.
        /// </summary>
        private bool CurrentXYZChannelsNotFound()
        {
            int iSymb0 = hDB.GetXYZChanSymb(0);
            int iSymb1 = hDB.GetXYZChanSymb(1);
            int iSymb2 = hDB.GetXYZChanSymb(2);

            return iSymb0 == -1 || iSymb1 == -1 || iSymb2 == -1;
        }

        private bool CurrentXYChannelsNotFound()
        {
            int iSymb0 = hDB.GetXYZChanSymb(0);
            int iSymb1 = hDB.GetXYZChanSymb(1);

            return iSymb0 == -1 || iSymb1 == -1;
        }

        /// <summary>
        /// Scans the database only when the cache is empty. GetXYZDataRangeFromDatabase assigns the
        /// field itself, so the field is returned rather than the call's result.
        /// </summary>
        public XYZRange GetXYZRange()
        {
            if (rangeXYZ.Count == 0)
                GetXYZDataRangeFromDatabase();

            return rangeXYZ;
        }

        /// <summary>
        /// Prefers the XYZ cache when it is populated, and scans X/Y only as a fallback. Either way
        /// the caller gets a newly built XYRange rather than the cached field.
        /// </summary>
        public XYRange GetXYRange()
        {
            if (rangeXYZ.Count != 0)
                return new XYRange() { Count = rangeXY.Count, MinimumX = rangeXYZ.MinimumX, MaximumX = rangeXYZ.MaximumX,
                    MinimumY = rangeXYZ.MinimumY, MaximumY = rangeXYZ.MaximumY, MinimumD = rangeXYZ.MinimumD, MaximumD = rangeXYZ.MaximumD };

            if (rangeXY.Count == 0)
                GetXYRangeFromDatabase();

            return new XYRange() { Count = rangeXY.Count, MinimumX = rangeXY.MinimumX, MaximumX = rangeXY.MaximumX,
                MinimumY = rangeXY.MinimumY, MaximumY = rangeXY.MaximumY, MinimumD = rangeXY.MinimumD, MaximumD = rangeXY.MaximumD };
        }

        /// <summary>
        /// Returns 4 cell sizes times the smallest power of two p with 8·p ≥ min(nx, ny). Example:
        /// nx = 50, ny = 20 gives nMin = 20. Then n = 8 and n = 16 are too small, n = 32 sets iFlag
        /// = 4, and the radius is 16 × cellSize. For nMin ≤ 8 the radius is 4 × cellSize.
        /// </summary>
        public double DefaultSearchRadius(double cellSize)
        {
            int nx, ny;
            double xMin, yMin;
            GetDimensions2D(cellSize, out nx, out ny, out xMin, out yMin);

            int iFlag = int.MaxValue;
            int n = 8;
            int iFlag2 = 1;
            int nMin = Math.Min(nx, ny);
            for(; ; n <<= 1, iFlag2 <<= 1)
            {
                // The iFlag > iFlag2 test makes only the first qualifying power take effect,
                // because iFlag2 only grows afterwards.
                if(nMin <= n && iFlag > iFlag2)
                {
                    iFlag = iFlag2;
                }
                // Stops only once n is strictly above nMin. With nMin = 8, the loop runs one extra
                // pass with n = 16, which changes nothing.
                if (n > nMin)
                {
                    break;
                }
            }

            return 4.0 * ((double)iFlag) * cellSize;
        }

        /// <summary>
        /// Uses the X/Y-only range when the data channel is not found in hDB, and otherwise the XYZ
        /// range that includes the data channel. Both branches apply the same formula and return
        /// rDUMMY when no points were counted.
        /// </summary>
        public double DefaultCellSizeXY()
        {
            double rCell = 1;

            string sData = GetDataChannelName();
            if (hDB.FindChan(sData) == -1)
            {
                if (rangeXY.Count == 0)
                {
                    GetXYRangeFromDatabase();
                }
                if (rangeXY.Count == 0)
                {
                    return GE.Constants.rDUMMY;
                }

                // If all points share one location, the cell is 1. If they lie along one axis, it
                // is a quarter of that span divided by the point count. Otherwise it is a quarter
                // of the side of the average area per point.
                if (rangeXY.MinimumX == rangeXY.MaximumX && rangeXY.MinimumY == rangeXY.MaximumY)
                    rCell = 1;
                else if (rangeXY.MinimumX == rangeXY.MaximumX)
                    rCell = .25 * (rangeXY.MaximumY - rangeXY.MinimumY) / rangeXY.Count;
                else if (rangeXY.MinimumY == rangeXY.MaximumY)
                    rCell = .25 * (rangeXY.MaximumX - rangeXY.MinimumX) / rangeXY.Count;
                else
                {
                    // Example: X span 1000, Y span 400, 1600 points. 400000/1600 = 250, √250 ≈
                    // 15.81, and a quarter of that is about 3.95 before rRound.
                    rCell = .25 * Math.Sqrt((rangeXY.MaximumX - rangeXY.MinimumX) * (rangeXY.MaximumY - rangeXY.MinimumY) / rangeXY.Count);
                }

                rCell = GE.CMATH.rRound(rCell, 2);
                return rCell;
            }

            if (rangeXYZ.Count == 0)
            {
                GetXYZDataRangeFromDatabase();
            }
            if (rangeXYZ.Count == 0)
            {
                return GE.Constants.rDUMMY;
            }

            // Same rules as the X/Y branch, applied to the XYZ cache. Z takes no part in the 2D
            // cell size.
            if (rangeXYZ.MinimumX == rangeXYZ.MaximumX && rangeXYZ.MinimumY == rangeXYZ.MaximumY)
                rCell = 1;
            else if (rangeXYZ.MinimumX == rangeXYZ.MaximumX)
                rCell = .25 * (rangeXYZ.MaximumY - rangeXYZ.MinimumY) / rangeXYZ.Count;
            else if (rangeXYZ.MinimumY == rangeXYZ.MaximumY)
                rCell = .25 * (rangeXYZ.MaximumX - rangeXYZ.MinimumX) / rangeXYZ.Count;
            else
            {
                rCell = .25 * Math.Sqrt((rangeXYZ.MaximumX - rangeXYZ.MinimumX) * (rangeXYZ.MaximumY - rangeXYZ.MinimumY) / rangeXYZ.Count);
            }

            rCell = GE.CMATH.rRound(rCell, 2);
            return rCell;
        }

        /// <summary>
        /// Returns rDUMMY when the XYZ range cannot be found or any exception occurs. Message boxes
        /// are shown only in interactive sessions, so batch runs get the dummy silently.
        /// </summary>
        public double DefaultCellSizeXYZ()
        {
            double rCell = GE.Constants.rDUMMY;
            try
            {
                // Fills the cache if needed. The result is read from the field afterwards.
                GetXYZRange();

                if (rangeXYZ.Count == 0)
                {
                    if (GE.CSYS.iInteractive() != GE.Constants.iFALSE)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            _("Unable to calculate default cell size. The range in X, Y and Z could not be determined for the current data."),
                            _("3D Gridding"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    rCell = GE.CVOX.rComputeCellSize(rangeXYZ.MinimumX, rangeXYZ.MinimumY, rangeXYZ.MinimumZ,
                        rangeXYZ.MaximumX, rangeXYZ.MaximumY, rangeXYZ.MaximumZ);
                }
            }
            catch (System.Exception ex)
            {
                // An exception with an empty message is swallowed without any dialog, and rCell
                // stays rDUMMY.
                if (ex.Message.Length > 0)
                {
                    if (GE.CSYS.iInteractive() != GE.Constants.iFALSE)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, _("3D Gridding"),
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            return rCell;
        }

        /// <summary>
        /// A rDUMMY argument is replaced by the 2D default cell size. The blanking distance is
        /// always four cells of whatever size results.
        /// </summary>
        public double DefaultBlankingDistance(double cellSize)
        {
            if(cellSize == GE.Constants.rDUMMY)
            {
                cellSize = DefaultCellSizeXY();
            }

            return 4.0 * cellSize;
        }

        /// <summary>
        /// Rounds min to the nearest multiple of size, then counts nodes from there to max,
        /// inclusive. Example: min 103, max 497, size 10 gives newMin 100 and n = floor(39.7 + 0.5)
        /// + 1 = 41.
        /// </summary>
        private void GetMinAndNValue(double min, double max, double size, out double newMin, out int n)
        {
            newMin = size * Math.Floor(min / size + 0.5);
            n = (int)Math.Floor((max - newMin) / size + 0.5) + 1;
        }

        /// <summary>
        /// X and Y follow GetDimensions2D's choice of cache, but Z always comes from the XYZ cache,
        /// so that cache must be filled first.
        /// </summary>
        public void GetDimensions3D(double cellSizeXY, double cellSizeZ, out int nX, out int nY, out int nZ,
            out double xMin, out double yMin, out double zMin)
        {
            GetDimensions2D(cellSizeXY, out nX, out nY, out xMin, out yMin);
            GetMinAndNValue(rangeXYZ.MinimumZ, rangeXYZ.MaximumZ, cellSizeZ, out zMin, out nZ);
        }

        /// <summary>
        /// Uses the XYZ cache when it has points and the XY cache otherwise. Neither is computed
        /// here, so the caller must have requested a range beforehand.
        /// </summary>
        public void GetDimensions2D(double cellSize, out int nX, out int nY, out double xMin, out double yMin)
        {
            if (rangeXYZ.Count != 0)
            {
                GetMinAndNValue(rangeXYZ.MinimumX, rangeXYZ.MaximumX, cellSize, out xMin, out nX);
                GetMinAndNValue(rangeXYZ.MinimumY, rangeXYZ.MaximumY, cellSize, out yMin, out nY);
            }
            else
            {
                GetMinAndNValue(rangeXY.MinimumX, rangeXY.MaximumX, cellSize, out xMin, out nX);
                GetMinAndNValue(rangeXY.MinimumY, rangeXY.MaximumY, cellSize, out yMin, out nY);
            }
        }

        /// <summary>
        /// In drill-hole mode this decodes the Data code into the channel name within its assay
        /// database. As a side effect it replaces hDB with that assay database. An empty Data
        /// returns at once and touches nothing.
        /// </summary>
        public string GetDataChannelName()
        {
            if (Data.Length == 0)
                return Data;

            if (isDrillHoleProjectOpen)
            {
                GE.CDB hDB;
                string sDB;
                GetAssayDBAndChannelName(Data, out sDB, out hDB);
                return sDB;
            }
            else
            {
                return Data;
            }
        }

        /// <summary>
        /// In drill-hole mode this resolves the assay database for the current Data code (and
        /// stores it in hDB too). In plain mode it returns the handle given to the constructor.
        /// </summary>
        public GE.CDB GetDatabaseHandle()
        {
            if (isDrillHoleProjectOpen)
            {
                GE.CDB hDB;
                string sDB;
                GetAssayDBAndChannelName(Data, out sDB, out hDB);
                return hDB;
            }
            else
            {
                return this.hDB;
            }
        }

        /// <summary>
        /// IGetChanCodeInfo splits the code into an assay database index and a channel name, and
        /// hAssayDB maps the index to a handle. Both callers rely on the field assignment that
        /// keeps hDB in step with the code.
        /// </summary>
        private void GetAssayDBAndChannelName(string chanCode, out string channelName, out GE.CDB hDB)
        {
            int iDB = 0;
            channelName = string.Empty;
            hDB = null;
            hDH.IGetChanCodeInfo(chanCode, ref iDB, ref channelName);
            hDB = hDH.hAssayDB(iDB);
            this.hDB = hDB;
        }

        /// <summary>
        /// Check to see if channels have size mismatch between:
        /// array Z channel and any point or array channel.
        /// </summary>
        public bool FoundArrayChannelSizeMismatchBetweenZandData()
        {
            const int fidsOnlySelected = 0;
            int symbIndexData = -1;
            int symbIndexZ = -1;
            try
            {
                symbIndexData = hDB.FindChan(GetDataChannelName());
                symbIndexZ = hDB.GetXYZChanSymb(2);

                // Channels are locked before their array size is read. The finally block unlocks
                // each one only if its index was found, so an exception between the lookups does
                // not leave a lock behind.
                hDB.LockSymb(symbIndexZ, fidsOnlySelected, -1);
                hDB.LockSymb(symbIndexData, fidsOnlySelected, -1);

                int sizeZ = hDB.iGetChanArraySize(symbIndexZ);
                int sizeData = hDB.iGetChanArraySize(symbIndexData);
                return sizeZ > 1 && sizeZ != sizeData;
            }
            finally
            {
                if (symbIndexZ != -1)
                    hDB.UnLockSymb(symbIndexZ);
                if (symbIndexData != -1)
                    hDB.UnLockSymb(symbIndexData);
            }
        }


        /// <summary>
        /// Clears the four caller-owned output vectors, then appends X, Y, Z and data values line
        /// by line over all selected lines. Dummy values are not removed here. The temporary
        /// per-line vectors and the channel locks are released in finally even on cancel or abort.
        /// </summary>
        public void ExtractXYZDataFromDatabase(GE.CVV VVx, GE.CVV VVy, GE.CVV VVz, GE.CVV VVd)
        {
            //x,y = get all data in local vectors
            const int nVectorLength = 1;
            GE.CVV VVX = null,
                   VVY = null,
                   VVZ = null,
                   VVD = null;
            int iSymbX = -1,
                iSymbY = -1,
                iSymbZ = -1,
                iSymbD = -1;

            try
            {
                VVx.SetLen(0);
                VVy.SetLen(0);
                VVz.SetLen(0);
                VVd.SetLen(0);

                VVX = GE.CVV.Create(nVectorLength, 0);
                VVY = GE.CVV.Create(nVectorLength, 0);
                VVZ = GE.CVV.Create(nVectorLength, 0);
                VVD = GE.CVV.Create(nVectorLength, 0);

                iSymbX = hDB.GetXYZChanSymb(0);
                iSymbY = hDB.GetXYZChanSymb(1);
                iSymbZ = hDB.GetXYZChanSymb(2);
                iSymbD = hDB.FindChan(GetDataChannelName());

                hDB.LockSymb(iSymbX, 0, -1);
                hDB.LockSymb(iSymbY, 0, -1);
                hDB.LockSymb(iSymbZ, 0, -1);
                hDB.LockSymb(iSymbD, 0, -1);

                GE.CSYS.ProgName(_("Scanning database"), 1);
                int iLine = hDB.FirstSelLine();
                int iCount = 0;
                int iLineCount = hDB.iCountSelLines();
                // The loop visits only selected lines. The counters drive the progress bar, and
                // iCheckStop lets the user cancel between lines.
                while (GE.Constants.iTRUE == hDB.iIsLineValid(iLine))
                {
                    GE.CSYS.ProgUpdateL(iCount, iLineCount);
                    if (GE.CSYS.iCheckStop() == GE.Constants.iTRUE)
                    {
                        GE.CSYS.Cancel();
                    }

                    // Array channels are expanded so that every channel yields one value per
                    // element and lengths can match across channels.
                    hDB.GetChanVVExpanded( iLine, iSymbX, VVX);
                    hDB.GetChanVVExpanded( iLine, iSymbY, VVY);
                    hDB.GetChanVVExpanded( iLine, iSymbZ, VVZ);
                    hDB.GetChanVVExpanded( iLine, iSymbD, VVD);

                    // X, Y and Z are resampled onto the data channel's fiducial base. The four
                    // appended vectors then stay the same length and aligned sample by sample.
                    VVX.ReFidVV(VVD);
                    VVY.ReFidVV(VVD);
                    VVZ.ReFidVV(VVD);

                    VVx.Append(VVX);
                    VVy.Append(VVY);
                    VVz.Append(VVZ);
                    VVd.Append(VVD);

                    iLine = hDB.NextSelLine( iLine);
                    iCount++;
                }

                GE.CSYS.ProgUpdate(100);
            }
            finally
            {
                if (iSymbX != -1)
                    hDB.UnLockSymb(iSymbX);
                if (iSymbY != -1)
                    hDB.UnLockSymb(iSymbY);
                if (iSymbZ != -1)
                    hDB.UnLockSymb(iSymbZ);
                if (iSymbD != -1)
                    hDB.UnLockSymb(iSymbD);

                if (VVX != null) VVX.Dispose();
                if (VVY != null) VVY.Dispose();
                if (VVZ != null) VVZ.Dispose();
                if (VVD != null) VVD.Dispose();
            }
        }

        /// <summary>
        /// In drill-hole mode this reports the collar database name, not an assay database.
        /// Otherwise it reports hDB's name.
        /// </summary>
        public void GetDatabaseName(out string sDB)
        {
            sDB = string.Empty;

            GE.CDB hDB;
            if (isDrillHoleProjectOpen)
            {
                hDB = this.hDH.hCollarDB();
            }
            else
            {
                hDB = this.hDB;
            }

            hDB.IGetName(0, ref sDB);
        }

        /// <summary>
        /// Stores the database name under the key LAST in the given parameter group, so that a
        /// later run can read it back.
        /// </summary>
        internal void SaveDatabaseUsedToParameters(string group)
        {
            string sDB;
            GetDatabaseName(out sDB);

            GE.CSYS.SetString(group, _n("LAST"), sDB);
        }

        internal static bool IsLicensedForArcGis()
        {
            string licenseClass = string.Empty;
            GE.CSYS.IGetLicenseClass(ref licenseClass);
            // True only when iStrcmp reports equality (0) between the licence class and "ArcGIS".
            return (0 == GE.CSTR.iStrcmp(licenseClass, "ArcGIS", 0));
        }

        /// <summary>
        /// Sets hDH to a project opened on this database only when a current drill-hole project
        /// exists and its name prefix matches. Otherwise hDH is left null.
        /// </summary>
        internal static void GetDrillHoleProjectIfOpen(DU.CEDB hEDB, ref DU.CDH hDH)
        {
            string sDB = string.Empty;
            hDH = null;

            hEDB.IGetName(ref sDB);

            string sCurrentDH = string.Empty;
            if (DU.CDH.IiHaveCurrent2(ref sCurrentDH) == 1)
            {
                string sCurCollarExt = Path.GetFullPath(sCurrentDH).ToUpper();
                string sCollarExt = Path.GetFullPath(sDB);

                // Cuts the current project path at "_COLLAR", keeping the underscore. Example:
                // PROJ_COLLAR.GDB becomes the prefix ending PROJ_. If "_COLLAR" is absent, the
                // prefix is empty and any database name matches.
                string sCollarWithDHS = sCurCollarExt.Substring(0, sCurCollarExt.IndexOf("_COLLAR") + 1);
                // Both paths are compared upper-cased, because the prefix was upper-cased above.
                if (sCollarExt.ToUpper().StartsWith(sCollarWithDHS))
                {
                    hDH = DU.CDH.Open(sDB);
                }
            }
        }

        /// <summary>
        /// Builds directory + separator + database base name + "_" + channel + extension. Example:
        /// database survey.gdb and channel Mag give survey_Mag.grd in the current directory.
        /// Returns an empty string when there is no data channel.
        /// </summary>
        public string GenerateOutputFileName()
        {
            // Called before hDB is read below, because in drill-hole mode it switches hDB to the
            // channel's assay database, whose name is then used.
            string sCurrentChan = GetDataChannelName();
            if (string.IsNullOrEmpty(sCurrentChan))
            {
                return string.Empty;
            }

            string sCurrentDB = string.Empty;
            hDB.IGetName(0, ref sCurrentDB);

            string sCurrentDir = string.Empty;
            GE.CSYS.IGetDirectory(0, ref sCurrentDir);

            if (Dimension == GridDimension.GRID)
            {
                return string.Format(_n("{0}{1}{2}_{3}{4}"), sCurrentDir, Path.DirectorySeparatorChar,
                    Path.GetFileNameWithoutExtension(sCurrentDB), sCurrentChan, _n(".grd"));
            }
            else
            {
                return string.Format(_n("{0}{1}{2}_{3}{4}"), sCurrentDir, Path.DirectorySeparatorChar,
                    Path.GetFileNameWithoutExtension(sCurrentDB), sCurrentChan, _n(".ixritra_voxel"));
            }
        }

        /// <summary>
        /// Finds the current X, Y (and Z for voxels) and data channels, aborting on any that are
        /// missing. It then takes one of three routes and caches the result in rangeXYZ. The routes
        /// are the array helper for matching large arrays, a tie-point extension for array data
        /// over scalar Z, or a per-line scan.
        /// </summary>
        private XYZRange GetXYZDataRangeFromDatabase()
        {
            const int nVectorLength = 1;
            GE.CVV VVX=null, VVY=null, VVZ=null, VVD=null;
            int iSymb0 = -1,
                iSymb1 = -1,
                iSymb2 = -1,
                iSymb3 = -1;

            try
            {
                iSymb0 = hDB.GetXYZChanSymb(0);
                if (iSymb0 == -1)
                    GE.CSYS.Abort(_("The current X channel was not found in the current database."));

                // Each channel is locked as soon as it is found, so the finally block can unlock
                // exactly those that were locked if a later lookup aborts.
                hDB.LockSymb(iSymb0, 0, -1);

                iSymb1 = hDB.GetXYZChanSymb(1);
                if (iSymb1 == -1)
                    GE.CSYS.Abort(_("The current Y channel was not found in the current database."));

                hDB.LockSymb(iSymb1, 0, -1);

                if (Dimension == GridDimension.VOXEL)
                {
                    iSymb2 = hDB.GetXYZChanSymb(2);
                    if (iSymb2 == -1)
                        GE.CSYS.Abort(_("The current Z channel was not found in the current database."));

                    hDB.LockSymb(iSymb2, 0, -1);
                }

                string currentDataChannel = GetDataChannelName();
                iSymb3 = hDB.FindChan(currentDataChannel);
                if (iSymb3 == -1)
                {
                    string message = string.Format(_("The data channel {0} was not found in the database"), currentDataChannel);
                    GE.CSYS.Abort(message);
                }

                hDB.LockSymb(iSymb3, 0, -1);

                if (Dimension == GridDimension.VOXEL)
                {
                    int zArraySize = hDB.iGetChanArraySize(iSymb2);
                    int dataArraySize = hDB.iGetChanArraySize(iSymb3);
                    // Equal Z and data array sizes of at least latitudeChannelsCount are handed to
                    // RangeXYZData, which returns all eight limits and the count in one call.
                    if (zArraySize == dataArraySize && zArraySize >= latitudeChannelsCount)
                    {
                        double xmin = 0, ymin = 0, zmin = 0, dmin = 0, xmax = 0, ymax = 0, zmax = 0, dmax = 0;
                        int iNX = 0;

                        DU.CDU.RangeXYZData(hDB, iSymb0, iSymb1, iSymb2, iSymb3, ref xmin, ref ymin, ref zmin, ref dmin,
                            ref xmax, ref ymax, ref zmax, ref dmax, ref iNX);

                        rangeXYZ = new XYZRange();
                        rangeXYZ.MinimumX = xmin; rangeXYZ.MinimumY = ymin; rangeXYZ.MinimumZ = zmin; rangeXYZ.MinimumD = dmin;
                        rangeXYZ.MaximumX = xmax; rangeXYZ.MaximumY = ymax; rangeXYZ.MaximumZ = zmax; rangeXYZ.MaximumD = dmax;
                        rangeXYZ.Count = iNX;

                        return rangeXYZ;
                    }
                    else if (zArraySize == 1 && dataArraySize > 1)
                    {
                        using (GE.CVV hDistVV = GE.CVV.Create(nVectorLength, 0))
                        {
                            int tiePoint = -1;
                            double distInterval = 0;
                            string unitOfMeasurement = string.Empty;
                            hDB.GetVABaseCoordinateInfo(iSymb3, ref tiePoint, ref distInterval, hDistVV, ref unitOfMeasurement);

                            // A tie point of 0 skips this route and falls through to the per-line
                            // scan. This route leaves the data (D) limits unset.
                            if (tiePoint != 0)
                            {
                                double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
                                int count = 0;
                                DU.CDU.RangeXYZ(hDB, iSymb0, iSymb1, iSymb2, ref minX, ref minY, ref minZ,
                                    ref maxX, ref maxY, ref maxZ, ref count);

                                double minDVV = 0;
                                double maxDVV = 0;
                                hDistVV.RangeDouble(ref minDVV, ref maxDVV);

                                string zArrayUnit = string.Empty;
                                hDB.IGetChanUnit(iSymb2, ref zArrayUnit);
                                // When units differ, the distance limits are multiplied by the
                                // ratio of the two rUnitScale values before being applied to Z.
                                if (zArrayUnit != unitOfMeasurement)
                                {
                                    double scale = GE.CIPJ.rUnitScale(zArrayUnit, 1) / GE.CIPJ.rUnitScale(unitOfMeasurement, 1);
                                    minDVV *= scale;
                                    maxDVV *= scale;
                                }

                                // Tie point 5 subtracts distances and tie point 4 adds them.
                                // Example: Z 100–200 and distances 0–50 give 50–200 for 5, or
                                // 100–250 for 4. Other non-zero tie points leave Z as RangeXYZ
                                // reported it.
                                if (tiePoint == 5)
                                {
                                    minZ -= maxDVV;
                                    maxZ -= minDVV;
                                }
                                else if (tiePoint == 4)
                                {
                                    minZ += minDVV;
                                    maxZ += maxDVV;
                                }

                                this.rangeXYZ = new XYZRange();
                                this.rangeXYZ.MinimumX = minX;
                                this.rangeXYZ.MinimumY = minY;
                                this.rangeXYZ.MinimumZ = minZ;
                                this.rangeXYZ.MaximumX = maxX;
                                this.rangeXYZ.MaximumY = maxY;
                                this.rangeXYZ.MaximumZ = maxZ;
                                this.rangeXYZ.Count = count;
                                return rangeXYZ;
                            }
                        }
                    }
                }

                VVX = GE.CVV.Create(nVectorLength, 0);
                VVY = GE.CVV.Create(nVectorLength, 0);
                VVZ = GE.CVV.Create(nVectorLength, 0);
                VVD = GE.CVV.Create(nVectorLength, 0);

                // Starts from a fresh range. Each line's limits are merged into it and its Count
                // grows by the number of valid points.
                this.rangeXYZ = new XYZRange();

                GE.CSYS.ProgName(_("Getting XYZ range in data"), 1);
                int iLine = hDB.FirstSelLine();
                int iCount = 0;
                int iLineCount = hDB.iCountSelLines();
                while (GE.Constants.iTRUE == hDB.iIsLineValid(iLine))
                {
                    GE.CSYS.ProgUpdateL(iCount, iLineCount);
                    if (GE.CSYS.iCheckStop() == GE.Constants.iTRUE)
                    {
                        GE.CSYS.Cancel();
                    }

                    hDB.GetChanVVExpanded(iLine, iSymb0, VVX);
                    hDB.GetChanVVExpanded(iLine, iSymb1, VVY);
                    if (Dimension == GridDimension.VOXEL)
                    {
                        hDB.GetChanVVExpanded(iLine, iSymb2, VVZ);
                    }
                    hDB.GetChanVVExpanded(iLine, iSymb3, VVD);

                    // Aligns coordinates to the data channel's fiducials. Then RemoveDummy4 or
                    // RemoveDummy3 drops every sample where any of the vectors is dummy, so the
                    // counts cover complete points only.
                    VVX.ReFidVV(VVD);
                    VVY.ReFidVV(VVD);
                    if (Dimension == GridDimension.VOXEL)
                    {
                        VVZ.ReFidVV(VVD);
                        DU.CVVU.RemoveDummy4(VVX,VVY,VVZ, VVD);
                    }
                    else
                    {
                        DU.CVVU.RemoveDummy3(VVX, VVY, VVD);
                    }

                    int length = VVD.iLength();
                    if (length > 0)
                    {
                        // These starting values are the ones passed into RangeDouble, which fills
                        // them from the vector. The empty case is excluded by the length check
                        // above.
                        double tempMinX = 1e32;
                        double tempMinY = 1e32;
                        double tempMinZ = 1e32;
                        double tempMinD = 1e32;
                        double tempMaxX = -9e31;
                        double tempMaxY = -9e31;
                        double tempMaxZ = -9e31;
                        double tempMaxD = -9e31;

                        VVX.RangeDouble( ref tempMinX, ref tempMaxX);
                        VVY.RangeDouble( ref tempMinY, ref tempMaxY);
                        VVD.RangeDouble( ref tempMinD, ref tempMaxD);

                        if (tempMinX < rangeXYZ.MinimumX) rangeXYZ.MinimumX = tempMinX;
                        if (tempMaxX > rangeXYZ.MaximumX) rangeXYZ.MaximumX = tempMaxX;
                        if (tempMinY < rangeXYZ.MinimumY) rangeXYZ.MinimumY = tempMinY;
                        if (tempMaxY > rangeXYZ.MaximumY) rangeXYZ.MaximumY = tempMaxY;
                        if (tempMinD < rangeXYZ.MinimumD) rangeXYZ.MinimumD = tempMinD;
                        if (tempMaxD > rangeXYZ.MaximumD) rangeXYZ.MaximumD = tempMaxD;

                        // Z is read and merged only for voxels. For 2D grids the Z limits stay at
                        // their initial values.
                        if (Dimension == GridDimension.VOXEL)
                        {
                            VVZ.RangeDouble( ref tempMinZ, ref tempMaxZ);
                            if (tempMinZ < rangeXYZ.MinimumZ) rangeXYZ.MinimumZ = tempMinZ;
                            if (tempMaxZ > rangeXYZ.MaximumZ) rangeXYZ.MaximumZ = tempMaxZ;
                        }

                        rangeXYZ.Count += length;
                    }

                    iLine = hDB.NextSelLine(iLine);
                    iCount++;
                }

                GE.CSYS.ProgUpdate(100);
            }
            finally
            {
                if (iSymb0 != -1)
                    hDB.UnLockSymb(iSymb0);
                if (iSymb1 != -1)
                    hDB.UnLockSymb(iSymb1);
                if (iSymb2 != -1)
                    hDB.UnLockSymb(iSymb2);
                if (iSymb3 != -1)
                    hDB.UnLockSymb(iSymb3);
                if (VVX != null) VVX.Dispose();
                if (VVY != null) VVY.Dispose();
                if (VVZ != null) VVZ.Dispose();
                if (VVD != null) VVD.Dispose();
            }

            return rangeXYZ;
        }

        /// <summary>
        /// Same per-line scan as the XYZ range, but over X and Y only, without fiducial alignment
        /// or a data channel. Count is the number of X/Y pairs left after pairs with a dummy are
        /// removed.
        /// </summary>
        private XYRange GetXYRangeFromDatabase()
        {
            const int nVectorLength = 1;
            GE.CVV VVx=null, VVy=null;
            int iSymbX = -1;
            int iSymbY = -1;

            try
            {
                iSymbX = hDB.GetXYZChanSymb(0);
                if (iSymbX == -1)
                    GE.CSYS.Abort(_("The current X channel was not found in the current database."));

                hDB.LockSymb(iSymbX, 0, -1);

                iSymbY = hDB.GetXYZChanSymb(1);
                if (iSymbY == -1)
                    GE.CSYS.Abort(_("The current Y channel was not found in the current database."));

                hDB.LockSymb(iSymbY, 0, -1);

                VVx = GE.CVV.Create(nVectorLength, 0);
                VVy = GE.CVV.Create(nVectorLength, 0);

                this.rangeXY = new XYRange();

                GE.CSYS.ProgName(_("Getting XYZ range in data"), 1);
                int iLine = hDB.FirstSelLine();
                int iCount = 0;
                int iLineCount = hDB.iCountSelLines();
                while (GE.Constants.iTRUE == hDB.iIsLineValid(iLine))
                {
                    GE.CSYS.ProgUpdateL(iCount, iLineCount);
                    if (GE.CSYS.iCheckStop() == GE.Constants.iTRUE)
                    {
                        GE.CSYS.Cancel();
                    }

                    // Reads plain (not expanded) X/Y values for each selected line.
                    hDB.GetChanVV(iLine, iSymbX, VVx);
                    hDB.GetChanVV(iLine, iSymbY, VVy);

                    DU.CVVU.RemoveDummy2(VVx, VVy);
                    int length = VVx.iLength();
                    if (length > 0)
                    {
                        double tempMinX = 1e32;
                        double tempMinY = 1e32;
                        double tempMaxX = -9e31;
                        double tempMaxY = -9e31;

                        VVx.RangeDouble(ref tempMinX, ref tempMaxX);
                        VVy.RangeDouble(ref tempMinY, ref tempMaxY);

                        if (tempMinX < rangeXY.MinimumX) rangeXY.MinimumX = tempMinX;
                        if (tempMaxX > rangeXY.MaximumX) rangeXY.MaximumX = tempMaxX;
                        if (tempMinY < rangeXY.MinimumY) rangeXY.MinimumY = tempMinY;
                        if (tempMaxY > rangeXY.MaximumY) rangeXY.MaximumY = tempMaxY;

                        rangeXY.Count += length;
                    }

                    iLine = hDB.NextSelLine(iLine);
                    iCount++;
                }

                GE.CSYS.ProgUpdate(100);
            }
            finally
            {
                if (iSymbX != -1)
                    hDB.UnLockSymb(iSymbX);
                if (iSymbY != -1)
                    hDB.UnLockSymb(iSymbY);
                if (VVx != null) VVx.Dispose();
                if (VVy != null) VVy.Dispose();
            }

            return rangeXY;
        }

        /// <summary>
        /// Copies the zone file to a new temporary file with the same extension and its colour
        /// order reversed. Files with zero or one zone are copied unchanged. The caller owns the
        /// returned file.
        /// </summary>
        public static string GetTemporaryReversedZoneFile(string zoneFile)
        {
            string temporaryFile = string.Empty;
            string templateExtension = Path.GetExtension(zoneFile);
            // The extension is passed without its leading dot, because Path.GetExtension includes
            // the dot.
            if (templateExtension.StartsWith(".")) templateExtension = templateExtension.Substring(1);
            GE.CSYS.ITempFileExt(templateExtension, ref temporaryFile);

            using (GE.CITR cZoneTemplate = GE.CITR.CreateFile(zoneFile))
            {
                int iSize = cZoneTemplate.iGetSize();
                if (iSize > 1)
                {
                    // All colours are read before any is written. Swapping in place would
                    // overwrite zones that have not been read yet. Example: colours a, b, c become
                    // c, b, a.
                    int[] colors = new int[iSize];
                    for (int i = 0; i < iSize; i++)
                        cZoneTemplate.GetZoneColor(i, ref colors[i]);

                    for (int i = 0; i < iSize; i++)
                    {
                        int j = iSize - i - 1;
                        cZoneTemplate.SetZoneColor(j, colors[i]);
                    }
                }

                cZoneTemplate.SaveFile(temporaryFile);
            }

            return temporaryFile;
        }

        /// <summary>
        /// Makes sure the grid name's qualifier part carries PIXEL=1. An empty qualifier becomes
        /// "GRD, PIXEL=1", PIXEL=0 is switched to 1, and an unqualified list such as GRD becomes
        /// GRD,PIXEL=1. A name that already has PIXEL=1 or any other PIXEL setting is returned
        /// unchanged.
        /// </summary>
        public static string AddPIXELQualifierToGridName(string grid)
        {
            string drive = string.Empty;
            string directory = string.Empty;
            string fileName = string.Empty;
            string extension = string.Empty;
            string qualifiers = string.Empty;
            // The numeric argument selects which part IFileNamePart extracts: 3 drive, 2
            // directory, 0 name, 1 extension, 4 qualifiers. The parts are put back together by
            // IFileCombineParts below.
            GE.CSTR.IFileNamePart(grid, ref drive, 3);
            GE.CSTR.IFileNamePart(grid, ref directory, 2);
            GE.CSTR.IFileNamePart(grid, ref fileName, 0);
            GE.CSTR.IFileNamePart(grid, ref extension, 1);
            GE.CSTR.IFileNamePart(grid, ref qualifiers, 4);
            // Upper-casing makes the Contains checks case-insensitive, and the rewritten name
            // carries the upper-cased qualifiers.
            qualifiers = qualifiers.ToUpper();

            if (string.IsNullOrEmpty(qualifiers))
            {
                qualifiers = _n("GRD, PIXEL=1");
            }
            else
            {
                if (qualifiers.Contains(_n("PIXEL=1")))
                {
                    return grid;
                }
                else if (qualifiers.Contains(_n("PIXEL=0")))
                {
                    // Replace with PIXEL=1
                    qualifiers = qualifiers.Replace(_n("PIXEL=0"), _n("PIXEL=1"));
                }
                else if (qualifiers.Contains(_n("PIXEL")))
                {
                    // If invalid value PIXEL probably has been used whit an invalid value. Do not event try to fix.
                    return grid;
                }
                else
                {
                    // Add PIXEL=1
                    qualifiers = string.Format(_n("{0},PIXEL=1"), qualifiers);
                }
            }

            // Rebuilds the full name from its parts into grid, which is then returned.
            GE.CSTR.IFileCombineParts(drive, directory, fileName, extension, qualifiers, ref grid);
            return grid;
        }

        /// <summary>
        /// Treats the grid as a vertical section, with columns along distance and rows along
        /// elevation. It fits an Akima spline through the topography profile at each column's
        /// distance. It then writes dummies into every row above the fitted elevation, in place in
        /// the grid file.
        /// </summary>
        public static void ClipGridToTopography(string gridName, GE.CVV hDistVV, GE.CVV hElevationVV)
        {
            using (GE.CIMG img = GE.CIMG.CreateFile(-32767, gridName, 3))
            {
                int iNX = img.iNX();
                int iNY = img.iNY();

                double xReference = 0;
                double yReference = 0;
                double xInterval = 0;
                double yInterval = 0;
                double rRotate = 0;
                img.GetInfo(ref xInterval, ref yInterval, ref xReference, ref yReference, ref rRotate);

                using (GE.CVV xVV = GE.CVV.Create(1, 0))
                using (GE.CVV yVV = GE.CVV.Create(1, 0))
                using (GE.CVV zWorldVV = GE.CVV.Create(1, iNX))
                using (GE.CVV vvDummies = GE.CVV.Create(1, iNY))
                {
                    // A column of iNY dummies, of which a leading run of length is written into
                    // each column that needs clipping.
                    vvDummies.SetRealN(0, iNY, GE.Constants.rDUMMY);
                    xVV.Copy(hDistVV);
                    yVV.Copy(hElevationVV);
                    // Profile points with a dummy distance or elevation are removed before
                    // fitting, so the spline sees only complete pairs.
                    DU.CVVU.RemoveDummy2(xVV, yVV);
                    const double defaultSmooth = 0;
                    const int methodIsAkima = 2;
                    // Samples the spline at iNX positions from xReference in steps of xInterval,
                    // one per grid column.
                    DU.CVVU.Spline(xVV, yVV, zWorldVV, iNX, xReference, xInterval, defaultSmooth, 0, methodIsAkima);
                    const int interpolationMode = 4;
                    const int edgeMode = 2;
                    // Interp fills any dummy left in the sampled profile, so every column gets an
                    // elevation.
                    DU.CVVU.Interp(zWorldVV, interpolationMode, edgeMode);

                    for (int x = 0; x < iNX; x++)
                    {
                        double rWorldZ = zWorldVV.rGetReal(x);
                        // First row whose elevation lies above the topography. Example: yReference
                        // 0, yInterval 10, elevation 35 gives start = floor(3.5) + 1 = 4. With iNY
                        // = 10, rows 4 to 9 are blanked.
                        int start = (int)Math.Floor((rWorldZ - yReference) / yInterval) + 1;
                        int length = iNY - start;
                        // Columns whose topography is below the first row (start ≤ 0) or above the
                        // top row (length ≤ 0) are left untouched.
                        if (length > 0 && start > 0)
                        {
                            img.WriteX(x, start, length, vvDummies);
                        }
                    }
                }
            }
        }
    }
}
