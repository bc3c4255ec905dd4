/*
 * Holds the state that the dialog's event handlers share. The dialog keeps the electrode
 * coordinates and mask vectors as loaded, caches the grid cell in focus, and keeps one pending
 * change record per electrode. Each record stores the flags the electrode had when it was first
 * put in the table and the flags it has now, so ApplyChanges writes only real differences and
 * RemoveChange can restore the first values.
 */
using System;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using Ixritra.Core;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.IP
{
    [Translation("ip", "GX")]
    public partial class ElectrodeQC : BaseForm
    {
        CEDB edb;
        CDB db;
        CEMAP emap;

        /// <summary>
        /// A pending edit for one electrode, identified by index together with RX or TX.
        /// </summary>
        struct QCChange
        {
            public int ElectrodeIndex;
            public RXTX Rxtx;
            public double X;
            public double Y;
            public QCFlag OnTimeQCFlagOriginal;
            public QCFlag OnTimeQCFlagNew;
            public QCFlag OffTimeQCFlagOriginal;
            public QCFlag OffTimeQCFlagNew;
            
            public QCChange(int electrodeIndex, RXTX rxtx, double x, double y, QCFlag onTime, QCFlag offTime)
            {
                this.ElectrodeIndex = electrodeIndex;
                this.Rxtx = rxtx;
                this.X = x;
                this.Y = y;
                this.OnTimeQCFlagOriginal = onTime;
                this.OnTimeQCFlagNew = onTime;
                this.OffTimeQCFlagOriginal = offTime;
                this.OffTimeQCFlagNew = offTime;
            }

            /// <summary>
            /// Carries the originals over from c, so the flags are always compared with those at
            /// first registration. For example, Accept then Reject then Accept again leaves
            /// isChanged false.
            /// </summary>
            public QCChange(QCChange c, QCFlag onTimeNew, QCFlag offTimeNew)
            {
                this.ElectrodeIndex = c.ElectrodeIndex;
                this.Rxtx = c.Rxtx;
                this.X = c.X;
                this.Y = c.Y;
                this.OnTimeQCFlagOriginal = c.OnTimeQCFlagOriginal;
                this.OnTimeQCFlagNew = onTimeNew;
                this.OffTimeQCFlagOriginal = c.OffTimeQCFlagOriginal;
                this.OffTimeQCFlagNew = offTimeNew;
            }

            public bool isElectrode(int electrodeIndex, RXTX rxtx)
            {
                return (electrodeIndex == this.ElectrodeIndex && rxtx == this.Rxtx);
            }

            /// <summary>
            /// ApplyChanges skips records for which this returns false.
            /// </summary>
            public bool isChanged()
            {
                return (this.OnTimeQCFlagOriginal != this.OnTimeQCFlagNew || this.OffTimeQCFlagOriginal != this.OffTimeQCFlagNew);
            }

            public void SetQCFlags(QCFlag on, QCFlag off)
            {
                this.OnTimeQCFlagNew = on;
                this.OffTimeQCFlagNew = off;
            }

        }

        /// <summary>
        /// Keys come from ChangeKey++ and are never reused. Lookups by electrode scan all the
        /// values in turn.
        /// </summary>
        Dictionary<int, QCChange> QCChanges = new Dictionary<int, QCChange>();
        int ChangeKey = 0;


        /// <summary>
        /// Cache of the focused cell. CellEnter fills it and CellLeave resets it to -1 or
        /// UndefinedElectrodeIndex.
        /// </summary>
        private int CurrentRow = -1;
        private int CurrentColumn = -1;
        private int CurrentElectrode = -1;
        private RXTX CurrentRXTX;
        private double CurrentX = Core.Data.DoubleDummy;
        private double CurrentY = Core.Data.DoubleDummy;

        /// <summary>
        /// addMask is disabled once the grid holds this many rows.
        /// </summary>
        private int MAX_ROWS = 6;
        bool isConstructing = false;

        CVV rxXVV, rxYVV, txXVV, txYVV;
        CVV rxOnTimeMaskVV, rxOffTimeMaskVV, txOnTimeMaskVV, txOffTimeMaskVV;

        List<Core.Point2D> rxList = new List<Core.Point2D>();
        List<Core.Point2D> txList = new List<Core.Point2D>();

        string[] rxX, rxY, txX, txY;

        private int Gray, Red, Green;
        /// <summary>
        /// These indexes must follow the column order given to Columns.AddRange in
        /// InitializeComponent.
        /// </summary>
        private int LocateColumn = 0;
        private int RXTXColumn = 1;
        private int XColumn = 2;
        private int YColumn = 3;
        private int OnTimeColumn = 4;
        private int OffTimeColumn = 5;
        private int IndexColumn = 6;

        private int RXOnTimeAccept, RXOnTimeReject, RXOffTimeAccept, RXOffTimeReject, TXOnTimeAccept,
                    TXOnTimeReject, TXOffTimeAccept, TXOffTimeReject;

        /// <summary>
        /// GetQCFlagFromValue reads AcceptValue and UnknownValue as Accept and any other value as
        /// Reject. Writes store only AcceptValue or RejectValue.
        /// </summary>
        private int AcceptValue = 1;
        private int RejectValue = -2147483647;
        private int UnknownValue = 0;
        private int UndefinedElectrodeIndex = -1;

        private string RxText, TxText;
        private string AcceptRejectToolTipText, AcceptRejectToolTipTextUndefined;

        /// <summary>
        /// These start as sentinels and are narrowed to the RX and TX coordinate ranges.
        /// MapIsNotInRange tests the map's data view against them.
        /// </summary>
        double MinX = 1e32;
        double MaxX = -9e31;
        double MinY = 1e32;
        double MaxY = -9e31;

        /// <summary>
        /// Once true, a later apply with no changes calls CSYS.Exit instead of showing the message
        /// box.
        /// </summary>
        bool haveAppliedChanges = false;
        string currentPlanMap = string.Empty;

        #region Window Management

        public ElectrodeQC() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must include this constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public ElectrodeQC(IntPtr pGeo) : base(pGeo) 
        {
            InitializeComponent();
        }
        #endregion

        #region Swicth To This Window (Project Window)
        /// <summary>
        /// LocateElectrode calls this to bring the main process window forward before asking for a
        /// point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(System.IntPtr hWnd, bool fAltTab);
        #endregion


    }
}
