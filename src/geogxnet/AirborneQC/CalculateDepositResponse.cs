/*
 * Forward-models how strongly a prism-shaped deposit would register along the selected lines and
 * maps the outcome. Run initializes the form: it locks the current database, checks for current X,
 * Y and Z channels and a projection, and fills the channel lists. Run then shows the dialog only
 * when interactive and, unless cancelled, calls Execute. Execute evaluates a gravity or magnetic
 * response over a window of neighbouring positions around each sample, then writes the window's
 * standard deviation, minimum, maximum and a 1-3 flag to channels. When map output is on, PlotMap
 * draws paths, flag symbols or a grid, and optionally a legend whose percentages come from flags
 * counted in flagST.
 */
using System.IO;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;
using Ixritra.Core;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using INI = Ixritra.GX.Controls.INI;

namespace Ixritra.GX.AirborneQC
{
    /// <summary>
    /// Form run as a GX through Run. It owns the database lock (edb, db), the flag histogram
    /// (flagST) and the INI-bound controls, and the processing and plotting steps read their inputs
    /// from those controls.
    /// </summary>
    public class CalculateDepositResponse : BaseForm
    {
        /// <summary>
        /// Sentinel shared by channel symbols, list positions, line symbols and responseType.
        /// GetXYZChanSymb and iFindItem results are compared against it to detect a missing channel
        /// or item.
        /// </summary>
        private const int NotSet = -1;
        /// <summary>
        /// Combo item values for the response type. Execute and SetContrastLabelBasedOnResponseType
        /// parse the selected value back into one of these, so they must match the AddItem calls in
        /// InitializeForm.
        /// </summary>
        private const int Gravity = 0;
        private const int Magnetic = 1;
        /// <summary>
        /// Real "no value" marker. It is the starting value of lazily computed constants and the
        /// result of a failed model evaluation. CalculateMagneticResponse tests its intermediates
        /// against it with ==, so those intermediates must be assigned exactly this value.
        /// </summary>
        private const double Dummy = -1e+32;

        /// <summary>
        /// edb is the editable current database and db the handle from edb.Lock(); a non-null db
        /// means the lock is held. ValidateMultipleLinesSelected, Execute and
        /// CalculateDefaultCellSize relock when db is null, and each of them unlocks and clears db
        /// when done, so Dispose unlocks only when db is still set.
        /// </summary>
        private CEDB edb;
        private CDB db;
        /// <summary>
        /// Histogram of flag values. SetFlagAndStatValues adds one flag per modelled sample across
        /// all lines, and FlagPercentage reads bin counts indexed directly by flag value, so the
        /// layout set up in InitializeForm must put flag n in bin n.
        /// </summary>
        private CST flagST;
        /// <summary>
        /// Set once the overwrite question has been shown, so the second bValidateDialog call made
        /// by Execute after the OK click does not ask again.
        /// </summary>
        private bool askAboutOverwrite;
        /// <summary>
        /// True while InitializeForm runs. depositResponseType_SelectedValueChanged checks it so
        /// that selection events raised while INI values are restored neither save nor replace
        /// contrast values.
        /// </summary>
        private bool isConstructing;
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl depositResponseTypeLabel;
        private ComboBoxControl depositResponseType;
        private EditRealControl halfLengthAlongLine;
        private EditRealControl verticalExtent;
        private EditRealControl depthBelowSurface;
        private EditRealControl contrast;
        private EditRealControl sensorDetectionThreshold;
        private LabelControl halfLengthAlongLineLabel;
        private LabelControl verticalExtentLabel;
        private LabelControl depthBelowSurfaceLabel;
        private LabelControl contrastLabel;
        private LabelControl sensorDetectionThresholdLabel;
        private ComboBoxControl outputResponseChannel;
        private FileEditControl mapName;
        private RadioButtonControl areaButton;
        private RadioButtonControl symbolButton;
        private LabelControl outputResponseChannelLabel;
        private LabelControl mapNameLabel;
        private LabelControl mapTypeLabel;
        private LabelControl halfWidthAcrossLineLabel;
        private EditRealControl halfWidthAcrossLine;
        private LabelControl topoChannelLabel;
        private ComboBoxControl topoChannel;
        private INI ini;
        private LabelControl cellSizeLabel;
        private EditRealControl cellSize;
        private LabelControl symbolSizeLabel;
        private EditRealControl symbolSize;
        private LabelControl legendTextSizeLabel;
        private LabelControl yLegendLocationLabel;
        private EditRealControl yLegendLocation;
        private LabelControl xLegendLocationLabel;
        private EditRealControl xLegendLocation;
        private ButtonControl locateLegendButton;
        private EditRealControl legendTextSize;
        private CheckBoxControl plotMapCheckBox;
        private GroupBoxControl outputMapGroupBoxControl;
        private GroupBoxControl legendGroupBoxControl;
        private CheckBoxControl showLegendCheckBox;
        private CheckBoxControl shadeWithTopo;

        /// <summary>
        /// Native call used by LocateLegend to bring the process main window to the front after
        /// hiding this dialog, so the user can pick on the map.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Last response type read from the combo. It stays NotSet until
        /// SetContrastLabelBasedOnResponseType first runs. The selection-change handler relies on
        /// it still holding the previous type when it saves the contrast value.
        /// </summary>
        private int responseType = NotSet;
        /// <summary>
        /// Colour-zone file name with no directory, so it resolves against the current working
        /// directory. CreateFlagZoneFile writes it, and DrawSymbols and CreateAndPlotGrid pass it
        /// to the plotting GXs.
        /// </summary>
        private string zoneFile = "flag.itr";
        /// <summary>
        /// Distance units and scale factor from the X channel's projection, filled by
        /// GetDatabaseUnits. When unitFactor is not 1, Execute and CalculateDefaultCellSize rescale
        /// along-line distances by it.
        /// </summary>
        private string units = "m";
        private double unitFactor = 1;
        /// <summary>
        /// Names of the four helper channels that Execute creates. PopulateChannelControls removes
        /// them from the channel lists, so they cannot be picked as the topography or output
        /// channel.
        /// </summary>
        private string StdDev = TranslateForm._n("__StdDev");
        private string MinResp = TranslateForm._n("__MinResp");
        private string MaxResp = TranslateForm._n("__MaxResp");
        private string DistChannel = TranslateForm._n("__Dist");
        /// <summary>
        /// Answer to the overwrite question. True makes PlotMap delete and recreate an existing
        /// map; false keeps the existing map and plots into it. The default of true applies to
        /// non-interactive runs, where no question is asked.
        /// </summary>
        private bool overwriteExistingMap = true;

        /// <summary>
        /// Both constructors only build the controls; nothing touches the database until
        /// InitializeForm runs.
        /// </summary>
        public CalculateDepositResponse()
        {
            InitializeComponent();
        }

        public CalculateDepositResponse(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only when disposing with a component container does it release the remaining resources:
        /// the database lock, if db is still set, and the flag histogram.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                if (db != null)
                    edb.UnLock();
                if (flagST != null)
                    flagST.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters here. Combo items are added before ini.RefreshControls so the stored
        /// RESPONSE_TYPE can select one. The database is locked before the validation checks and
        /// PopulateChannelControls, which read channels through db. isConstructing covers every
        /// step so restored values do not trigger the contrast swap, and the finally block clears
        /// it even when a CSYS.Abort stops initialization.
        /// </summary>
        protected override void InitializeForm()
        {
            try
            {
                isConstructing = true;
                StartGrowFormDuringTranslation();
                TranslateControls();

                base.InitializeForm();

                depositResponseType.AddItem(_("Gravity"), Gravity);
                depositResponseType.AddItem(_("Magnetics"), Magnetic);
                ini.RefreshControls();

                // Created once per form; flags from every processed line accumulate in it until
                // the legend reads them.
                flagST = CST.Create();
                flagST.Histogram2(5, 0.5, 3.5);

                // The lock taken here stays held while the dialog is shown. bValidateDialog
                // releases it when the area option is checked, as does the cell-size calculator
                // button; otherwise Execute continues with this lock.
                edb = CEDB.Current();
                db = edb.Lock();

                // CSYS.Abort ends initialization here, and the exception it raises is handled in
                // Run.
                if (!ValidateCurrentXYZChannels())
                {
                    string requiredChannels = _("The current database does not contain one or more of the required current X, Y and Z channels.");
                    CSYS.Abort(requiredChannels);
                }

                if (!ValidateDatabaseForProjection())
                {
                    string projectionError = _("The current database does not contain a projected coordinate system.");
                    CSYS.Abort(projectionError);
                }

                // PopulateChannelControls needs the lock held. GetDatabaseUnits sets the unit
                // shown in the cell-size label, and SetContrastLabelBasedOnResponseType loads the
                // restored response type into responseType.
                PopulateChannelControls();
                GetDatabaseUnits();
                SetContrastLabelBasedOnResponseType();

                // First update is based on symbol size.
                UpdateSymbolSizeAndCellSizeControls();
                EnableOrDisableShadingCheckBoxControl();
                EnableDisableLocateButton();

                // Match the group boxes' enabled state to the check-box values restored from the
                // INI.
                outputMapGroupBoxControl.Enabled = plotMapCheckBox.Checked;
                legendGroupBoxControl.Enabled = showLegendCheckBox.Checked;

                EndGrowFormDuringTranslation();

                // Called after EndGrowFormDuringTranslation so the offset is measured after the
                // form has grown.
                FixRadioButtonLocations();
            }
            finally
            {
                isConstructing = false;
            }
        }

        // Fix bug with initialization of radio button location (anchoring problem).
        private void FixRadioButtonLocations()
        {
            // Moves both radio buttons left by the same offset, so areaButton lines up with
            // mapName and the gap between the buttons is kept. For example, areaButton.Left 130
            // and mapName.Left 110 give an offset of 20, moving areaButton to 110 and symbolButton
            // 20 to the left. A negative offset moves them right.
            int offSet = areaButton.Left - mapName.Left;
            areaButton.Left -= offSet;
            symbolButton.Left -= offSet;
        }

        // Allow for additional validation before the base call.
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // A base failure does not return at once, so the area check below can still add its
            // own error text. The area check itself returns immediately and skips the overwrite
            // question.
            bool isValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                isValid = false;

            // Validate that at least two lines are selected if the area option is checked.
            if (areaButton.Checked && !ValidateMultipleLinesSelected())
            {
                // In area mode a response grid needs more than one selected line. The message goes
                // to the error provider when requested, and always to the INI error text that
                // Execute passes to CSYS.Abort.
                string noProfile = _("The Area selection requires that multiple lines be selected in order to produce a response grid.");
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(areaButton, noProfile);
                }
                strINIError += areaButton.FormatINIErrorString(noProfile);
                return false;
            }

            // Validate whether to overwrite the map.  This should be done within validation
            // to handle other kinds of errors found within the form.
            if (plotMapCheckBox.Checked)
            {
                // The question is asked only when the map file exists, the run is interactive and
                // it has not been asked before. Its answer only sets overwriteExistingMap and
                // never makes the dialog invalid.
                string map = mapName.strFilePath();
                if (File.Exists(map))
                {
                    if (!askAboutOverwrite && (CSYS.iInteractive() == 1))
                    {
                        string mapOverwriteQuestion = _("The output map already exists.\n\rOverwrite map (Yes) or map group (No)?");
                        // Yes leaves overwriteExistingMap true, so PlotMap deletes and recreates
                        // the map. No sets it false, so the existing map is kept and the new plots
                        // are added to it.
                        overwriteExistingMap = MessageBox.Show(mapOverwriteQuestion, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        askAboutOverwrite = true;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns true when more than one line is selected. It locks the database if needed and
        /// always unlocks it and clears db in its finally block, even though InitializeForm left
        /// the lock held, so later code must relock.
        /// </summary>
        private bool ValidateMultipleLinesSelected()
        {
            try
            {
                if (db == null)
                {
                    edb = CEDB.Current();
                    db = edb.Lock();
                }

                using (CLST lineLST = CLST.Create(128))
                {
                    db.SelectedLineLST(lineLST);
                    return lineLST.iSize() > 1;
                }
            }
            finally
            {
                if (db != null)
                    edb.UnLock();
                db = null;
            }
        }

        /// <summary>
        /// Without a database the units stay metres. If the current X channel is missing, units and
        /// unitFactor keep their previous values. Either way the cell-size label is rewritten with
        /// the units, e.g. "Cell size (m)".
        /// </summary>
        private void GetDatabaseUnits()
        {
            if (db == null)
            {
                units = "m";
            }
            else
            {
                int ch = db.GetXYZChanSymb(0);
                if (ch != NotSet)
                {
                    using (CIPJ ipj = CIPJ.Create())
                    {
                        db.GetIPJ(ch, ipj);
                        ipj.IGetUnits(ref unitFactor, ref units);
                    }
                }
            }
            cellSizeLabel.Text = string.Format(_("Cell size ({0})"), units);
        }

        /// <summary>
        /// Index 0, 1 and 2 select the current X, Y and Z channels; a missing one comes back as
        /// NotSet and fails the check.
        /// </summary>
        private bool ValidateCurrentXYZChannels()
        {
            if (db == null)
                return false;

            int x = db.GetXYZChanSymb(0);
            int y = db.GetXYZChanSymb(1);
            int f = db.GetXYZChanSymb(2);
            if ((x == NotSet) || (y == NotSet) || (f == NotSet))
                return false;

            return true;
        }

        /// <summary>
        /// Returns true only when the X channel carries a coordinate system for which
        /// iHasProjection is nonzero. X and Y are locked before the range call, and the finally
        /// block unlocks whichever of them was found, including on the early return.
        /// </summary>
        private bool ValidateDatabaseForProjection()
        {
            if (db == null)
                return false;

            int xCh = NotSet;
            int yCh = NotSet;
            try
            {
                xCh = db.GetXYZChanSymb(0);
                yCh = db.GetXYZChanSymb(1);

                db.LockSymb(xCh, 0, NotSet);
                db.LockSymb(yCh, 0, NotSet);

                double xmin = 0;
                double xmax = 0;
                double ymin = 0;
                double ymax = 0;
                double dumDouble = 0;
                int dumInt = 0;

                CDU.RangeXYZData(db, xCh, yCh, xCh, xCh, ref xmin, ref xmax,
                                 ref dumDouble, ref dumDouble, ref ymin, ref ymax,
                                 ref dumDouble, ref dumDouble, ref dumInt);

                using (CIPJ ipj = CIPJ.Create())
                {
                    db.GetIPJ(xCh, ipj);
                    if (ipj.iHasProjection() == 0)
                        return false;
                }
                return true;
            }
            finally
            {
                if (xCh != NotSet)
                    db.UnLockSymb(xCh);
                if (yCh != NotSet)
                    db.UnLockSymb(yCh);
            }
        }

        /// <summary>
        /// Entry point for the GX. In a non-interactive run the dialog is not shown, result stays
        /// OK and Execute runs on the values restored from the INI. An ApplicationException with an
        /// empty message becomes a silent cancel, one with text is raised again through CSYS.Abort,
        /// and any other exception aborts with the form name. Exceptions from Execute are reported
        /// only when they carry a message.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message); // it will throw
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + e.Message + ")");
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Reads every model input from the controls and processes each selected line in turn,
        /// writing that line's outputs. It then commits and releases the lock, plots the map and
        /// reports skipped lines. Physical constants are derived once, on the first line that
        /// reaches them, and reused for the remaining lines.
        /// </summary>
        private void Execute()
        {
            string error = string.Empty;

            // Validation runs again because in a scripted run the dialog, and with it the
            // OK-button validation, never ran. Any error text aborts the run.
            if (!bValidateDialog(ref error, false))
                CSYS.Abort(error);

            // Refreshed from the combo here; PlotText and CreateAndPlotGrid later read this value
            // for labels and grid names.
            responseType = int.Parse(depositResponseType.strGetValue());
            List<string> skippedLines = new List<string>();

            // Gravity calcs.
            double rC = contrast.dGetValue();

            // constants depend on response type
            double rB00 = Dummy;
            // These stay Dummy until the first gravity line is processed, and are then reused for
            // every later line.
            double rB02 = Dummy;
            double rB22 = Dummy;

            // Magnetic calcs
            double rK = contrast.dGetValue();
            // r2KF doubles as the trigger for computing the magnetic constants: while it is Dummy,
            // the loop fetches IGRF values and derives the sines and cosines below. Both rC above
            // and rK read the same contrast control; which one is used depends on responseType.
            double r2KF = Dummy;
            double rSinB = Dummy;
            double rCosI = Dummy;
            double rSinI = Dummy;

            // output to addition channel.
            string addFlagChStr = outputResponseChannel.strGetName();
            // Stays NotSet until the output channel is created; the finally block tests it to
            // decide whether there is a channel to load.
            int addFlagCh = NotSet;

            // common inputs
            double rL = halfLengthAlongLine.dGetValue();
            // rD is the half-width across the line, rT the vertical extent (halved below) and rDth
            // the deviation threshold used by SetFlagAndStatValues.
            double rD = halfWidthAcrossLine.dGetValue();
            double rT = verticalExtent.dGetValue();
            // rF stays Dummy until the first gravity line computes it; while it is Dummy the
            // constants rB00, rB02 and rB22 are recomputed.
            double rF = Dummy;
            double rDth = sensorDetectionThreshold.dGetValue();

            // IGRF parameters
            double rInc = Dummy;
            // Filled by GetIGRFParameters in degrees and converted to radians once per run.
            double rDec = Dummy;
            double rTotFld = Dummy;

            // outputs
            double g;

            // rA keeps the full vertical extent for the magnetic model, while rT becomes the half
            // extent used by the gravity model and the cutoff. An extent of 100 gives rA = 100 and
            // rT = 50.
            double rA = rT;
            rT /= 2;
            double rD0 = depthBelowSurface.dGetValue();

            // Along-line distance that bounds the sample window: sqrt((5·L)² + (T/2 + depth)²).
            // With half-length 50, extent 100 and depth 30 it is sqrt(250² + 80²) ≈ 262.5.
            double cutoff = Math.Sqrt(Math.Pow(rL * 5, 2) + Math.Pow(rT + rD0, 2));

            try
            {
                // Relock, since validation or the cell-size button may have released the lock.
                if (db == null)
                {
                    edb = CEDB.Current();
                    db = edb.Lock();
                }

                int xCh = db.GetXYZChanSymb(0);
                int yCh = db.GetXYZChanSymb(1);
                int zCh = db.GetXYZChanSymb(2);
                // ch is the topography channel that supplies the surface elevation at each sample.
                int ch = db.FindChan(topoChannel.strGetName());

                // CDU.Distance fills the distance channel and OutputResults fills the other three.
                // The flag channel uses the output name chosen in the dialog and is created with a
                // different last argument.
                int distCh = db.CreateSymb(DistChannel, 2, 1, 5);
                int stdDevCh = db.CreateSymb(StdDev, 2, 1, 5);
                int minRespCh = db.CreateSymb(MinResp, 2, 1, 5);
                int maxRespCh = db.CreateSymb(MaxResp, 2, 1, 5);
                addFlagCh = db.CreateSymb(addFlagChStr, 2, 1, 0);

                // Inputs are locked in mode 0 and outputs in mode 1. UnLockAllSymb releases all of
                // them at the end or in the finally block.
                db.LockSymb(xCh, 0, NotSet);
                db.LockSymb(yCh, 0, NotSet);
                db.LockSymb(zCh, 0, NotSet);
                db.LockSymb(ch, 0, NotSet);

                db.LockSymb(distCh, 1, NotSet);
                db.LockSymb(addFlagCh, 1, NotSet);
                db.LockSymb(stdDevCh, 1, NotSet);
                db.LockSymb(minRespCh, 1, NotSet);
                db.LockSymb(maxRespCh, 1, NotSet);

                // The same VV buffers are reused for every line: GetChanVV refills the inputs, and
                // SetLen resizes the statistics buffers per line.
                using (CLST lineLST = CLST.Create(128))
                using (CVV VVx = CVV.Create(1, 0))
                using (CVV VVy = CVV.Create(1, 0))
                using (CVV VVz = CVV.Create(1, 0))
                using (CVV VVf = CVV.Create(1, 0))
                using (CVV VVdVV = CVV.Create(1, 0))
                using (CVV VVt = CVV.Create(0, 0))
                using (CVV VVStDv = CVV.Create(1, 0))
                using (CVV VVMin = CVV.Create(1, 0))
                using (CVV VVMax = CVV.Create(1, 0))
                {
                    string lineName = string.Empty;
                    int lineSymb = NotSet;

                    db.SelectedLineLST(lineLST);

                    double lonC, latC, zC;
                    // Computed once over all selected lines. It supplies the latitude for the
                    // gravity constant and the location for the IGRF field.
                    GetSurveyCenterPoint(db, lineLST, xCh, yCh, zCh, out lonC, out latC, out zC);
                    // Topography may use other units than X and Y, so the factor from its own
                    // projection is used to rescale it.
                    double topoUnitFactor = 1;
                    using (CIPJ ipj = CIPJ.Create())
                    {
                        string dummy = string.Empty;
                        db.GetIPJ(ch, ipj);
                        ipj.IGetUnits(ref topoUnitFactor, ref dummy);
                    }
                    CSYS.Progress(1);
                    CSYS.ProgName(_("Processing line"), 1);
                    for (int l = 0, len = lineLST.iSize(); l < len; l++)
                    {
                        lineLST.GtSymbItem(l, ref lineName, ref lineSymb);

                        CSYS.ProgUpdateL(l, len);
                        string subBarLabel = string.Format(_("Processing line {0}"), lineName);
                        CSYS.ProgName(subBarLabel, 0);
                        // A user stop request cancels the whole run through CSYS.Cancel.
                        if (CSYS.iCheckStop() == 1)
                        {
                            CSYS.Cancel();
                        }

                        // Read data
                        db.GetChanVV(lineSymb, xCh, VVx);
                        db.GetChanVV(lineSymb, yCh, VVy);
                        db.GetChanVV(lineSymb, zCh, VVz);
                        db.GetChanVV(lineSymb, ch, VVf);
                        // Y, Z and topography are resampled onto X's fiducials, so index i refers
                        // to the same sample in every array below.
                        VVy.ReFidVV(VVx);
                        VVz.ReFidVV(VVx);
                        VVf.ReFidVV(VVx);

                        int numPoints = VVx.iLength();
                        // Lines with no samples get no output at all, not even default flags.
                        if (numPoints == 0)
                            continue;

                        // Determine distance along line.
                        CDU.Distance(db, lineSymb, xCh, yCh, distCh);
                        // CDU.Distance has just written the cumulative along-line distance to the
                        // helper channel; it is read back here for the window search.
                        db.GetChanVV(lineSymb, distCh, VVdVV);
                        if (unitFactor != 1)
                            VVdVV.Trans(0, unitFactor);

                        // Topography is rescaled by its own factor unless that factor is 0.
                        if (topoUnitFactor != 0)
                            VVf.Trans(0, topoUnitFactor);

                        // The statistics buffers match the line length and start as Dummy, so
                        // lines written early keep Dummy statistics.
                        VVStDv.SetLen(numPoints);
                        VVMin.SetLen(numPoints);
                        VVMax.SetLen(numPoints);
                        VVStDv.FillReal(Dummy);
                        VVMin.FillReal(Dummy);
                        VVMax.FillReal(Dummy);

                        // The flag buffer is refilled with this integer value on each line, so
                        // entries left from the previous line are overwritten.
                        VVt.FillInt(-2147483647);

                        // Gravity constants depend on the survey latitude and the body, not on the
                        // line, so they are computed on the first line only. With F ≈ 0.00668,
                        // contrast 0.5, half-length 50, half-width 20 and half-extent 50: rB00 =
                        // 8·F·C·L·D·T ≈ 1336; rB02 = 1336/6·(2·50² − 50² − 20²) ≈ 467,600; and
                        // rB22 = 1336/12·(50² − 20²) ≈ 233,800.
                        if (responseType == Gravity && Data.IsDummy(rF))
                        {
                            rF = GetGravitationalConstant(db, xCh, latC);
                            rB00 = 8 * rF * rC * rL * rD * rT;
                            rB02 = (rB00 / 6) * ((2 * rT * rT) - (rL * rL) - (rD * rD));
                            rB22 = (rB00 / 12) * ((rL * rL) - (rD * rD));
                        }
                        else if (responseType == Magnetic && Data.IsDummy(r2KF))
                        {
                            // Magnetic constants are computed once, using the date of the first
                            // line that reaches here. The IGRF outputs are reset to Dummy so the
                            // check below can tell whether GetIGRFParameters filled them.
                            rInc = Dummy;
                            rDec = Dummy;
                            rTotFld = Dummy;

                            // The line is locked only long enough to read its date.
                            db.LockSymb(lineSymb, 0, NotSet);
                            double rLineDate = db.rLineDate(lineSymb);
                            db.UnLockSymb(lineSymb);

                            int numDum = VVx.iLength();
                            VVx.iFindDum(0, numDum - 1, 1, 0);

                            // Get mag parameters
                            GetIGRFParameters(db, xCh, lonC, latC, zC, rLineDate, ref rInc, ref rDec, ref rTotFld);
                            if (Data.IsDummy(rInc) || Data.IsDummy(rDec) || Data.IsDummy(rTotFld))
                            {
                                CSYS.Abort(_("Unable to determine IGRF parameters"));
                            }

                            // Combined susceptibility-field factor −0.2·K·F; for K = 0.01 and a
                            // field of 50,000 it is −100.
                            r2KF = 2 * rK * rTotFld;
                            r2KF = -.1 * r2KF;

                            // Converted from degrees for Math.Sin, Math.Cos and the difference
                            // with the line bearing computed later.
                            rDec = rDec * Math.PI / 180;
                            rInc = rInc * Math.PI / 180;

                            rSinI = Math.Sin(rInc);
                            rCosI = Math.Cos(rInc);
                        }

                        // Determine initial skip distance so that output has same number of points as input.
                        // Count samples until the distance reaches the cutoff distance.
                        int skipCount = 0;
                        // skipCount is post-incremented, so the first distance read is at index 1.
                        // The loop stops at the first Dummy distance or the first distance at or
                        // past the cutoff. Distances 0, 10, 20, 30 with cutoff 25 stop at index 3,
                        // giving skipCount = 3. If the cutoff is never reached, skipCount ends at
                        // numPoints or above, and the line is skipped below.
                        while (skipCount++ < numPoints)
                        {
                            double dist = VVdVV.rGetReal(skipCount);
                            if (Data.IsDummy(dist) || (dist >= cutoff))
                                break;
                        }

                        // If the line is too short, skip it.
                        int NUM_SAMPLES = numPoints;
                        // The window spans skipCount samples on each side plus the centre:
                        // skipCount 3 gives 7, so a 7-sample line is skipped and an 8-sample line
                        // is modelled. A skipped line still gets its default outputs written and
                        // is named in the final message.
                        int NUM_HALF_SAMPLES = skipCount * 2 + 1;
                        if (NUM_HALF_SAMPLES >= NUM_SAMPLES)
                        {
                            skippedLines.Add(lineName);
                            OutputResults(addFlagCh, stdDevCh, minRespCh, maxRespCh, VVx, VVt, VVStDv, VVMin, VVMax, lineSymb);
                            continue;
                        }
                        // Copied into plain arrays for cheap indexed access inside the nested
                        // window loop.
                        double[] xLoc = new double[numPoints];
                        double[] yLoc = new double[numPoints];
                        double[] zLoc = new double[numPoints];
                        double[] demLoc = new double[numPoints];
                        int flagIndex;
                        for (flagIndex = 0; flagIndex < numPoints; flagIndex++)
                        {
                            xLoc[flagIndex] = VVx.rGetReal(flagIndex);
                            yLoc[flagIndex] = VVy.rGetReal(flagIndex);
                            zLoc[flagIndex] = VVz.rGetReal(flagIndex);
                            demLoc[flagIndex] = VVf.rGetReal(flagIndex);
                        }

                        // calculate tangents.
                        double firstX = Dummy;
                        double lastX = Dummy;
                        double firstY = Dummy;
                        double lastY = Dummy;
                        double firstZ = Dummy;
                        double lastZ = Dummy;
                        double firstDem = Dummy;
                        double lastDem = Dummy;
                        int firstIndex = NotSet;
                        int lastIndex = NotSet;
                        double dLon = 0, dLonN = 0;
                        double dLat = 0, dLatN = 0;

                        // Find the first sample where X, Y, Z and topography are all valid;
                        // positions before the start of the line are extrapolated from it.
                        for (flagIndex = 0; flagIndex < numPoints; flagIndex++)
                        {
                            if (!Data.IsDummy(xLoc[flagIndex]) && !Data.IsDummy(yLoc[flagIndex]) && !Data.IsDummy(zLoc[flagIndex]) && !Data.IsDummy(demLoc[flagIndex]))
                            {
                                firstX = xLoc[flagIndex];
                                firstY = yLoc[flagIndex];

                                firstZ = zLoc[flagIndex];
                                firstDem = demLoc[flagIndex];

                                firstIndex = flagIndex;
                                break;
                            }
                        }

                        // dLon and dLat are the per-sample steps from that first sample to the
                        // next sample with valid X and Y. For example, a first sample at index 2
                        // with x 1000 and the next valid one at index 4 with x 1020 give dLon 10.
                        // If no such second sample exists, the steps stay 0.
                        if (firstIndex != NotSet)
                        {
                            for (flagIndex = firstIndex + 1; flagIndex < numPoints; flagIndex++)
                            {
                                if (!Data.IsDummy(xLoc[flagIndex]) && !Data.IsDummy(yLoc[flagIndex]))
                                {
                                    dLon = (xLoc[flagIndex] - firstX) / (flagIndex - firstIndex);
                                    dLat = (yLoc[flagIndex] - firstY) / (flagIndex - firstIndex);
                                    break;
                                }
                            }
                        }

                        // The same search from the end yields the last fully valid sample and a
                        // backward step dLonN/dLatN, used to extrapolate past the end of the line.
                        // It runs only when a first valid sample exists, which guarantees a last
                        // one.
                        if (!Data.IsDummy(firstX))
                        {
                            for (flagIndex = numPoints - 1; flagIndex >= 0; flagIndex--)
                            {
                                if (!Data.IsDummy(xLoc[flagIndex]) && !Data.IsDummy(yLoc[flagIndex]) && !Data.IsDummy(zLoc[flagIndex]) && !Data.IsDummy(demLoc[flagIndex]))
                                {
                                    lastX = xLoc[flagIndex];
                                    lastY = yLoc[flagIndex];

                                    lastZ = zLoc[flagIndex];
                                    lastDem = demLoc[flagIndex];

                                    lastIndex = flagIndex;
                                    break;
                                }
                            }

                            for (flagIndex = lastIndex - 1; flagIndex >= 0; flagIndex--)
                            {
                                if (!Data.IsDummy(xLoc[flagIndex]) && !Data.IsDummy(yLoc[flagIndex]))
                                {
                                    dLonN = (lastX - xLoc[flagIndex]) / (lastIndex - flagIndex);
                                    dLatN = (lastY - yLoc[flagIndex]) / (lastIndex - flagIndex);
                                    break;
                                }
                            }
                        }

                        // Sin between survey direction and magnetic direction (sensor orientation no yet taken into account).
                        if (responseType == Magnetic)
                        {
                            // The bearing runs from the first to the last valid sample via Atan2,
                            // in radians from the X axis, and rSinB is the sine of the declination
                            // minus that bearing. Two cases leave rSinB Dummy: the endpoints
                            // coincide, or no valid sample exists so both stay Dummy. The line is
                            // then written with default outputs and is not listed as skipped.
                            rSinB = Dummy;
                            if (firstX != lastX || firstY != lastY)
                            {
                                double dgangle = Math.Atan2(lastY - firstY, lastX - firstX);

                                rSinB = Math.Sin(rDec - dgangle);
                            }
                            if (Data.IsDummy(rSinB))
                            {
                                OutputResults(addFlagCh, stdDevCh, minRespCh, maxRespCh, VVx, VVt, VVStDv, VVMin, VVMax, lineSymb);
                                continue;
                            }
                        }

                        // valueArray holds one model value per window position, and i counts the
                        // filled entries. A sample whose own X or Y is Dummy leaves i at 0, so
                        // SetFlagAndStatValues gives it flag 3 and a Dummy deviation.
                        double[] valueArray = new double[NUM_HALF_SAMPLES];
                        for (flagIndex = 0; flagIndex < numPoints; flagIndex++)
                        {
                            double x0 = xLoc[flagIndex];
                            double y0 = yLoc[flagIndex];

                            int i = 0;
                            if (!Data.IsDummy(x0) && !Data.IsDummy(y0))
                            {
                                // Offsets before the first or after the last sample use positions
                                // extrapolated along the line, with Z and topography held at the
                                // end values, so samples near the ends still get a full window.
                                // With firstIndex 0, x 1000 and dLon 10, offset −3 gives x1 = 1000
                                // − 3·10 = 970.
                                for (int k = -skipCount; k <= skipCount; k++)
                                {
                                    int offset = flagIndex + k;

                                    double x1, y1, z1, d1;
                                    if (offset < 0)
                                    {
                                        x1 = firstX - (firstIndex - offset) * dLon;
                                        y1 = firstY - (firstIndex - offset) * dLat;
                                        z1 = firstZ;
                                        d1 = firstDem;
                                    }
                                    else if (offset >= numPoints)
                                    {
                                        x1 = lastX + (offset - lastIndex) * dLonN;
                                        y1 = lastY + (offset - lastIndex) * dLatN;
                                        z1 = lastZ;
                                        d1 = lastDem;
                                    }
                                    else
                                    {
                                        x1 = xLoc[offset];
                                        y1 = yLoc[offset];
                                        z1 = zLoc[offset];
                                        d1 = demLoc[offset];
                                    }

                                    // Forward model and save result.
                                    if (responseType == Gravity)
                                        g = CalculateGravityResponse(x1, y1, z1, d1, x0, y0, rD0, rT, rB00, rB02, rB22);
                                    else
                                        g = CalculateMagneticResponse(x1, y1, z1, d1, x0, y0, rD0, rL, rD, rA, r2KF, rSinB, rCosI, rSinI);

                                    // Gravity receives the half extent rT as its rC argument.
                                    // Magnetics receives the half-length, the half-width and the
                                    // full extent rA, which arrive there as rA, rB and rC. Points
                                    // with Dummy inputs yield Dummy, and the statistics ignore
                                    // them.
                                    valueArray[i++] = g;
                                }
                            }
                            // Only the first i entries are used, so values left from the previous
                            // sample do not leak in.
                            SetFlagAndStatValues(valueArray, i, rDth, flagIndex, VVt, VVMin, VVMax, VVStDv, flagST);
                        }
                        OutputResults(addFlagCh, stdDevCh, minRespCh, maxRespCh, VVx, VVt, VVStDv, VVMin, VVMax, lineSymb);
                    }
                }
                // Committing and releasing here lets the plotting GXs run without this lock held.
                // Clearing db tells the finally block there is nothing left to undo.
                db.Commit();
                db.UnLockAllSymb();
                edb.UnLock();
                db = null;

                // Plot the Map
                string mapPathFilename = mapName.strFilePath();
                // A map is drawn only when plotting is checked and a map name was entered.
                if (plotMapCheckBox.Checked && !string.IsNullOrEmpty(mapPathFilename))
                {
                    PlotMap();
                }

                // Skipped lines are reported only in interactive runs; several names are joined
                // after the heading as "L10, L20, L30.".
                if (CSYS.iInteractive() == 1)
                {
                    int skipCount = skippedLines.Count;
                    if (skipCount > 0)
                    {
                        string message;
                        if (skipCount == 1)
                        {
                            // Single line because it was too short in relation to the deposit dimensions.
                            message = string.Format(_("Line {0} was skipped because it was too short in relation to the deposit dimensions and depth."), skippedLines[0]);
                        }
                        else
                        {
                            // Multiple lines because they were too short in relation to the deposit dimensions.
                            message = _("The following lines were skipped because they were too short in relation to the deposit dimensions and depth:\n\n\r");
                            for (int i = 0; i < skipCount; i++)
                            {
                                message = string.Format(TranslateForm._n("{0}{1}"), message, skippedLines[i]);
                                if (i < skipCount - 1)
                                    message = string.Format(TranslateForm._n("{0}, "), message);
                            }
                            message = string.Format(TranslateForm._n("{0}."), message);
                        }
                        MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            finally
            {
                // The cleanup runs only when an exception left the lock held. It releases the
                // channels and the database and, outside script mode, loads the output flag
                // channel if it was created.
                if (db != null)
                {
                    db.UnLockAllSymb();
                    edb.UnLock();
                    if ((CSYS.iScript() != 1) && (addFlagCh != NotSet))
                        edb.LoadChan(addFlagChStr);
                    db = null;
                }
            }
        }

        /// <summary>
        /// All four outputs take X's fiducial start and increment so they line up with the input
        /// samples; a Dummy start becomes 0 and a Dummy increment 1. The method writes through the
        /// db field, so the lock must be held.
        /// </summary>
        private void OutputResults(int flagCh, int stdDevCh, int minCh, int maxCh, CVV VVx, CVV VVf, CVV VVStDv, CVV VVMin, CVV VVMax, int lineSymb)
        {
            double fst = VVx.rGetFidStart();
            double fdinc = VVx.rGetFidIncr();
            if (Data.IsDummy(fst)) fst = 0;
            if (Data.IsDummy(fdinc)) fdinc = 1;

            VVf.SetFidStart(fst);
            VVf.SetFidIncr(fdinc);
            db.PutChanVV(lineSymb, flagCh, VVf);
            VVMin.SetFidStart(fst);
            VVMin.SetFidIncr(fdinc);
            db.PutChanVV(lineSymb, minCh, VVMin);
            VVMax.SetFidStart(fst);
            VVMax.SetFidIncr(fdinc);
            db.PutChanVV(lineSymb, maxCh, VVMax);
            VVStDv.SetFidStart(fst);
            VVStDv.SetFidIncr(fdinc);
            db.PutChanVV(lineSymb, stdDevCh, VVStDv);
        }

        /// <summary>
        /// A Dummy elevation is replaced by 0. The model object is built for the given date from
        /// the igrf.dat model file, and Calc fills total field, inclination and declination through
        /// the ref arguments in that order.
        /// </summary>
        private void GetIGRFParameters(CDB hDB, int xCh, double lon, double lat, double dZ, double dDate, ref double rInc, ref double rDec, ref double rTotFld)
        {
            if (Data.IsDummy(dZ))
                dZ = 0;
            using (CIGRF hIGRF = CIGRF.Create(dDate, -2147483647, TranslateForm._n("igrf.dat")))
            {
                hIGRF.Calc(dZ, lon, lat, ref rTotFld, ref rInc, ref rDec);
            }
        }

        /// <summary>
        /// Scales the base constant by the latitude factor 1 + 0.0053024·sin²φ − 0.0000058·sin²2φ,
        /// with φ the absolute latitude, so both hemispheres give the same value. At 45° the factor
        /// is 1 + 0.0026512 − 0.0000058 ≈ 1.0026454, giving about 6.6915e-3.
        /// </summary>
        private static double GetGravitationalConstant(CDB hDB, int xCh, double rLat)
        {
            double G = 6.67384e-3;

            rLat = Math.Abs(rLat * Math.PI / 180);
            double SL = Math.Sin(rLat);
            double S2L = Math.Sin(2 * rLat);
            G *= (1 + (.0053024 * SL * SL) - (.0000058 * S2L * S2L));
            return G;
        }

        /// <summary>
        /// Returns Dummy if any input is Dummy. rC here is the half vertical extent, so rDz =
        /// topography − depth − half extent is the elevation of the body's centre, and z is the
        /// sensor's height above it. The result is a central term B00·z/r³ plus two corrections
        /// shaped by rB02 and rB22. Directly above the centre at z = 100, using the constants from
        /// Execute's example, B00 ≈ 0.1336, B02 ≈ 0.0140 and B22 = 0, about 0.148 in total.
        /// </summary>
        private static double CalculateGravityResponse(double rX, double rY, double rZ, double rDEM, double rX0, double rY0, double rD0, double rC, double rB00, double rB02, double rB22)
        {
            if (Data.IsDummy(rX) || Data.IsDummy(rY) || Data.IsDummy(rZ) || Data.IsDummy(rDEM))
                return Dummy;

            double rDx = rX - rX0;
            double rDy = rY - rY0;
            double rDz = rDEM - rD0 - rC;
            double x = rDx;
            double y = rDy;
            double z = (rZ - rDz);
            double r = Math.Sqrt((x * x) + (y * y) + (z * z));
            double B00 = (rB00 * z) / (r * r * r);

            double B02 = (1.5 * rB02 * z) / (r * r * r * r * r * r * r);
            B02 *= (2 * z * z) - (3 * x * x) - (3 * y * y);

            double B22 = (15 * rB22 * z) / (r * r * r * r * r * r * r);
            B22 *= (x * x) - (y * y);

            return B00 + B02 + B22;
        }

        /// <summary>
        /// At the call site, rA is the half-length, rB the half-width and rC the full vertical
        /// extent. The horizontal offset is collapsed into a signed distance xx, and the same
        /// closed-form expression is evaluated for a top face at depth rD0 below the topography and
        /// a bottom face at rD0 + rC. The response is top minus bottom. Any Dummy input, or a
        /// near-singular case on either face, gives Dummy.
        /// </summary>
        private static double CalculateMagneticResponse(double rX, double rY, double rZ, double rDEM, double rX0, double rY0, double rD0, double rA, double rB, double rC, double r2KF, double rSinB, double rCosI, double rSinI)
        {
            double dg;

            if (Data.IsDummy(rX) || Data.IsDummy(rY) || Data.IsDummy(rZ) || Data.IsDummy(rDEM))
                return Dummy;

            // Compute four corners of prism.
            double r = 2 * rA;
            double bb = (rB * rB);
            double cSqr = (rCosI * rCosI);
            double sSqr = (rSinI * rSinI);

            // rZ becomes the sensor height above the topography, and z the negative vertical
            // distance down to the top face.
            rZ -= rDEM;
            double x = rX - rX0;
            double y = rY - rY0;
            double z = -(rZ + rD0);
            // The sign of xx comes from whichever of x and y has the larger magnitude, with ties
            // going to y: x = −30, y = 40 gives xx = +50, while x = −40, y = 30 gives −50.
            double xx = Math.Sqrt(x * x + y * y);
            if (Math.Abs(x) > Math.Abs(y))
            {
                if (x < 0)
                    xx *= -1;
            }
            else
            {
                if (y < 0)
                    xx *= -1;
            }
            // After the shift, the terms in xx and xx − r refer to the two ends of the body, at
            // −rA and +rA from the sample along the line, with r = 2·rA its full length.
            xx += rA;
            double aa = z * z + xx * xx;
            double bb1 = z * z + (xx - r) * (xx - r);
            double eSum;
            // When the squared distance to either end falls below 0.1, the log term is marked
            // Dummy, because its denominator would approach zero there.
            if (aa < 0.1 || bb1 < 0.1)
            {
                eSum = Dummy;
            }
            else
            {
                eSum = (Math.Sqrt(aa + bb) + rB) / (Math.Sqrt(aa + bb) - rB) *
                    (Math.Sqrt(bb1 + bb) - rB) / (Math.Sqrt(bb1 + bb) + rB);
            }

            double qd1, qd2, qd3, qd4;
            // Near xx = r, the angles qd1 and qd3 are marked Dummy, which makes this face Dummy.
            // Near xx = 0, qd2 and qd4 are instead set to a right angle signed by CMATH.rSign, so
            // that case still yields a value.
            if (Math.Abs(xx - r) < 0.0001)
            {
                qd1 = Dummy;
                qd3 = Dummy;
            }
            else
            {
                qd1 = CMATH.rArcTan2(rB, xx - r);
                qd3 = CMATH.rArcTan2(rB * z, (xx - r) * Math.Sqrt(bb1 + bb));
            }
            if (Math.Abs(xx) < 0.0001)
            {
                qd2 = Math.PI / 2 * CMATH.rSign(xx, 1.0);
                qd4 = Math.PI / 2 * CMATH.rSign(xx, 1.0);
            }
            else
            {
                qd2 = CMATH.rArcTan2(rB, xx);
                qd4 = CMATH.rArcTan2(rB * z, xx * Math.Sqrt(aa + bb));
            }
            double sum12 = Dummy;
            dg = Dummy;

            // A face contributes only when both angles and the log term are defined; it combines
            // the inclination and bearing terms scaled by r2KF.
            if ((qd1 != Dummy) && (qd3 != Dummy) && (eSum != Dummy))
            {
                dg = (sSqr - cSqr * rSinB * rSinB) * (qd2 - qd1 - qd4 + qd3);
                sum12 = r2KF * (rSinI * rCosI * rSinB * Math.Log(eSum) + dg);
            }

            // Second face, at the bottom of the body rC deeper; the distance terms are recomputed
            // with the same guards.
            z = -(rZ + rD0 + rC);
            aa = z * z + xx * xx;
            bb1 = z * z + (xx - r) * (xx - r);
            if (aa < 0.1 || bb1 < 0.1)
            {
                eSum = Dummy;
            }
            else
            {
                eSum = (Math.Sqrt(aa + bb) + rB) / (Math.Sqrt(aa + bb) - rB) *
                    (Math.Sqrt(bb1 + bb) - rB) / (Math.Sqrt(bb1 + bb) + rB);
            }
            if (Math.Abs(xx - r) < 0.0001)
            {
                qd1 = Dummy;
                qd3 = Dummy;
            }
            else
            {
                qd1 = CMATH.rArcTan2(rB, xx - r);
                qd3 = CMATH.rArcTan2(rB * z, (xx - r) * Math.Sqrt(bb1 + bb));
            }
            if (Math.Abs(xx) < 0.0001)
            {
                qd2 = Math.PI / 2 * CMATH.rSign(xx, 1.0);
                qd4 = Math.PI / 2 * CMATH.rSign(xx, 1.0);
            }
            else
            {
                qd2 = CMATH.rArcTan2(rB, xx);
                qd4 = CMATH.rArcTan2(rB * z, xx * Math.Sqrt(aa + bb));
            }
            double sum22 = Dummy;
            dg = Dummy;

            if ((qd1 != Dummy) && (qd3 != Dummy) && (eSum != Dummy))
            {
                dg = (sSqr - cSqr * rSinB * rSinB) * (qd2 - qd1 - qd4 + qd3);
                sum22 = r2KF * (rSinI * rCosI * rSinB * Math.Log(eSum) + dg);
            }

            // Both faces must be defined; otherwise the point returns Dummy and the window
            // statistics skip it.
            double g = Dummy;
            if ((sum22 != Dummy) && (sum12 != Dummy))
                g = sum12 - sum22;

            return g;
        }

        /// <summary>
        /// Uses the first n entries of g and ignores Dummy values. With at least two valid values,
        /// the sample standard deviation is compared to the threshold: above it gives flag 1, above
        /// half of it gives flag 2, and anything else gives flag 3, as do fewer than two valid
        /// values. Values 0, 1, 2 give variance (5 − 1·3)/2 = 1, so threshold 0.8 yields flag 1 and
        /// threshold 1.5 yields flag 2. Results go to index k, and the flag is also added to
        /// flagST.
        /// </summary>
        private static void SetFlagAndStatValues(double[] g, int n, double rSensorThreshold, int k,
                                                 CVV VVf, CVV VVMin, CVV VVMax, CVV VVStDv, CST flagST)
        {
            double sum = 0.0;
            double sumsq = 0.0;
            int c = 0;
            // These starting values are what gets written as minimum and maximum when no value in
            // the window is valid.
            double rMin = 1.0e+32;
            double rMax = -9.0e+31;

            for (int i = 0; i < n; ++i)
            {
                double temp = g[i];
                if (!Data.IsDummy(temp))
                {
                    sum += temp;
                    sumsq += temp * temp;
                    ++c;
                    rMin = Math.Min(rMin, temp);
                    rMax = Math.Max(rMax, temp);
                }
            }

            double ssq = Dummy;
            int flag;
            if (c >= 2)
            {
                double rMean = sum / c;
                double rVariance = (sumsq - rMean * sum) / (c - 1);
                // Rounding in this one-pass formula can make the variance slightly negative, so it
                // is clamped before the square root.
                if (rVariance < 0)
                    rVariance = 0;
                ssq = Math.Sqrt(rVariance);
                if (ssq > rSensorThreshold)
                    flag = 1;
                else if (ssq > 0.5 * rSensorThreshold)
                    flag = 2;
                else
                    flag = 3;
            }
            else
            {
                flag = 3;
            }
            VVf.SetInt(k, flag);
            VVMin.SetReal(k, rMin);
            VVMax.SetReal(k, rMax);
            VVStDv.SetReal(k, ssq);
            flagST.Data(flag);
        }

        /// <summary>
        /// Feeds every X, Y and Z value of every selected line into three statistics objects and
        /// takes the centre as the average of info items 3 and 4 of each. The X/Y centre is then
        /// converted from the X channel's coordinate system to WGS84, so it can serve as longitude
        /// and latitude for the IGRF model and the gravity constant. zC stays in the Z channel's
        /// own units.
        /// </summary>
        private void GetSurveyCenterPoint(CDB hDB, CLST lineLST, int xCh, int yCh,
                                          int zCh, out double lonC, out double latC, out double zC)
        {
            latC = Dummy;
            lonC = Dummy;
            zC = Dummy;

            using (CVV VVx = CVV.Create(1, 0))
            using (CVV VVy = CVV.Create(1, 0))
            using (CVV VVz = CVV.Create(1, 0))
            using (CST xch = CST.Create())
            using (CST ych = CST.Create())
            using (CST zch = CST.Create())
            {
                CSYS.ProgName(_("Processing line"), 1);

                string lineName = string.Empty;
                int lineSymb = NotSet;
                for (int l = 0, len = lineLST.iSize(); l < len; l++)
                {
                    CSYS.ProgUpdateL(l, len);
                    string subBarLabel = string.Format(_("Processing line {0}"), lineName);
                    CSYS.ProgName(subBarLabel, 0);
                    if (CSYS.iCheckStop() == 1)
                    {
                        CSYS.Cancel();
                    }

                    lineLST.GtSymbItem(l, ref lineName, ref lineSymb);

                    hDB.GetChanVV(lineSymb, xCh, VVx);
                    hDB.GetChanVV(lineSymb, yCh, VVy);
                    hDB.GetChanVV(lineSymb, zCh, VVz);
                    xch.DataVV(VVx);
                    ych.DataVV(VVy);
                    zch.DataVV(VVz);
                }

                double lon = 0.5 * (xch.rGetInfo(3) + xch.rGetInfo(4));
                double lat = 0.5 * (ych.rGetInfo(3) + ych.rGetInfo(4));
                zC = 0.5 * (zch.rGetInfo(3) + zch.rGetInfo(4));
                using (CIPJ dbIPJ = CIPJ.Create())
                {
                    hDB.GetIPJ(xCh, dbIPJ);
                    using (CIPJ dstIPJ = CIPJ.Create())
                    {
                        dstIPJ.MakeWGS84();
                        using (CPJ xyLLPJ = CPJ.CreateIPJ(dbIPJ, dstIPJ))
                        {
                            // lonC and latC start as the projected centre and are converted in
                            // place by the projection built from the database system to WGS84.
                            lonC = lon;
                            latC = lat;
                            xyLLPJ.ConvertXY(ref lonC, ref latC);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the map extension and removes an existing map when overwrite was chosen. If no map
        /// then exists, it creates one through CreateMapForPlotting and stops silently if that
        /// fails. The plotting GXs run with interactive mode off so their dialogs are not shown.
        /// Interactive mode is restored before the legend because PlotLegend may ask the user to
        /// pick a location, and restored again in finally for the error path.
        /// </summary>
        private void PlotMap()
        {
            int oldInteractive = CSYS.iInteractive();
            try
            {
                // Add file extension.
                string filePath = mapName.strFilePath();
                CSTR.IFileExt(filePath, TranslateForm._n("map"), ref filePath, 0);

                // Handle the case where the map already exists.
                if (File.Exists(filePath) && overwriteExistingMap)
                {
                    // An open map is unloaded before its file is deleted.
                    if (CEMAP.iLoaded(filePath) == 1)
                    {
                        CEMAP.UnLoad(filePath);
                    }
                    File.Delete(filePath);
                }

                // Create the map if it doesn't exist.
                if (!File.Exists(filePath))
                {
                    int retVal = CreateMapForPlotting();

                    if (retVal != 0)
                        return;
                }

                CEMAP.Load(filePath);
                CSYS.SetInteractive(0);
                // The zone file must exist before the symbol or grid step reads it.
                CreateFlagZoneFile();
                PlotLines();

                if (symbolButton.Checked)
                {
                    DrawSymbols();
                }
                else
                {
                    CreateAndPlotGrid();
                }

                CSYS.SetInteractive(oldInteractive);
                if (showLegendCheckBox.Checked)
                {
                    PlotLegend();
                }
            }
            finally
            {
                CSYS.SetInteractive(oldInteractive);
            }
        }

        /// <summary>
        /// Passes the new-map settings through the NEWMAP parameter group (map name as entered,
        /// template, empty scale) and runs newmap.gx. On a zero result it copies the map name back
        /// from the group into mapName, since the GX may have changed it. The GX result is
        /// returned, and PlotMap treats any nonzero value as a stop.
        /// </summary>
        private int CreateMapForPlotting()
        {
            // Create the map.
            CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("SCAN"), TranslateForm._n("DATA"));
            CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), mapName.strFilePath());
            CSYS.SetString("NEWMAP", "TEMPLATE", TranslateForm._n("landscape letter"));
            CSYS.SetString("NEWMAP", "SCALE", "");

            int result = CSYS.iRunGX(this, "newmap.gx");
            if (result == 0)
            {
                string path = string.Empty;
                CSYS.GtString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), ref path);
                mapName.SetFilePath(path);
            }
            return result;
        }

        private void PlotLines()
        {
            double lineTextHeight = 2;
            double lineThickness = 0.2;
            double lineTextOffset = 1.0;
            double lineLabelOffset = 0.0;
            // Saves the PATH parameter group, overrides it for this plot and restores it in
            // finally, so the stored path.gx settings survive the call even if the GX fails.
            using (CREG regPath = CREG.Create(256))
            {
                try
                {
                    CSYS.GetREG(regPath, TranslateForm._n("PATH"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LINE_COLOR"), TranslateForm._n("K")); //Black
                    CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("LINE_THICKNESS"), lineThickness);
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("TICKFLAG"), TranslateForm._n("0"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_FORMAT"), TranslateForm._n("TL"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_DIR"), TranslateForm._n("0"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_COMPASS"), TranslateForm._n("-1"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_LOCATION"), TranslateForm._n("1"));
                    CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("LABEL_SIZE"), lineTextHeight);
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_COLOR"), TranslateForm._n("CMY"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_WEIGHT"), TranslateForm._n("0"));
                    CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("H_OFFSET"), lineTextOffset);
                    CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("V_OFFSET"), lineLabelOffset);
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("GAP"), TranslateForm._n("0"));
                    CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("THINRES"), TranslateForm._n("0.02"));

                    CSYS.iRunGX(this, "path.gx");
                }
                finally
                {
                    CSYS.SetREG(regPath);
                }
            }
        }

        /// <summary>
        /// Three zones split at 1.5 and 2.5 map flag 1 to the first colour, flag 2 to the second
        /// and flag 3 to the third. PlotStopLight uses the same three colour strings for
        /// detectable, marginal and undetectable. Each zone gets the symbol size, which falls back
        /// to the control's default when blank. An existing file is deleted first.
        /// </summary>
        private void CreateFlagZoneFile()
        {
            if (File.Exists(zoneFile))
                File.Delete(zoneFile);

            using (CITR itr = CITR.Create())
            {
                itr.SetSize(3);
                itr.SetZoneValue(0, 1.5);
                itr.SetZoneValue(1, 2.5);
                itr.SetZoneColor(0, CMVIEW.iColor(TranslateForm._n("G")));
                itr.SetZoneColor(1, CMVIEW.iColor(TranslateForm._n("RG153")));
                itr.SetZoneColor(2, CMVIEW.iColor(TranslateForm._n("R")));

                double size = symbolSize.dGetValue();
                if (Data.IsDummy(size))
                    size = symbolSize.DefaultValue;

                using (CREG reg = itr.GetREG())
                {
                    reg.SetReal(TranslateForm._n("Size0"), size);
                    reg.SetReal(TranslateForm._n("Size1"), size);
                    reg.SetReal(TranslateForm._n("Size2"), size);
                }
                itr.SaveFile(zoneFile);
            }
        }

        /// <summary>
        /// Draws classified symbols from the output flag channel, coloured by the three zones in
        /// zoneFile. The CLASYMB group is saved beforehand and restored in finally.
        /// </summary>
        private void DrawSymbols()
        {
            using (CREG regPath = CREG.Create(256))
            {
                try
                {
                    CSYS.GetREG(regPath, TranslateForm._n("CLASYMB"));

                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("CHANNEL"), outputResponseChannel.strGetName());
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("ITR"), zoneFile);
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("NUMRANGES"), "3");
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("MASK"), "");
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("FONT"), "symbols(GFN)"); // Measurement flag font
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("WEIGHT"), "3");
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("COLOR"), "N"); // COLOR Inherit from the zone definition
                    CSYS.SetString(TranslateForm._n("CLASYMB"), TranslateForm._n("ANGLE"), "0");

                    CSYS.iRunGX(this, "clasymb.gx");
                }
                finally
                {
                    CSYS.SetREG(regPath);
                }
            }
        }

        /// <summary>
        /// A blank cell size is replaced by CalculateDefaultCellSize. Grid names combine the map
        /// name, without directory or extension, with the response type. For example, map
        /// C:\maps\survey.map gives survey_Gravity, which becomes survey_Gravity.grd in the working
        /// directory. With shading on, the topography is gridded at twice the cell size into
        /// survey_Topo.grd.
        /// </summary>
        private void CreateAndPlotGrid()
        {
            string path = mapName.strFilePath();
            double cell = cellSize.dGetValue();
            if (Data.IsDummy(cell))
                cell = CalculateDefaultCellSize();

            string responseTypeLabel = (responseType == Gravity) ? TranslateForm._n("Gravity") : TranslateForm._n("Magnetic");
            string gridFileName = string.Format(TranslateForm._n("{0}_{1}"), Path.GetFileNameWithoutExtension(path), responseTypeLabel);

            string responseGrid;
            string topoGrid = string.Empty;
            if (!CreateGrid(gridFileName, outputResponseChannel.strGetName(), cell, _("response"), out responseGrid))
            {
                CSYS.Exit(); // it threw.
            }

            bool shade = shadeWithTopo.Checked;
            if (shade)
            {
                // Grid the topo.
                string topoFileName = string.Format(TranslateForm._n("{0}_Topo"), Path.GetFileNameWithoutExtension(path));
                if (!CreateGrid(topoFileName, topoChannel.strGetName(), 2 * cell, _("topography"), out topoGrid))
                {
                    CSYS.Exit(); // it threw.
                }
            }

            string gridValue = string.Empty;
            string colorValue = string.Empty;
            string zoneValue = string.Empty;
            string newValue = string.Empty;
            string shadowValue = string.Empty;
            string shadowGridValue = string.Empty;

            try
            {
                // The GRIDIMG1 group is saved, then set for an existing grid coloured by zoneFile
                // with 3 zones plus the optional shading grid. It is passed to the DisplayGrid GX
                // and restored in finally. Errors are shown and cleared without stopping PlotMap,
                // so the legend can still be drawn.
                CSYS.GtString("GRIDIMG1", "GRID", ref gridValue);
                CSYS.GtString("GRIDIMG1", "COLOR", ref colorValue);
                CSYS.GtString("GRIDIMG1", "ZONE", ref zoneValue);
                CSYS.GtString("GRIDIMG1", "NEW", ref newValue);
                CSYS.GtString("GRIDIMG1", "SHADOW", ref shadowValue);
                CSYS.GtString("GRIDIMG1", "SHADOW_GRID", ref shadowGridValue);

                // Plot the grid over the presumed path (map was created).
                string gridArgument = string.Format("{0}(GRD)", responseGrid);
                CSYS.SetString("GRIDIMG1", "GRID", gridArgument);
                CSYS.SetString("GRIDIMG1", "COLOR", zoneFile);
                CSYS.SetInt("GRIDIMG1", "ZONE", 3);  // number of zones (3)
                CSYS.SetInt("GRIDIMG1", "NEW", 0);   // not a new grid
                CSYS.SetInt("GRIDIMG1", "SHADOW", shade ? 1 : 0); // using a shadow?
                CSYS.SetString("GRIDIMG1", "SHADOW_GRID", topoGrid);

                CSYS.iRunGX("geogxnet.dll(Ixritra.GX.GridUtils.DisplayGrid;Run)");
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Error creating response grid."), Text, ex);
                CSYS.iClearErrAP();
                return;
            }
            finally
            {
                CSYS.SetString("GRIDIMG1", "GRID", gridValue);
                CSYS.SetString("GRIDIMG1", "COLOR", colorValue);
                CSYS.SetString("GRIDIMG1", "ZONE", zoneValue);
                CSYS.SetString("GRIDIMG1", "NEW", newValue);
                CSYS.SetString("GRIDIMG1", "SHADOW", shadowValue);
                CSYS.SetString("GRIDIMG1", "SHADOW_GRID", shadowGridValue);
            }
        }

        /// <summary>
        /// Builds a triangulation file from the channel with tindb.gx and grids it with tingrid.gx
        /// at the given cell size. The base name takes the .tin and .grd extensions, e.g.
        /// survey_Gravity.tin and survey_Gravity.grd. The TINDB and TINGRID settings are saved
        /// first and written back in finally. On an exception the error is shown and cleared, and
        /// false is returned, which the caller answers with CSYS.Exit.
        /// </summary>
        private bool CreateGrid(string name, string channel, double cell, string gridType, out string grid)
        {
            // Grid the flag maps.
            grid = Path.ChangeExtension(name, TranslateForm._n("grd"));
            string tin = Path.ChangeExtension(name, TranslateForm._n("tin"));

            string previousTinDbFile = string.Empty;
            string previousTinGridFile = string.Empty;
            string previousTinDbChan = string.Empty;
            string previousTinDbDup = string.Empty;
            string previousTinGridDb = string.Empty;
            string previousTinGridMethod = string.Empty;
            string previousTinGridCell = string.Empty;
            try
            {
                CSYS.GtString("TINDB", "FILE", ref previousTinDbFile);
                CSYS.GtString("TINDB", "CHAN", ref previousTinDbChan);
                CSYS.GtString("TINDB", "DUPLICATE", ref previousTinDbDup);
                CSYS.GtString("TINGRID", "FILE", ref previousTinGridFile);
                CSYS.GtString("TINGRID", "GRID", ref previousTinGridDb);
                CSYS.GtString("TINGRID", "METHOD", ref previousTinGridMethod);
                CSYS.GtString("TINGRID", "CELL", ref previousTinGridCell);

                CSYS.SetString("TINDB", "FILE", tin);
                CSYS.SetString("TINDB", "CHAN", channel);
                CSYS.SetString("TINDB", "DUPLICATE", "0");
                CSYS.iRunGX(this, "tindb.gx");

                CSYS.SetString("TINGRID", "FILE", tin);
                CSYS.SetString("TINGRID", "GRID", grid);
                CSYS.SetInt("TINGRID", "METHOD", 0);
                CSYS.SetReal("TINGRID", "CELL", cell);
                CSYS.iRunGX(this, "tingrid.gx");
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, string.Format(_("Error creating {0} grid."), gridType), Text, ex);
                CSYS.iClearErrAP();
                return false;
            }
            finally
            {
                CSYS.SetString("TINDB", "FILE", previousTinDbFile);
                CSYS.SetString("TINDB", "CHAN", previousTinDbChan);
                CSYS.SetString("TINDB", "DUPLICATE", previousTinDbDup);
                CSYS.SetString("TINGRID", "FILE", previousTinGridFile);
                CSYS.SetString("TINGRID", "GRID", previousTinGridDb);
                CSYS.SetString("TINGRID", "METHOD", previousTinGridMethod);
                CSYS.SetString("TINGRID", "CELL", previousTinGridCell);
            }
            return true;
        }

        /// <summary>
        /// A blank legend coordinate is picked on the map in interactive runs, where cancelling the
        /// pick skips the legend; in scripts it defaults to 0. All legend items are drawn into one
        /// group on the *base view, so the group's extent can be measured and the whole group moved
        /// to the chosen location.
        /// </summary>
        private void PlotLegend()
        {
            double xLoc = xLegendLocation.dGetValue();
            double yLoc = yLegendLocation.dGetValue();
            if (Data.IsDummy(xLoc) || Data.IsDummy(yLoc))
            {
                // Attempt to get the view using a pick.
                if (CSYS.iInteractive() == 1)
                {
                    if (!LocateLegend(mapName.strFilePath(), false, out xLoc, out yLoc))
                        return;
                    xLegendLocation.SetValue(xLoc);
                    yLegendLocation.SetValue(yLoc);
                }
                else
                {
                    // Default to (0,0)
                    if (Data.IsDummy(xLoc))
                        xLoc = 0;
                    if (Data.IsDummy(yLoc))
                        yLoc = 0;
                }
            }

            // The map lock is released in finally only if it was taken.
            CMAP map = null;
            CEMAP csMap = CEMAP.Current();
            CMVIEW view = null;
            try
            {
                string legendName = TranslateForm._n("Legend");
                map = csMap.Lock();

                view = CMVIEW.Create(map, TranslateForm._n("*base"), 2);
                view.StartGroup(legendName, 1);

                // PlotText overwrites height with the height of the text block, which also sizes
                // the stop lights.
                double height = 20;
                PlotText(view, xLoc, yLoc, out height);
                PlotStopLight(view, xLoc, yLoc, height);

                double left = 0.0; double top = 0.0; double right = 0.0; double bottom = 0.0;
                const int EXTENT_WORLD = 2;
                view.GetGroupExtent(legendName, ref left, ref top, ref right, ref bottom, EXTENT_WORLD);

                double width = right - left;
                double groupHeight = bottom - top;
                // In script runs with a blank location, the group goes to 0 on that axis, matching
                // the default set above.
                if (Data.IsDummy(xLegendLocation.dGetValue()))
                    xLoc = 0;

                if (Data.IsDummy(yLegendLocation.dGetValue()))
                    yLoc = 0;

                // The measured extent is moved so it starts at (xLoc, yLoc) and keeps its width
                // and height.
                view.RelocateGroup(legendName, xLoc, yLoc, xLoc + width, yLoc + groupHeight, EXTENT_WORLD);
            }
            finally
            {
                if (view != null)
                    view.Dispose();
                if (map != null)
                    csMap.UnLock();
            }
        }

        /// <summary>
        /// Draws seven parameter lines upward from yLoc, one line space (twice the text height)
        /// apart, then a larger heading above them. height is 14 text heights: text size 2 gives
        /// line space 4, lines at yLoc to yLoc + 24, height 28 and the heading at yLoc + 29 in size
        /// 2.5. A blank text size falls back to the control default, and the text starts half a
        /// text height left of xLoc.
        /// </summary>
        private void PlotText(CMVIEW view, double xLoc, double yLoc, out double height)
        {
            double textHeight = legendTextSize.dGetValue();
            if (Data.IsDummy(textHeight))
                textHeight = legendTextSize.DefaultValue;

            xLoc -= 0.5 * textHeight;
            double lineSpace = 2 * textHeight;
            height = 7 * lineSpace;

            view.TextSize(textHeight);
            view.TextRef(2);

            double y = yLoc;
            string legendText;

            // The threshold and contrast labels follow the responseType set by Execute.
            if (responseType == Magnetic)
                legendText = string.Format(_("Sensor threshold (nT): {0}"), sensorDetectionThreshold.dGetValue());
            else
                legendText = string.Format(_("Sensor threshold (mgal): {0}"), sensorDetectionThreshold.dGetValue());
            view.Text(legendText, xLoc, yLoc);
            y += lineSpace;

            if (responseType == Gravity)
                legendText = string.Format(_("Density (g/cc): {0}"), contrast.dGetValue());
            else
                legendText = string.Format(_("Susceptibility contrast (SI): {0}"), contrast.dGetValue());

            view.Text(legendText, xLoc, y);
            y += lineSpace;

            legendText = string.Format(_("Depth below surface (m): {0}"), depthBelowSurface.dGetValue());
            view.Text(legendText, xLoc, y);
            y += lineSpace;

            legendText = string.Format(_("Vertical extent (m): {0}"), verticalExtent.dGetValue());
            view.Text(legendText, xLoc, y);
            y += lineSpace;

            legendText = string.Format(_("Half-width (m): {0}"), halfWidthAcrossLine.dGetValue());
            view.Text(legendText, xLoc, y);
            y += lineSpace;

            legendText = string.Format(_("Half-length (m): {0}"), halfLengthAlongLine.dGetValue());
            view.Text(legendText, xLoc, y);
            y += lineSpace;

            // Grav or Mag
            if (responseType == Gravity)
                legendText = string.Format(_("Response type: Grav"));
            else
                legendText = string.Format(_("Response type: Mag"));
            view.Text(legendText, xLoc, y);

            // The heading sits half a text height above the block height computed earlier.
            y = yLoc + height + 0.5 * textHeight;
            view.TextSize(1.25 * textHeight);
            legendText = string.Format(_("Target Specifications"));
            view.Text(legendText, xLoc, y);
        }

        /// <summary>
        /// Gives the share of samples carrying the given flag: info item 0 of flagST is the total
        /// and the bin at the flag's index is the count. No data gives "0%", and under 0.1 gives
        /// "&lt;0.1%". Above 0.95 the percentage is rounded to a whole number, otherwise to one
        /// decimal, so 37.46 gives "37%" and 0.84 gives "0.8%".
        /// </summary>
        private string FlagPercentage(int flag)
        {
            string retVal = TranslateForm._n("0%");

            double count = flagST.rGetInfo(0);
            if (count > 0)
            {
                using (CVV bins = CVV.Create(0, 0))
                {
                    flagST.GetHistogramBins(bins);
                    int flagCount = bins.iGetInt(flag);
                    double percentage = 100 * ((double)flagCount / count);
                    if (percentage < 0.1)
                        return TranslateForm._n("<0.1%");

                    if (percentage > 0.95)
                        percentage = Math.Round(percentage);
                    else
                        percentage = 0.1 * Math.Round(10 * percentage);

                    retVal = string.Format(TranslateForm._n("{0}%"), percentage);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Draws three labelled circles stacked upward from yLoc: undetectable (flag 3), marginal
        /// (flag 2), then detectable (flag 1), each in its zone-file colour with its percentage
        /// inside. Sizes scale with the text block height: height 28 gives x = xLoc + 5.6, radius
        /// 4.2, spacer 0.7 and label size 1.26. Each step moves y past the label and one radius to
        /// the circle centre, then one radius plus 1.5 spacers to the next label.
        /// </summary>
        private void PlotStopLight(CMVIEW view, double xLoc, double yLoc, double height)
        {
            // Setup stop-light symbols.
            double x = xLoc + 0.2 * height;
            double radius = 0.15 * height;
            double spacer = 0.025 * height;
            double textLineHt = 0.3 * radius;

            string percentage;
            double y = yLoc;
            view.TextRef(1);
            view.TextSize(textLineHt);
            view.Text(_("Undetectable"), x, y);
            y += 1.5 * textLineHt + radius;
            view.FillColor(CMVIEW.iColor("R"));
            view.Ellipse(x, y, radius, 1, 0);

            percentage = FlagPercentage(3);
            view.TextRef(4);
            SetFlagLabelTextHeight(view, percentage, radius);
            view.Text(percentage, x, y);

            y += radius + 1.5 * spacer;
            view.TextRef(1);
            view.TextSize(textLineHt);
            view.Text(_("Marginal"), x, y);
            y += 1.5 * textLineHt + radius;

            view.FillColor(CMVIEW.iColor(TranslateForm._n("RG153")));
            view.Ellipse(x, y, radius, 1, 0);

            percentage = FlagPercentage(2);
            view.TextRef(4);
            SetFlagLabelTextHeight(view, percentage, radius);
            view.Text(percentage, x, y);

            y += radius + 1.5 * spacer;
            view.TextRef(1);
            view.TextSize(textLineHt);
            view.Text(_("Detectable"), x, y);
            y += 1.5 * textLineHt + radius;

            view.FillColor(CMVIEW.iColor("G"));
            view.Ellipse(x, y, radius, 1, 0);

            percentage = FlagPercentage(1);
            view.TextRef(4);
            SetFlagLabelTextHeight(view, percentage, radius);
            view.Text(percentage, x, y);
        }

        /// <summary>
        /// Starts the percentage text at 0.6 of the radius and shrinks it in proportion when the
        /// measured label is wider than the circle's diameter. Radius 4.2 gives height 2.52 and
        /// diameter 8.4; a label measuring 10 wide is reduced to 2.52·8.4/10 ≈ 2.12.
        /// </summary>
        private void SetFlagLabelTextHeight(CMVIEW view, string label, double radius)
        {
            double left, top, right, bottom;
            left = top = right = bottom = 0;
            double textHeight = 0.6 * radius;
            view.TextSize(textHeight);
            view.MeasureText(label, ref left, ref top, ref right, ref bottom);
            const double MAXIMUM_PERCENTAGE_OFFSET = 1;
            double circleDiameter = 2 * radius;
            double labelWidth = right - left;
            if (labelWidth > MAXIMUM_PERCENTAGE_OFFSET * circleDiameter)
            {
                textHeight *= MAXIMUM_PERCENTAGE_OFFSET * circleDiameter / labelWidth;
                view.TextSize(textHeight);
            }
        }

        /// <summary>
        /// A failed validation or an exception sets DialogResult to None, which keeps the dialog
        /// open. On success the control values are written to the INI store, so the next run
        /// restores them.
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

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                // Cancel the closure of the form.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Also refreshes the responseType field, which the selection-change handler relies on.
        /// </summary>
        private void SetContrastLabelBasedOnResponseType()
        {
            responseType = int.Parse(depositResponseType.strGetValue());
            if (responseType == Gravity)
            {
                contrastLabel.Text = _("Density contrast with host rock (g/cc):");
            }
            else
            {
                contrastLabel.Text = _("Susceptibility contrast (SI):");
            }
        }

        /// <summary>
        /// Before the label is refreshed, responseType still holds the previous type, so the
        /// current contrast is stored under that type's key. After the refresh, the stored value
        /// for the new type is loaded. Switching away from gravity with 0.5 entered stores 0.5 as
        /// GRAVITY_CONTRAST and fills the control from MAGNETIC_CONTRAST. Both steps are skipped
        /// during InitializeForm.
        /// </summary>
        private void depositResponseType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!isConstructing && responseType != NotSet)
            {
                double value = contrast.dGetValue();
                if (!Data.IsDummy(value))
                {
                    if (responseType == Gravity)
                        CSYS.SetReal(ini.GroupName, TranslateForm._n("GRAVITY_CONTRAST"), value);
                    else
                        CSYS.SetReal(ini.GroupName, TranslateForm._n("MAGNETIC_CONTRAST"), value);
                }
            }

            SetContrastLabelBasedOnResponseType();

            if (!isConstructing && responseType != NotSet)
            {
                double lastRespCtl;
                if (responseType == Gravity)
                    lastRespCtl = CSYS.rGetReal(ini.GroupName, TranslateForm._n("GRAVITY_CONTRAST"));
                else
                    lastRespCtl = CSYS.rGetReal(ini.GroupName, TranslateForm._n("MAGNETIC_CONTRAST"));

                contrast.SetValue(lastRespCtl);
            }
        }

        /// <summary>
        /// Lists the database channels and drops the current X, Y and Z channels (matched by symbol
        /// in column 1) and the four helper channels (matched by name in column 0). It aborts if
        /// nothing is left. The sorted list feeds both the topography and output combos, which are
        /// then refreshed from the INI so a saved selection can match an item. The lock must be
        /// held.
        /// </summary>
        private void PopulateChannelControls()
        {
            using (CLST lst = CLST.Create(84))
            {
                db.SymbLST(lst, 2);

                int ch = db.GetXYZChanSymb(0);
                int pos = lst.iFindItem(1, ch.ToString());
                if (pos != NotSet)
                    lst.DelItem(pos);

                ch = db.GetXYZChanSymb(1);
                pos = lst.iFindItem(1, ch.ToString());
                if (pos != NotSet)
                    lst.DelItem(pos);

                ch = db.GetXYZChanSymb(2);
                pos = lst.iFindItem(1, ch.ToString());
                if (pos != NotSet)
                    lst.DelItem(pos);

                pos = lst.iFindItem(0, StdDev);
                if (pos != NotSet)
                    lst.DelItem(pos);

                pos = lst.iFindItem(0, MinResp);
                if (pos != NotSet)
                    lst.DelItem(pos);

                pos = lst.iFindItem(0, MaxResp);
                if (pos != NotSet)
                    lst.DelItem(pos);

                pos = lst.iFindItem(0, DistChannel);
                if (pos != NotSet)
                    lst.DelItem(pos);

                if (lst.iSize() == 0)
                    CSYS.Abort(_("At least one data channel is required in the current database."));

                lst.Sort(0, 0);

                topoChannel.Init(lst, 0);
                outputResponseChannel.Init(lst, 0);

                ini.RefreshControl(topoChannel);
                ini.RefreshControl(outputResponseChannel);
            }
        }

        /// <summary>
        /// Only areaButton has this handler attached, but choosing symbol mode unchecks areaButton,
        /// so it fires for both choices.
        /// </summary>
        private void areaButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSymbolSizeAndCellSizeControls();
            EnableOrDisableShadingCheckBoxControl();
        }

        /// <summary>
        /// Shading is used only when gridding, so it is available only in area mode.
        /// </summary>
        private void EnableOrDisableShadingCheckBoxControl()
        {
            shadeWithTopo.Enabled = areaButton.Checked;
        }

        /// <summary>
        /// Hides both size inputs, then shows the one for the chosen map type, enabled only when a
        /// map name is entered. Only the symbol size becomes required; a blank cell size is allowed
        /// because CreateAndPlotGrid computes a default.
        /// </summary>
        private void UpdateSymbolSizeAndCellSizeControls()
        {
            bool isSymbol = symbolButton.Checked;
            bool isArea = !isSymbol;
            bool hasName = !string.IsNullOrEmpty(mapName.strFilePath());

            cellSizeLabel.Visible = false;
            cellSizeLabel.Enabled = false;
            cellSize.Visible = false;
            cellSize.Enabled = false;
            cellSize.Required = false;

            symbolSizeLabel.Visible = false;
            symbolSizeLabel.Enabled = false;
            symbolSize.Visible = false;
            symbolSize.Enabled = false;
            symbolSize.Required = false;

            if (isArea)
            {
                cellSizeLabel.Visible = true;
                cellSizeLabel.Enabled = hasName;
                cellSize.Visible = true;
                cellSize.Enabled = hasName;
            }

            if (isSymbol)
            {
                symbolSizeLabel.Visible = true;
                symbolSizeLabel.Enabled = hasName;
                symbolSize.Visible = true;
                symbolSize.Enabled = hasName;
                symbolSize.Required = true;
            }
        }

        /// <summary>
        /// FileTextChanged also refreshes the locate button, since the file it names may now exist.
        /// </summary>
        private void mapName_FileTextChanged(object sender, EventArgs e)
        {
            UpdateSymbolSizeAndCellSizeControls();
            EnableDisableLocateButton();
        }

        /// <summary>
        /// Plain text edits update the size inputs only when a name is present.
        /// </summary>
        private void mapName_TextChanged(object sender, EventArgs e)
        {
            string name = mapName.strFilePath();
            if (!string.IsNullOrEmpty(name))
                UpdateSymbolSizeAndCellSizeControls();
        }

        /// <summary>
        /// Picking a legend location needs an existing map file to open.
        /// </summary>
        private void EnableDisableLocateButton()
        {
            string map = mapName.strFilePath();
            locateLegendButton.Enabled = (!string.IsNullOrEmpty(map) && File.Exists(map));
        }

        private void locateLegendButton_Click(object sender, EventArgs e)
        {
            string map = mapName.strFilePath();
            if (string.IsNullOrEmpty(map) || !File.Exists(map))
                return;

            double x, y;
            if (LocateLegend(map, true, out x, out y))
            {
                xLegendLocation.SetValue(x);
                yLegendLocation.SetValue(y);
            }
        }

        /// <summary>
        /// Outputs stay Dummy unless a point is picked. The progress bar is turned off for the
        /// pick, and its state is restored in finally. With resetWindow, the dialog hides, the main
        /// window is brought forward, and a map window in state 1 is set to state 0; the dialog
        /// reappears afterwards, even when the pick is cancelled. A cancelled pick (a nonzero
        /// iGetPoint result) returns false. Picked coordinates are rounded to two decimals, e.g.
        /// 123.4567 becomes 123.46.
        /// </summary>
        private bool LocateLegend(string map, bool resetWindow, out double xLoc, out double yLoc)
        {
            xLoc = Data.DoubleDummy;
            yLoc = Data.DoubleDummy;

            int oldProgCtrlState = CSYS.iProgState();
            try
            {
                CSYS.Progress(0);

                if (resetWindow)
                    Hide();
                CEMAP csMap = CEMAP.Load(map);

                if (resetWindow)
                {
                    SwitchToThisWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, true);

                    if (csMap.iGetWindowState() == 1)
                        csMap.SetWindowState(0);
                }

                MessageBox.Show(_("Locate the bottom-left corner of the legend on the map."),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                csMap.MakeCurrent();
                csMap.iSetCurrentView("*Base");

                double x = 0, y = 0;
                if (csMap.iGetPoint(_("Locate bottom left corner..."), ref x, ref y) != 0)
                    return false;

                xLoc = CMATH.rRound(x, 2);
                yLoc = CMATH.rRound(y, 2);
            }
            finally
            {
                if (resetWindow)
                    Show();
                CSYS.Progress(oldProgCtrlState);
            }
            return true;
        }

        private void plotMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            outputMapGroupBoxControl.Enabled = plotMapCheckBox.Checked;
        }

        private void plotLegendCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            legendGroupBoxControl.Enabled = showLegendCheckBox.Checked;
        }

        /// <summary>
        /// The calculator button beside the cell-size field fills it with the computed default.
        /// </summary>
        private void cellSize_BtnClick(object sender, EventArgs e)
        {
            double cell = CalculateDefaultCellSize();
            cellSize.SetValue(cell);
        }

        /// <summary>
        /// For each selected line, it takes the along-line distance between the two samples found
        /// by the iFindDum searches and the count of samples between them. It returns twice the
        /// total distance over the total count, rounded by CMATH.rRound to one decimal, or 100 when
        /// no line contributes. A line of 101 samples spanning 1000 gives 2·1000/101 ≈ 19.8. The
        /// lock is released and db cleared before returning, so Execute relocks afterwards.
        /// </summary>
        private double CalculateDefaultCellSize()
        {
            double sum = 0;
            int count = 0;
            try
            {
                if (db == null)
                {
                    edb = CEDB.Current();
                    db = edb.Lock();
                }

                int xCh = db.GetXYZChanSymb(0);
                int yCh = db.GetXYZChanSymb(1);

                db.LockSymb(xCh, 0, NotSet);
                db.LockSymb(yCh, 0, NotSet);

                using (CLST lineLST = CLST.Create(128))
                using (CVV VVx = CVV.Create(1, 0))
                using (CVV VVy = CVV.Create(1, 0))
                using (CVV VVdVV = CVV.Create(1, 0))
                {
                    string lineName = string.Empty;
                    int lineSymb = NotSet;

                    db.SelectedLineLST(lineLST);

                    CSYS.Progress(1);
                    CSYS.ProgName(_("Processing line"), 1);
                    for (int l = 0, len = lineLST.iSize(); l < len; l++)
                    {
                        lineLST.GtSymbItem(l, ref lineName, ref lineSymb);

                        CSYS.ProgUpdateL(l, len);
                        string subBarLabel = string.Format(_("Processing line {0}"), lineName);
                        CSYS.ProgName(subBarLabel, 0);
                        if (CSYS.iCheckStop() == 1)
                        {
                            CSYS.Cancel();
                        }

                        // Read data
                        db.GetChanVV(lineSymb, xCh, VVx);
                        db.GetChanVV(lineSymb, yCh, VVy);

                        VVy.ReFidVV(VVx);

                        int numPoints = VVx.iLength();
                        if (numPoints == 0)
                            continue;

                        // Determine distance along line.
                        CVVU.Distance(VVx, VVy, VVdVV, VVx.rGetFidStart(), VVx.rGetFidIncr(), VVy.rGetFidStart(), VVy.rGetFidIncr());
                        if (unitFactor != 1)
                            VVdVV.Trans(0, unitFactor);

                        int fx = VVdVV.iFindDum(0, numPoints - 1, 1, 0);
                        int lx = VVdVV.iFindDum(0, numPoints - 1, 1, 1);

                        if (fx != NotSet)
                        {
                            double fxch = VVdVV.rGetReal(fx);
                            double lxch = VVdVV.rGetReal(lx);

                            if (!Data.IsDummy(fxch) && !Data.IsDummy(lxch))
                            {
                                sum += lxch - fxch;
                                // The count adds samples rather than gaps, so the result is
                                // slightly under twice the sample spacing.
                                count += lx - fx + 1;
                            }
                        }
                    }
                }
                db.UnLockAllSymb();
                edb.UnLock();
                db = null;
            }
            finally
            {
                if (db != null)
                {
                    db.UnLockAllSymb();
                    edb.UnLock();
                    db = null;
                }
            }

            if (count == 0)
                return 100;

            double defaultCell = CMATH.rRound(2 * sum / count, 1);
            return defaultCell;
        }

        /// <summary>
        /// Builds the controls and binds each input to a key of the CALCULATE_DEPOSIT_RESPONSE INI
        /// group, the same group the contrast handler writes GRAVITY_CONTRAST and MAGNETIC_CONTRAST
        /// to. Defaults are response type "0" (gravity) and map type 0 (the area button's
        /// EnumValue), with map output, legend and shading on, symbol size 1 and legend text size
        /// 2. Dimensions, contrast, threshold, cell size and legend position start as Dummy.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculateDepositResponse));
            IntParameter mapTypeParameter = new IntParameter();
            IntParameter outputMapParameter = new IntParameter();
            IntParameter showLegendParameter = new IntParameter();
            IntParameter shadeWithTopographyParameter = new IntParameter();
            RealParameter halfLengthAlongLineParameter = new RealParameter();
            RealParameter halfWidthAcrossLineParameter = new RealParameter();
            RealParameter verticalExtentParameter = new RealParameter();
            RealParameter depthBelowSurfaceParameter = new RealParameter();
            RealParameter contrastParameter = new RealParameter();
            RealParameter detectionThresholdParameter = new RealParameter();
            RealParameter symbolSizeParameter = new RealParameter();
            RealParameter cellSizeParameter = new RealParameter();
            RealParameter legendXParameter = new RealParameter();
            RealParameter legendYParameter = new RealParameter();
            RealParameter legendTextSizeParameter = new RealParameter();
            StringParameter responseTypeParameter = new StringParameter();
            StringParameter outputChannelParameter = new StringParameter();
            StringParameter mapParameter = new StringParameter();
            StringParameter topoChannelParameter = new StringParameter();
            areaButton = new RadioButtonControl();
            plotMapCheckBox = new CheckBoxControl();
            showLegendCheckBox = new CheckBoxControl();
            shadeWithTopo = new CheckBoxControl();
            halfLengthAlongLine = new EditRealControl();
            halfWidthAcrossLine = new EditRealControl();
            verticalExtent = new EditRealControl();
            depthBelowSurface = new EditRealControl();
            contrast = new EditRealControl();
            sensorDetectionThreshold = new EditRealControl();
            symbolSize = new EditRealControl();
            cellSize = new EditRealControl();
            xLegendLocation = new EditRealControl();
            yLegendLocation = new EditRealControl();
            legendTextSize = new EditRealControl();
            depositResponseType = new ComboBoxControl();
            outputResponseChannel = new ComboBoxControl();
            mapName = new FileEditControl();
            topoChannel = new ComboBoxControl();
            m_panelButtons = new PanelControl();
            m_btnOK = new ButtonControl();
            m_btnCancel = new ButtonControl();
            depositResponseTypeLabel = new LabelControl();
            halfLengthAlongLineLabel = new LabelControl();
            verticalExtentLabel = new LabelControl();
            depthBelowSurfaceLabel = new LabelControl();
            contrastLabel = new LabelControl();
            sensorDetectionThresholdLabel = new LabelControl();
            symbolButton = new RadioButtonControl();
            outputResponseChannelLabel = new LabelControl();
            mapNameLabel = new LabelControl();
            mapTypeLabel = new LabelControl();
            topoChannelLabel = new LabelControl();
            halfWidthAcrossLineLabel = new LabelControl();
            symbolSizeLabel = new LabelControl();
            cellSizeLabel = new LabelControl();
            ini = new INI(components);
            legendTextSizeLabel = new LabelControl();
            yLegendLocationLabel = new LabelControl();
            xLegendLocationLabel = new LabelControl();
            locateLegendButton = new ButtonControl();
            outputMapGroupBoxControl = new GroupBoxControl();
            legendGroupBoxControl = new GroupBoxControl();
            m_panelButtons.SuspendLayout();
            outputMapGroupBoxControl.SuspendLayout();
            legendGroupBoxControl.SuspendLayout();
            SuspendLayout();
            // 
            // areaButton
            // 
            resources.ApplyResources(areaButton, "areaButton");
            areaButton.EnumValue = 0;
            areaButton.ErrorProviderBuddy = null;
            areaButton.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            areaButton.INIComponent = null;
            areaButton.Name = "areaButton";
            areaButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            areaButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            areaButton.CheckedChanged += new EventHandler(areaButton_CheckedChanged);
            // 
            // plotMapCheckBox
            // 
            resources.ApplyResources(plotMapCheckBox, "plotMapCheckBox");
            plotMapCheckBox.Checked = true;
            plotMapCheckBox.CheckState = CheckState.Checked;
            plotMapCheckBox.ErrorProviderBuddy = null;
            plotMapCheckBox.INIComponent = null;
            plotMapCheckBox.Name = "plotMapCheckBox";
            plotMapCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            plotMapCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            plotMapCheckBox.CheckedChanged += new EventHandler(plotMapCheckBox_CheckedChanged);
            // 
            // showLegendCheckBox
            // 
            resources.ApplyResources(showLegendCheckBox, "showLegendCheckBox");
            showLegendCheckBox.Checked = true;
            showLegendCheckBox.CheckState = CheckState.Checked;
            showLegendCheckBox.ErrorProviderBuddy = null;
            showLegendCheckBox.INIComponent = null;
            showLegendCheckBox.Name = "showLegendCheckBox";
            showLegendCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            showLegendCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            showLegendCheckBox.CheckedChanged += new EventHandler(plotLegendCheckBox_CheckedChanged);
            // 
            // shadeWithTopo
            // 
            resources.ApplyResources(shadeWithTopo, "shadeWithTopo");
            shadeWithTopo.Checked = true;
            shadeWithTopo.CheckState = CheckState.Checked;
            shadeWithTopo.ErrorProviderBuddy = null;
            shadeWithTopo.INIComponent = null;
            shadeWithTopo.Name = "shadeWithTopo";
            shadeWithTopo.RealMaximumSize = new System.Drawing.Size(0, 0);
            shadeWithTopo.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // halfLengthAlongLine
            // 
            halfLengthAlongLine.ErrorProviderBuddy = null;
            resources.ApplyResources(halfLengthAlongLine, "halfLengthAlongLine");
            halfLengthAlongLine.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            halfLengthAlongLine.INIComponent = null;
            halfLengthAlongLine.MaximumLength = 32767;
            halfLengthAlongLine.MinimumValue = 0;
            halfLengthAlongLine.MinimumValueInclusive = false;
            halfLengthAlongLine.Name = "halfLengthAlongLine";
            halfLengthAlongLine.Value = Dummy;
            // 
            // halfWidthAcrossLine
            // 
            halfWidthAcrossLine.ErrorProviderBuddy = null;
            resources.ApplyResources(halfWidthAcrossLine, "halfWidthAcrossLine");
            halfWidthAcrossLine.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            halfWidthAcrossLine.INIComponent = null;
            halfWidthAcrossLine.MaximumLength = 32767;
            halfWidthAcrossLine.MinimumValue = 0;
            halfWidthAcrossLine.MinimumValueInclusive = false;
            halfWidthAcrossLine.Name = "halfWidthAcrossLine";
            halfWidthAcrossLine.Value = Dummy;
            // 
            // verticalExtent
            // 
            verticalExtent.ErrorProviderBuddy = null;
            resources.ApplyResources(verticalExtent, "verticalExtent");
            verticalExtent.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            verticalExtent.INIComponent = null;
            verticalExtent.MaximumLength = 32767;
            verticalExtent.MinimumValue = 0;
            verticalExtent.MinimumValueInclusive = false;
            verticalExtent.Name = "verticalExtent";
            verticalExtent.Value = Dummy;
            // 
            // depthBelowSurface
            // 
            depthBelowSurface.ErrorProviderBuddy = null;
            resources.ApplyResources(depthBelowSurface, "depthBelowSurface");
            depthBelowSurface.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            depthBelowSurface.INIComponent = null;
            depthBelowSurface.MaximumLength = 32767;
            depthBelowSurface.MinimumValue = 0;
            depthBelowSurface.MinimumValueInclusive = false;
            depthBelowSurface.Name = "depthBelowSurface";
            depthBelowSurface.Value = Dummy;
            // 
            // contrast
            // 
            contrast.ErrorProviderBuddy = null;
            resources.ApplyResources(contrast, "contrast");
            contrast.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            contrast.INIComponent = null;
            contrast.MaximumLength = 32767;
            contrast.MinimumValue = 0;
            contrast.MinimumValueInclusive = false;
            contrast.Name = "contrast";
            contrast.Value = Dummy;
            // 
            // sensorDetectionThreshold
            // 
            sensorDetectionThreshold.ErrorProviderBuddy = null;
            resources.ApplyResources(sensorDetectionThreshold, "sensorDetectionThreshold");
            sensorDetectionThreshold.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            sensorDetectionThreshold.INIComponent = null;
            sensorDetectionThreshold.MaximumLength = 32767;
            sensorDetectionThreshold.MinimumValue = 0;
            sensorDetectionThreshold.MinimumValueInclusive = false;
            sensorDetectionThreshold.Name = "sensorDetectionThreshold";
            sensorDetectionThreshold.Value = Dummy;
            // 
            // symbolSize
            // 
            symbolSize.ErrorProviderBuddy = null;
            resources.ApplyResources(symbolSize, "symbolSize");
            symbolSize.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            symbolSize.INIComponent = null;
            symbolSize.MaximumLength = 32767;
            symbolSize.MinimumValue = 0;
            symbolSize.MinimumValueInclusive = false;
            symbolSize.Name = "symbolSize";
            symbolSize.Required = false;
            symbolSize.Value = Dummy;
            // 
            // cellSize
            // 
            cellSize.BitmapButton = true;
            cellSize.ButtonImage = Properties.Resources.calculator2;
            cellSize.ErrorProviderBuddy = null;
            resources.ApplyResources(cellSize, "cellSize");
            cellSize.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            cellSize.INIComponent = null;
            cellSize.MaximumLength = 32767;
            cellSize.MinimumValue = 0;
            cellSize.MinimumValueInclusive = false;
            cellSize.Name = "cellSize";
            cellSize.Required = false;
            cellSize.Value = Dummy;
            cellSize.BtnClick += new EventHandler(cellSize_BtnClick);
            // 
            // xLegendLocation
            // 
            xLegendLocation.ErrorProviderBuddy = null;
            resources.ApplyResources(xLegendLocation, "xLegendLocation");
            xLegendLocation.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            xLegendLocation.INIComponent = null;
            xLegendLocation.MaximumLength = 32767;
            xLegendLocation.MinimumValue = 0;
            xLegendLocation.MinimumValueInclusive = false;
            xLegendLocation.Name = "xLegendLocation";
            xLegendLocation.Required = false;
            xLegendLocation.Value = Dummy;
            // 
            // yLegendLocation
            // 
            yLegendLocation.ErrorProviderBuddy = null;
            resources.ApplyResources(yLegendLocation, "yLegendLocation");
            yLegendLocation.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            yLegendLocation.INIComponent = null;
            yLegendLocation.MaximumLength = 32767;
            yLegendLocation.MinimumValue = 0;
            yLegendLocation.MinimumValueInclusive = false;
            yLegendLocation.Name = "yLegendLocation";
            yLegendLocation.Required = false;
            yLegendLocation.Value = Dummy;
            // 
            // legendTextSize
            // 
            legendTextSize.ErrorProviderBuddy = null;
            resources.ApplyResources(legendTextSize, "legendTextSize");
            legendTextSize.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            legendTextSize.INIComponent = null;
            legendTextSize.MaximumLength = 32767;
            legendTextSize.MinimumValue = 0;
            legendTextSize.MinimumValueInclusive = false;
            legendTextSize.Name = "legendTextSize";
            legendTextSize.Required = false;
            legendTextSize.Value = Dummy;
            // 
            // depositResponseType
            // 
            depositResponseType.DataSource = null;
            depositResponseType.DefaultValue = "";
            depositResponseType.ErrorProviderBuddy = null;
            resources.ApplyResources(depositResponseType, "depositResponseType");
            depositResponseType.Force = true;
            depositResponseType.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            depositResponseType.INIComponent = null;
            depositResponseType.Name = "depositResponseType";
            depositResponseType.NameOrAlias = ListItemEnum.Alias;
            depositResponseType.Required = true;
            depositResponseType.SelectedValueChanged += new EventHandler(depositResponseType_SelectedValueChanged);
            // 
            // outputResponseChannel
            // 
            outputResponseChannel.DataSource = null;
            outputResponseChannel.DefaultValue = "";
            outputResponseChannel.ErrorProviderBuddy = null;
            resources.ApplyResources(outputResponseChannel, "outputResponseChannel");
            outputResponseChannel.Force = false;
            outputResponseChannel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            outputResponseChannel.INIComponent = null;
            outputResponseChannel.Name = "outputResponseChannel";
            outputResponseChannel.NameOrAlias = ListItemEnum.Name;
            outputResponseChannel.Required = true;
            // 
            // mapName
            // 
            resources.ApplyResources(mapName, "mapName");
            mapName.BrowseListItems = null;
            mapName.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.No;
            mapName.DoValidation = false;
            mapName.ErrorProviderBuddy = null;
            mapName.FileMustExist = FileMustExistEnum.No;
            mapName.FileOpenSave = FileOpenSaveEnum.Save;
            mapName.Filters = new FileFilters[] { FileFilters.Map };
            mapName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            mapName.INIComponent = null;
            mapName.Name = "mapName";
            mapName.RequiredFileExtension = "";
            mapName.TextChanged += new EventHandler(mapName_TextChanged);
            mapName.FileTextChanged += new EventHandler(mapName_FileTextChanged);
            // 
            // topoChannel
            // 
            topoChannel.DataSource = null;
            topoChannel.DefaultValue = "";
            topoChannel.ErrorProviderBuddy = null;
            resources.ApplyResources(topoChannel, "topoChannel");
            topoChannel.Force = true;
            topoChannel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            topoChannel.INIComponent = null;
            topoChannel.Name = "topoChannel";
            topoChannel.NameOrAlias = ListItemEnum.Name;
            topoChannel.Required = true;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(m_panelButtons, "m_panelButtons");
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            m_btnOK.DialogResult = DialogResult.OK;
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // depositResponseTypeLabel
            // 
            depositResponseTypeLabel.BuddyControl = depositResponseType;
            resources.ApplyResources(depositResponseTypeLabel, "depositResponseTypeLabel");
            depositResponseTypeLabel.Name = "depositResponseTypeLabel";
            // 
            // halfLengthAlongLineLabel
            // 
            halfLengthAlongLineLabel.BuddyControl = halfLengthAlongLine;
            resources.ApplyResources(halfLengthAlongLineLabel, "halfLengthAlongLineLabel");
            halfLengthAlongLineLabel.Name = "halfLengthAlongLineLabel";
            // 
            // verticalExtentLabel
            // 
            verticalExtentLabel.BuddyControl = verticalExtent;
            resources.ApplyResources(verticalExtentLabel, "verticalExtentLabel");
            verticalExtentLabel.Name = "verticalExtentLabel";
            // 
            // depthBelowSurfaceLabel
            // 
            depthBelowSurfaceLabel.BuddyControl = depthBelowSurface;
            resources.ApplyResources(depthBelowSurfaceLabel, "depthBelowSurfaceLabel");
            depthBelowSurfaceLabel.Name = "depthBelowSurfaceLabel";
            // 
            // contrastLabel
            // 
            contrastLabel.BuddyControl = contrast;
            resources.ApplyResources(contrastLabel, "contrastLabel");
            contrastLabel.Name = "contrastLabel";
            // 
            // sensorDetectionThresholdLabel
            // 
            sensorDetectionThresholdLabel.BuddyControl = sensorDetectionThreshold;
            resources.ApplyResources(sensorDetectionThresholdLabel, "sensorDetectionThresholdLabel");
            sensorDetectionThresholdLabel.Name = "sensorDetectionThresholdLabel";
            // 
            // symbolButton
            // 
            resources.ApplyResources(symbolButton, "symbolButton");
            symbolButton.EnumValue = 1;
            symbolButton.ErrorProviderBuddy = null;
            symbolButton.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            symbolButton.INIComponent = null;
            symbolButton.Name = "symbolButton";
            symbolButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            symbolButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // outputResponseChannelLabel
            // 
            outputResponseChannelLabel.BuddyControl = outputResponseChannel;
            resources.ApplyResources(outputResponseChannelLabel, "outputResponseChannelLabel");
            outputResponseChannelLabel.Name = "outputResponseChannelLabel";
            // 
            // mapNameLabel
            // 
            mapNameLabel.BuddyControl = mapName;
            resources.ApplyResources(mapNameLabel, "mapNameLabel");
            mapNameLabel.Name = "mapNameLabel";
            // 
            // mapTypeLabel
            // 
            mapTypeLabel.BuddyControl = areaButton;
            resources.ApplyResources(mapTypeLabel, "mapTypeLabel");
            mapTypeLabel.Name = "mapTypeLabel";
            // 
            // topoChannelLabel
            // 
            topoChannelLabel.BuddyControl = topoChannel;
            resources.ApplyResources(topoChannelLabel, "topoChannelLabel");
            topoChannelLabel.Name = "topoChannelLabel";
            // 
            // halfWidthAcrossLineLabel
            // 
            halfWidthAcrossLineLabel.BuddyControl = halfWidthAcrossLine;
            resources.ApplyResources(halfWidthAcrossLineLabel, "halfWidthAcrossLineLabel");
            halfWidthAcrossLineLabel.Name = "halfWidthAcrossLineLabel";
            // 
            // symbolSizeLabel
            // 
            symbolSizeLabel.BuddyControl = symbolSize;
            resources.ApplyResources(symbolSizeLabel, "symbolSizeLabel");
            symbolSizeLabel.Name = "symbolSizeLabel";
            // 
            // cellSizeLabel
            // 
            cellSizeLabel.BuddyControl = cellSize;
            resources.ApplyResources(cellSizeLabel, "cellSizeLabel");
            cellSizeLabel.Name = "cellSizeLabel";
            // 
            // ini
            // 
            ini.ContainerControl = this;
            ini.GroupName = "CALCULATE_DEPOSIT_RESPONSE";
            ini.GSColorParameters = new GSColorParameter[0];
            mapTypeParameter.BuddyControl = areaButton;
            mapTypeParameter.DefaultValue = 0;
            mapTypeParameter.HelpDescription = "(none)";
            mapTypeParameter.Name = "MAP_TYPE";
            outputMapParameter.BuddyControl = plotMapCheckBox;
            outputMapParameter.DefaultValue = 1;
            outputMapParameter.HelpDescription = "(none)";
            outputMapParameter.Name = "OUTPUT_MAP";
            showLegendParameter.BuddyControl = showLegendCheckBox;
            showLegendParameter.DefaultValue = 1;
            showLegendParameter.HelpDescription = "(none)";
            showLegendParameter.Name = "SHOW_LEGEND";
            shadeWithTopographyParameter.BuddyControl = shadeWithTopo;
            shadeWithTopographyParameter.DefaultValue = 1;
            shadeWithTopographyParameter.HelpDescription = "(none)";
            shadeWithTopographyParameter.Name = "SHADE_WITH_TOPOGRAPHY";
            ini.IntParameters = new IntParameter[] { mapTypeParameter, outputMapParameter, showLegendParameter, shadeWithTopographyParameter };
            halfLengthAlongLineParameter.BuddyControl = halfLengthAlongLine;
            halfLengthAlongLineParameter.DefaultValue = Dummy;
            halfLengthAlongLineParameter.HelpDescription = "(none)";
            halfLengthAlongLineParameter.Name = "HALF_LENGTH_ALONG_LINE";
            halfWidthAcrossLineParameter.BuddyControl = halfWidthAcrossLine;
            halfWidthAcrossLineParameter.DefaultValue = Dummy;
            halfWidthAcrossLineParameter.HelpDescription = "(none)";
            halfWidthAcrossLineParameter.Name = "HALF_WIDTH_ACROSS_LINE";
            verticalExtentParameter.BuddyControl = verticalExtent;
            verticalExtentParameter.DefaultValue = Dummy;
            verticalExtentParameter.HelpDescription = "(none)";
            verticalExtentParameter.Name = "VERTICAL_EXTENT";
            depthBelowSurfaceParameter.BuddyControl = depthBelowSurface;
            depthBelowSurfaceParameter.DefaultValue = Dummy;
            depthBelowSurfaceParameter.HelpDescription = "(none)";
            depthBelowSurfaceParameter.Name = "DEPTH_BELOW_SURFACE";
            contrastParameter.BuddyControl = contrast;
            contrastParameter.DefaultValue = Dummy;
            contrastParameter.HelpDescription = "(none)";
            contrastParameter.Name = "CONTRAST";
            detectionThresholdParameter.BuddyControl = sensorDetectionThreshold;
            detectionThresholdParameter.DefaultValue = Dummy;
            detectionThresholdParameter.HelpDescription = "(none)";
            detectionThresholdParameter.Name = "DETECTION_THRESHOLD";
            symbolSizeParameter.BuddyControl = symbolSize;
            symbolSizeParameter.DefaultValue = 1;
            symbolSizeParameter.HelpDescription = "(none)";
            symbolSizeParameter.Name = "SYMBOL_SIZE";
            cellSizeParameter.BuddyControl = cellSize;
            cellSizeParameter.DefaultValue = Dummy;
            cellSizeParameter.HelpDescription = "(none)";
            cellSizeParameter.Name = "CELL_SIZE";
            legendXParameter.BuddyControl = xLegendLocation;
            legendXParameter.DefaultValue = Dummy;
            legendXParameter.HelpDescription = "(none)";
            legendXParameter.Name = "LEGENDX";
            legendYParameter.BuddyControl = yLegendLocation;
            legendYParameter.DefaultValue = Dummy;
            legendYParameter.HelpDescription = "(none)";
            legendYParameter.Name = "LEGENDY";
            legendTextSizeParameter.BuddyControl = legendTextSize;
            legendTextSizeParameter.DefaultValue = 2;
            legendTextSizeParameter.HelpDescription = "(none)";
            legendTextSizeParameter.Name = "LEGEND_TEXTSIZE";
            ini.RealParameters = new RealParameter[] { halfLengthAlongLineParameter, halfWidthAcrossLineParameter, verticalExtentParameter, depthBelowSurfaceParameter, contrastParameter, detectionThresholdParameter, symbolSizeParameter, cellSizeParameter, legendXParameter, legendYParameter, legendTextSizeParameter };
            responseTypeParameter.BuddyControl = depositResponseType;
            responseTypeParameter.DefaultValue = "0";
            responseTypeParameter.HelpDescription = "(none)";
            responseTypeParameter.Name = "RESPONSE_TYPE";
            outputChannelParameter.BuddyControl = outputResponseChannel;
            outputChannelParameter.DefaultValue = "";
            outputChannelParameter.HelpDescription = "(none)";
            outputChannelParameter.Name = "OUTPUT_CHANNEL";
            mapParameter.BuddyControl = mapName;
            mapParameter.DefaultValue = "";
            mapParameter.HelpDescription = "(none)";
            mapParameter.Name = "MAP";
            topoChannelParameter.BuddyControl = topoChannel;
            topoChannelParameter.DefaultValue = "";
            topoChannelParameter.HelpDescription = "(none)";
            topoChannelParameter.Name = "TOPO_CHANNEL";
            ini.StringParameters = new StringParameter[] { responseTypeParameter, outputChannelParameter, mapParameter, topoChannelParameter };
            // 
            // legendTextSizeLabel
            // 
            legendTextSizeLabel.BuddyControl = legendTextSize;
            resources.ApplyResources(legendTextSizeLabel, "legendTextSizeLabel");
            legendTextSizeLabel.Name = "legendTextSizeLabel";
            // 
            // yLegendLocationLabel
            // 
            yLegendLocationLabel.BuddyControl = yLegendLocation;
            resources.ApplyResources(yLegendLocationLabel, "yLegendLocationLabel");
            yLegendLocationLabel.Name = "yLegendLocationLabel";
            // 
            // xLegendLocationLabel
            // 
            xLegendLocationLabel.BuddyControl = xLegendLocation;
            resources.ApplyResources(xLegendLocationLabel, "xLegendLocationLabel");
            xLegendLocationLabel.Name = "xLegendLocationLabel";
            // 
            // locateLegendButton
            // 
            locateLegendButton.BackColor = System.Drawing.SystemColors.Control;
            locateLegendButton.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            resources.ApplyResources(locateLegendButton, "locateLegendButton");
            locateLegendButton.Name = "locateLegendButton";
            locateLegendButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            locateLegendButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            locateLegendButton.UseVisualStyleBackColor = true;
            locateLegendButton.Click += new EventHandler(locateLegendButton_Click);
            // 
            // outputMapGroupBoxControl
            // 
            resources.ApplyResources(outputMapGroupBoxControl, "outputMapGroupBoxControl");
            outputMapGroupBoxControl.Controls.Add(shadeWithTopo);
            outputMapGroupBoxControl.Controls.Add(showLegendCheckBox);
            outputMapGroupBoxControl.Controls.Add(mapName);
            outputMapGroupBoxControl.Controls.Add(mapNameLabel);
            outputMapGroupBoxControl.Controls.Add(mapTypeLabel);
            outputMapGroupBoxControl.Controls.Add(areaButton);
            outputMapGroupBoxControl.Controls.Add(symbolButton);
            outputMapGroupBoxControl.Controls.Add(cellSize);
            outputMapGroupBoxControl.Controls.Add(cellSizeLabel);
            outputMapGroupBoxControl.Controls.Add(symbolSize);
            outputMapGroupBoxControl.Controls.Add(symbolSizeLabel);
            outputMapGroupBoxControl.Controls.Add(legendGroupBoxControl);
            outputMapGroupBoxControl.Name = "outputMapGroupBoxControl";
            outputMapGroupBoxControl.TabStop = false;
            // 
            // legendGroupBoxControl
            // 
            legendGroupBoxControl.Controls.Add(legendTextSize);
            legendGroupBoxControl.Controls.Add(legendTextSizeLabel);
            legendGroupBoxControl.Controls.Add(yLegendLocationLabel);
            legendGroupBoxControl.Controls.Add(locateLegendButton);
            legendGroupBoxControl.Controls.Add(xLegendLocation);
            legendGroupBoxControl.Controls.Add(yLegendLocation);
            legendGroupBoxControl.Controls.Add(xLegendLocationLabel);
            resources.ApplyResources(legendGroupBoxControl, "legendGroupBoxControl");
            legendGroupBoxControl.Name = "legendGroupBoxControl";
            legendGroupBoxControl.SeparatorLook = true;
            legendGroupBoxControl.TabStop = false;
            // 
            // CalculateDepositResponse
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            Controls.Add(plotMapCheckBox);
            Controls.Add(halfWidthAcrossLineLabel);
            Controls.Add(halfWidthAcrossLine);
            Controls.Add(topoChannelLabel);
            Controls.Add(topoChannel);
            Controls.Add(outputResponseChannelLabel);
            Controls.Add(outputResponseChannel);
            Controls.Add(sensorDetectionThresholdLabel);
            Controls.Add(contrastLabel);
            Controls.Add(depthBelowSurfaceLabel);
            Controls.Add(verticalExtentLabel);
            Controls.Add(halfLengthAlongLineLabel);
            Controls.Add(sensorDetectionThreshold);
            Controls.Add(contrast);
            Controls.Add(depthBelowSurface);
            Controls.Add(verticalExtent);
            Controls.Add(halfLengthAlongLine);
            Controls.Add(depositResponseType);
            Controls.Add(depositResponseTypeLabel);
            Controls.Add(m_panelButtons);
            Controls.Add(outputMapGroupBoxControl);
            HelpTopicID = "geogxnet.ixritra_gx_airborneqc_calculatedepositresponse";
            Name = "CalculateDepositResponse";
            m_panelButtons.ResumeLayout(false);
            outputMapGroupBoxControl.ResumeLayout(false);
            outputMapGroupBoxControl.PerformLayout();
            legendGroupBoxControl.ResumeLayout(false);
            legendGroupBoxControl.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
