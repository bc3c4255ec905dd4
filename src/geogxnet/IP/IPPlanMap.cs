/*
 * Builds a map that plots the chosen IP transmitter and receiver electrode positions from the
 * current database, framed by map surrounds and an optional grid image. Run calls InitializeForm,
 * which locks the current database and builds one tab of electrode channel pickers per electrode,
 * then shows the dialog or, when not interactive, only loads the stored settings. When the result
 * is OK, Execute validates again, rebuilds the map file, plots the electrodes, then calls
 * PlotMapSurrounds and, if a grid exists, PlotGrid and the colour bar tool. The locked database,
 * its handle and one shared channel list stay alive for the life of the form and are released in
 * Dispose. Every external tool run is bracketed by saving the global settings it reads, overriding
 * them, and restoring them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.IP
{
    [Translation("ip", "GX")]
    public partial class IPPlanMap : BaseForm
    {
        /// <summary>
        /// Database obtained in InitializeFromDatabase; it stays locked from then until Dispose, or
        /// until the next InitializeFromDatabase call, which unlocks the previous one first.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB hEDB;
        /// <summary>
        /// Handle returned by hEDB.Lock(). It is usable only while hEDB is locked, and it feeds the
        /// channel list, the registry lookups and the electrode data.
        /// </summary>
        private CDB hDB;
        /// <summary>
        /// Channel list created once in SetupIPTabControl with a blank first item, handed to every
        /// electrode location control, and disposed in Dispose.
        /// </summary>
        private CLST hChanLST;
        /// <summary>
        /// True only while base.InitializeForm runs, so any InitializeFromDatabase call made during
        /// that time returns without touching the database.
        /// </summary>
        private bool constructing = false;

        /// <summary>
        /// Used by LocateLegend to bring the process's main window forward while this dialog is
        /// hidden.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Builds only the designer controls; database work waits until InitializeForm.
        /// </summary>
        public IPPlanMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the parameterless constructor, except that pGeo is passed to the base form.
        /// </summary>
        public IPPlanMap(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Besides the designer container, this releases the database lock and the shared channel
        /// list, but only when disposing and only when components was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                if (hEDB != null)
                    hEDB.UnLock();

                if (hChanLST != null)
                    hChanLST.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Translation runs inside the grow bracket so translated text can widen the form. The
        /// database-driven setup runs last, after base initialisation has finished with
        /// constructing reset.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            this.constructing = true;
            base.InitializeForm();
            this.constructing = false;

            this.InitializeFromDatabase();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Electrode checks run even when the base INI checks fail, so both kinds of error can mark
        /// controls in one pass; valid only ever moves from true to false.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                valid = false;

            ValidateIPElectrodes(bUseErrorProvider, ref valid);

            return valid;
        }

        /// <summary>
        /// Entry point. An ApplicationException with an empty message is treated as a silent
        /// cancel, while any other failure aborts with a message.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                InitializeForm();
                // When not interactive no dialog appears: RefreshControls loads the stored values
                // into the controls and result stays OK, so Execute runs on those values.
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Failures with an empty message are dropped without a message, matching the
            // silent-cancel rule above.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // no message for 0
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validation is repeated here because the non-interactive path never goes through the OK
        /// click. Any existing map file is unloaded from the editor if loaded and then deleted, so
        /// CMAP.Create always starts from an empty map.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            string mapName = this.mapName.strFilePath();
            if (System.IO.File.Exists(mapName))
            {
                if (CEMAP.iLoaded(mapName) == 1)
                    CEMAP.UnLoad(mapName);

                System.IO.File.Delete(mapName);
            }

            // Keyed by each control's X channel enum. Add throws if two controls share one, so
            // every key appears once.
            Dictionary<IPElectrode, IPElectrodeClass> electrodes = new Dictionary<IPElectrode, IPElectrodeClass>();

            // Base symbol size. Each symbol is drawn at this value times the electrode's size
            // factor times view.rScaleMM(), and the legend reuses the same base size.
            double ipElectrodeSize = 2.0;
            double orientation = 0.0;
            // Stays 1.0 when the database reports no XYZ channel symbol; otherwise it is replaced
            // by the factor read from that symbol's projection.
            double unitConvert = 1.0;
            bool mapCreated = false;

            using (CMAP map = CMAP.Create(mapName, 1))
            {
                using (CIPJ ipj = CIPJ.Create())
                {
                    // Sentinels: the first real electrode extent replaces them. If xMin is still
                    // 1.0E32 after the loop, no electrode supplied a range, so nothing is drawn
                    // and mapCreated stays false.
                    double xMin = 1.0E32;
                    double xMax = -9.0E31;
                    double yMin = 1.0E32;
                    double yMax = -9.0E31;

                    // A result of -1 means no such symbol, and ipj keeps its freshly created
                    // state. Otherwise the symbol is locked only long enough to copy its
                    // projection into ipj.
                    int xyzSymbol = hDB.GetXYZChanSymb(0);
                    if (xyzSymbol != -1)
                    {
                        hDB.LockSymb(xyzSymbol, 0, -1);
                        hDB.GetIPJ(xyzSymbol, ipj);
                        hDB.UnLockSymb(xyzSymbol);

                        string units = string.Empty;
                        ipj.IGetUnits(ref unitConvert, ref units);
                    }

                    foreach (TabPage page in this.ipElectrodeTabControl.TabPages)
                    {
                        foreach (var control in page.Controls)
                        {
                            if (control is IPElectrodeLocationControl)
                            {
                                var locControl = control as IPElectrodeLocationControl;
                                // Only controls that have both an X and a Y channel chosen are
                                // plotted; a missing Z channel does not exclude an electrode.
                                if (!string.IsNullOrEmpty(locControl.XElectrode) && !string.IsNullOrEmpty(locControl.YElectrode))
                                {
                                    var key = new IPElectrodeClass(this.hDB, locControl);
                                    electrodes.Add(locControl.XChan, key);

                                    double electrodeMinX, electrodeMaxX, electrodeMinY, electrodeMaxY;
                                    key.Range(out electrodeMinX, out electrodeMinY, out electrodeMaxX, out electrodeMaxY);
                                    // An electrode whose Range reports a minimum X of -1.0E32 is
                                    // still plotted, but it does not widen the map extent.
                                    if (electrodeMinX != -1.0E32)
                                    {
                                        xMin = Math.Min(xMin, electrodeMinX);
                                        xMax = Math.Max(xMax, electrodeMaxX);
                                        yMin = Math.Min(yMin, electrodeMinY);
                                        yMax = Math.Max(yMax, electrodeMaxY);
                                    }

                                }
                            }
                        }
                    }

                    if (xMin != 1.0E32)
                    {
                        // Sets up the map over the combined electrode extent. The reciprocal of
                        // the unit factor is passed through; for example, a factor of 0.5 passes
                        // 2.0.
                        CMVU.Mapset(map, "*Base", "*Data", xMin, xMax, yMin, yMax, "A4", 1, 0, -1.0E32, 1.0 / unitConvert, 2.0, 2.0, 2.0, 2.0, 1.0);

                        using (CMVIEW view = CMVIEW.Create(map, "*Data", 2))
                        {
                            foreach (KeyValuePair<IPElectrode, IPElectrodeClass> kvp in electrodes)
                            {
                                int symb, color;
                                string group;
                                double sizeFactor;
                                // Each key is the XChan of a control built in SetupIPTabControl,
                                // so it is always one of the four X enums that GetSymbolAttributes
                                // accepts without throwing.
                                GetSymbolAttributes(kvp.Value.XElectrode, out symb, out color, out group, out sizeFactor);

                                // Example for Rx2: 2.0 × 0.6 = 1.2, which is then multiplied by
                                // view.rScaleMM() before plotting.
                                kvp.Value.Plot(view, symb, color, group, ipElectrodeSize * sizeFactor * view.rScaleMM());
                            }
                            // The projection is set after plotting, and the north angle is read
                            // only after that; the angle is later passed to Basemap2.gx through
                            // the MAP NORTH setting.
                            view.SetIPJ(ipj);
                            orientation = view.rNorth();
                        }
                        mapCreated = true;
                    }
                }
            }

            // Surrounds and the grid are added only to a map that this run actually created and
            // wrote to disk.
            if (mapCreated && System.IO.File.Exists(mapName))
            {
                PlotMapSurrounds(mapName, electrodes, ipElectrodeSize, orientation);

                // The stripped path serves only the existence test; PlotGrid is given
                // strFilePath() again, with any qualifiers still attached.
                string gridPath = this.gridFile.strFilePath();
                Ixritra.GX.Controls.Helpers.FileUtil.strStripQualifiers(ref gridPath);
                if (!string.IsNullOrEmpty(gridPath) && System.IO.File.Exists(gridPath))
                {
                    string gridBinaryThemeName;
                    this.PlotGrid(mapName, this.gridFile.strFilePath(), out gridBinaryThemeName);
                    // The colour bar tool reads its input from these settings. AGG receives the
                    // group name that PlotGrid left behind, and AGG2 is cleared so no earlier
                    // second bar carries over.
                    CSYS.SetString("COLORBAR", "AGG", gridBinaryThemeName);
                    CSYS.SetString("COLORBAR", "AGG2", "");

                    // Call colorbar.gx
                    CSYS.iRunGX("selrivan.dll(Ixritra.GX.Map.ColourBar;Run)");
                }
            }
        }

        /// <summary>
        /// Saves the three GRIDIMG1 settings, overrides them with this dialog's grid, zone file and
        /// method value, and runs DisplayGrid with interactive mode off. It then restores the
        /// settings and sets every group in the Data view to 0.5 transparency, returning through
        /// groupName the last group name listed.
        /// </summary>
        private void PlotGrid(string mapFile, string grid, out string groupName)
        {
            CEMAP cemap = CEMAP.Load(mapFile);
            CMAP cmap = null;
            groupName = string.Empty;

            int interactive = CSYS.iInteractive();
            string gString = string.Empty;
            string gridString = string.Empty;
            string zoneString = string.Empty;
            try
            {
                // The previous values are read first so the finally block can put them back
                // exactly.
                CSYS.GtString("GRIDIMG1", "GRID", ref gString);
                CSYS.GtString("GRIDIMG1", "COLOR", ref gridString);
                CSYS.GtString("GRIDIMG1", "ZONE", ref zoneString);

                CSYS.SetInteractive(0);
                CSYS.SetString("GRIDIMG1", "GRID", grid);
                CSYS.SetString("GRIDIMG1", "COLOR", this.colorZones.ZoneFile);
                CSYS.SetString("GRIDIMG1", "ZONE", this.colorMethod.strGetValue());
            }
            finally
            {
                // Sits in finally, so the display tool runs even if reading or writing a setting
                // throws. The user's interactive mode and earlier settings are restored right
                // after it.
                CSYS.iRunGX("selrivan.dll(Ixritra.GX.GridUtils.DisplayGrid;Run)");
                CSYS.SetInteractive(interactive);
                CSYS.SetString("GRIDIMG1", "GRID", gString);
                CSYS.SetString("GRIDIMG1", "COLOR", gridString);
                CSYS.SetString("GRIDIMG1", "ZONE", zoneString);
            }

            try
            {
                cmap = cemap.Lock();
                using (CMVIEW view = CMVIEW.Create(cmap, "*Data", 2))
                {
                    using (CLST groups = CLST.Create(1040))
                    {
                        view.iListGroups(groups, 0);
                        for (int i = 0; i < groups.iSize(); i++)
                        {
                            // groupName is overwritten on every pass, so it ends as the last
                            // listed item, or stays empty when the view lists no groups.
                            groups.GtItem(0, i, ref groupName);
                            if (view.iIsGroup(groupName, 0) == 1)
                                view.SetGroupTransparency(groupName, 0.5);
                        }
                    }
                }
            }
            finally
            {
                // UnLock is called only when Lock succeeded, so a failed Lock does not unbalance
                // the map's lock count.
                if (cmap != null)
                    cemap.UnLock();
            }
        }

        /// <summary>
        /// Asks the user to click the legend's bottom-left corner in the Base view of the map. When
        /// resetWindow is true, the dialog is hidden, the main window is brought forward, and the
        /// map's window state is changed from 1 to 0 when it reports 1. Returns false if iGetPoint
        /// reports non-zero; otherwise it rounds the point to two decimals, so 123.456 becomes
        /// 123.46.
        /// </summary>
        private bool LocateLegend(string map, bool resetWindow, out double xLoc, out double yLoc)
        {
            xLoc = 0.0;
            yLoc = 0.0;
            try
            {
                if (resetWindow)
                    this.Hide();

                var cemap = CEMAP.Load(map);
                if (resetWindow)
                {
                    SwitchToThisWindow(Process.GetCurrentProcess().MainWindowHandle, true);
                    if (cemap.iGetWindowState() == 1)
                        cemap.SetWindowState(0);
                }

                MessageBox.Show(_("Locate the bottom-left corner of the legend on the map."),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                cemap.MakeCurrent();
                cemap.iSetCurrentView("*Base");

                double x = 0.0;
                double y = 0.0;
                if (cemap.iGetPoint(_("Locate bottom left corner..."), ref x, ref y) != 0)
                    return false;

                xLoc = Math.Round(x, 2);
                yLoc = Math.Round(y, 2);
            }
            finally
            {
                // In finally, so the dialog reappears even when the pick is cancelled or throws.
                if (resetWindow)
                    this.Show();
            }
            return true;
        }

        private void PlotLegend(string mapFile, string groupName, double xLoc, double yLoc)
        {
        }

        /// <summary>
        /// Saves the user's MAP style, north and margin settings and switches interactive mode off.
        /// It runs Basemap2.gx with figure style, 2.0 outer margins, a 1.0 inside margin and the
        /// data view's north angle. It then repositions the tool's north arrow and scale bar around
        /// the data extent and adds the electrode legend.
        /// </summary>
        private void PlotMapSurrounds(string mapFile, Dictionary<IPElectrode, IPElectrodeClass> electrodes, double size, double north)
        {
            CEMAP cemap = CEMAP.Load(mapFile);
            CMAP cmap = null;

            int interactive = CSYS.iInteractive();
            string stylestring, northstring, leftString, rightString, topString, bottomString;
            stylestring = northstring = leftString = rightString = topString = bottomString = string.Empty;
            try
            {
                CSYS.SetInteractive(0);

                CSYS.GtString("MAP", "STYLE", ref stylestring);
                CSYS.GtString("MAP", "NORTH", ref northstring);
                CSYS.GtString("MAP", "MARGIN_LEFT", ref leftString);
                CSYS.GtString("MAP", "MARGIN_RIGHT", ref rightString);
                CSYS.GtString("MAP", "MARGIN_TOP", ref topString);
                CSYS.GtString("MAP", "MARGIN_BOTTOM", ref bottomString);

                CSYS.SetString("MAP", "STYLE", "figure");
                CSYS.SetString("MAP", "MARGIN_INSIDE", "1.0");
                CSYS.SetReal("MAP", "NORTH", north);
                CSYS.SetReal("MAP", "MARGIN_LEFT", 2.0);
                CSYS.SetReal("MAP", "MARGIN_RIGHT", 2.0);
                CSYS.SetReal("MAP", "MARGIN_TOP", 2.0);
                CSYS.SetReal("MAP", "MARGIN_BOTTOM", 2.0);
                CSYS.iRunGX("Basemap2.gx");

        
                cmap = cemap.Lock();
                using (CMVIEW dataView = CMVIEW.Create(cmap, "*Data", 0))
                {
                    using (CMVIEW baseView = CMVIEW.Create(cmap, "*Base", 2))
                    {
                        double minX = 1.0E32;
                        double maxX = -9.0E31;
                        double minY = 1.0E32;
                        double maxY = -9.0E31;
                        double minB = 1.0E32;
                        double maxB = -9.0E31;
                        double minM = 1.0E32;
                        double maxM = -9.0E31;

                        // The Data view extent is the anchor for every placement below.
                        dataView.Extent(1, 2, ref minX, ref minY, ref maxX, ref maxY);

                        // Remove any previous surround
                        String group = _("Surround");
                        // Deleting any earlier Surround group keeps repeated runs from stacking
                        // frames.
                        int row = baseView.iFindGroup(group);
                        if (row != -1)
                            baseView.DeleteGroup(group);


                        // Move the North Arrow beside the top right corner of the data
                        group = _("North_Arrow");
                        row = baseView.iFindGroup(group);
                        if (row != -1)
                        {
                            // Group width is maxB − minB and height is maxM − minM. With data maxX
                            // 150, maxY 200 and an arrow 10 wide by 20 tall, the arrow lands at x
                            // 155–165, y 180–200, top-aligned with the data.
                            baseView.GetGroupExtent(group, ref minB, ref minM, ref maxB, ref maxM, 2);
                            double margin = 5.0;
                            baseView.RelocateGroup(group, maxX + margin, maxY - (maxM - minM), maxX + margin + (maxB - minB), maxY, 1);
                        }

                        // Move the Scalebar to bottom center
                        group = _("Scale_Bar");
                        row = baseView.iFindGroup(group);
                        if (row != -1)
                        {
                            baseView.GetGroupExtent(group, ref minB, ref minM, ref maxB, ref maxM, 2);

                            // With minX 50, maxX 150 and a bar 40 wide, center is 100 and the bar
                            // spans x 80–120, with its top 5 below minY.
                            double center = (maxX + minX) / 2.0;
                            double half = (maxB - minB) / 2.0;
                            double margin = 5.0;
                            baseView.RelocateGroup(group, center - half, minY - margin - (maxM - minM), center + half, minY - margin, 1);
                        }

                        // Plot the legend
                        PlotElectrodesLegend(electrodes, size, baseView, maxX, minY);
                    }
                }
            }
            finally
            {
                // Restored in finally even if the basemap run or a relocation throws. NORTH and
                // the margins were set as reals but are restored from the strings read before.
                CSYS.SetString("MAP", "STYLE", stylestring);
                CSYS.SetString("MAP", "NORTH", northstring);
                CSYS.SetString("MAP", "MARGIN_LEFT", leftString);
                CSYS.SetString("MAP", "MARGIN_RIGHT", rightString);
                CSYS.SetString("MAP", "MARGIN_TOP", topString);
                CSYS.SetString("MAP", "MARGIN_BOTTOM", bottomString);

                CSYS.SetInteractive(interactive);

                if (cmap != null)
                    cemap.UnLock();
            }
        }

        /// <summary>
        /// Draws one row per present X electrode, in a Legend group to the right of the data,
        /// stacking upward from its bottom. With size 2.0, rows start at y = yMin + 1, symbols sit
        /// at x = xMax + 6 and labels at x + 3, and each row rises by 1.5 × max(2.0, 2.0) = 3. Rows
        /// are added in the order Rx2, Rx1, Tx2, Tx1, so Tx1 ends on top and absent electrodes
        /// leave no gap.
        /// </summary>
        private void PlotElectrodesLegend(Dictionary<IPElectrode, IPElectrodeClass> electrodes, double size, CMVIEW baseView, double xMax, double yMin)
        {
            double factor = 2.0;
            double textSize = Math.Max(factor, size);
            double lineInc = 1.5 * textSize;

            baseView.StartGroup(_("Legend"), 1);
            baseView.TextSize(factor);
            baseView.TextRef(3);

            double y = yMin + 0.5 * size;
            double x1 = xMax + 0.5 * size + 5;
            double x2 = x1 + 1.5 * size;

            if (electrodes.ContainsKey(IPElectrode.Rx2X))
                PlotLegendItemForElectrode(electrodes[IPElectrode.Rx2X], size, baseView, xMax, x1, x2, lineInc, ref y);
            if (electrodes.ContainsKey(IPElectrode.Rx1X))
                PlotLegendItemForElectrode(electrodes[IPElectrode.Rx1X], size, baseView, xMax, x1, x2, lineInc, ref y);
            if (electrodes.ContainsKey(IPElectrode.Tx2X))
                PlotLegendItemForElectrode(electrodes[IPElectrode.Tx2X], size, baseView, xMax, x1, x2, lineInc, ref y);
            if (electrodes.ContainsKey(IPElectrode.Tx1X))
                PlotLegendItemForElectrode(electrodes[IPElectrode.Tx1X], size, baseView, xMax, x1, x2, lineInc, ref y);
        }

        /// <summary>
        /// Draws the symbol with the same attributes used on the map, labels it with the group
        /// text, and advances the shared y by one row.
        /// </summary>
        private void PlotLegendItemForElectrode(IPElectrodeClass electrode, double size, CMVIEW baseView, double xMax, double x1, double x2, double yInc, ref double y)
        {
            int symbol, color;
            string group;
            double sizeFactor;
            GetSymbolAttributes(electrode.XElectrode, out symbol, out color, out group, out sizeFactor);

            baseView.SymbColor(color);
            baseView.SymbNumber(symbol);
            baseView.SymbSize(size * sizeFactor);
            baseView.Symbol(x1, y);
            baseView.Text(group, x2, y);

            y += yInc;
        }

        /// <summary>
        /// Registry key for one electrode channel: "IP." followed by the enum name, for example
        /// "IP.Tx1X".
        /// </summary>
        private string ElectrodeREGParameter(IPElectrode ipElectrode)
        {
            return string.Format(TranslateForm._n("IP.{0}"), ipElectrode.ToString());
        }

        private void Load3DElectrodeChannels()
        {
            foreach (TabPage page in this.ipElectrodeTabControl.TabPages)
            {
                GetElectrodeChannelsFromDatabaseREG(page);
            }
        }

        /// <summary>
        /// Sources in priority order: the database registry, then the INI group when all three axes
        /// are empty, then the per-axis defaults for any axis still empty.
        /// </summary>
        private void GetElectrodeChannelsFromDatabaseREG(TabPage page)
        {
            foreach (var control in page.Controls)
            {
                if (control is IPElectrodeLocationControl)
                {
                    var locControl = control as IPElectrodeLocationControl;

                    locControl.XElectrode = GetElectrodeChannelFromDatabaseREG(locControl.XChan);
                    locControl.YElectrode = GetElectrodeChannelFromDatabaseREG(locControl.YChan);
                    locControl.ZElectrode = GetElectrodeChannelFromDatabaseREG(locControl.ZChan);

                    // The INI is read only when the registry gave nothing at all, so a partly
                    // filled registry entry is never completed from the INI.
                    if(string.IsNullOrEmpty(locControl.XElectrode) && string.IsNullOrEmpty(locControl.YElectrode) && string.IsNullOrEmpty(locControl.ZElectrode))
                        locControl.LoadFromINI(this.ini.GroupName);

                    // if still no value set the default
                    if (string.IsNullOrEmpty(locControl.XElectrode))
                        SetDefaultForFieldType(locControl.XControl,(locControl.XChan));
                    if (string.IsNullOrEmpty(locControl.YElectrode))
                        SetDefaultForFieldType(locControl.YControl, (locControl.YChan));
                    if (string.IsNullOrEmpty(locControl.ZElectrode))
                        SetDefaultForFieldType(locControl.ZControl, (locControl.ZChan));
                }
            }
        }

        private string GetElectrodeChannelFromDatabaseREG(IPElectrode ipElectrode)
        {
            string param = ElectrodeREGParameter(ipElectrode);
            string text = string.Empty;
            this.hDB.GetRegSymbSetting(-1, param, ref text);

            return text;
        }

        /// <summary>
        /// Tries candidate channel names in order. Since SetDefault acts only while nothing is
        /// selected, the first candidate present in the list wins. For example, for Rx1X with both
        /// P1x and R1x present, P1x is chosen. Enum values without a case leave the selection
        /// unchanged.
        /// </summary>
        private void SetDefaultForFieldType(ComboBoxControl chan, IPElectrode chType)
        {
            var list = chan.GetNames();
            switch (chType)
            {
                case IPElectrode.Rx1X:
                    SetDefault(chan, list, TranslateForm._n("P1e"));
                    SetDefault(chan, list, TranslateForm._n("P1x"));
                    SetDefault(chan, list, TranslateForm._n("R1x"));
                    break;
                case IPElectrode.Rx1Y:
                    SetDefault(chan, list, TranslateForm._n("P1n"));
                    SetDefault(chan, list, TranslateForm._n("P1y"));
                    SetDefault(chan, list, TranslateForm._n("R1y"));
                    break;
                case IPElectrode.Rx1Z:
                    SetDefault(chan, list, TranslateForm._n("P1z"));
                    SetDefault(chan, list, TranslateForm._n("R1z"));
                    break;
                case IPElectrode.Rx2X:
                    SetDefault(chan, list, TranslateForm._n("P2e"));
                    SetDefault(chan, list, TranslateForm._n("P2x"));
                    SetDefault(chan, list, TranslateForm._n("R2x"));
                    break;
                case IPElectrode.Rx2Y:
                    SetDefault(chan, list, TranslateForm._n("P2n"));
                    SetDefault(chan, list, TranslateForm._n("P2y"));
                    SetDefault(chan, list, TranslateForm._n("R2y"));
                    break;
                case IPElectrode.Rx2Z:
                    SetDefault(chan, list, TranslateForm._n("P2z"));
                    SetDefault(chan, list, TranslateForm._n("R2z"));
                    break;
                case IPElectrode.Tx1X:
                    SetDefault(chan, list, TranslateForm._n("C1e"));
                    SetDefault(chan, list, TranslateForm._n("C1x"));
                    SetDefault(chan, list, TranslateForm._n("T1x"));
                    break;
                case IPElectrode.Tx1Y:
                    SetDefault(chan, list, TranslateForm._n("C1n"));
                    SetDefault(chan, list, TranslateForm._n("C1y"));
                    SetDefault(chan, list, TranslateForm._n("T1y"));
                    break;
                case IPElectrode.Tx1Z:
                    SetDefault(chan, list, TranslateForm._n("C1z"));
                    SetDefault(chan, list, TranslateForm._n("T1z"));
                    break;
                case IPElectrode.Tx2X:
                    SetDefault(chan, list, TranslateForm._n("C2e"));
                    SetDefault(chan, list, TranslateForm._n("C2x"));
                    SetDefault(chan, list, TranslateForm._n("T2x"));
                    break;
                case IPElectrode.Tx2Y:
                    SetDefault(chan, list, TranslateForm._n("C2n"));
                    SetDefault(chan, list, TranslateForm._n("C2y"));
                    SetDefault(chan, list, TranslateForm._n("T2y"));
                    break;
                case IPElectrode.Tx2Z:
                    SetDefault(chan, list, TranslateForm._n("C2z"));
                    SetDefault(chan, list, TranslateForm._n("T2z"));
                    break;
            }
        }

        /// <summary>
        /// Case-insensitive, so "p1x" matches a channel named "P1X".
        /// </summary>
        bool ContainsChannel(List<string> channelList, string chan)
        {
            return channelList.FindIndex(delegate(string x)
            {
                return x.Equals(chan, StringComparison.OrdinalIgnoreCase);
            }) != -1;
        }

        /// <summary>
        /// A SelectedIndex of 0 or below counts as unset, so a selection made earlier, by the user
        /// or by a prior candidate, is never replaced.
        /// </summary>
        void SetDefault(ComboBoxControl chan, List<string> list, string value)
        {
            if (chan.SelectedIndex <= 0 && ContainsChannel(list, value))
                chan.SetName(value);
        }

        /// <summary>
        /// Checks each electrode control in tab order. First each control's own bIsValid runs, then
        /// no channel may be chosen twice anywhere across the X, Y and Z of all tabs. At the first
        /// problem it selects that tab, sets valid to false and stops, so only one error is
        /// reported per pass.
        /// </summary>
        private void ValidateIPElectrodes(bool useErrorProvider, ref bool valid)
        {
            // Verify distinct selected channels
            Dictionary<string, string> channelGroups = new Dictionary<string, string>();
            // Keys are the channel names and values read "<tab> : <axis>" for the message. The
            // dictionary uses the default comparer, so duplicates are found only on exact,
            // case-sensitive equality.
            foreach (object obj in this.ipElectrodeTabControl.TabPages)
            {
                TabPage page = obj as TabPage;
                foreach (var control in page.Controls)
                {
                    if (control is IPElectrodeLocationControl)
                    {
                        var ipControl = control as IPElectrodeLocationControl;
                        if (!ipControl.bIsValid())
                        {
                            this.ipElectrodeTabControl.SelectedTab = page;
                            valid = false;
                            return;
                        }

                        Control ctrlError = null;
                        string message = string.Empty;
                        if (!string.IsNullOrEmpty(ipControl.XElectrode))
                        {
                            if (channelGroups.ContainsKey(ipControl.XElectrode))
                            {
                                message = String.Format(_("The channel {0} is already selected for {1}"), ipControl.XElectrode, channelGroups[ipControl.XElectrode]);
                                ctrlError = ipControl.XControl;
                            }
                            else
                            {
                                channelGroups.Add(ipControl.XElectrode, string.Format(_("{0} : X"), page.Text));
                            }
                        }
                        // Y and Z are checked only while no earlier axis of this control has
                        // failed, so the message always names the first duplicate found.
                        if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(ipControl.YElectrode))
                        {
                            if (channelGroups.ContainsKey(ipControl.YElectrode))
                            {
                                message = String.Format(_("The channel {0} is already selected for {1}"), ipControl.YElectrode, channelGroups[ipControl.YElectrode]);
                                ctrlError = ipControl.YControl;
                            }
                            else
                            {
                                channelGroups.Add(ipControl.YElectrode, string.Format(_("{0} : Y"), page.Text));
                            }
                        }
                        if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(ipControl.ZElectrode))
                        {
                            if (channelGroups.ContainsKey(ipControl.ZElectrode))
                            {
                                message = String.Format(_("The channel {0} is already selected for {1}"), ipControl.ZElectrode, channelGroups[ipControl.ZElectrode]);
                                ctrlError = ipControl.ZControl;
                            }
                            else
                            {
                                channelGroups.Add(ipControl.ZElectrode, string.Format(_("{0} : Z"), page.Text));
                            }
                        }

                        if (ctrlError != null)
                        {
                            // The error mark is set only when asked, but the offending tab is
                            // selected either way so the user sees it.
                            if (useErrorProvider)
                                this.ControlErrorProvider.SetError(ctrlError, message);
                            this.ipElectrodeTabControl.SelectedTab = page;
                            valid = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the colour, symbol number, label and size factor for one of the four X
        /// electrodes, starting from black, symbol 0, no label and factor 1.0. Rx2 shares Rx1's
        /// colour and symbol at 0.6 size, while Tx1 and Tx2 share a colour and differ by symbol.
        /// Any other enum throws an ApplicationException.
        /// </summary>
        private void GetSymbolAttributes(IPElectrode electrode, out int symbol, out int color, out string group, out double sizeFactor)
        {
            color = CMVIEW.iColor("K");
            symbol = 0;
            group = string.Empty;
            sizeFactor = 1.0;

            switch (electrode)
            {
                case IPElectrode.Rx1X:
                    color = CMVIEW.iColor("B128");
                    symbol = 7;
                    group = _("Rx1");
                    break;
                case IPElectrode.Rx2X:
                    color = CMVIEW.iColor("B128");
                    symbol = 7;
                    sizeFactor = 0.6;
                    group = _("Rx2");
                    break;
                case IPElectrode.Tx1X:
                    color = CMVIEW.iColor("R255");
                    symbol = 3;
                    group = _("Tx1");
                    break;
                case IPElectrode.Tx2X:
                    color = CMVIEW.iColor("R255");
                    symbol = 2;
                    group = _("Tx2");
                    break;
                default:
                    throw new ApplicationException("Invalid electrode type");
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open, both on failed validation and on any
        /// error. Settings are written to disk only after validation passes.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                this.ini.SyncDiskToMatchCurrentControls();
                SaveElectrodesToINI();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears the pending error state after the message box so a handled error does not
                // linger into the next attempt.
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Each electrode control writes its own channels under the same INI group that
        /// GetElectrodeChannelsFromDatabaseREG reads from.
        /// </summary>
        private void SaveElectrodesToINI()
        {
            foreach (object obj in this.ipElectrodeTabControl.TabPages)
            {
                TabPage page = obj as TabPage;
                foreach (var control in page.Controls)
                {
                    if (control is IPElectrodeLocationControl)
                    {
                        var ipControl = control as IPElectrodeLocationControl;
                        ipControl.SaveToINI(this.ini.GroupName);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing while constructing. Otherwise it unlocks any earlier database before
        /// locking the current one, so at most one lock is held. The colour method items are added
        /// before RefreshControls, which lets a stored METHOD value, defaulting to "0" (the
        /// "Default" item), find its entry. A missing zone file is replaced by the default table; a
        /// zone file that no longer exists is replaced by the result of a path search for its bare
        /// file name.
        /// </summary>
        private void InitializeFromDatabase()
        {
            if (constructing)
                return;

            if (this.hEDB != null)
                this.hEDB.UnLock();

            this.hEDB = Ixritra.Desktop.GXNet.CEDB.Current();
            this.hDB = this.hEDB.Lock();

            SetupIPTabControl();

            this.colorMethod.AddItem(_("As last displayed"), TranslateForm._n("6"));
            this.colorMethod.AddItem(_("Default"), TranslateForm._n("0"));
            this.colorMethod.AddItem(_("Histogram equalization"), TranslateForm._n("3"));
            this.colorMethod.AddItem(_("Normal distribution"), TranslateForm._n("2"));
            this.colorMethod.AddItem(_("Linear"), TranslateForm._n("1"));
            this.colorMethod.AddItem(_("Logarithmic"), TranslateForm._n("5"));

            this.ini.RefreshControls();

            if (string.IsNullOrEmpty(this.colorZones.ZoneFile))
            {
                this.colorZones.ZoneFile = ColorZoneEditControl.GetDefaultColorTableFileName();
            }
            else
            {
                if (!System.IO.File.Exists(this.colorZones.ZoneFile))
                {
                    string zon = System.IO.Path.GetFileName(this.colorZones.ZoneFile);
                    CSYS.iFindPathEx(zon, 0, 5, ref zon);
                    this.colorZones.ZoneFile = zon;
                }
            }
        }

        /// <summary>
        /// Tries p first, then p_2 only when p is not in the list; with clearIfNotFound the
        /// selection can end cleared when neither is found.
        /// </summary>
        void MatchChannel(GeoEngine.Core.GXNet.CLST chanLST, ComboBoxControl ctl, string p, string p_2, bool clearIfNotFound = true)
        {
            if (!MatchChannel(chanLST, ctl, p, clearIfNotFound))
                MatchChannel(chanLST, ctl, p_2, clearIfNotFound);
        }

        /// <summary>
        /// Returns whether p is in chanLST. The control is changed only when the found index
        /// differs from its selection, and a not-found result of -1 clears the selection only when
        /// clearIfNotFound is true.
        /// </summary>
        bool MatchChannel(GeoEngine.Core.GXNet.CLST chanLST, ComboBoxControl ctl, string p, bool clearIfNotFound = true)
        {
            int chX = chanLST.iFindItem(0, p);
            if (chX != ctl.SelectedIndex)
            {
                if (chX != -1 || clearIfNotFound)
                    ctl.SelectedIndex = chX;
            }

            return chX != -1;
        }

        /// <summary>
        /// Rebuilds the tabs only while there are fewer than four pages. The designer supplies a
        /// single page, which Clear removes, and later calls then find four pages and leave user
        /// edits alone. Tabs are built in the order Transmitter 1, Transmitter 2, Receiver 1,
        /// Receiver 2, and channels are loaded into them afterwards.
        /// </summary>
        private void SetupIPTabControl()
        {
            if (ipElectrodeTabControl.TabPages.Count < 4)
            {
                if (hChanLST == null)
                {
                    hChanLST = CLST.Create(128);
                    this.hDB.ChanLST(hChanLST);
                    // Gives the shared list a blank first item; SetDefault treats a SelectedIndex
                    // of 0 or below as nothing chosen.
                    hChanLST.InsertItem(0, "", "");
                }

                ipElectrodeTabControl.TabPages.Clear();
                var list = new List<IPElectrodeLocationControl>();

                list.Add(new IPElectrodeLocationControl(this, IPElectrode.Tx1X, IPElectrode.Tx1Y, IPElectrode.Tx1Z, _("Transmitter 1"), hDB, hChanLST, true));
                list.Add(new IPElectrodeLocationControl(this, IPElectrode.Tx2X, IPElectrode.Tx2Y, IPElectrode.Tx2Z, _("Transmitter 2"), hDB, hChanLST, false));
                list.Add(new IPElectrodeLocationControl(this, IPElectrode.Rx1X, IPElectrode.Rx1Y, IPElectrode.Rx1Z, _("Receiver 1"), hDB, hChanLST, true));
                list.Add(new IPElectrodeLocationControl(this, IPElectrode.Rx2X, IPElectrode.Rx2Y, IPElectrode.Rx2Z, _("Receiver 2"), hDB, hChanLST, false));

                foreach (var elecItem in list)
                {
                    var tabPage = new System.Windows.Forms.TabPage();
                    tabPage.Controls.Add(elecItem);
                    ipElectrodeTabControl.TabPages.Add(tabPage);
                    tabPage.ImageIndex = -1;
                    tabPage.Text = elecItem.Title;
                }

                Load3DElectrodeChannels();
            }
        }
    }
}
